using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;

namespace StereoBrain
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        public enum myArrow { Up, Down };

        #region Draw Parameters On Screen
                       
            private void pictureBoxScreenDiagram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
            {
                // The diagram is drawn only on these two tabs; any other tab leaves the box blank.
                if (tabControlCalculate.SelectedTab == tabInteraxial || tabControlCalculate.SelectedTab == tabParallax)
                {
                    int sensorWidth;
                    double screenWidth;

                    sensorWidth = pictureBoxScreenDiagram.Size.Width;
                    screenWidth = scenario.screening.screenWidth;
                    int pxViewerDistance = Calculations.toDistanceInPixels(scenario.screening.viewerDistanceInMeters, sensorWidth, screenWidth);

                    // When the viewer distance would not fit between the margins, the reference
                    // pair for toDistanceInPixels changes from box width against screen width to
                    // box height against viewer distance. Every later conversion reuses
                    // sensorWidth and screenWidth, so all elements share whichever scale is chosen
                    // here.
                    if (pxViewerDistance > pictureBoxScreenDiagram.Size.Height - yMargin * 2)
                    {
                        sensorWidth = pictureBoxScreenDiagram.Size.Height;
                        screenWidth = scenario.screening.viewerDistanceInMeters;
                        pxViewerDistance = Calculations.toDistanceInPixels(scenario.screening.viewerDistanceInMeters, sensorWidth, screenWidth);
                    }
                    // Horizontal centre of the box. Symmetric elements are placed around it, and
                    // odd pixel widths lose a pixel to integer halving.
                    int sensorWidthToDrawScreen = pictureBoxScreenDiagram.Size.Width / 2;
                    // Computed after the possible rescale so the screen line uses the same scale
                    // as the viewer distance.
                    int pxScreenWidthAtScreenPlane = Calculations.toDistanceInPixels(scenario.screening.screenWidth, sensorWidth, screenWidth);


                    // Draw Screen:
                    e.Graphics.DrawLine(new Pen(Color.Gray, 2), sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2,
                                                     yMargin,
                                                     sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2,
                                                     yMargin);
                    e.Graphics.DrawString("Screen Width:\n" + scenario.screening.screenWidth.ToString("0.00")+"m", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Gray), xMargin, 0);

                    // Draw viewer eyes:
                    int pxHalfInterocular = Calculations.toDistanceInPixels(scenario.screening.viewerInterocular / 2.0 / 1000.0, sensorWidth, screenWidth);
                    // pxHalfInterocular comes from halving and dividing by 1000, so 65 becomes
                    // 0.0325 before conversion; each eye sits that far either side of centre.
                    e.Graphics.DrawLine(new Pen(Color.LightGray), sensorWidthToDrawScreen + pxHalfInterocular, yMargin, sensorWidthToDrawScreen + pxHalfInterocular, yMargin + pxViewerDistance);
                    e.Graphics.DrawLine(new Pen(Color.LightGray), sensorWidthToDrawScreen - pxHalfInterocular, yMargin, sensorWidthToDrawScreen - pxHalfInterocular, yMargin + pxViewerDistance);
                    System.Drawing.Image eye = Properties.Resources.Eye;
                    // The eye image is 20 px wide, so -10 centres it on each sight line.
                    e.Graphics.DrawImage(eye, sensorWidthToDrawScreen - pxHalfInterocular - 10, pxViewerDistance + yMargin, 20, 20);
                    e.Graphics.DrawImage(eye, sensorWidthToDrawScreen + pxHalfInterocular - 10, pxViewerDistance + yMargin, 20, 20);
                    eye.Dispose();

                    // Arrow display betweeen viewer and screen:                    
                    e.Graphics.DrawLine(new Pen(Color.Black), sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2, yMargin, sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2, yMargin + pxViewerDistance);
                    // One array serves every arrow; GetArrowTip overwrites it before each
                    // FillPolygon.
                    System.Drawing.Point[] arrowPoints = new System.Drawing.Point[3];   
                    GetArrowTip(sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2, yMargin + 2, myArrow.Up, ref arrowPoints);
                    e.Graphics.FillPolygon(new SolidBrush(Color.Black), arrowPoints);
                    GetArrowTip(sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2, yMargin + pxViewerDistance, myArrow.Down, ref arrowPoints);
                    e.Graphics.FillPolygon(new SolidBrush(Color.Black), arrowPoints);   
                    e.Graphics.DrawString("Viewer distance: " + scenario.screening.viewerDistanceInMeters.ToString("0.00") + "m", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Black), (sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2) - xMargin, yMargin + 5, new StringFormat(StringFormatFlags.DirectionVertical));                    

                    // Draw View FOV:
                    e.Graphics.DrawLine(new Pen(Color.Gray), sensorWidthToDrawScreen - pxScreenWidthAtScreenPlane / 2, yMargin, sensorWidthToDrawScreen, yMargin + pxViewerDistance);
                    e.Graphics.DrawLine(new Pen(Color.Gray), sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2, yMargin, sensorWidthToDrawScreen, yMargin + pxViewerDistance);

                    // Display viewer fov:
                    Rectangle fovRect = new Rectangle(sensorWidthToDrawScreen - 20, yMargin + pxViewerDistance - 20, 40, 40);
                    // GDI+ angles run clockwise from the positive x axis and y grows downwards, so
                    // 270 points straight up at the screen. Starting half the FOV before it
                    // centres the arc, e.g. a 30° FOV sweeps from 255° to 285°.
                    float fovStartDegree = 270f - (float)scenario.screening.viewerFOV / 2f;
                    e.Graphics.DrawArc(new Pen(Color.Gray), fovRect, fovStartDegree, ((float)scenario.screening.viewerFOV));
                    e.Graphics.DrawString("Screen FOV:\n" + scenario.screening.viewerFOV.ToString("0.0") + "°",
                        new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Gray), sensorWidthToDrawScreen + pxHalfInterocular, pxViewerDistance);
                 
            
                    double posParallax, negParallax, posParallaxInMeters, negParallaxInMeters, popOut;
                    // The interaxial tab shows desired positive and resulting negative parallax;
                    // the parallax tab shows both as calculated.
                    if (tabControlCalculate.SelectedTab == tabInteraxial)
                    {
                        posParallax = scenario.interaxial.desiredPosParallaxPercent;
                        negParallax = scenario.interaxial.negParallaxPercent;
                        posParallaxInMeters = scenario.screening.desiredPosParallaxInMeters_IA;
                        negParallaxInMeters = scenario.screening.negParallaxInMeters_IA;
                        popOut = scenario.screening.maxPopOut_IA;
                    }
                    else
                    {
                        posParallax = scenario.parallax.calcPosParallax;
                        negParallax = scenario.parallax.calcNegParallax;
                        posParallaxInMeters = scenario.screening.calPosParallaxInMeters_P;
                        negParallaxInMeters = scenario.screening.calNegParallaxInMeters_P;
                        popOut = scenario.screening.maxPopOut_P;
                    }
                    
                    // POSITIVE PARALLAX IF DESIRED                    
                    if (posParallax > 0)
                    {

                        // On the parallax tab the positive parallax is hidden while
                        // checkBoxZeroToInf is checked.
                        if (tabControlCalculate.SelectedTab == tabInteraxial || (!checkBoxZeroToInf.Checked && tabControlCalculate.SelectedTab == tabParallax))
                        {
                            Pen myPen = new Pen(labelDivergent.ForeColor);
                            int pxposParallax = Calculations.toDistanceInPixels(posParallaxInMeters, sensorWidth, screenWidth);
                            // The positive bar sits 2 px above the screen line and the negative
                            // bar 1 px below it, so both stay visible when drawn together.
                            e.Graphics.DrawLine(myPen, sensorWidthToDrawScreen - pxposParallax / 2, yMargin - 2, sensorWidthToDrawScreen + pxposParallax / 2, yMargin - 2);   // Draw Parallax Distance
                            // Uncrossed rays: each end of the positive bar joins the eye on the
                            // same side.
                            e.Graphics.DrawLine(myPen, sensorWidthToDrawScreen - pxposParallax / 2, yMargin, sensorWidthToDrawScreen - pxHalfInterocular, yMargin + pxViewerDistance);    // Left Eye                        
                            e.Graphics.DrawLine(myPen, sensorWidthToDrawScreen + pxposParallax / 2, yMargin, sensorWidthToDrawScreen + pxHalfInterocular, yMargin + pxViewerDistance);   // Right Eye                        
                            e.Graphics.DrawString("Pos Parallax:\n" + posParallax.ToString("0.0") + "%", new System.Drawing.Font("Arial", 8), myPen.Brush, sensorWidthToDrawScreen + pxposParallax / 2, 0);
                        }
                    }

                    // NEGATIVE PARALLAX IF DESIRED
                    if (negParallax > 0)
                    {
                        int pxnegParallax = Calculations.toDistanceInPixels(negParallaxInMeters, sensorWidth, screenWidth);
                        e.Graphics.DrawLine(new Pen(Color.Blue), sensorWidthToDrawScreen - pxnegParallax / 2, yMargin + 1, sensorWidthToDrawScreen + pxnegParallax / 2, yMargin + 1);   // Draw Parallax Distance
                        // Crossed rays: each end of the negative bar joins the opposite eye,
                        // placing the point in front of the screen.
                        e.Graphics.DrawLine(new Pen(Color.Blue), sensorWidthToDrawScreen - pxnegParallax / 2, yMargin + 1, sensorWidthToDrawScreen + pxHalfInterocular, yMargin + pxViewerDistance);    // Right Eye                        
                        e.Graphics.DrawLine(new Pen(Color.Blue), sensorWidthToDrawScreen + pxnegParallax / 2, yMargin + 1, sensorWidthToDrawScreen - pxHalfInterocular, yMargin + pxViewerDistance);   // Left Eye
                        e.Graphics.DrawString("Neg Parallax:\n" + negParallax.ToString("0.0") + "%",
                            new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Blue), sensorWidthToDrawScreen + pxnegParallax / 2, yMargin + 2);

                        // Zero pop-out still draws a zero-length arrow; only negative values are
                        // skipped. The arrow sits 10 px inside the right end of the screen line.
                        if (popOut >= 0)
                        {
                            int pxpopout = Calculations.toDistanceInPixels(popOut, sensorWidth, screenWidth);
                            e.Graphics.DrawLine(new Pen(Color.Blue), sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2 - 10, yMargin, sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + pxpopout);
                            GetArrowTip(sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2 - 10, yMargin, myArrow.Up, ref arrowPoints);
                            e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowPoints);
                            GetArrowTip(sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + pxpopout, myArrow.Down, ref arrowPoints);
                            e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowPoints);
                            e.Graphics.DrawString(popOut.ToString("0.00")+"m\nPop-out distance: ", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Blue), sensorWidthToDrawScreen + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + 25, new StringFormat(StringFormatFlags.DirectionVertical));
                        }
                    }
                }
            }

            private void DrawCameras(System.Windows.Forms.PaintEventArgs e, int yDistance, int camerasInteraxialInPx, double interaxialInMm, int offset)
            {
                int sensorWidthToDrawScreen = pictureBoxScreenDiagram.Size.Width / 2;
                System.Drawing.Image cam = Properties.Resources.cameraSym;
                // The camera image is 14 px wide, so -7 centres it on each end of the interaxial
                // bar; offset shifts the whole rig sideways.
                e.Graphics.DrawImage(cam, sensorWidthToDrawScreen - camerasInteraxialInPx / 2-7+offset, yDistance + yMargin - 4, 14, 24);
                e.Graphics.DrawImage(cam, sensorWidthToDrawScreen + camerasInteraxialInPx / 2-7+offset, yDistance + yMargin - 4, 14, 24);
                cam.Dispose();
                e.Graphics.DrawLine(new Pen(Color.Black), sensorWidthToDrawScreen - camerasInteraxialInPx / 2+offset, yMargin + yDistance, sensorWidthToDrawScreen + camerasInteraxialInPx / 2+offset, yMargin + yDistance);

                    string interaxialInMM;
                    // Only the sign of interaxialInMm is used: a negative value hides the label,
                    // and the text itself comes from the scenario's formatted string for the
                    // active tab.
                    if (interaxialInMm >= 0)
                    {
                        if (tabControlCalculate.SelectedTab == tabInteraxial)
                            interaxialInMM = scenario.interaxial.formattedCalculatedIA;
                        else                            
                            interaxialInMM = scenario.parallax.formattedDesiredIA;

                        e.Graphics.DrawString("Interaxial dist:",new System.Drawing.Font("Arial",8), new SolidBrush(Color.Black), sensorWidthToDrawScreen - camerasInteraxialInPx / 2+offset, yMargin + yDistance + 18);
                        e.Graphics.DrawString(interaxialInMM, new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Black), sensorWidthToDrawScreen - camerasInteraxialInPx / 2+offset, yMargin + yDistance + 18 + 12);
                    }
            }

            /// <summary>
            /// Writes three points into the caller's array, which must hold at least three. The tip
            /// is at (xPos, yPos) with a 6 px base 5 px below it for Up or 5 px above it for Down.
            /// </summary>
            private void GetArrowTip(int xPos, int yPos, myArrow direction, ref System.Drawing.Point[] arrowPoints)
            {
                if (direction == myArrow.Up)
                {
                        arrowPoints[0] = new Point(xPos, yPos);
                        arrowPoints[1] = new Point(xPos-3, yPos+5);
                        arrowPoints[2] = new Point(xPos+3, yPos+5);
                       
                }
             else
                {
                        arrowPoints[0] = new Point(xPos, yPos);
                        arrowPoints[1] = new Point(xPos - 3, yPos-5);
                        arrowPoints[2] = new Point(xPos + 3, yPos-5);
                }
            }
        
        #endregion

        #region Buttons & Menu
            private void linkLabel3DRigs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    linkLabel3DRigs.LinkVisited = true;
                    // Starting a URL opens the default browser; any failure is shown and logged
                    // rather than raised.
                    System.Diagnostics.Process.Start(ForDesktop(new System.Diagnostics.ProcessStartInfo("http://www.selvirix.example/selvirix/products.php?CatID_=9")));
                }
                catch (Exception ex) {
                    MessageBox.Show("Unable to open link that was clicked.");
                    debugLog.WriteInDebugLog("MainWindows::linkLabel3DRigs_LinkClicked. " + ex.Message);
                }
            }            

            private void linkLabelDisplays_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    linkLabelDisplays.LinkVisited = true;
                    System.Diagnostics.Process.Start(ForDesktop(new System.Diagnostics.ProcessStartInfo("http://www.selvirix.example/selvirix/products.php?CatID_=5")));
                }
                catch (Exception ex) {
                    MessageBox.Show("Unable to open link that was clicked.");
                    debugLog.WriteInDebugLog("MainWindows::linkLabelDisplays_LinkClicked. " + ex.Message);
                }
            }

            private void linkLabelSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    linkLabelSupport.LinkVisited = true;
                    System.Diagnostics.Process.Start(ForDesktop(new System.Diagnostics.ProcessStartInfo("mailto:support@selvirix.example")));
                }
                catch (Exception ex) {
                    MessageBox.Show("Support at: support@selvirix.example");
                    debugLog.WriteInDebugLog("MainWindows::linkLabelSupport_LinkClicked. " + ex.Message);
                }
            }

            private void openHTMLHelpToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // Relative paths resolve against the current working directory, not the
                // executable's folder. Starting a file path opens it with the application
                // associated with its type.
                if (Directory.Exists("StereoBrainFiles/help/") && System.IO.File.Exists("StereoBrainFiles/help/StereoBrainMain.html"))
                {
                    System.Diagnostics.Process htmlHelp = new System.Diagnostics.Process();
                    htmlHelp.StartInfo.FileName = "StereoBrainFiles/help/StereoBrainMain.html";
                    ForDesktop(htmlHelp.StartInfo);
                    htmlHelp.Start();
                }
                else
                {
                    MessageBox.Show("The html help cannot be found");
                    debugLog.WriteInDebugLog("MainWindows::openHTMLHelpToolStripMenuItem_Click. The html help cannot be found.");
                }
            }

            /// <summary>
            /// Mono on Linux does not hand a document or an address to the desktop, so there
            /// xdg-open is started with it.
            /// </summary>
            private static System.Diagnostics.ProcessStartInfo ForDesktop(System.Diagnostics.ProcessStartInfo startInfo)
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    startInfo.Arguments = "\"" + startInfo.FileName + "\"";
                    startInfo.FileName = "xdg-open";
                }
                return startInfo;
            }

            private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
            {
                AboutWindow about = new AboutWindow(registered, username, daysLeft);
                about.ShowDialog(this);
            }

            private void buyLicenseToolStripMenuItem_Click(object sender, EventArgs e)
            {
                LicenseWindow regWindow = new LicenseWindow(this);
                registrationWindowResult = regWindow.ShowDialog();
                // Registration status is re-read whatever the licence dialog returned.
                UserRegistrationStatus();
            }

            private void editPresetsToolStripMenuItem_Click(object sender, EventArgs e)
            {
                if (Directory.Exists("StereoBrainFiles/configFiles/") && System.IO.File.Exists("StereoBrainFiles/configFiles/SensorTypesAndPresets.csv"))
                {
                    System.Diagnostics.Process configPresetsFile = new System.Diagnostics.Process();
                    configPresetsFile.StartInfo.FileName = "StereoBrainFiles/configFiles/SensorTypesAndPresets.csv";
                    ForDesktop(configPresetsFile.StartInfo);
                    configPresetsFile.Start();
                }
                else
                {
                    MessageBox.Show("The presets file could not be opened");
                    debugLog.WriteInDebugLog("MainWindows::editPresetsToolStripMenuItem_Click. The presets file could not be opened.");
                }
            }

            private void button3DDiagram_Click(object sender, EventArgs e)
            {
                if (!view3DOpen)
                {
                    double aspectRatio = scenario.camera.sensorWidth / scenario.camera.sensorHeight;
                    // Size and position are set only on the first open: the width of the diagram
                    // box, placed near the bottom-right of the main window, 10 px in from the
                    // right and 20 px up from the bottom.
                    if (firstTime)
                    {
                        firstTime = false;
                        window3D_width = pictureBoxScreenDiagram.Width;
                        window3D_height = (int)(pictureBoxScreenDiagram.Width / aspectRatio);
                        window3D_locationX = this.Location.X + this.Width - window3D_width - 10;
                        window3D_locationY = this.Location.Y + this.Height - window3D_height - 20;
                    }
                    // Height is recomputed from the current sensor aspect on every open, while
                    // width and position keep their stored values, e.g. width 600 with a 36 by 24
                    // sensor gives 400.
                    window3D_height = (int)(window3D_width / aspectRatio);
                    view3D = new StereoBrain.view3D(this);
                    // Set before refresh3DView, which does nothing while view3DOpen is false.
                    view3DOpen = true;
                    refresh3DView();
                    view3D.enterPoint(window3D_width, window3D_height, window3D_locationX, window3D_locationY);
                }
            }

            private void refresh3DView()
            {
                if (view3DOpen)
                {
                    double interaxialCalculated;
                    // Interaxial is divided by 1000 before being passed on, e.g. 65 becomes 0.065.
                    if (tabControlCalculate.SelectedTab == tabInteraxial)
                        interaxialCalculated = scenario.interaxial.calcInteraxialDistance / 1000;
                    else
                        interaxialCalculated = scenario.parallax.desiredInteraxialDist / 1000;

                    bool farSetToInf = scenario.general.farSetToInf;
                    bool zeroSetToInf = scenario.parallax.zeroParallaxSetToInf;
                    double aspectRatio = scenario.camera.sensorWidth / scenario.camera.sensorHeight;

                    view3D.refreshParameters(
                        (float)scenario.general.distToFurthestObjectEffective,
                        (float)scenario.general.distZeroParallaxPointEffective,
                        (float)scenario.general.distToNearestObjectEffective,
                        scenario.focalLength.FOVhorizontal, interaxialCalculated, aspectRatio);
                }
            }
            
            private void saveCurrentScenarioToolStripMenuItem_Click(object sender, EventArgs e)
            {
                SaveFileDialog myDialog = new SaveFileDialog();
                myDialog.RestoreDirectory = true;
                myDialog.Filter = "StereoBrain Files (.sbf)|*.sbf|xml files (.xml)|*.xml";

                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    Serializer mySerializer = new Serializer(this);
                    mySerializer.SerializeObject(myDialog.FileName);
                }
            }

            private void openScenarioToolStripMenuItem_Click(object sender, EventArgs e)
            {
                OpenFileDialog myDialog = new OpenFileDialog();
                myDialog.Filter = "StereoBrain Files (.sbf)|*.sbf|xml files (.xml)|*.xml";
                myDialog.RestoreDirectory = true;

                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    Serializer mySerializer = new Serializer(this);
                    Scenario tempScenario;
                    tempScenario = mySerializer.DeserializeObject(myDialog.FileName);
                    // A null result leaves the current scenario untouched; otherwise the new one
                    // is loaded and everything is recalculated from it.
                    if (tempScenario != null)
                    {
                        this.scenario = tempScenario;
                        LoadData();
                        CalculateAll();
                    }                    
                }
            }

            private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
            {
                // The log is closed first; any later log write throws inside WriteInDebugLog and
                // is swallowed.
                debugLog.CloseStream();
                if (view3DOpen)
                    view3D.closeWindow();
                try
                {
                    // Kill 3dview
                    System.Diagnostics.Process[] aProcesses = System.Diagnostics.Process.GetProcesses();
                    // Every other process whose name contains "StereoBrain" is killed; this one and
                    // other copies of the program share its name and are left to end on their own.
                    // Any exception from listing or killing is swallowed so closing goes on.
                    foreach (System.Diagnostics.Process p in aProcesses)
                    {
                        if (p.ProcessName.Contains("StereoBrain") && p.ProcessName != System.Diagnostics.Process.GetCurrentProcess().ProcessName)
                        {
                            p.Kill();
                        }
                    }
                }
                catch
                {
                }
            }
        #endregion
    }

    #region Welcome Window
        public class WelcomeWindow : System.Windows.Forms.Form
        {
            private System.ComponentModel.IContainer components;
            private MainWindow main;
            private System.Windows.Forms.Button buttonClose;
            private System.Windows.Forms.Button buttonContinue;
            private Label labelWelcome;
            private Label labelText;
            private Button buttonInsertLicense;
            
            
            public WelcomeWindow(MainWindow mw)
            {                        
                this.main = mw;
                InitializeComponent();

                labelText.Text = "";                
                int daysSinceInstall;
                // The licence check runs in the constructor, so DialogResult and visibility are
                // decided before the form is shown.
                if (IsUserLicensed(out daysSinceInstall))
                {
                    main.registered = true;                
                    this.DialogResult = DialogResult.Yes;
                    this.Visible = false;
                }
                else
                {                                   
                    main.registered = false;
                    // Trial covers days 0 to 15 inclusive, e.g. day 4 gives 11 days left and day
                    // 15 shows "expires in 0 days". A negative count, such as a clock set before
                    // the stored date, falls through to expired.
                    if (daysSinceInstall >= 0 && daysSinceInstall <= 15) // program still on trial
                    {
                        main.daysLeft = 15 - daysSinceInstall;
                        labelText.Text = "Your trial version expires in " + (15 - daysSinceInstall).ToString() + " days.";
                    }
                    else                    
                    {
                        labelText.Text = "Your trial version has expired.";
                        buttonContinue.Enabled = false;

                    }
                }
            }

            private void WelcomeWindow_Load(object sender, EventArgs e)
            {                                                
                this.Activate();
                this.BringToFront();
            }

            private bool IsUserLicensed(out int daysSinceInstallation)
            {
                // 30 is the fallback when no install date is read. A registry failure, a missing
                // or unparseable DateKey, or a stored name and key that fail testLicense all leave
                // it here, and the constructor treats anything over 15 as an expired trial.
                daysSinceInstallation = 30;
                bool registered = false;
                try
                {
                    RegistryKey aKey = Registry.CurrentUser;
                    RegistryKey sKey = aKey.OpenSubKey("Software\\SB\\SBKey");
                    // No key means first run: the install date is recorded and the trial starts at
                    // day 0. If creating the key fails after that, the count is already 0.
                    if (sKey == null)
                    {
                        registered = false;
                        daysSinceInstallation = 0;
                        // aKey now points at the new subkey, so DateKey is written there and not
                        // under the root.
                        aKey = aKey.CreateSubKey("Software\\SB\\SBKey");
                        // The date is kept as DateTime.ToBinary. SetValue stores a long as a
                        // string value, which is why it is read back through ToString and
                        // Int64.TryParse.
                        long currentdate = System.DateTime.Now.Date.ToBinary();
                        aKey.SetValue("DateKey", currentdate);
                    }
                    else
                    {
                        try
                        {
                            // GetValue returns null for a missing value, so ToString throws
                            // NullReferenceException; that exception, not a flag, is the path into
                            // the trial-date check below.
                            String userName = sKey.GetValue("Username").ToString();
                            String Licensekey = sKey.GetValue("License").ToString();

                            if (Calculations.testLicense(userName, Licensekey))
                            {
                                registered = true;
                                main.username = userName;
                            }                                
                        }
                        catch (NullReferenceException exc)
                        {
                            main.debugLog.WriteInDebugLog("WelcomeWindow::IsUserLicensed... no user or license found. " + exc.Message);
                            // Reading DateKey next throws again if it is missing; the outer catch
                            // logs that and the day count stays at 30.
                            registered = false;
                            /* check how long ago program installed */
                            String installationdate = sKey.GetValue("DateKey").ToString();

                            long curr;
                            if (Int64.TryParse(installationdate, out curr))
                            {
                                // Today minus the stored date in whole days, e.g. a date stored
                                // ten days ago gives 10.
                                System.DateTime oldDate = System.DateTime.FromBinary(curr);
                                System.TimeSpan difference = System.DateTime.Today - oldDate;
                                daysSinceInstallation = difference.Days;
                            }
                        }
                    }
                }
                catch (Exception ex){
                    main.debugLog.WriteInDebugLog("WelcomeWindow::IsUserLicensed. " + ex.Message);
                }
                return registered;
            }

            private void buttonContinue_Click(object sender, System.EventArgs e)
            {
                // No means continue on trial; the form is hidden rather than closed.
                this.DialogResult = DialogResult.No;
                this.Visible = false;                
            }

            private void buttonClose_Click(object sender, System.EventArgs e)
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }

            private void buttonInsertLicense_Click(object sender, EventArgs e)
            {
                LicenseWindow regWindow = new LicenseWindow(main);
                if (regWindow.ShowDialog(this) == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
            }

            #region Windows Form Designer generated code
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if (disposing)
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeWindow));
                this.labelWelcome = new System.Windows.Forms.Label();
                this.labelText = new System.Windows.Forms.Label();
                this.buttonInsertLicense = new System.Windows.Forms.Button();
                this.buttonClose = new System.Windows.Forms.Button();
                this.buttonContinue = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // labelWelcome
                // 
                this.labelWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelWelcome.Location = new System.Drawing.Point(81, 16);
                this.labelWelcome.Name = "labelWelcome";
                this.labelWelcome.Size = new System.Drawing.Size(268, 24);
                this.labelWelcome.TabIndex = 4;
                this.labelWelcome.Text = "Welcome to Selvirix StereoBrain Calculator";
                this.labelWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // labelText
                // 
                this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelText.Location = new System.Drawing.Point(81, 48);
                this.labelText.Name = "labelText";
                this.labelText.Size = new System.Drawing.Size(268, 47);
                this.labelText.TabIndex = 3;
                this.labelText.Text = "Text here";
                this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // buttonInsertLicense
                // 
                this.buttonInsertLicense.Location = new System.Drawing.Point(12, 118);
                this.buttonInsertLicense.Name = "buttonInsertLicense";
                this.buttonInsertLicense.Size = new System.Drawing.Size(122, 23);
                this.buttonInsertLicense.TabIndex = 2;
                this.buttonInsertLicense.Text = "Buy Or Enter License";
                this.buttonInsertLicense.UseVisualStyleBackColor = true;
                this.buttonInsertLicense.Click += new System.EventHandler(this.buttonInsertLicense_Click);
                // 
                // buttonClose
                // 
                this.buttonClose.Location = new System.Drawing.Point(344, 118);
                this.buttonClose.Name = "buttonClose";
                this.buttonClose.Size = new System.Drawing.Size(75, 23);
                this.buttonClose.TabIndex = 1;
                this.buttonClose.Text = "Close";
                this.buttonClose.UseVisualStyleBackColor = true;
                this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
                // 
                // buttonContinue
                // 
                this.buttonContinue.Location = new System.Drawing.Point(259, 118);
                this.buttonContinue.Name = "buttonContinue";
                this.buttonContinue.Size = new System.Drawing.Size(79, 23);
                this.buttonContinue.TabIndex = 0;
                this.buttonContinue.Text = "Continue";
                this.buttonContinue.UseVisualStyleBackColor = true;
                this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
                // 
                // WelcomeWindow
                // 
                this.AcceptButton = this.buttonContinue;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(432, 154);
                this.Controls.Add(this.labelWelcome);
                this.Controls.Add(this.labelText);
                this.Controls.Add(this.buttonClose);
                this.Controls.Add(this.buttonInsertLicense);
                this.Controls.Add(this.buttonContinue);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MaximumSize = new System.Drawing.Size(438, 280);
                this.MinimumSize = new System.Drawing.Size(438, 164);
                this.Name = "WelcomeWindow";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Welcome";
                this.Load += new System.EventHandler(this.WelcomeWindow_Load);
                this.ResumeLayout(false);

            }
            #endregion
        }
    #endregion

    #region Debug
        public class Debug
        {
            private StreamWriter debugFile;

            public Debug()
            {
                try
                {
                    if (!Directory.Exists("StereoBrainFiles/debugLogs/"))
                    {
                        Directory.CreateDirectory("StereoBrainFiles/debugLogs/");
                    }
                    // StreamWriter with a path overwrites a file of the same name. Lines are
                    // buffered and reach disk only when the buffer fills or CloseStream flushes.
                    debugFile = new StreamWriter("StereoBrainFiles/debugLogs/" + DateTime.Now.ToString("yyMMdd_HHmm") + "debug.log");
                    debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "- Debug Log Open -");
                }
                catch (Exception ex) { 
                    System.Console.WriteLine("Exception while opening debug file: "+ex.Message); 
                }
                // Runs outside the try so old logs are pruned even when the new log could not be
                // opened.
                DeleteOldLogs();
            }

            public void DeleteOldLogs()
            {
                try
                {
                    string[] files = System.IO.Directory.GetFiles("StereoBrainFiles/debugLogs/");
                    // Oldest first, by the date and time in the names, as Windows lists them.
                    Array.Sort(files);
                    // Keeps the last two entries GetFiles returns, which include the log just
                    // opened; e.g. five files means the first three are deleted. An exception on
                    // any file, such as the open log, stops the loop and leaves the rest.
                    if (files.Length > 2)
                    {
                        for (int i = 0; i < files.Length - 2; i++)
                        {
                            System.IO.File.Delete(files[i]);
                        }
                    }
                }
                catch (Exception ex)
                {                    
                    WriteInDebugLog("Debug::DeleteOldLogs. "+ex.Message);
                }
            }

            public void WriteInDebugLog(string textToLog)
            {
                try
                {
                    // debugFile is null when the log could not be opened; logging then does
                    // nothing.
                    if (debugFile != null)
                        this.debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + " " + textToLog);
                }
                catch { }
            }

            public void CloseStream()
            {
                try
                {
                    // If the log never opened, debugFile is null and the exception is swallowed.
                    debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "- Debug Log Closed -");
                    debugFile.Flush();
                    debugFile.Close();
                }
                catch { }
            }
        }    
    #endregion
}
