/*
 * Runs the stereo calculator's main form: it shows a splash screen and a welcome dialog, fills the
 * combo boxes from parsed presets, copies the stored scenario into the controls, and keeps that
 * scenario in step as the user edits. Most edits flow one way. A control's handler writes the new
 * value into the shared scenario object, then calls CalculateAll or parallaxParametersResults,
 * which derive fields of view, interaxial distance, parallax and viewer figures and pass them to
 * refreshResults for display. Paired distance controls on the parallax tab forward their values to
 * the interaxial-tab boxes, whose handlers store them and recompute. When code sets a control
 * itself, it often detaches that control's handler first, so a preset choice is not undone by the
 * handler that marks a value as typed by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;

namespace StereoBrain
{
    public partial class MainWindow : Form
    {
        bool firstTime = true;
        public string username = "";
        /// <summary>
        /// Preset tables filled by PresetsParser. lTypes, lScreens and lIAName start with a
        /// "[User]" entry that the value lists lack, so a combo index i &gt; 0 reads its value at
        /// index i - 1 of lWidths/lHeights, lScreenWidths or lMinInteraxial, and index 0 means a
        /// typed value.
        /// </summary>
        List<string> lTypes = new List<string>(10);
        List<double> lWidths = new List<double>(10);
        List<double> lHeights = new List<double>(10);
        List<string> lScreens = new List<string>(10);
        List<double> lScreenWidths = new List<double>(10);
        List<string> lIAName = new List<string>(10);
        List<double> lMinInteraxial = new List<double>(10);
        /// <summary>
        /// Scale between trackbar positions and distance box values: a box value is divided by it
        /// for the trackbar, and a trackbar position is multiplied by it for the box. At 1, a box
        /// value of 12.7 puts the trackbar at 12, because the cast to int truncates.
        /// </summary>
        decimal trackBarProportion = 1;
        int xMargin = 25;
        int yMargin = 25;
        public Scenario scenario;
        HelpWindow help;
        public Debug debugLog;
        WelcomeWindow welcome;
        /// <summary>
        /// Result of the welcome dialog, read by UserRegistrationStatus when the form loads to set
        /// the title or close the form.
        /// </summary>
        DialogResult registrationWindowResult;
        public bool registered;
        public int daysLeft;
        view3D view3D;
        public bool view3DOpen;
        public int window3D_width, window3D_height, window3D_locationX, window3D_locationY;
        
        public MainWindow()
        {
            // The splash dialog runs modally on its own thread while this thread sleeps about 2.5
            // seconds. That thread is then aborted to end the splash, and a further half second
            // passes before the form's controls are built.
            Thread th = new Thread(new ThreadStart(DoSplash));
            th.Start();
            Thread.Sleep(2500);
            th.Abort();
            Thread.Sleep(500);
            
            InitializeComponent();

            // The scenario holds every input and derived value; the handlers below read and write
            // it, and LoadData copies it into the controls.
            scenario = new Scenario(this);
            help = new HelpWindow(this);
            debugLog = new Debug();
            welcome = new WelcomeWindow(this);
            // If the welcome window's result already reads Yes after construction, the window is
            // not shown and Yes is recorded directly; otherwise its modal result is kept for
            // UserRegistrationStatus.
            if (welcome.DialogResult != DialogResult.Yes)
            {
                registrationWindowResult = welcome.ShowDialog();
            }
            else
            {
                registrationWindowResult = DialogResult.Yes;
            }
        }

        public void DoSplash()
        {
        	SplashScreen splash = new SplashScreen();
        	splash.ShowDialog();
        }

        private void MainWindow_Load(object sender, EventArgs e )
        {
            // Closes the welcome window before the registration result is applied.
            // UserRegistrationStatus may then close this form.
            if(welcome!=null) welcome.Close();
            UserRegistrationStatus();
            String[] unitTypes = { "mm", "m", "inches" };
            comboBoxUnits_desIA.Items.AddRange(unitTypes);
            // The units handler is detached while index 0 (mm) is chosen so that it does not run
            // during setup, then attached again; the calculated-interaxial combo below gets the
            // same treatment.
            comboBoxUnits_desIA.SelectedIndexChanged -= new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            comboBoxUnits_desIA.SelectedIndex = 0; //mm
            comboBoxUnits_desIA.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            comboBoxUnits_calcIA.Items.AddRange(unitTypes);
            comboBoxUnits_calcIA.SelectedIndexChanged -= new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            comboBoxUnits_calcIA.SelectedIndex = 0; //mm
            comboBoxUnits_calcIA.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            //parse existing presets
            PresetsParser presetsParser = new PresetsParser();
            // "[User]" goes into each name list before the parser appends presets, which is what
            // makes combo index 0 the typed-value entry.
            lTypes.Add("[User]");
            lScreens.Add("[User]");
            lIAName.Add("[User]");
            presetsParser.ParsePresets(this, lTypes, lWidths, lHeights, lScreens, lScreenWidths, lIAName, lMinInteraxial);
            // LoadData runs after the presets exist, because it looks up the scenario's stored
            // names in the filled combos.
            LoadData();
            // Whatever LoadData set, the form opens with the minimum-interaxial check off, its
            // panel disabled and the warning icon hidden. Unchecking here also runs the checkbox
            // handler, which stores false in the scenario when the box was checked.
            checkBoxMinInteraxial.Checked = false;
            panelMinInteraxial.Enabled = false;
            pictureBoxWarning_IA.Visible = false;
            this.Activate();
            this.BringToFront();
        }

        public void UserRegistrationStatus()
        {
            // Abort, and any result other than Yes or No, closes the form. Yes shows the
            // registered name and hides the license menu item; No shows the days left.
            switch (registrationWindowResult)
            {
                case DialogResult.Abort:
                    this.Close();
                    break;
                case DialogResult.Yes:
                    this.Text = "Selvirix StereoBrain Calculator v1.3 - Registered by " + username;
                    licenseToolStripMenuItem.Visible = false;
                    break;
                case DialogResult.No:
                    this.Text = "Selvirix StereoBrain Calculator v1.3 - Unregistered Version (" + daysLeft.ToString() + " days left)";
                    break;
                default:
                    this.Close();
                    break;
            }
        }

        //LOAD DATA
        private void LoadData()
        {
            // Any exception stops loading at that step and is only logged, so later controls keep
            // their designer values. A NumericUpDown throws when given a value outside its
            // Minimum..Maximum, so a stored value out of range ends loading at that point.
            try
            {
                //camera sensor data
                if (lTypes.Count > 0)
                {
                    comboBoxCameraSensorType.Items.Clear();
                    comboBoxCameraSensorType.Items.AddRange(lTypes.ToArray());
                    // A stored camera name that matches a preset selects it, and the combo's
                    // handler then copies that preset's sensor size into the boxes and the
                    // scenario.
                    if (comboBoxCameraSensorType.Items.Contains(scenario.camera.cameraName))
                    {
                        comboBoxCameraSensorType.SelectedItem = scenario.camera.cameraName;
                    }
                    else //peculiar case
                    {
                        // Used when the stored camera name matches no preset. Its stored
                        // dimensions are entered by hand and the combo shows "[User]".
                        // The width's handler stores the box's old height, so the height is kept first.
                        double sensorHeight = scenario.camera.sensorHeight;
                        numSensorWidth.Value = (decimal)scenario.camera.sensorWidth;
                        numSensorHeight.Value = (decimal)sensorHeight;
                        //set "User" options
                        comboBoxCameraSensorType.SelectedIndex = 0;
                    }
                }
                //viewing screen data
                if (lScreens.Count > 0)
                {
                    comboBoxScreens.Items.Clear();
                    comboBoxScreens.Items.AddRange(lScreens.ToArray());
                    if (comboBoxScreens.Items.Contains(scenario.screening.screenName))
                    {
                        comboBoxScreens.SelectedItem = scenario.screening.screenName;
                    }
                    else
                    {
                        // Entering the stored width raises numScreenWidth_ValueChanged, which
                        // selects "[User]", clears the stored screen name and resizes the
                        // viewer-distance range. The explicit index 0 covers a width equal to the
                        // box's current value, which raises no event.
                        numScreenWidth.Value = (decimal)scenario.screening.screenWidth;
                        comboBoxScreens.SelectedIndex = 0;
                    }
                }
                //screen viewing conditions
                numViewerDistanceMult.Value = (decimal)scenario.screening.viewerDistanceAsMultiple;
                numEyesDistance.Value = (decimal)scenario.screening.viewerInterocular;
                //focal length
                numFocalLength.Value = scenario.focalLength.FL;
                numMinFL.Value = scenario.focalLength.minFL;
                numMaxFL.Value = scenario.focalLength.maxFL;
                //interaxial distance menu
                numDesiredPositiveParallax.Value = (decimal)scenario.interaxial.desiredPosParallaxPercent;
                //minInteraxial
                if (lIAName.Count > 0)
                {
                    comboBoxIAPresets.Items.Clear();
                    comboBoxIAPresets.Items.AddRange(lIAName.ToArray());
                    if (comboBoxIAPresets.Items.Contains(scenario.interaxial.minInteraxialPreset))
                    {
                        comboBoxIAPresets.SelectedItem = scenario.interaxial.minInteraxialPreset;
                    }
                    else
                    {
                        // A typed minimum raises numMinInteraxial_ValueChanged, which selects
                        // "[User]" and clears the preset name; index 0 is set again for a value
                        // that raised no event.
                        numMinInteraxial.Value = (decimal)scenario.interaxial.minInteraxialDistanceAllowed;
                        comboBoxIAPresets.SelectedIndex = 0;
                    }
                }
                //parallax criteria menu
                string iaUnits = scenario.parallax.iaUnits;
                // The stored distance is entered while the units combo reads mm, and the saved
                // unit is selected only afterwards, because changing the selection raises the
                // units handler.
                comboBoxUnits_desIA.SelectedItem = "mm";
                numDesiredInteraxial.Value = (decimal)scenario.parallax.desiredInteraxialDist;
                comboBoxUnits_desIA.SelectedItem = iaUnits;
                numMaxPosParallax_Warning.Value = (decimal)scenario.parallax.maxPosParallaxAllowed;
                numMaxNegParallax_Warning.Value = (decimal)scenario.parallax.maxNegParallaxAllowed;
                //general parameters
                // A new zero parallax caps the nearest box, whose handler then stores the capped value.
                double distToNearestObject = scenario.general.distToNearestObject;
                // Each box here is a parallax-tab box; its handler forwards the value to the
                // interaxial-tab box, whose handler writes the scenario and recomputes.
                numFurthestObj_P.Value = (decimal)scenario.general.distToFurthestObject;
                numZeroParallax_P.Value = (decimal)scenario.general.distZeroParallaxPoint;
                numNearestObj_P.Value = (decimal)distToNearestObject;
                numMaxDistance_P.Value = (decimal)scenario.general.maxDistance;
                //checkboxes
                checkBoxZeroToInf.Checked = scenario.parallax.zeroParallaxSetToInf;
                checkBoxInf_IA.Checked = scenario.general.farSetToInf;
                checkBoxMinInteraxial.Checked = scenario.interaxial.setMinInteraxialDistance;
                // The warning boxes share a handler that stores both of them.
                bool setMaxPosParallax = scenario.parallax.setMaxPosParallax;
                checkBoxWarnMaxNegParallax.Checked = scenario.parallax.setMaxNegParallax;
                checkBoxWarnMaxPosParallax.Checked = setMaxPosParallax;
            }
            catch (Exception ex)
            {
                debugLog.WriteInDebugLog("MainWindow::LoadData. Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Derives the lens figures from sensor size and focal length, shows them to one decimal,
        /// then reruns the parallax chain. The horizontal, vertical and diagonal fields of view use
        /// the sensor width, the height and their diagonal. Both 35 mm equivalents are the focal
        /// lengths that give the same horizontal field of view on the still and motion film widths
        /// held in Calculations.
        /// </summary>
        private void CalculateAll()
        {
            //calculate FOV
            scenario.focalLength.FOVhorizontal = Calculations.CalculateFOV(scenario.camera.sensorWidth, scenario.focalLength.FL);
            scenario.focalLength.FOVvertical = Calculations.CalculateFOV(scenario.camera.sensorHeight, scenario.focalLength.FL);
            scenario.focalLength.FOVdiagonal = Calculations.CalculateFOV(Calculations.CalculateDiagonal(scenario.camera.sensorWidth, scenario.camera.sensorHeight), scenario.focalLength.FL);
            textBoxHorizFOV.Text = scenario.focalLength.FOVhorizontal.ToString(Calculations.FORMAT_ONEDECIMAL);
            textBoxVertFOV.Text = scenario.focalLength.FOVvertical.ToString(Calculations.FORMAT_ONEDECIMAL);
            textBoxDiagFOV.Text = scenario.focalLength.FOVdiagonal.ToString(Calculations.FORMAT_ONEDECIMAL);
            //calculate Equivalence with 35mm film
            scenario.focalLength.equivFL35mmStill = Calculations.CalculateFocalLength(Calculations.WIDTH35MM_STILL, scenario.focalLength.FOVhorizontal);
            textBoxEquivFLStill.Text = scenario.focalLength.equivFL35mmStill.ToString(Calculations.FORMAT_ONEDECIMAL);
            scenario.focalLength.equivFL35mmMotion = Calculations.CalculateFocalLength(Calculations.WIDTH35MM_MOTION, scenario.focalLength.FOVhorizontal);
            textBoxEquivFLMotion.Text = scenario.focalLength.equivFL35mmMotion.ToString(Calculations.FORMAT_ONEDECIMAL);
            // The parallax results read the horizontal and vertical fields of view just stored, so
            // they are recomputed after them.
            parallaxParametersResults(this, EventArgs.Empty);
        }

        private void comboBoxSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is "[User]", which has no preset, so selecting it leaves the current
                // sizes as they are.
                if (comboBoxCameraSensorType.SelectedIndex > 0)
                {
                    scenario.camera.cameraName = comboBoxCameraSensorType.SelectedItem.ToString();
                    // The size handler is detached while the preset values are entered; otherwise
                    // it would reselect "[User]" and clear the camera name just stored. Item 3 in
                    // the combo reads lWidths[2] and lHeights[2].
                    numSensorWidth.ValueChanged -= new System.EventHandler(this.numWidthOrHeight_ValueChanged);
                    numSensorWidth.Value = (decimal)lWidths[comboBoxCameraSensorType.SelectedIndex - 1];
                    numSensorWidth.ValueChanged += new System.EventHandler(this.numWidthOrHeight_ValueChanged);
                    numSensorHeight.ValueChanged -= new System.EventHandler(this.numWidthOrHeight_ValueChanged);
                    numSensorHeight.Value = (decimal)lHeights[comboBoxCameraSensorType.SelectedIndex - 1];
                    numSensorHeight.ValueChanged += new System.EventHandler(this.numWidthOrHeight_ValueChanged);
                    // With the handlers detached, the scenario is updated here from the boxes
                    // instead.
                    scenario.camera.sensorHeight = (double)numSensorHeight.Value;
                    scenario.camera.sensorWidth = (double)numSensorWidth.Value;
                    //update all
                    CalculateAll();
                }
            }
            catch (Exception ex)
            {
                debugLog.WriteInDebugLog("MainWindows::comboBoxSensorType_SelectedIndexChanged. " + ex.Message);
            }
        }

        private void comboBoxScreens_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is "[User]" and carries no preset width.
                if (comboBoxScreens.SelectedIndex > 0)
                {
                    scenario.screening.screenName = comboBoxScreens.SelectedItem.ToString();
                    // Detached for the same reason as the sensor boxes: the width handler would
                    // reselect "[User]" and clear the screen name.
                    numScreenWidth.ValueChanged -= new System.EventHandler(this.numScreenWidth_ValueChanged);
                    numScreenWidth.Value = (decimal)lScreenWidths[comboBoxScreens.SelectedIndex - 1];
                    scenario.screening.screenWidth = lScreenWidths[comboBoxScreens.SelectedIndex - 1];
                    numScreenWidth.ValueChanged += new System.EventHandler(this.numScreenWidth_ValueChanged);
                    // Changing Minimum or Maximum can shift the meters box's value, so its handler
                    // is detached while the range follows the new screen width. If the multiple's
                    // range were 1 to 10 and the width 2, the meters range would become 2 to 20.
                    numViewerDistanceMetrs.ValueChanged -= new System.EventHandler(this.numViewerDistanceMetrs_ValueChanged);
                    numViewerDistanceMetrs.Minimum = numViewerDistanceMult.Minimum * numScreenWidth.Value;
                    numViewerDistanceMetrs.Maximum = numViewerDistanceMult.Maximum * numScreenWidth.Value;
                    numViewerDistanceMetrs.ValueChanged += new System.EventHandler(this.numViewerDistanceMetrs_ValueChanged);
                    // Set with the handler attached, so numViewerDistanceMetrs_ValueChanged stores
                    // the distance in meters; a multiple of 3 on a screen 2 wide gives 6.
                    numViewerDistanceMetrs.Value = numViewerDistanceMult.Value * numScreenWidth.Value;
                    //update results
                    parallaxParametersResults(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                debugLog.WriteInDebugLog("MainWindows::comboBoxScreens_SelectedIndexChanged. " + ex.Message);
            }
        }

        /// <summary>
        /// Shared by the sensor width and height boxes. Both sizes are stored together. A hand edit
        /// switches the combo to "[User]", which its handler ignores, and the fields of view are
        /// then recomputed.
        /// </summary>
        private void numWidthOrHeight_ValueChanged(object sender, EventArgs e)
        {
            scenario.camera.sensorHeight = (double)numSensorHeight.Value;
            scenario.camera.sensorWidth = (double)numSensorWidth.Value;
            comboBoxCameraSensorType.SelectedIndex = 0;
            scenario.camera.cameraName = ""; //no preset, so LoadData enters the typed size
            CalculateAll();
        }

        /// <summary>
        /// A typed screen width drops any preset, then resizes the meters box's range and value to
        /// keep the same viewing multiple, as the preset path does.
        /// </summary>
        private void numScreenWidth_ValueChanged(object sender, EventArgs e)
        {
            scenario.screening.screenWidth = (double)numScreenWidth.Value;
            comboBoxScreens.SelectedIndex = 0;
            scenario.screening.screenName = "";
            numViewerDistanceMetrs.ValueChanged -= new System.EventHandler(this.numViewerDistanceMetrs_ValueChanged);
            numViewerDistanceMetrs.Minimum = numViewerDistanceMult.Minimum * numScreenWidth.Value;
            numViewerDistanceMetrs.Maximum = numViewerDistanceMult.Maximum * numScreenWidth.Value;
            numViewerDistanceMetrs.ValueChanged += new System.EventHandler(this.numViewerDistanceMetrs_ValueChanged);
            numViewerDistanceMetrs.Value = numViewerDistanceMult.Value * numScreenWidth.Value;
            //update results
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// The multiple drives the meters box. That box's handler stores the distance and
        /// recomputes the multiple from it; the result normally matches, so no further event is
        /// raised. The results are recomputed here, after the distance in meters has been stored.
        /// </summary>
        private void numViewerDistanceMult_ValueChanged(object sender, EventArgs e)
        {
            scenario.screening.viewerDistanceAsMultiple = (double)numViewerDistanceMult.Value;
            numViewerDistanceMetrs.Value = (decimal)(scenario.screening.viewerDistanceAsMultiple * scenario.screening.screenWidth);
            parallaxParametersResults(this, EventArgs.Empty); //update results
        }

        /// <summary>
        /// Stores the distance and converts it back to a multiple of the screen width: 6 on a
        /// screen 2 wide gives 3. The results are recomputed only through the multiple's handler,
        /// which runs when that multiple changes.
        /// </summary>
        private void numViewerDistanceMetrs_ValueChanged(object sender, EventArgs e)
        {
            scenario.screening.viewerDistanceInMeters = (double)numViewerDistanceMetrs.Value;
            numViewerDistanceMult.Value = (decimal)(scenario.screening.viewerDistanceInMeters / scenario.screening.screenWidth);
        }

        private void numEyesDistance_ValueChanged(object sender, EventArgs e)
        {
            scenario.screening.viewerInterocular = (double)numEyesDistance.Value;
            parallaxParametersResults(this, EventArgs.Empty); //update results
        }

        /// <summary>
        /// The box value is truncated to an int focal length and mirrored onto the trackbar.
        /// Setting the trackbar in code does not raise its Scroll event, so the two do not loop.
        /// </summary>
        private void numFocalLength_ValueChanged(object sender, EventArgs e)
        {
            scenario.focalLength.FL = (int)numFocalLength.Value;
            trackBarFocalLength.Value = scenario.focalLength.FL;
            CalculateAll();
        }

        /// <summary>
        /// User drags go through the box, so that its handler does the storing and recalculation.
        /// </summary>
        private void trackBarFocalLength_Scroll(object sender, EventArgs e)
        {
            numFocalLength.Value = trackBarFocalLength.Value;
        }

        /// <summary>
        /// Raising the minimum can clamp the current focal length; the box then raises its own
        /// handler to store and recompute.
        /// </summary>
        private void numMinFL_ValueChanged(object sender, EventArgs e)
        {
            scenario.focalLength.minFL = (int)numMinFL.Value;
            trackBarFocalLength.Minimum = scenario.focalLength.minFL;
            numFocalLength.Minimum = scenario.focalLength.minFL;
        }

        /// <summary>
        /// Same as the minimum, for the upper bound.
        /// </summary>
        private void numMaxFL_ValueChanged(object sender, EventArgs e)
        {
            scenario.focalLength.maxFL = (int)numMaxFL.Value;
            trackBarFocalLength.Maximum = scenario.focalLength.maxFL;
            numFocalLength.Maximum = scenario.focalLength.maxFL;
        }

        /// <summary>
        /// The minimum-interaxial panel is enabled to match the check state, and the warning is
        /// checked again against the current calculated distance.
        /// </summary>
        private void checkBoxMinInteraxial_CheckedChanged(object sender, EventArgs e)
        {
            scenario.interaxial.setMinInteraxialDistance = checkBoxMinInteraxial.Checked;
            panelMinInteraxial.Enabled = checkBoxMinInteraxial.Checked;
            ShowOrHideInteraxialWarning();
        }

        /// <summary>
        /// A typed minimum drops any preset name and selects "[User]", whose index the preset
        /// handler ignores.
        /// </summary>
        private void numMinInteraxial_ValueChanged(object sender, EventArgs e)
        {
            scenario.interaxial.minInteraxialDistanceAllowed = (double)numMinInteraxial.Value;
            comboBoxIAPresets.SelectedIndex = 0;
            scenario.interaxial.minInteraxialPreset = "";
            ShowOrHideInteraxialWarning();
        }

        private void comboBoxIAPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxIAPresets.SelectedIndex > 0)
            {
                scenario.interaxial.minInteraxialPreset = comboBoxIAPresets.SelectedItem.ToString();
                // Detached so that entering the preset's distance does not run
                // numMinInteraxial_ValueChanged, which would reselect "[User]" and clear the
                // preset name just stored.
                numMinInteraxial.ValueChanged -= new System.EventHandler(this.numMinInteraxial_ValueChanged);
                numMinInteraxial.Value = (decimal)lMinInteraxial[comboBoxIAPresets.SelectedIndex - 1];
                numMinInteraxial.ValueChanged += new System.EventHandler(this.numMinInteraxial_ValueChanged);
                ShowOrHideInteraxialWarning();
            }
        }

        /// <summary>
        /// Shows the icon and label only when the minimum check is on, the calculated distance is
        /// not -1 and it is below the minimum. For example, a calculated 45 against a minimum of 60
        /// shows them.
        /// </summary>
        private void ShowOrHideInteraxialWarning()
        {
            pictureBoxWarning_IA.Visible = false;
            labelWarning_IA.Visible = false;
            if (checkBoxMinInteraxial.Checked && scenario.interaxial.calcInteraxialDistance != -1 && scenario.interaxial.calcInteraxialDistance < (double)numMinInteraxial.Value)
            {
                pictureBoxWarning_IA.Visible = true;
                labelWarning_IA.Visible = true;
            }
        }

        /// <summary>
        /// Central recompute, reached by most value handlers directly or through CalculateAll. The
        /// three checks run before the formulas that read the Effective distances. The interaxial
        /// tab derives a camera separation from the desired positive parallax, then the negative
        /// parallax that separation gives at the nearest object. The parallax tab works the other
        /// way, from a desired separation to both parallaxes. refreshResults then shows the
        /// selected tab.
        /// </summary>
        private void parallaxParametersResults(object sender, EventArgs e)
        {
            CheckFurthestObj();
            CheckZeroParallax();
            CheckNearesObj();
            scenario.interaxial.calcInteraxialDistance = Calculations.CalculateInteraxialDistance(scenario.interaxial.desiredPosParallaxPercent, scenario.general.distToFurthestObjectEffective, scenario.general.distZeroParallaxPointEffective, scenario.focalLength.FOVhorizontal);
            scenario.interaxial.calcFrameHeightAtConv = Calculations.CalculateFrameHeightAtDistance(scenario.focalLength.FOVvertical, scenario.general.distZeroParallaxPointEffective);
            
            double neg = Calculations.CalculateOnScreenParallax(scenario.interaxial.calcInteraxialDistance, scenario.general.distToNearestObjectEffective, scenario.general.distZeroParallaxPointEffective, scenario.focalLength.FOVhorizontal);
            // A negative result at the nearest object is stored as 0, which refreshResults shows
            // as a dash.
            if (neg >= 0)
            {
                scenario.interaxial.negParallaxPercent = neg;
            }
            else
            {
                scenario.interaxial.negParallaxPercent = 0;
            }
            
            scenario.parallax.calcPosParallax = Calculations.CalculateOnScreenParallax(scenario.parallax.desiredInteraxialDist, scenario.general.distToFurthestObjectEffective, scenario.general.distZeroParallaxPointEffective, scenario.focalLength.FOVhorizontal);
            
            scenario.parallax.calcNegParallax = Calculations.CalculateOnScreenParallax(scenario.parallax.desiredInteraxialDist, scenario.general.distToNearestObjectEffective, scenario.general.distZeroParallaxPointEffective, scenario.focalLength.FOVhorizontal);

            // Parallax percentages of screen width become meters: 1.5 % of a screen 2 wide is
            // 0.03, shown later as 30 in millimetres.
            scenario.screening.desiredPosParallaxInMeters_IA = (scenario.interaxial.desiredPosParallaxPercent * scenario.screening.screenWidth) / 100;
            scenario.screening.negParallaxInMeters_IA=(scenario.interaxial.negParallaxPercent * scenario.screening.screenWidth) / 100;
            scenario.screening.calPosParallaxInMeters_P=(scenario.parallax.calcPosParallax * scenario.screening.screenWidth) / 100;
            scenario.screening.calNegParallaxInMeters_P=(scenario.parallax.calcNegParallax * scenario.screening.screenWidth) / 100;
            scenario.screening.viewerFOV = Calculations.CalculateFOV(scenario.screening.screenWidth, scenario.screening.viewerDistanceInMeters);
            
            scenario.screening.viewerEyeAngle_IA= Calculations.CalculateViewerEyeAngle(scenario.screening.desiredPosParallaxInMeters_IA, scenario.screening.viewerInterocular / 1000, scenario.screening.viewerDistanceInMeters);
            scenario.screening.viewerEyeAngle_P= Calculations.CalculateViewerEyeAngle(scenario.screening.calPosParallaxInMeters_P, scenario.screening.viewerInterocular / 1000, scenario.screening.viewerDistanceInMeters);
            scenario.screening.maxPopOut_IA = Calculations.CalculatePopOutDistance(scenario.screening.viewerDistanceInMeters, scenario.screening.viewerInterocular, scenario.screening.negParallaxInMeters_IA);
            scenario.screening.maxPopOut_P = Calculations.CalculatePopOutDistance(scenario.screening.viewerDistanceInMeters, scenario.screening.viewerInterocular, scenario.screening.calNegParallaxInMeters_P);
            refreshResults();
        }

        /// <summary>
        /// Fills the result boxes for the selected tab, labels the viewer's eye angle, and redraws
        /// the diagrams and the 3D view. Parallax and distance values that are zero or negative,
        /// and pop-out values that are negative, are shown as " - ".
        /// </summary>
        private void refreshResults()
        {
            textBoxViewerFOV.Text = scenario.screening.viewerFOV.ToString(Calculations.FORMAT_ONEDECIMAL);
            double viewerEyeAngle;
            // On the interaxial tab, the calculated distance is shown through the units combo's
            // handler, called with that combo as sender, so that it appears in the chosen unit.
            if (tabControlCalculate.SelectedTab == tabInteraxial)
            {
                viewerEyeAngle = scenario.screening.viewerEyeAngle_IA;
                if (scenario.interaxial.calcInteraxialDistance > 0)
                {
                    comboBoxUnits_SelectedIndexChanged(comboBoxUnits_calcIA, EventArgs.Empty);  //trigger output conversion
                    ShowOrHideInteraxialWarning();
                }
                else
                {
                    textBoxCalcInteraxial.Text = " - ";
                }
                if (scenario.interaxial.calcFrameHeightAtConv > 0)
                {
                    HeightOfFrameAtConvLabel.Text = scenario.interaxial.calcFrameHeightAtConv.ToString(Calculations.FORMAT_TWODECIMALS);
                }
                else
                {
                    HeightOfFrameAtConvLabel.Text = " - ";
                }

                textBoxPosParallaxInMilim.Text = (scenario.screening.desiredPosParallaxInMeters_IA*1000).ToString(Calculations.FORMAT_NODECIMAL);
                if (scenario.screening.negParallaxInMeters_IA > 0)
                {
                    textBoxNegativeParallax.Text = scenario.interaxial.negParallaxPercent.ToString(Calculations.FORMAT_ONEDECIMAL);
                    textBoxNegParallaxInMilim.Text = (scenario.screening.negParallaxInMeters_IA * 1000).ToString(Calculations.FORMAT_NODECIMAL);

                }
                else
                {
                    textBoxNegativeParallax.Text = " - ";
                    textBoxNegParallaxInMilim.Text = " - ";
                }
                if (scenario.screening.maxPopOut_IA >= 0)
                {
                    textBoxPopOut.Text = (scenario.screening.maxPopOut_IA * 1000).ToString(Calculations.FORMAT_NODECIMAL);
                }
                else
                { 
                    textBoxPopOut.Text = " - "; 
                }
            }
            else 
            {
                // With zero parallax at infinity, the eye angle counts as 0, which labels as
                // convergent.
                if (!checkBoxZeroToInf.Checked)
                {
                    viewerEyeAngle = scenario.screening.viewerEyeAngle_P;
                }
                else
                {
                    viewerEyeAngle = 0.0;
                }
                if (scenario.parallax.calcPosParallax > 0)
                {
                    textBoxCalcMaxPosParallax.Text = scenario.parallax.calcPosParallax.ToString(Calculations.FORMAT_ONEDECIMAL);
                    textBoxPosParallaxInMilim.Text = (scenario.screening.calPosParallaxInMeters_P * 1000).ToString(Calculations.FORMAT_NODECIMAL);
                    ShowOrHideParallaxWarning();
                }
                else
                {
                    textBoxCalcMaxPosParallax.Text = " - ";
                    textBoxPosParallaxInMilim.Text = " - ";
                }
                // Blanks whatever the positive-parallax branch above wrote, so with zero parallax
                // at infinity no positive parallax is shown on this tab.
                if (tabControlCalculate.SelectedTab == tabParallax&&checkBoxZeroToInf.Checked)
                {
                    textBoxCalcMaxPosParallax.Text = " - ";
                    textBoxPosParallaxInMilim.Text = " - ";
                }

                if (scenario.parallax.calcNegParallax > 0)
                {
                    textBoxCalcMaxNegParallax.Text = scenario.parallax.calcNegParallax.ToString(Calculations.FORMAT_ONEDECIMAL);
                    textBoxNegParallaxInMilim.Text = (scenario.screening.calNegParallaxInMeters_P * 1000).ToString(Calculations.FORMAT_NODECIMAL);
                    ShowOrHideParallaxWarning();
                }
                else
                {
                    textBoxCalcMaxNegParallax.Text = " - ";
                    textBoxNegParallaxInMilim.Text = " - ";
                }
                if (scenario.screening.maxPopOut_P >= 0)
                {
                    textBoxPopOut.Text = (scenario.screening.maxPopOut_P * 1000).ToString(Calculations.FORMAT_NODECIMAL);
                }
                else
                {
                    textBoxPopOut.Text = " - ";
                }
            }

            textBoxViewerEyeAngle.Text = viewerEyeAngle.ToString(Calculations.FORMAT_ONEDECIMAL);

            // Angles above 0.05 count as divergent, and those below 2.0 as only slightly
            // divergent. An angle of 1.2 shows "(Slightly Divergent)" in Chocolate, 2.0 shows
            // "(Divergent)" in red, and 0.05 or less shows "(Convergent)" in green.
            if (viewerEyeAngle > 0.05)
            {
                if (viewerEyeAngle < 2.0)
                {
                    labelDivergent.Text = "(Slightly Divergent)";
                    labelDivergent.ForeColor = Color.Chocolate;
                }
                else
                {
                    labelDivergent.Text = "(Divergent)";
                    labelDivergent.ForeColor = Color.Red;
                }
            }
            else
            {
                labelDivergent.Text = "(Convergent)";
                labelDivergent.ForeColor = Color.Green;
            }
            // Refresh makes both diagrams repaint with the new values.
            pictureBox2DDiagram.Refresh();
            pictureBoxScreenDiagram.Refresh();
            refresh3DView();
        }

        private void numDesiredPositiveParallax_ValueChanged(object sender, EventArgs e)
        {
            scenario.interaxial.desiredPosParallaxPercent = (double)numDesiredPositiveParallax.Value;
            parallaxParametersResults(this, EventArgs.Empty); //update results
            
        }

        /// <summary>
        /// The interaxial-tab box is the one that stores the zero parallax point. It also bounds
        /// the distance boxes: nearest may not exceed it, and furthest may not fall below it.
        /// Lowering the nearest box's maximum can clamp that box's value, and its handler then
        /// stores the clamped distance. Copying the value to the parallax-tab box raises that box's
        /// handler, which writes the same value back here and so raises no further event.
        /// </summary>
        private void numZeroParallax_IA_ValueChanged(object sender, EventArgs e)
        {
            scenario.general.distZeroParallaxPoint = (double)numZeroParallax_IA.Value;
            numNearestObj_IA.Maximum = numZeroParallax_IA.Value;
            trackBarZeroParallax_IA.Value = (int)(numZeroParallax_IA.Value / trackBarProportion);
            numFurthestObj_IA.Minimum = numZeroParallax_IA.Value;
            numZeroParallax_P.Value = numZeroParallax_IA.Value;
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// Drags scale the trackbar position into the box, whose handler does the rest.
        /// </summary>
        private void trackBarZeroParallax_IA_Scroll(object sender, EventArgs e)
        {
            numZeroParallax_IA.Value = trackBarZeroParallax_IA.Value * trackBarProportion;
        }

        /// <summary>
        /// Sets only this tab's bounds and trackbar. Storing and recalculation happen through the
        /// interaxial-tab box, which is set first.
        /// </summary>
        private void numZeroParallax_P_ValueChanged(object sender, EventArgs e)
        {
            numZeroParallax_IA.Value = numZeroParallax_P.Value;
            numNearestObj_P.Maximum = numZeroParallax_P.Value;
            trackBarZeroParallax_P.Value = (int)(numZeroParallax_P.Value / trackBarProportion);
            numFurthestObj_P.Minimum = numZeroParallax_P.Value;
        }

        private void trackBarZeroParallax_P_Scroll(object sender, EventArgs e)
        {
            numZeroParallax_P.Value = trackBarZeroParallax_P.Value * trackBarProportion;
        }

        /// <summary>
        /// Stores the furthest distance, mirrors it to the trackbar and the parallax-tab box, and
        /// recomputes. The parallax-tab handler writes back the same value, which raises nothing.
        /// </summary>
        private void numFurthestObj_IA_ValueChanged(object sender, EventArgs e)
        {
            scenario.general.distToFurthestObject = (double)numFurthestObj_IA.Value;
            trackBarFurthestObj_IA.Value = (int)(scenario.general.distToFurthestObject / (double)trackBarProportion);
            numFurthestObj_P.Value = numFurthestObj_IA.Value;
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// The trackbar can be dragged below the box's Minimum, which the zero parallax point sets.
        /// Such a position snaps box and trackbar to that minimum: with a minimum of 10 and a
        /// proportion of 1, a drag to 7 sets both to 10. Setting the box below its Minimum would
        /// throw.
        /// </summary>
        private void trackBarFurthestObj_IA_Scroll(object sender, EventArgs e)
        {
            if (trackBarFurthestObj_IA.Value >= numFurthestObj_IA.Minimum / trackBarProportion)
            {
                numFurthestObj_IA.Value = trackBarFurthestObj_IA.Value * trackBarProportion;
            }
            else
            {
                numFurthestObj_IA.Value = numFurthestObj_IA.Minimum;
                trackBarFurthestObj_IA.Value = (int)(numFurthestObj_IA.Minimum / trackBarProportion);
            }
        }

        /// <summary>
        /// Forwards the value to the interaxial-tab box, which stores and recomputes; only this
        /// tab's trackbar is updated here.
        /// </summary>
        private void numFurthestObj_P_ValueChanged(object sender, EventArgs e)
        {
            numFurthestObj_IA.Value = numFurthestObj_P.Value;
            trackBarFurthestObj_P.Value = (int)(numFurthestObj_P.Value / trackBarProportion);
        }

        /// <summary>
        /// Same snapping as the interaxial-tab trackbar, against this box's Minimum.
        /// </summary>
        private void trackBarFurthestObj_P_Scroll(object sender, EventArgs e)
        {
            if (trackBarFurthestObj_P.Value >= numFurthestObj_P.Minimum / trackBarProportion)
            {
                numFurthestObj_P.Value = trackBarFurthestObj_P.Value * trackBarProportion;
            }
            else
            {
                numFurthestObj_P.Value = numFurthestObj_P.Minimum;
                trackBarFurthestObj_P.Value = (int)(numFurthestObj_P.Minimum / trackBarProportion);
            }
        }

        /// <summary>
        /// Stores the nearest distance and mirrors it to its trackbar and the parallax-tab box
        /// before recomputing.
        /// </summary>
        private void numNearestObj_IA_ValueChanged(object sender, EventArgs e)
        {
            scenario.general.distToNearestObject = (double)numNearestObj_IA.Value;
            trackBarNearestObj_IA.Value = (int)(numNearestObj_IA.Value / trackBarProportion);
            numNearestObj_P.Value = numNearestObj_IA.Value;
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// Positions above the box's Maximum, which the zero parallax point sets, snap box and
        /// trackbar back to that maximum; with a maximum of 5, a drag to 8 gives 5.
        /// </summary>
        private void trackBarNearestObj_IA_Scroll(object sender, EventArgs e)
        {
            if (trackBarNearestObj_IA.Value <= numNearestObj_IA.Maximum / trackBarProportion)
            {
                numNearestObj_IA.Value = trackBarNearestObj_IA.Value * trackBarProportion;
            }
            else
            {
                numNearestObj_IA.Value = numNearestObj_IA.Maximum;
                trackBarNearestObj_IA.Value = (int)(numNearestObj_IA.Maximum / trackBarProportion);
            }
            
        }

        /// <summary>
        /// Moves this tab's trackbar, then forwards the value to the interaxial-tab box, which
        /// stores and recomputes.
        /// </summary>
        private void numNearestObj_P_ValueChanged(object sender, EventArgs e)
        {
            trackBarNearestObj_P.Value = (int)(numNearestObj_P.Value / trackBarProportion);
            numNearestObj_IA.Value = numNearestObj_P.Value;
        }

        /// <summary>
        /// Same clamp as the interaxial-tab trackbar, against this box's Maximum.
        /// </summary>
        private void trackBarNearestObj_P_Scroll(object sender, EventArgs e)
        {
            if (trackBarNearestObj_P.Value <= numNearestObj_P.Maximum / trackBarProportion)
            {
                numNearestObj_P.Value = trackBarNearestObj_P.Value * trackBarProportion;
            }
            else
            {
                numNearestObj_P.Value = numNearestObj_P.Maximum;
                trackBarNearestObj_P.Value = (int)(numNearestObj_P.Maximum / trackBarProportion);
            }
        }

        /// <summary>
        /// Infinity disables the furthest controls and is mirrored to the parallax tab, whose
        /// handler sets this box back to the same state and raises nothing. The box's distance is
        /// stored again whether or not infinity is chosen, and the results are recomputed.
        /// </summary>
        private void checkBoxInf_IA_CheckedChanged(object sender, EventArgs e)
        {
            scenario.general.farSetToInf = checkBoxInf_IA.Checked;
            numFurthestObj_IA.Enabled = !checkBoxInf_IA.Checked;
            trackBarFurthestObj_IA.Enabled = !checkBoxInf_IA.Checked;
            checkBoxInf_P.Checked = checkBoxInf_IA.Checked;
            scenario.general.distToFurthestObject = (double)numFurthestObj_IA.Value;
            trackBarFurthestObj_IA.Value = (int)(scenario.general.distToFurthestObject / (double)trackBarProportion);
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only toggles this tab's controls and forwards the state to the interaxial-tab checkbox,
        /// which stores it and recomputes.
        /// </summary>
        private void checkBoxInf_P_CheckedChanged(object sender, EventArgs e)
        {
            numFurthestObj_P.Enabled = !checkBoxInf_P.Checked;
            trackBarFurthestObj_P.Enabled = !checkBoxInf_P.Checked;
            checkBoxInf_IA.Checked = checkBoxInf_P.Checked;
        }

        /// <summary>
        /// Zero parallax at infinity shows the chosen-distance panel, locks the zero parallax
        /// controls and, through SetFurthestObjStatus, the furthest controls. The zero parallax and
        /// nearest distances are then read again from this tab's boxes, so the scenario matches
        /// them before the results are recomputed.
        /// </summary>
        private void checkBoxZeroToInf_CheckedChanged(object sender, EventArgs e)
        {
            scenario.parallax.zeroParallaxSetToInf = checkBoxZeroToInf.Checked;
            activateChosenObjPanel();
            numZeroParallax_P.Enabled = !checkBoxZeroToInf.Checked;
            trackBarZeroParallax_P.Enabled = !checkBoxZeroToInf.Checked;
            SetFurthestObjStatus();
            scenario.general.distZeroParallaxPoint = (double)numZeroParallax_P.Value;
            trackBarZeroParallax_P.Value = (int)(scenario.general.distZeroParallaxPoint / (double)trackBarProportion);
            scenario.general.distToNearestObject = (double)numNearestObj_P.Value;
            parallaxParametersResults(this, EventArgs.Empty);
        }

        /// <summary>
        /// The chosen-distance box and its trackbar are bounded by the maximum distance box, the
        /// trackbar through trackBarProportion.
        /// </summary>
        private void activateChosenObjPanel()
        {
            panelChosenDistance.Visible = checkBoxZeroToInf.Checked;
            numChosenDistance.Maximum = numMaxDistance_P.Value;
            trackBarChosenDistance.Maximum = (int)(numMaxDistance_P.Value / trackBarProportion);
        }

        /// <summary>
        /// With zero parallax at infinity, every furthest-object control on this tab is disabled.
        /// Otherwise the infinity checkbox is enabled, and the box and trackbar are enabled only
        /// when far-at-infinity is off. checkBoxInf_IA is read because the two infinity checkboxes
        /// mirror each other.
        /// </summary>
        private void SetFurthestObjStatus()
        {
            if (checkBoxZeroToInf.Checked)
            {
                checkBoxInf_P.Enabled = false;
                numFurthestObj_P.Enabled = false;
                trackBarFurthestObj_P.Enabled = false;
            }
            else
            {
                checkBoxInf_P.Enabled = true;
                numFurthestObj_P.Enabled = !checkBoxInf_IA.Checked;
                trackBarFurthestObj_P.Enabled = !checkBoxInf_IA.Checked;
            }
        }

        /// <summary>
        /// Scales the trackbar position into the chosen-distance box; nothing else is updated here.
        /// </summary>
        private void trackBarChosenDistance_Scroll(object sender, EventArgs e)
        {
            numChosenDistance.Value = trackBarChosenDistance.Value*trackBarProportion;
        }
    }
}
