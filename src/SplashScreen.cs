/*
 * Shows a borderless, topmost 400 by 240 form with the splash image stretched behind a version
 * label. The form closes itself once its timer sees that enough time has passed. A missing or
 * unreadable image is only reported on the console, and the form still shows without a background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StereoBrain
{
    /// <summary>
    /// Borderless splash with the splash image and the version, shown while the program starts.
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        private Label labelVersion;
        private Timer timerClose;
        /// <summary>
        /// Started as the form is constructed, so the time counts from construction, not from when
        /// the form first appears.
        /// </summary>
        private System.Diagnostics.Stopwatch shown = System.Diagnostics.Stopwatch.StartNew();

        public SplashScreen()
        {
            InitializeComponent();
            try
            {
                this.BackgroundImage = Image.FromFile(Calculations.PATH_IMAGS + Calculations.PATH_IMAGS_SPLASHBACK);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception while opening the splash image: " + ex.Message);
            }
            labelVersion.Text = "Selvirix StereoBrain Calculator " + Calculations.VERSION;
        }

        /// <summary>
        /// MainWindow aborts the splash thread after 2.5 s, which under Mono leaves the window on the
        /// screen, so the splash closes itself a little before that.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 100 ms, so the form closes somewhere between 2.2 s and about
            // 2.3 s.
            if (shown.ElapsedMilliseconds >= 2200)
            {
                timerClose.Stop();
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.labelVersion = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(12, 200);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(376, 28);
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            this.timerClose.Enabled = true;
            this.timerClose.Interval = 100;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // SplashScreen
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.labelVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
