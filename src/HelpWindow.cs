/*
 * Shows one of five fixed help texts in a small tool window placed beside the clicked "?" link.
 * ChangeText picks the text by the link control's Name. The caller gives the position in the main
 * window's client coordinates, and ChangeText turns it into screen coordinates, so Location must
 * be set before each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StereoBrain
{
    /// <summary>
    /// Small dialog that shows the help text of the help link that was clicked, next to it.
    /// </summary>
    public class HelpWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept only to map Location from the main window's client area to the screen.
        /// </summary>
        private MainWindow main;
        private Label labelHelp;
        private Button buttonOK;

        public HelpWindow(MainWindow mw)
        {
            this.main = mw;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the window with the help of the clicked link. The callers set Location to the
        /// link's place on the main window first, which is turned into a place on the screen here.
        /// </summary>
        public void ChangeText(LinkLabel link)
        {
            // PointToScreen adds the client area's screen origin: a link at (300, 24) with the
            // client area at (100, 150) gives (400, 174). A second call without resetting Location
            // adds the offset again.
            this.Location = main.PointToScreen(this.Location);
            // A name not listed leaves the label text unchanged, which is empty on a new window.
            switch (link.Name)
            {
                case "linkLabelHelpCamera":
                    // With the default 36 mm width and 35 mm focal length this gives 2 * atan(36 /
                    // 70), about 54.4° horizontally.
                    labelHelp.Text = "Camera sensor\n\nPick a sensor type from the presets, or type the sensor width and height in mm ([User]). " +
                        "The sensor size and the focal length give the camera's field of view: FOV = 2 * atan(sensor size / (2 * focal length)).";
                    break;
                case "linkLabelHelpFocalLength":
                    labelHelp.Text = "Focal length\n\nType the focal length in mm or move the trackbar, within the minimum and maximum below it. " +
                        "Shown: the horizontal, vertical and diagonal field of view in degree, and the focal lengths that give the same horizontal FOV " +
                        "on 35mm still (36 x 24 mm) and 35mm motion (21.95 x 16 mm) film.";
                    break;
                case "linkLabelHelpScreening":
                    labelHelp.Text = "Screening\n\nPick a screen from the presets, or type its width in meters ([User]). The viewer distance is given as a multiple " +
                        "of the screen width or in meters; the two are kept in step. The interocular is the distance between the viewer's eyes in mm. " +
                        "Shown: the viewer's field of view of the screen and the eye angle: 0 is convergent, above it the eyes diverge.";
                    break;
                case "linkLabelHelpIA":
                    // E.g. 1%, Far 20 m, Zero 5 m and 54.4° give 0.01 * 20 * 5 * 1.029 / 15, about
                    // 0.069 m.
                    labelHelp.Text = "Interaxial\n\nGives the interaxial distance (between the two cameras) for the positive parallax you allow, in percent of the screen width:\n" +
                        "I = Parallax% / 100 * Far * Zero * 2 * tan(Horizontal FOV / 2) / (Far - Zero)\n" +
                        "Zero is the distance of the zero parallax (screen) plane, Far and Near the furthest and nearest objects, in meters. " +
                        "Shown: the negative parallax of the nearest object, the parallaxes in mm on the screen and the pop-out distance.";
                    break;
                case "linkLabelHelpParallax":
                    labelHelp.Text = "Parallax\n\nGives the on-screen parallax, in percent of the screen width, of a rig with the interaxial distance you set:\n" +
                        "Parallax% = 100 * Interaxial(m) * |Object - Zero| / (2 * tan(Horizontal FOV / 2) * Object * Zero)\n" +
                        "for the furthest (positive) and nearest (negative) objects. With zero parallax at infinity, the parallax of the chosen object is given. " +
                        "The warnings show when a parallax passes the maximum you set.";
                    break;
            }
        }

        /// <summary>
        /// This OK button sets no DialogResult, so the window is ended here by Close.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// StartPosition is Manual so the Location set by the caller is kept instead of being
        /// centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHelp = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHelp
            // 
            this.labelHelp.Location = new System.Drawing.Point(12, 9);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(336, 150);
            this.labelHelp.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(273, 165);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // HelpWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 198);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HelpWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Help";
            this.ResumeLayout(false);
        }
    }
}
