/*
 * Draws a scaled top-down diagram of the screen, the viewer's eyes, the field of view and the
 * parallax lines into pictureBoxScreenDiagram while the interaxial or parallax tab is selected. It
 * also handles the menu items and link labels that open external documents, dialogs, the 3D view
 * and scenario files. The paint code reads its values from the shared scenario object and converts
 * metres to pixels with one scale that is fixed at the start of each paint. The 3D view is driven
 * by the view3DOpen flag and the window3D_* fields, so the flag must be set before refresh3DView
 * can push parameters to it. Loading a scenario replaces the scenario object and then reloads and
 * recalculates from it.
 */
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
        /// <summary>
        /// Chooses which way GetArrowTip points its triangle: Up puts the tip at the given point
        /// with the base below it, Down puts the base above it.
        /// </summary>
        public enum myArrow { Up, Down };

        #region Draw Parameters On Screen
                       
            /// <summary>
            /// Draws only when the interaxial or parallax tab is selected. The screen is a
            /// horizontal line at yMargin near the top, and the eyes sit below it at yMargin plus
            /// the viewer distance in pixels, so "down" in the diagram means toward the viewer.
            /// </summary>
            private void pictureBoxScreenDiagram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
            {
                if (tabControlCalculate.SelectedTab == tabInteraxial || tabControlCalculate.SelectedTab == tabParallax)
                {
                    int pxReference;
                    double referenceInMeters;

                    // The first scale pairs the box width with the screen width in metres.
                    pxReference = pictureBoxScreenDiagram.Size.Width;
                    referenceInMeters = scenario.screening.screenWidth;
                    int pxViewerDistance = Calculations.toDistanceInPixels(scenario.screening.viewerDistanceInMeters, pxReference, referenceInMeters);

                    // When the viewer distance would not fit between the margins, the reference
                    // pair for toDistanceInPixels changes from box width against screen width to
                    // box height against viewer distance. Every later conversion reuses
                    // pxReference and referenceInMeters, so all elements share whichever scale is chosen
                    // here.
                    if (pxViewerDistance > pictureBoxScreenDiagram.Size.Height - yMargin * 2)
                    {
                        pxReference = pictureBoxScreenDiagram.Size.Height;
                        referenceInMeters = scenario.screening.viewerDistanceInMeters;
                        pxViewerDistance = Calculations.toDistanceInPixels(scenario.screening.viewerDistanceInMeters, pxReference, referenceInMeters);
                    }
                    // Every element is drawn symmetrically about this x. For example, a 400 px
                    // wide box gives 200.
                    int pxCenterX = pictureBoxScreenDiagram.Size.Width / 2;
                    int pxScreenWidthAtScreenPlane = Calculations.toDistanceInPixels(scenario.screening.screenWidth, pxReference, referenceInMeters);


                    // Draw Screen:
                    e.Graphics.DrawLine(new Pen(Color.Gray, 2), pxCenterX - pxScreenWidthAtScreenPlane / 2,
                                                     yMargin,
                                                     pxCenterX + pxScreenWidthAtScreenPlane / 2,
                                                     yMargin);
                    // The label is placed at xMargin with y 0, above the screen line, in the same
                    // gray as the line.
                    e.Graphics.DrawString("Screen Width:\n" + scenario.screening.screenWidth.ToString(Calculations.FORMAT_TWODECIMALS)+"m", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Gray), xMargin, 0);

                    // Draw viewer eyes:
                    int pxHalfInterocular = Calculations.toDistanceInPixels(scenario.screening.viewerInterocular / 2.0 / 1000.0, pxReference, referenceInMeters);
                    // These light vertical guides run from the screen line straight down to each
                    // eye.
                    e.Graphics.DrawLine(new Pen(Color.LightGray), pxCenterX + pxHalfInterocular, yMargin, pxCenterX + pxHalfInterocular, yMargin + pxViewerDistance);
                    e.Graphics.DrawLine(new Pen(Color.LightGray), pxCenterX - pxHalfInterocular, yMargin, pxCenterX - pxHalfInterocular, yMargin + pxViewerDistance);
                    System.Drawing.Image eye = Properties.Resources.Eye;
                    // The 20x20 icon is shifted left by 10 so that it is centred on the eye's x,
                    // with its top edge on the eye line.
                    e.Graphics.DrawImage(eye, pxCenterX - pxHalfInterocular - 10, pxViewerDistance + yMargin, 20, 20);
                    e.Graphics.DrawImage(eye, pxCenterX + pxHalfInterocular - 10, pxViewerDistance + yMargin, 20, 20);
                    // The image is fetched from resources again on every paint and disposed once
                    // both eyes are drawn.
                    eye.Dispose();

                    // Arrow display betweeen viewer and screen:                    
                    e.Graphics.DrawLine(new Pen(Color.Black), pxCenterX - pxScreenWidthAtScreenPlane / 2, yMargin, pxCenterX - pxScreenWidthAtScreenPlane / 2, yMargin + pxViewerDistance);
                    // This one three-point buffer is refilled by every GetArrowTip call, so each
                    // FillPolygon must come before the next GetArrowTip overwrites the points.
                    System.Drawing.Point[] arrowPoints = new System.Drawing.Point[3];   
                    // The up tip starts 2 px below the screen line so that it does not cover the
                    // line, and the down tip lands exactly on the eye line.
                    GetArrowTip(pxCenterX - pxScreenWidthAtScreenPlane / 2, yMargin + 2, myArrow.Up, ref arrowPoints);
                    e.Graphics.FillPolygon(new SolidBrush(Color.Black), arrowPoints);
                    GetArrowTip(pxCenterX - pxScreenWidthAtScreenPlane / 2, yMargin + pxViewerDistance, myArrow.Down, ref arrowPoints);
                    e.Graphics.FillPolygon(new SolidBrush(Color.Black), arrowPoints);   
                    // The label is drawn vertically, xMargin to the left of the distance line,
                    // starting just below the screen line.
                    e.Graphics.DrawString("Viewer distance: " + scenario.screening.viewerDistanceInMeters.ToString(Calculations.FORMAT_TWODECIMALS) + "m", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Black), (pxCenterX - pxScreenWidthAtScreenPlane / 2) - xMargin, yMargin + 5, new StringFormat(StringFormatFlags.DirectionVertical));                    

                    // Draw View FOV:
                    e.Graphics.DrawLine(new Pen(Color.Gray), pxCenterX - pxScreenWidthAtScreenPlane / 2, yMargin, pxCenterX, yMargin + pxViewerDistance);
                    // This line and the one above run from each screen edge to the midpoint
                    // between the eyes, forming the viewing triangle.
                    e.Graphics.DrawLine(new Pen(Color.Gray), pxCenterX + pxScreenWidthAtScreenPlane / 2, yMargin, pxCenterX, yMargin + pxViewerDistance);

                    // Display viewer fov:
                    Rectangle fovRect = new Rectangle(pxCenterX - 20, yMargin + pxViewerDistance - 20, 40, 40);
                    // DrawArc measures angles clockwise from the positive x axis, so 270 points
                    // straight up at the screen. Starting at 270 minus half the FOV and sweeping
                    // the FOV centres the arc on that direction. For example, a FOV of 40 sweeps
                    // from 250 to 290 degrees on a 40x40 rectangle centred on the viewer point.
                    float fovStartDegree = 270f - (float)scenario.screening.viewerFOV / 2f;
                    e.Graphics.DrawArc(new Pen(Color.Gray), fovRect, fovStartDegree, ((float)scenario.screening.viewerFOV));
                    e.Graphics.DrawString("Screen FOV:\n" + scenario.screening.viewerFOV.ToString(Calculations.FORMAT_ONEDECIMAL) + "°",
                        new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Gray), pxCenterX + pxHalfInterocular, pxViewerDistance);
                 
            
                    // On the interaxial tab the desired positive parallax and the _IA screening
                    // values are used. Any other tab reaching here is the parallax tab, which uses
                    // the calculated values and the _P fields.
                    double posParallax, negParallax, posParallaxInMeters, negParallaxInMeters, popOut;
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

                        // On the parallax tab, positive parallax is drawn only while
                        // checkBoxZeroToInf is unchecked. The interaxial tab draws it whenever the
                        // value is above zero.
                        if (tabControlCalculate.SelectedTab == tabInteraxial || (!checkBoxZeroToInf.Checked && tabControlCalculate.SelectedTab == tabParallax))
                        {
                            // The pen takes labelDivergent's text colour, so the diagram matches
                            // that label.
                            Pen myPen = new Pen(labelDivergent.ForeColor);
                            int pxposParallax = Calculations.toDistanceInPixels(posParallaxInMeters, pxReference, referenceInMeters);
                            // The span is drawn 2 px above the screen line so that it does not sit
                            // on the negative-parallax span, which is 1 px below.
                            e.Graphics.DrawLine(myPen, pxCenterX - pxposParallax / 2, yMargin - 2, pxCenterX + pxposParallax / 2, yMargin - 2);   // Draw Parallax Distance
                            // Uncrossed rays for positive parallax: the left screen point goes to
                            // the left eye and the right point to the right eye.
                            e.Graphics.DrawLine(myPen, pxCenterX - pxposParallax / 2, yMargin, pxCenterX - pxHalfInterocular, yMargin + pxViewerDistance);    // Left Eye                        
                            e.Graphics.DrawLine(myPen, pxCenterX + pxposParallax / 2, yMargin, pxCenterX + pxHalfInterocular, yMargin + pxViewerDistance);   // Right Eye                        
                            // The label goes to the right end of the span at the top of the box.
                            // The brush is taken from the pen so that the colour matches.
                            e.Graphics.DrawString("Pos Parallax:\n" + posParallax.ToString(Calculations.FORMAT_ONEDECIMAL) + "%", new System.Drawing.Font("Arial", 8), myPen.Brush, pxCenterX + pxposParallax / 2, 0);
                        }
                    }

                    // NEGATIVE PARALLAX IF DESIRED
                    if (negParallax > 0)
                    {
                        // A zero or negative value skips the whole block, including the pop-out
                        // arrow.
                        int pxnegParallax = Calculations.toDistanceInPixels(negParallaxInMeters, pxReference, referenceInMeters);
                        e.Graphics.DrawLine(new Pen(Color.Blue), pxCenterX - pxnegParallax / 2, yMargin + 1, pxCenterX + pxnegParallax / 2, yMargin + 1);   // Draw Parallax Distance
                        // Crossed rays for negative parallax: the left screen point goes to the
                        // right eye and the right point to the left eye, so the lines meet in
                        // front of the screen.
                        e.Graphics.DrawLine(new Pen(Color.Blue), pxCenterX - pxnegParallax / 2, yMargin + 1, pxCenterX + pxHalfInterocular, yMargin + pxViewerDistance);    // Right Eye                        
                        e.Graphics.DrawLine(new Pen(Color.Blue), pxCenterX + pxnegParallax / 2, yMargin + 1, pxCenterX - pxHalfInterocular, yMargin + pxViewerDistance);   // Left Eye
                        e.Graphics.DrawString("Neg Parallax:\n" + negParallax.ToString(Calculations.FORMAT_ONEDECIMAL) + "%",
                            new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Blue), pxCenterX + pxnegParallax / 2, yMargin + 2);

                        // Zero still passes this test and draws a zero-length arrow with both tips
                        // on the screen line.
                        if (popOut >= 0)
                        {
                            int pxpopout = Calculations.toDistanceInPixels(popOut, pxReference, referenceInMeters);
                            // The pop-out arrow is drawn 10 px inside the right screen edge and
                            // runs from the screen line toward the viewer by the pop-out distance
                            // on the shared scale.
                            e.Graphics.DrawLine(new Pen(Color.Blue), pxCenterX + pxScreenWidthAtScreenPlane / 2 - 10, yMargin, pxCenterX + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + pxpopout);
                            GetArrowTip(pxCenterX + pxScreenWidthAtScreenPlane / 2 - 10, yMargin, myArrow.Up, ref arrowPoints);
                            e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowPoints);
                            GetArrowTip(pxCenterX + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + pxpopout, myArrow.Down, ref arrowPoints);
                            e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowPoints);
                            // The text is vertical and starts 25 px below the screen line, beside
                            // the arrow.
                            e.Graphics.DrawString(popOut.ToString(Calculations.FORMAT_TWODECIMALS)+"m\nPop-out distance: ", new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Blue), pxCenterX + pxScreenWidthAtScreenPlane / 2 - 10, yMargin + 25, new StringFormat(StringFormatFlags.DirectionVertical));
                        }
                    }
                }
            }

            /// <summary>
            /// Draws two camera icons half the interaxial pixels either side of the centre, shifted
            /// sideways by offset, yDistance pixels below the screen line. interaxialInMm is used
            /// only to decide whether to draw the label: a negative value hides it.
            /// </summary>
            private void DrawCameras(System.Windows.Forms.PaintEventArgs e, int yDistance, int camerasInteraxialInPx, double interaxialInMm, int offset)
            {
                int pxCenterX = pictureBoxScreenDiagram.Size.Width / 2;
                System.Drawing.Image cam = Properties.Resources.cameraSym;
                // The 14x24 icon is moved left by 7 to centre it on the camera's x and up by 4
                // relative to the connecting line.
                e.Graphics.DrawImage(cam, pxCenterX - camerasInteraxialInPx / 2-7+offset, yDistance + yMargin - 4, 14, 24);
                e.Graphics.DrawImage(cam, pxCenterX + camerasInteraxialInPx / 2-7+offset, yDistance + yMargin - 4, 14, 24);
                cam.Dispose();
                e.Graphics.DrawLine(new Pen(Color.Black), pxCenterX - camerasInteraxialInPx / 2+offset, yMargin + yDistance, pxCenterX + camerasInteraxialInPx / 2+offset, yMargin + yDistance);

                    string interaxialText;
                    if (interaxialInMm >= 0)
                    {
                        // The text comes from the scenario's preformatted string for the active
                        // tab, not from interaxialInMm.
                        if (tabControlCalculate.SelectedTab == tabInteraxial)
                            interaxialText = scenario.interaxial.formattedCalculatedIA;
                        else                            
                            interaxialText = scenario.parallax.formattedDesiredIA;

                        e.Graphics.DrawString("Interaxial dist:",new System.Drawing.Font("Arial",8), new SolidBrush(Color.Black), pxCenterX - camerasInteraxialInPx / 2+offset, yMargin + yDistance + 18);
                        // The second line sits 12 px below the caption that starts 18 px under the
                        // cameras.
                        e.Graphics.DrawString(interaxialText, new System.Drawing.Font("Arial", 8), new SolidBrush(Color.Black), pxCenterX - camerasInteraxialInPx / 2+offset, yMargin + yDistance + 18 + 12);
                    }
            }

            /// <summary>
            /// Fills the first three entries of the caller's array, so the array must hold at least
            /// three points. For example, Up at (100, 20) gives a tip at (100, 20) and a base at
            /// (97, 25) and (103, 25). Down mirrors the base to y 15.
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
            /// <summary>
            /// Marks the link visited and opens the product page through ForDesktop. Any failure
            /// shows a message box and is written to the debug log.
            /// </summary>
            private void linkLabel3DRigs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    linkLabel3DRigs.LinkVisited = true;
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
                    // The same pattern as the rigs link, with a different product category in the
                    // address.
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
                    // If starting the mail handler fails, the catch shows the support address in a
                    // message box so the user can still reach it.
                    System.Diagnostics.Process.Start(ForDesktop(new System.Diagnostics.ProcessStartInfo("mailto:support@selvirix.example")));
                }
                catch (Exception ex) {
                    MessageBox.Show("Support at: support@selvirix.example");
                    debugLog.WriteInDebugLog("MainWindows::linkLabelSupport_LinkClicked. " + ex.Message);
                }
            }

            private void openHTMLHelpToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // The file path is the plain concatenation of the two constants, with no separator
                // added here. The directory and the file must both exist before anything is
                // started.
                if (Directory.Exists(Calculations.PATH_HELP) && System.IO.File.Exists(Calculations.PATH_HELP + Calculations.PATH_HELP_FILENAME))
                {
                    System.Diagnostics.Process htmlHelp = new System.Diagnostics.Process();
                    htmlHelp.StartInfo.FileName = Calculations.PATH_HELP + Calculations.PATH_HELP_FILENAME;
                    // ForDesktop changes StartInfo in place, so its return value is not needed
                    // here.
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
                // Example on Unix: a FileName of /x/help.html becomes FileName xdg-open with
                // Arguments "/x/help.html" in quotes, so a path with spaces stays one argument. On
                // other platforms StartInfo is returned unchanged.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    startInfo.Arguments = "\"" + startInfo.FileName + "\"";
                    startInfo.FileName = "xdg-open";
                }
                return startInfo;
            }

            private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // The About window receives the current registration fields so that it can show
                // them.
                AboutWindow about = new AboutWindow(registered, username, daysLeft);
                about.ShowDialog(this);
            }

            private void buyLicenseToolStripMenuItem_Click(object sender, EventArgs e)
            {
                LicenseWindow regWindow = new LicenseWindow(this);
                // The dialog result is stored in registrationWindowResult before
                // UserRegistrationStatus runs, so that method sees the result of this dialog.
                registrationWindowResult = regWindow.ShowDialog();
                UserRegistrationStatus();
            }

            private void editPresetsToolStripMenuItem_Click(object sender, EventArgs e)
            {
                if (Directory.Exists(Calculations.PATH_CONFIG) && System.IO.File.Exists(Calculations.PATH_CONFIG + Calculations.PATH_CONFIG_FILENAME))
                {
                    System.Diagnostics.Process configPresetsFile = new System.Diagnostics.Process();
                    configPresetsFile.StartInfo.FileName = Calculations.PATH_CONFIG + Calculations.PATH_CONFIG_FILENAME;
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
                // While a 3D view is open, the button does nothing, so at most one view is created
                // from here.
                if (!view3DOpen)
                {
                    double aspectRatio = scenario.camera.sensorWidth / scenario.camera.sensorHeight;
                    // On the first open only, the window takes the diagram's width and is placed
                    // near the bottom-right of the main window, 10 px and 20 px in. Later opens
                    // reuse the stored size and position.
                    if (firstTime)
                    {
                        firstTime = false;
                        window3D_width = pictureBoxScreenDiagram.Width;
                        window3D_height = (int)(pictureBoxScreenDiagram.Width / aspectRatio);
                        window3D_locationX = this.Location.X + this.Width - window3D_width - 10;
                        window3D_locationY = this.Location.Y + this.Height - window3D_height - 20;
                    }
                    // The height is recomputed on every open from the current sensor aspect ratio
                    // and truncated. For example, a width of 400 with a 36x24 sensor gives 400 /
                    // 1.5 = 266.
                    window3D_height = (int)(window3D_width / aspectRatio);
                    view3D = new StereoBrain.view3D(this);
                    // The flag is set before refresh3DView because that method does nothing unless
                    // view3DOpen is true. The view gets its parameters before enterPoint is
                    // called.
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
                    // Like the paint handler, this takes the interaxial from the interaxial tab's
                    // calculated value or the parallax tab's desired value, divided by 1000.
                    if (tabControlCalculate.SelectedTab == tabInteraxial)
                        interaxialCalculated = scenario.interaxial.calcInteraxialDistance / 1000;
                    else
                        interaxialCalculated = scenario.parallax.desiredInteraxialDist / 1000;
                    double aspectRatio = scenario.camera.sensorWidth / scenario.camera.sensorHeight;

                    // The effective furthest, zero-parallax and nearest distances are passed as
                    // floats, in that order, with the horizontal FOV and the sensor aspect ratio.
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
                    // The serializer receives this window and writes the current state to the file
                    // the user chose. A cancelled dialog writes nothing.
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
                    Scenario tempScenario = mySerializer.DeserializeObject(myDialog.FileName);
                    // A null result leaves the current scenario and the UI untouched.
                    if (tempScenario != null)
                    {
                        this.scenario = tempScenario;
                        // The new scenario is assigned first, then LoadData and CalculateAll run
                        // on it in that order.
                        LoadData();
                        CalculateAll();
                    }                    
                }
            }

            private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
            {
                // The debug log is closed first, so nothing later in this handler is logged.
                debugLog.CloseStream();
                // An open 3D view is asked to close before the process sweep.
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
                        // Contains is case-sensitive, so a name that differs only in case is not
                        // matched.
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
}
