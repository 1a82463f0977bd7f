/*
 * Static handlers with the SelectionChanged signature that recolor the ComboBox raising the event
 * according to its SelectedIndex. Each method casts the sender with `as`, so a sender that is not
 * a ComboBox yields null and the first property read throws. None of them reads the event args or
 * keeps any state, so they can be attached to any number of combo boxes in any order. An index
 * that matches no branch leaves the Background as it was.
 */
using System.Windows.Controls;

namespace Power_PowerGrid {
    /// <summary>
    /// Holds no fields; each method only sets the Background of the ComboBox that sent the event.
    /// </summary>
    class PowerColorClass {
        public static void Four_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            // Maps indices 0 through 3 to Red, Orange, LightGreen and LawnGreen. No selection (-1)
            // or an index of 4 or more matches no case and keeps the current Background.
            switch (selctedcombobox.SelectedIndex) {
                case 0:
                    selctedcombobox.Background = System.Windows.Media.Brushes.Red;
                    break;
                case 1:
                    selctedcombobox.Background = System.Windows.Media.Brushes.Orange;
                    break;
                case 2:
                    selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
                    break;
                case 3:
                    selctedcombobox.Background = System.Windows.Media.Brushes.LawnGreen;
                    break;
            }
        }
        public static void Time_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            // The ifs are separate rather than else-if, but their ranges do not overlap, so at
            // most one assignment runs. For example, index 12 matches only the `== 12` test and
            // gives YellowGreen. The `<= 9` test also catches -1, so clearing the selection turns
            // the box LawnGreen.
            if (selctedcombobox.SelectedIndex <= 9)
                selctedcombobox.Background = System.Windows.Media.Brushes.LawnGreen;
            if (selctedcombobox.SelectedIndex == 10)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 11)
                selctedcombobox.Background = System.Windows.Media.Brushes.GreenYellow;
            if (selctedcombobox.SelectedIndex == 12)
                selctedcombobox.Background = System.Windows.Media.Brushes.YellowGreen;
            if (selctedcombobox.SelectedIndex == 13)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
            if (selctedcombobox.SelectedIndex == 14)
                selctedcombobox.Background = System.Windows.Media.Brushes.Orange;
            // Open-ended, so any index of 15 or more, such as 20, ends up Red.
            if (selctedcombobox.SelectedIndex >= 15)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
        }
        /// <summary>
        /// Only indices 0 and 1 are handled. Index 1 is tested before 0, but the two tests exclude
        /// each other, so their order does not change the result. Index -1 or 2 and above keeps the
        /// old color.
        /// </summary>
        public static void Two_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            if (selctedcombobox.SelectedIndex == 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
            if (selctedcombobox.SelectedIndex == 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
        }
        /// <summary>
        /// Indices 0, 1 and 2 give Green, Red and Yellow. Any other index, including -1, leaves the
        /// color unchanged.
        /// </summary>
        public static void Three_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            if (selctedcombobox.SelectedIndex == 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Green;
            if (selctedcombobox.SelectedIndex == 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
            if (selctedcombobox.SelectedIndex == 2)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
        }
        public static void Hibernate_after_Time(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            // Every index up to 21, including -1 for no selection, gives Chartreuse. Indices 22 to
            // 24 share GreenYellow.
            if (selctedcombobox.SelectedIndex <= 21)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
            if (selctedcombobox.SelectedIndex >= 22 && selctedcombobox.SelectedIndex <= 24)
                selctedcombobox.Background = System.Windows.Media.Brushes.GreenYellow;
            if (selctedcombobox.SelectedIndex == 25)
                selctedcombobox.Background = System.Windows.Media.Brushes.LawnGreen;
            // Indices 26 to 28 all give LightGreen, and 29 and 30 both give YellowGreen, each
            // through its own test.
            if (selctedcombobox.SelectedIndex == 26)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 27)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 28)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 29)
                selctedcombobox.Background = System.Windows.Media.Brushes.YellowGreen;
            if (selctedcombobox.SelectedIndex == 30)
                selctedcombobox.Background = System.Windows.Media.Brushes.YellowGreen;
            if (selctedcombobox.SelectedIndex == 31)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
            // Index 32 is the last one handled. Index 33 or above matches nothing and keeps
            // whatever color was set before.
            if (selctedcombobox.SelectedIndex == 32)
                selctedcombobox.Background = System.Windows.Media.Brushes.Orange;
        }
        /// <summary>
        /// Index 0 gives Red and every index from 1 upward gives Chartreuse. Index -1 matches
        /// neither test and leaves the color alone.
        /// </summary>
        public static void Lid_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            if (selctedcombobox.SelectedIndex == 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
            if (selctedcombobox.SelectedIndex >= 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
        }
        /// <summary>
        /// Indices 0, 1 and 2 map to Red, Yellow and Chartreuse. Any other index keeps the current
        /// color.
        /// </summary>
        public static void LSPM_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            if (selctedcombobox.SelectedIndex == 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
            if (selctedcombobox.SelectedIndex == 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
            if (selctedcombobox.SelectedIndex == 2)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
        }
        /// <summary>
        /// Indices 0, 1 and 2 map to Chartreuse, Orange and Yellow. Any other index keeps the
        /// current color.
        /// </summary>
        public static void PDS_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            if (selctedcombobox.SelectedIndex == 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
            if (selctedcombobox.SelectedIndex == 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.Orange;
            if (selctedcombobox.SelectedIndex == 2)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
        }
        public static void TODA_Color(object sender, SelectionChangedEventArgs e) {
            ComboBox selctedcombobox = sender as ComboBox;
            // `<= 0` covers both index 0 and -1, so an empty selection shows Chartreuse. Indices 3
            // to 5 then share LightGreen, and 6 and 7 share YellowGreen.
            if (selctedcombobox.SelectedIndex <= 0)
                selctedcombobox.Background = System.Windows.Media.Brushes.Chartreuse;
            if (selctedcombobox.SelectedIndex == 1)
                selctedcombobox.Background = System.Windows.Media.Brushes.GreenYellow;
            if (selctedcombobox.SelectedIndex == 2)
                selctedcombobox.Background = System.Windows.Media.Brushes.LawnGreen;
            if (selctedcombobox.SelectedIndex == 3)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 4)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 5)
                selctedcombobox.Background = System.Windows.Media.Brushes.LightGreen;
            if (selctedcombobox.SelectedIndex == 6)
                selctedcombobox.Background = System.Windows.Media.Brushes.YellowGreen;
            if (selctedcombobox.SelectedIndex == 7)
                selctedcombobox.Background = System.Windows.Media.Brushes.YellowGreen;
            if (selctedcombobox.SelectedIndex == 8)
                selctedcombobox.Background = System.Windows.Media.Brushes.Yellow;
            // Open-ended, so every index from 9 up, such as 12, is Red. This means every index
            // from -1 upward gets a color in this method.
            if (selctedcombobox.SelectedIndex >= 9)
                selctedcombobox.Background = System.Windows.Media.Brushes.Red;
        }
    }
}
