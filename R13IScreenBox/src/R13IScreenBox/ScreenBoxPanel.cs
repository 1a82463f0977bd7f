/*
 * Shows a borderless, topmost 435×26 bar near the bottom centre of the primary screen. It is
 * painted from slices of MainForm.backgroundImage and MainForm.levelImage, chosen by public static
 * offsets and a width. White is both the back colour and the transparency key, so unpainted pixels
 * are see-through. A 3-second timer hides the bar unless MainForm.PressKey is true, and each
 * repaint restarts that countdown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using R13IScreenBox.Properties;

namespace R13IScreenBox
{
    public class ScreenBoxPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// These fields are static and are read by paint code. iPos is the fill width in pixels (0
        /// to 435); YOffset and YOffsetFill pick the source row in MainForm.backgroundImage and
        /// MainForm.levelImage.
        /// </summary>
        public static Rectangle DestRect = new Rectangle(0, 0, 435, 26);
        /// <summary>
        /// Starts at 42 (435 - 393), so the first paint shows a 42-pixel fill unless iPos is
        /// changed first.
        /// </summary>
        public static int iPos = 435-393;
        public static int YOffset = 0;
        public static int YOffsetFill = 26;
        public static bool Mute = false;
        private IContainer components;
        private Timer timer1;

        public ScreenBoxPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs 3 s after the timer last started. While PressKey is true nothing happens and the
        /// timer keeps running, so the next tick checks again. Otherwise the statics are reset and
        /// repainted before hiding, so the next Show starts from that state.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (MainForm.PressKey == false)
            {
                iPos = 435;
                YOffset = 260;
                YOffsetFill = 260;
                this.Refresh();
                this.Hide();
            }
        }

        private void ScreenBoxPanel_Shown(object sender, EventArgs e)
        {
            int iWidth, iHeight;
            int x_l, y_l;

            Rectangle rect = Screen.PrimaryScreen.Bounds;
            iWidth = rect.Width;
            iHeight = Screen.PrimaryScreen.Bounds.Height;
            // 218 is about half of 435, which centres the bar: on a 1920×1080 screen x = 960 - 218
            // = 742 and y = 1080 - 80 = 1000.
            x_l = iWidth / 2 - 218;   // --OSD width:435
            y_l = iHeight - 80;  // --OSD height:26
            this.SetBounds(x_l, y_l, 435, 26);

            // PressKey is cleared as the countdown starts, so the bar outlives a tick only if
            // PressKey is set true again within 3 s.
            timer1.Start();
            MainForm.PressKey = false;
        }

        private void ScreenBoxPanel_Paint(object sender, PaintEventArgs e)
        {
           // Stopping here and starting again at the end resets the countdown, so the bar stays up
           // 3 s after its latest repaint.
           timer1.Stop();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            
            if (Mute == false)
            {
                Rectangle DestRect = new Rectangle(0, YOffset, 435, 26);
                // The width of iPos crops levelImage, so the visible bar length equals the level.
                Rectangle DestRect2 = new Rectangle(0, YOffsetFill, iPos, 25);
                e.Graphics.DrawImage(MainForm.backgroundImage, 0, 0, DestRect, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(MainForm.levelImage, 0, 0, DestRect2, GraphicsUnit.Pixel);
            }
            else
            {
                // Mute layout keeps the first 24 background columns clear of fill; with iPos = 200
                // the strip copied is columns 24–199, 176 wide. On OS major version 6 it is taken
                // and drawn one row lower and is 26 rows high, not 25.
                if (System.Environment.OSVersion.Version.Major.Equals(6) == true)
                {
                    Rectangle DestRect = new Rectangle(0, YOffset, 435, 26);
                    Rectangle DestRect2 = new Rectangle(24, 1 + YOffsetFill, iPos - 24, 26);
                    e.Graphics.DrawImage(MainForm.backgroundImage, 0, 0, DestRect, GraphicsUnit.Pixel);
                    e.Graphics.DrawImage(MainForm.levelImage, 24, 1, DestRect2, GraphicsUnit.Pixel);
                    // Mute lasts one paint only; the next repaint uses the normal layout unless
                    // Mute is set again.
                    Mute = false;
                }
                else
                {
                    Rectangle DestRect = new Rectangle(0, YOffset, 435, 26);
                    Rectangle DestRect2 = new Rectangle(24, YOffsetFill, iPos - 24, 25);
                    e.Graphics.DrawImage(MainForm.backgroundImage, 0, 0, DestRect, GraphicsUnit.Pixel);
                    e.Graphics.DrawImage(MainForm.levelImage, 24, 0, DestRect2, GraphicsUnit.Pixel);
                    Mute = false;
                }
            }
           timer1.Start();
        }

        private void ScreenBoxPanel_Click(object sender, EventArgs e)
        {
            iPos = 435;
            YOffset = 260;
            YOffsetFill = 260;
            this.Refresh();
            this.Visible = false;
        }

        private void ScreenBoxPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops ticks from reaching the form after it closes.
            timer1.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenBoxPanel));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ScreenBoxPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenBoxPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenBoxPanel_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScreenBoxPanel_Paint);
            this.Shown += new System.EventHandler(this.ScreenBoxPanel_Shown);
            this.Click += new System.EventHandler(this.ScreenBoxPanel_Click);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
