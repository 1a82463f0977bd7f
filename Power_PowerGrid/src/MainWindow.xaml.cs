/*
 * Builds the window's controls, then hooks the SelectionChanged event of each of nine combo boxes
 * to its own static handler in PowerColorClass, so every selection change goes to that class; the
 * subscriptions must follow InitializeComponent, which creates the boxes.
 */
using System.Windows;

namespace Power_PowerGrid {
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
            cb_Four_Color.SelectionChanged += PowerColorClass.Four_Color;
            cb_Time_Color.SelectionChanged += PowerColorClass.Time_Color;
            cb_Two_Color.SelectionChanged += PowerColorClass.Two_Color;
            cb_Three_Color.SelectionChanged += PowerColorClass.Three_Color;
            cb_Hibernate_after_Time.SelectionChanged += PowerColorClass.Hibernate_after_Time;
            cb_Lid_Color.SelectionChanged += PowerColorClass.Lid_Color;
            cb_LSPM_Color.SelectionChanged += PowerColorClass.LSPM_Color;
            cb_PDS_Color.SelectionChanged += PowerColorClass.PDS_Color;
            cb_TODA_Color.SelectionChanged += PowerColorClass.TODA_Color;
        }
    }
}
