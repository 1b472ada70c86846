namespace StereoBrain
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPresetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHTMLHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupCamera = new System.Windows.Forms.GroupBox();
            this.labelSensorType = new System.Windows.Forms.Label();
            this.comboBoxCameraSensorType = new System.Windows.Forms.ComboBox();
            this.linkLabelHelpCamera = new System.Windows.Forms.LinkLabel();
            this.labelSensorWidth = new System.Windows.Forms.Label();
            this.numSensorWidth = new System.Windows.Forms.NumericUpDown();
            this.labelSensorHeight = new System.Windows.Forms.Label();
            this.numSensorHeight = new System.Windows.Forms.NumericUpDown();
            this.groupBoxFOV = new System.Windows.Forms.GroupBox();
            this.labelFocalLength = new System.Windows.Forms.Label();
            this.numFocalLength = new System.Windows.Forms.NumericUpDown();
            this.linkLabelHelpFocalLength = new System.Windows.Forms.LinkLabel();
            this.trackBarFocalLength = new System.Windows.Forms.TrackBar();
            this.labelMinFL = new System.Windows.Forms.Label();
            this.numMinFL = new System.Windows.Forms.NumericUpDown();
            this.labelMaxFL = new System.Windows.Forms.Label();
            this.numMaxFL = new System.Windows.Forms.NumericUpDown();
            this.labelHorizFOV = new System.Windows.Forms.Label();
            this.textBoxHorizFOV = new System.Windows.Forms.TextBox();
            this.labelVertFOV = new System.Windows.Forms.Label();
            this.textBoxVertFOV = new System.Windows.Forms.TextBox();
            this.labelDiagFOV = new System.Windows.Forms.Label();
            this.textBoxDiagFOV = new System.Windows.Forms.TextBox();
            this.labelEquivFLStill = new System.Windows.Forms.Label();
            this.textBoxEquivFLStill = new System.Windows.Forms.TextBox();
            this.labelEquivFLMotion = new System.Windows.Forms.Label();
            this.textBoxEquivFLMotion = new System.Windows.Forms.TextBox();
            this.groupBoxScreening = new System.Windows.Forms.GroupBox();
            this.labelScreen = new System.Windows.Forms.Label();
            this.comboBoxScreens = new System.Windows.Forms.ComboBox();
            this.linkLabelHelpScreening = new System.Windows.Forms.LinkLabel();
            this.labelScreenWidth = new System.Windows.Forms.Label();
            this.numScreenWidth = new System.Windows.Forms.NumericUpDown();
            this.labelViewerDistanceMult = new System.Windows.Forms.Label();
            this.numViewerDistanceMult = new System.Windows.Forms.NumericUpDown();
            this.labelViewerDistanceMetrs = new System.Windows.Forms.Label();
            this.numViewerDistanceMetrs = new System.Windows.Forms.NumericUpDown();
            this.labelEyesDistance = new System.Windows.Forms.Label();
            this.numEyesDistance = new System.Windows.Forms.NumericUpDown();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.labelPosParallaxInMilim = new System.Windows.Forms.Label();
            this.textBoxPosParallaxInMilim = new System.Windows.Forms.TextBox();
            this.labelNegParallaxInMilim = new System.Windows.Forms.Label();
            this.textBoxNegParallaxInMilim = new System.Windows.Forms.TextBox();
            this.labelPopOut = new System.Windows.Forms.Label();
            this.textBoxPopOut = new System.Windows.Forms.TextBox();
            this.labelViewerFOV = new System.Windows.Forms.Label();
            this.textBoxViewerFOV = new System.Windows.Forms.TextBox();
            this.labelViewerEyeAngle = new System.Windows.Forms.Label();
            this.textBoxViewerEyeAngle = new System.Windows.Forms.TextBox();
            this.labelDivergent = new System.Windows.Forms.Label();
            this.linkLabel3DRigs = new System.Windows.Forms.LinkLabel();
            this.linkLabelDisplays = new System.Windows.Forms.LinkLabel();
            this.linkLabelSupport = new System.Windows.Forms.LinkLabel();
            this.tabControlCalculate = new System.Windows.Forms.TabControl();
            this.tabInteraxial = new System.Windows.Forms.TabPage();
            this.labelDesiredPositiveParallax = new System.Windows.Forms.Label();
            this.numDesiredPositiveParallax = new System.Windows.Forms.NumericUpDown();
            this.linkLabelHelpIA = new System.Windows.Forms.LinkLabel();
            this.labelZeroParallax_IA = new System.Windows.Forms.Label();
            this.numZeroParallax_IA = new System.Windows.Forms.NumericUpDown();
            this.trackBarZeroParallax_IA = new System.Windows.Forms.TrackBar();
            this.labelFurthestObj_IA = new System.Windows.Forms.Label();
            this.checkBoxInf_IA = new System.Windows.Forms.CheckBox();
            this.numFurthestObj_IA = new System.Windows.Forms.NumericUpDown();
            this.trackBarFurthestObj_IA = new System.Windows.Forms.TrackBar();
            this.labelNearestObj_IA = new System.Windows.Forms.Label();
            this.numNearestObj_IA = new System.Windows.Forms.NumericUpDown();
            this.trackBarNearestObj_IA = new System.Windows.Forms.TrackBar();
            this.labelMaxDistance_IA = new System.Windows.Forms.Label();
            this.numMaxDistance_IA = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMinInteraxial = new System.Windows.Forms.CheckBox();
            this.panelMinInteraxial = new System.Windows.Forms.Panel();
            this.comboBoxIAPresets = new System.Windows.Forms.ComboBox();
            this.numMinInteraxial = new System.Windows.Forms.NumericUpDown();
            this.labelCalcInteraxial = new System.Windows.Forms.Label();
            this.textBoxCalcInteraxial = new System.Windows.Forms.TextBox();
            this.comboBoxUnits_calcIA = new System.Windows.Forms.ComboBox();
            this.pictureBoxWarning_IA = new System.Windows.Forms.PictureBox();
            this.labelWarning_IA = new System.Windows.Forms.Label();
            this.labelFrameHeightAtConv = new System.Windows.Forms.Label();
            this.HeightOfFrameAtConvLabel = new System.Windows.Forms.Label();
            this.labelNegativeParallax = new System.Windows.Forms.Label();
            this.textBoxNegativeParallax = new System.Windows.Forms.TextBox();
            this.tabParallax = new System.Windows.Forms.TabPage();
            this.labelDesiredInteraxial = new System.Windows.Forms.Label();
            this.numDesiredInteraxial = new System.Windows.Forms.NumericUpDown();
            this.comboBoxUnits_desIA = new System.Windows.Forms.ComboBox();
            this.linkLabelHelpParallax = new System.Windows.Forms.LinkLabel();
            this.labelZeroParallax_P = new System.Windows.Forms.Label();
            this.checkBoxZeroToInf = new System.Windows.Forms.CheckBox();
            this.numZeroParallax_P = new System.Windows.Forms.NumericUpDown();
            this.trackBarZeroParallax_P = new System.Windows.Forms.TrackBar();
            this.labelFurthestObj_P = new System.Windows.Forms.Label();
            this.checkBoxInf_P = new System.Windows.Forms.CheckBox();
            this.numFurthestObj_P = new System.Windows.Forms.NumericUpDown();
            this.trackBarFurthestObj_P = new System.Windows.Forms.TrackBar();
            this.labelNearestObj_P = new System.Windows.Forms.Label();
            this.numNearestObj_P = new System.Windows.Forms.NumericUpDown();
            this.trackBarNearestObj_P = new System.Windows.Forms.TrackBar();
            this.panelChosenDistance = new System.Windows.Forms.Panel();
            this.labelChosenDistance = new System.Windows.Forms.Label();
            this.numChosenDistance = new System.Windows.Forms.NumericUpDown();
            this.trackBarChosenDistance = new System.Windows.Forms.TrackBar();
            this.labelMaxDistance_P = new System.Windows.Forms.Label();
            this.numMaxDistance_P = new System.Windows.Forms.NumericUpDown();
            this.checkBoxWarnMaxPosParallax = new System.Windows.Forms.CheckBox();
            this.numMaxPosParallax_Warning = new System.Windows.Forms.NumericUpDown();
            this.checkBoxWarnMaxNegParallax = new System.Windows.Forms.CheckBox();
            this.numMaxNegParallax_Warning = new System.Windows.Forms.NumericUpDown();
            this.labelCalcMaxPosParallax = new System.Windows.Forms.Label();
            this.textBoxCalcMaxPosParallax = new System.Windows.Forms.TextBox();
            this.pictureBoxWarning_PPos = new System.Windows.Forms.PictureBox();
            this.labelCalcMaxNegParallax = new System.Windows.Forms.Label();
            this.textBoxCalcMaxNegParallax = new System.Windows.Forms.TextBox();
            this.pictureBoxWarning_PNeg = new System.Windows.Forms.PictureBox();
            this.labelMaxExceeded = new System.Windows.Forms.Label();
            this.pictureBoxScreenDiagram = new System.Windows.Forms.PictureBox();
            this.pictureBox2DDiagram = new System.Windows.Forms.PictureBox();
            this.button3DDiagram = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupCamera.SuspendLayout();
            this.groupBoxFOV.SuspendLayout();
            this.groupBoxScreening.SuspendLayout();
            this.groupBoxResults.SuspendLayout();
            this.tabControlCalculate.SuspendLayout();
            this.tabInteraxial.SuspendLayout();
            this.panelMinInteraxial.SuspendLayout();
            this.tabParallax.SuspendLayout();
            this.panelChosenDistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFocalLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFocalLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViewerDistanceMult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViewerDistanceMetrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEyesDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredPositiveParallax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroParallax_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZeroParallax_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFurthestObj_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFurthestObj_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNearestObj_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNearestObj_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDistance_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinInteraxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_IA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredInteraxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroParallax_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZeroParallax_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFurthestObj_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFurthestObj_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNearestObj_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNearestObj_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChosenDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarChosenDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDistance_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPosParallax_Warning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNegParallax_Warning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_PPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_PNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2DDiagram)).BeginInit();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.licenseToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openScenarioToolStripMenuItem,
            this.saveCurrentScenarioToolStripMenuItem,
            this.editPresetsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // openScenarioToolStripMenuItem
            this.openScenarioToolStripMenuItem.Name = "openScenarioToolStripMenuItem";
            this.openScenarioToolStripMenuItem.Text = "&Open scenario...";
            this.openScenarioToolStripMenuItem.Click += new System.EventHandler(this.openScenarioToolStripMenuItem_Click);
            // saveCurrentScenarioToolStripMenuItem
            this.saveCurrentScenarioToolStripMenuItem.Name = "saveCurrentScenarioToolStripMenuItem";
            this.saveCurrentScenarioToolStripMenuItem.Text = "&Save current scenario...";
            this.saveCurrentScenarioToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentScenarioToolStripMenuItem_Click);
            // editPresetsToolStripMenuItem
            this.editPresetsToolStripMenuItem.Name = "editPresetsToolStripMenuItem";
            this.editPresetsToolStripMenuItem.Text = "&Edit presets";
            this.editPresetsToolStripMenuItem.Click += new System.EventHandler(this.editPresetsToolStripMenuItem_Click);
            // licenseToolStripMenuItem
            this.licenseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyLicenseToolStripMenuItem});
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Text = "&License";
            // buyLicenseToolStripMenuItem
            this.buyLicenseToolStripMenuItem.Name = "buyLicenseToolStripMenuItem";
            this.buyLicenseToolStripMenuItem.Text = "&Buy license";
            this.buyLicenseToolStripMenuItem.Click += new System.EventHandler(this.buyLicenseToolStripMenuItem_Click);
            // helpToolStripMenuItem
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openHTMLHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // openHTMLHelpToolStripMenuItem
            this.openHTMLHelpToolStripMenuItem.Name = "openHTMLHelpToolStripMenuItem";
            this.openHTMLHelpToolStripMenuItem.Text = "&HTML help";
            this.openHTMLHelpToolStripMenuItem.Click += new System.EventHandler(this.openHTMLHelpToolStripMenuItem_Click);
            // aboutToolStripMenuItem
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // groupCamera
            this.groupCamera.Controls.Add(this.labelSensorType);
            this.groupCamera.Controls.Add(this.comboBoxCameraSensorType);
            this.groupCamera.Controls.Add(this.linkLabelHelpCamera);
            this.groupCamera.Controls.Add(this.labelSensorWidth);
            this.groupCamera.Controls.Add(this.numSensorWidth);
            this.groupCamera.Controls.Add(this.labelSensorHeight);
            this.groupCamera.Controls.Add(this.numSensorHeight);
            this.groupCamera.Location = new System.Drawing.Point(12, 30);
            this.groupCamera.Name = "groupCamera";
            this.groupCamera.Size = new System.Drawing.Size(330, 110);
            this.groupCamera.Text = "Camera";
            // labelSensorType
            this.labelSensorType.AutoSize = true;
            this.labelSensorType.Location = new System.Drawing.Point(10, 24);
            this.labelSensorType.Name = "labelSensorType";
            this.labelSensorType.Text = "Sensor type:";
            // comboBoxCameraSensorType
            this.comboBoxCameraSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraSensorType.FormattingEnabled = true;
            this.comboBoxCameraSensorType.Location = new System.Drawing.Point(100, 20);
            this.comboBoxCameraSensorType.Name = "comboBoxCameraSensorType";
            this.comboBoxCameraSensorType.Size = new System.Drawing.Size(190, 21);
            this.comboBoxCameraSensorType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensorType_SelectedIndexChanged);
            // linkLabelHelpCamera
            this.linkLabelHelpCamera.AutoSize = true;
            this.linkLabelHelpCamera.Location = new System.Drawing.Point(300, 24);
            this.linkLabelHelpCamera.Name = "linkLabelHelpCamera";
            this.linkLabelHelpCamera.Text = "?";
            this.linkLabelHelpCamera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpClickedCamera);
            // labelSensorWidth
            this.labelSensorWidth.AutoSize = true;
            this.labelSensorWidth.Location = new System.Drawing.Point(10, 52);
            this.labelSensorWidth.Name = "labelSensorWidth";
            this.labelSensorWidth.Text = "Sensor width (mm):";
            // numSensorWidth
            this.numSensorWidth.DecimalPlaces = 2;
            this.numSensorWidth.Location = new System.Drawing.Point(140, 50);
            this.numSensorWidth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSensorWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSensorWidth.Name = "numSensorWidth";
            this.numSensorWidth.Size = new System.Drawing.Size(70, 20);
            this.numSensorWidth.Value = new decimal(new int[] { 36, 0, 0, 0 });
            this.numSensorWidth.ValueChanged += new System.EventHandler(this.numWidthOrHeight_ValueChanged);
            // labelSensorHeight
            this.labelSensorHeight.AutoSize = true;
            this.labelSensorHeight.Location = new System.Drawing.Point(10, 80);
            this.labelSensorHeight.Name = "labelSensorHeight";
            this.labelSensorHeight.Text = "Sensor height (mm):";
            // numSensorHeight
            this.numSensorHeight.DecimalPlaces = 2;
            this.numSensorHeight.Location = new System.Drawing.Point(140, 78);
            this.numSensorHeight.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSensorHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSensorHeight.Name = "numSensorHeight";
            this.numSensorHeight.Size = new System.Drawing.Size(70, 20);
            this.numSensorHeight.Value = new decimal(new int[] { 24, 0, 0, 0 });
            this.numSensorHeight.ValueChanged += new System.EventHandler(this.numWidthOrHeight_ValueChanged);
            // groupBoxFOV
            this.groupBoxFOV.Controls.Add(this.labelFocalLength);
            this.groupBoxFOV.Controls.Add(this.numFocalLength);
            this.groupBoxFOV.Controls.Add(this.linkLabelHelpFocalLength);
            this.groupBoxFOV.Controls.Add(this.trackBarFocalLength);
            this.groupBoxFOV.Controls.Add(this.labelMinFL);
            this.groupBoxFOV.Controls.Add(this.numMinFL);
            this.groupBoxFOV.Controls.Add(this.labelMaxFL);
            this.groupBoxFOV.Controls.Add(this.numMaxFL);
            this.groupBoxFOV.Controls.Add(this.labelHorizFOV);
            this.groupBoxFOV.Controls.Add(this.textBoxHorizFOV);
            this.groupBoxFOV.Controls.Add(this.labelVertFOV);
            this.groupBoxFOV.Controls.Add(this.textBoxVertFOV);
            this.groupBoxFOV.Controls.Add(this.labelDiagFOV);
            this.groupBoxFOV.Controls.Add(this.textBoxDiagFOV);
            this.groupBoxFOV.Controls.Add(this.labelEquivFLStill);
            this.groupBoxFOV.Controls.Add(this.textBoxEquivFLStill);
            this.groupBoxFOV.Controls.Add(this.labelEquivFLMotion);
            this.groupBoxFOV.Controls.Add(this.textBoxEquivFLMotion);
            this.groupBoxFOV.Location = new System.Drawing.Point(12, 146);
            this.groupBoxFOV.Name = "groupBoxFOV";
            this.groupBoxFOV.Size = new System.Drawing.Size(330, 205);
            this.groupBoxFOV.Text = "Focal length";
            // labelFocalLength
            this.labelFocalLength.AutoSize = true;
            this.labelFocalLength.Location = new System.Drawing.Point(10, 24);
            this.labelFocalLength.Name = "labelFocalLength";
            this.labelFocalLength.Text = "Focal length (mm):";
            // numFocalLength
            this.numFocalLength.Location = new System.Drawing.Point(140, 22);
            this.numFocalLength.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numFocalLength.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numFocalLength.Name = "numFocalLength";
            this.numFocalLength.Size = new System.Drawing.Size(70, 20);
            this.numFocalLength.Value = new decimal(new int[] { 35, 0, 0, 0 });
            this.numFocalLength.ValueChanged += new System.EventHandler(this.numFocalLength_ValueChanged);
            // linkLabelHelpFocalLength
            this.linkLabelHelpFocalLength.AutoSize = true;
            this.linkLabelHelpFocalLength.Location = new System.Drawing.Point(300, 24);
            this.linkLabelHelpFocalLength.Name = "linkLabelHelpFocalLength";
            this.linkLabelHelpFocalLength.Text = "?";
            this.linkLabelHelpFocalLength.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpClickedFocalLength);
            // trackBarFocalLength
            this.trackBarFocalLength.Location = new System.Drawing.Point(10, 48);
            this.trackBarFocalLength.Maximum = 200;
            this.trackBarFocalLength.Minimum = 10;
            this.trackBarFocalLength.Name = "trackBarFocalLength";
            this.trackBarFocalLength.Size = new System.Drawing.Size(310, 45);
            this.trackBarFocalLength.TickFrequency = 10;
            this.trackBarFocalLength.Value = 35;
            this.trackBarFocalLength.Scroll += new System.EventHandler(this.trackBarFocalLength_Scroll);
            // labelMinFL
            this.labelMinFL.AutoSize = true;
            this.labelMinFL.Location = new System.Drawing.Point(10, 97);
            this.labelMinFL.Name = "labelMinFL";
            this.labelMinFL.Text = "Min (mm):";
            // numMinFL
            this.numMinFL.Location = new System.Drawing.Point(70, 95);
            this.numMinFL.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numMinFL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinFL.Name = "numMinFL";
            this.numMinFL.Size = new System.Drawing.Size(60, 20);
            this.numMinFL.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMinFL.ValueChanged += new System.EventHandler(this.numMinFL_ValueChanged);
            // labelMaxFL
            this.labelMaxFL.AutoSize = true;
            this.labelMaxFL.Location = new System.Drawing.Point(150, 97);
            this.labelMaxFL.Name = "labelMaxFL";
            this.labelMaxFL.Text = "Max (mm):";
            // numMaxFL
            this.numMaxFL.Location = new System.Drawing.Point(210, 95);
            this.numMaxFL.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numMaxFL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxFL.Name = "numMaxFL";
            this.numMaxFL.Size = new System.Drawing.Size(60, 20);
            this.numMaxFL.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.numMaxFL.ValueChanged += new System.EventHandler(this.numMaxFL_ValueChanged);
            // labelHorizFOV
            this.labelHorizFOV.AutoSize = true;
            this.labelHorizFOV.Location = new System.Drawing.Point(10, 128);
            this.labelHorizFOV.Name = "labelHorizFOV";
            this.labelHorizFOV.Text = "Horizontal FOV (°):";
            // textBoxHorizFOV
            this.textBoxHorizFOV.Location = new System.Drawing.Point(120, 125);
            this.textBoxHorizFOV.Name = "textBoxHorizFOV";
            this.textBoxHorizFOV.ReadOnly = true;
            this.textBoxHorizFOV.Size = new System.Drawing.Size(45, 20);
            // labelVertFOV
            this.labelVertFOV.AutoSize = true;
            this.labelVertFOV.Location = new System.Drawing.Point(10, 153);
            this.labelVertFOV.Name = "labelVertFOV";
            this.labelVertFOV.Text = "Vertical FOV (°):";
            // textBoxVertFOV
            this.textBoxVertFOV.Location = new System.Drawing.Point(120, 150);
            this.textBoxVertFOV.Name = "textBoxVertFOV";
            this.textBoxVertFOV.ReadOnly = true;
            this.textBoxVertFOV.Size = new System.Drawing.Size(45, 20);
            // labelDiagFOV
            this.labelDiagFOV.AutoSize = true;
            this.labelDiagFOV.Location = new System.Drawing.Point(10, 178);
            this.labelDiagFOV.Name = "labelDiagFOV";
            this.labelDiagFOV.Text = "Diagonal FOV (°):";
            // textBoxDiagFOV
            this.textBoxDiagFOV.Location = new System.Drawing.Point(120, 175);
            this.textBoxDiagFOV.Name = "textBoxDiagFOV";
            this.textBoxDiagFOV.ReadOnly = true;
            this.textBoxDiagFOV.Size = new System.Drawing.Size(45, 20);
            // labelEquivFLStill
            this.labelEquivFLStill.AutoSize = true;
            this.labelEquivFLStill.Location = new System.Drawing.Point(175, 128);
            this.labelEquivFLStill.Name = "labelEquivFLStill";
            this.labelEquivFLStill.Text = "35mm still (mm):";
            // textBoxEquivFLStill
            this.textBoxEquivFLStill.Location = new System.Drawing.Point(275, 125);
            this.textBoxEquivFLStill.Name = "textBoxEquivFLStill";
            this.textBoxEquivFLStill.ReadOnly = true;
            this.textBoxEquivFLStill.Size = new System.Drawing.Size(45, 20);
            // labelEquivFLMotion
            this.labelEquivFLMotion.AutoSize = true;
            this.labelEquivFLMotion.Location = new System.Drawing.Point(175, 153);
            this.labelEquivFLMotion.Name = "labelEquivFLMotion";
            this.labelEquivFLMotion.Text = "35mm motion (mm):";
            // textBoxEquivFLMotion
            this.textBoxEquivFLMotion.Location = new System.Drawing.Point(275, 150);
            this.textBoxEquivFLMotion.Name = "textBoxEquivFLMotion";
            this.textBoxEquivFLMotion.ReadOnly = true;
            this.textBoxEquivFLMotion.Size = new System.Drawing.Size(45, 20);
            // groupBoxScreening
            this.groupBoxScreening.Controls.Add(this.labelScreen);
            this.groupBoxScreening.Controls.Add(this.comboBoxScreens);
            this.groupBoxScreening.Controls.Add(this.linkLabelHelpScreening);
            this.groupBoxScreening.Controls.Add(this.labelScreenWidth);
            this.groupBoxScreening.Controls.Add(this.numScreenWidth);
            this.groupBoxScreening.Controls.Add(this.labelViewerDistanceMult);
            this.groupBoxScreening.Controls.Add(this.numViewerDistanceMult);
            this.groupBoxScreening.Controls.Add(this.labelViewerDistanceMetrs);
            this.groupBoxScreening.Controls.Add(this.numViewerDistanceMetrs);
            this.groupBoxScreening.Controls.Add(this.labelEyesDistance);
            this.groupBoxScreening.Controls.Add(this.numEyesDistance);
            this.groupBoxScreening.Location = new System.Drawing.Point(12, 357);
            this.groupBoxScreening.Name = "groupBoxScreening";
            this.groupBoxScreening.Size = new System.Drawing.Size(330, 160);
            this.groupBoxScreening.Text = "Screening";
            // labelScreen
            this.labelScreen.AutoSize = true;
            this.labelScreen.Location = new System.Drawing.Point(10, 24);
            this.labelScreen.Name = "labelScreen";
            this.labelScreen.Text = "Screen:";
            // comboBoxScreens
            this.comboBoxScreens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScreens.FormattingEnabled = true;
            this.comboBoxScreens.Location = new System.Drawing.Point(100, 20);
            this.comboBoxScreens.Name = "comboBoxScreens";
            this.comboBoxScreens.Size = new System.Drawing.Size(190, 21);
            this.comboBoxScreens.SelectedIndexChanged += new System.EventHandler(this.comboBoxScreens_SelectedIndexChanged);
            // linkLabelHelpScreening
            this.linkLabelHelpScreening.AutoSize = true;
            this.linkLabelHelpScreening.Location = new System.Drawing.Point(300, 24);
            this.linkLabelHelpScreening.Name = "linkLabelHelpScreening";
            this.linkLabelHelpScreening.Text = "?";
            this.linkLabelHelpScreening.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpClickedScreening);
            // labelScreenWidth
            this.labelScreenWidth.AutoSize = true;
            this.labelScreenWidth.Location = new System.Drawing.Point(10, 52);
            this.labelScreenWidth.Name = "labelScreenWidth";
            this.labelScreenWidth.Text = "Screen width (m):";
            // numScreenWidth
            this.numScreenWidth.DecimalPlaces = 2;
            this.numScreenWidth.Location = new System.Drawing.Point(180, 50);
            this.numScreenWidth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numScreenWidth.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numScreenWidth.Name = "numScreenWidth";
            this.numScreenWidth.Size = new System.Drawing.Size(70, 20);
            this.numScreenWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numScreenWidth.ValueChanged += new System.EventHandler(this.numScreenWidth_ValueChanged);
            // labelViewerDistanceMult
            this.labelViewerDistanceMult.AutoSize = true;
            this.labelViewerDistanceMult.Location = new System.Drawing.Point(10, 80);
            this.labelViewerDistanceMult.Name = "labelViewerDistanceMult";
            this.labelViewerDistanceMult.Text = "Viewer distance (× screen width):";
            // numViewerDistanceMult
            this.numViewerDistanceMult.DecimalPlaces = 2;
            this.numViewerDistanceMult.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numViewerDistanceMult.Location = new System.Drawing.Point(180, 78);
            this.numViewerDistanceMult.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numViewerDistanceMult.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numViewerDistanceMult.Name = "numViewerDistanceMult";
            this.numViewerDistanceMult.Size = new System.Drawing.Size(70, 20);
            this.numViewerDistanceMult.Value = new decimal(new int[] { 15, 0, 0, 65536 });
            this.numViewerDistanceMult.ValueChanged += new System.EventHandler(this.numViewerDistanceMult_ValueChanged);
            // labelViewerDistanceMetrs
            this.labelViewerDistanceMetrs.AutoSize = true;
            this.labelViewerDistanceMetrs.Location = new System.Drawing.Point(10, 106);
            this.labelViewerDistanceMetrs.Name = "labelViewerDistanceMetrs";
            this.labelViewerDistanceMetrs.Text = "Viewer distance (m):";
            // numViewerDistanceMetrs
            this.numViewerDistanceMetrs.DecimalPlaces = 2;
            this.numViewerDistanceMetrs.Location = new System.Drawing.Point(180, 104);
            this.numViewerDistanceMetrs.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numViewerDistanceMetrs.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numViewerDistanceMetrs.Name = "numViewerDistanceMetrs";
            this.numViewerDistanceMetrs.Size = new System.Drawing.Size(70, 20);
            this.numViewerDistanceMetrs.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numViewerDistanceMetrs.ValueChanged += new System.EventHandler(this.numViewerDistanceMetrs_ValueChanged);
            // labelEyesDistance
            this.labelEyesDistance.AutoSize = true;
            this.labelEyesDistance.Location = new System.Drawing.Point(10, 132);
            this.labelEyesDistance.Name = "labelEyesDistance";
            this.labelEyesDistance.Text = "Viewer interocular (mm):";
            // numEyesDistance
            this.numEyesDistance.DecimalPlaces = 1;
            this.numEyesDistance.Location = new System.Drawing.Point(180, 130);
            this.numEyesDistance.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            this.numEyesDistance.Minimum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numEyesDistance.Name = "numEyesDistance";
            this.numEyesDistance.Size = new System.Drawing.Size(70, 20);
            this.numEyesDistance.Value = new decimal(new int[] { 65, 0, 0, 0 });
            this.numEyesDistance.ValueChanged += new System.EventHandler(this.numEyesDistance_ValueChanged);
            // groupBoxResults
            this.groupBoxResults.Controls.Add(this.labelPosParallaxInMilim);
            this.groupBoxResults.Controls.Add(this.textBoxPosParallaxInMilim);
            this.groupBoxResults.Controls.Add(this.labelNegParallaxInMilim);
            this.groupBoxResults.Controls.Add(this.textBoxNegParallaxInMilim);
            this.groupBoxResults.Controls.Add(this.labelPopOut);
            this.groupBoxResults.Controls.Add(this.textBoxPopOut);
            this.groupBoxResults.Controls.Add(this.labelViewerFOV);
            this.groupBoxResults.Controls.Add(this.textBoxViewerFOV);
            this.groupBoxResults.Controls.Add(this.labelViewerEyeAngle);
            this.groupBoxResults.Controls.Add(this.textBoxViewerEyeAngle);
            this.groupBoxResults.Controls.Add(this.labelDivergent);
            this.groupBoxResults.Location = new System.Drawing.Point(12, 523);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new System.Drawing.Size(330, 140);
            this.groupBoxResults.Text = "On screen";
            // labelPosParallaxInMilim
            this.labelPosParallaxInMilim.AutoSize = true;
            this.labelPosParallaxInMilim.Location = new System.Drawing.Point(10, 22);
            this.labelPosParallaxInMilim.Name = "labelPosParallaxInMilim";
            this.labelPosParallaxInMilim.Text = "Positive parallax (mm):";
            // textBoxPosParallaxInMilim
            this.textBoxPosParallaxInMilim.Location = new System.Drawing.Point(150, 19);
            this.textBoxPosParallaxInMilim.Name = "textBoxPosParallaxInMilim";
            this.textBoxPosParallaxInMilim.ReadOnly = true;
            this.textBoxPosParallaxInMilim.Size = new System.Drawing.Size(60, 20);
            // labelNegParallaxInMilim
            this.labelNegParallaxInMilim.AutoSize = true;
            this.labelNegParallaxInMilim.Location = new System.Drawing.Point(10, 46);
            this.labelNegParallaxInMilim.Name = "labelNegParallaxInMilim";
            this.labelNegParallaxInMilim.Text = "Negative parallax (mm):";
            // textBoxNegParallaxInMilim
            this.textBoxNegParallaxInMilim.Location = new System.Drawing.Point(150, 43);
            this.textBoxNegParallaxInMilim.Name = "textBoxNegParallaxInMilim";
            this.textBoxNegParallaxInMilim.ReadOnly = true;
            this.textBoxNegParallaxInMilim.Size = new System.Drawing.Size(60, 20);
            // labelPopOut
            this.labelPopOut.AutoSize = true;
            this.labelPopOut.Location = new System.Drawing.Point(10, 70);
            this.labelPopOut.Name = "labelPopOut";
            this.labelPopOut.Text = "Pop-out (mm):";
            // textBoxPopOut
            this.textBoxPopOut.Location = new System.Drawing.Point(150, 67);
            this.textBoxPopOut.Name = "textBoxPopOut";
            this.textBoxPopOut.ReadOnly = true;
            this.textBoxPopOut.Size = new System.Drawing.Size(60, 20);
            // labelViewerFOV
            this.labelViewerFOV.AutoSize = true;
            this.labelViewerFOV.Location = new System.Drawing.Point(10, 94);
            this.labelViewerFOV.Name = "labelViewerFOV";
            this.labelViewerFOV.Text = "Viewer FOV (°):";
            // textBoxViewerFOV
            this.textBoxViewerFOV.Location = new System.Drawing.Point(150, 91);
            this.textBoxViewerFOV.Name = "textBoxViewerFOV";
            this.textBoxViewerFOV.ReadOnly = true;
            this.textBoxViewerFOV.Size = new System.Drawing.Size(60, 20);
            // labelViewerEyeAngle
            this.labelViewerEyeAngle.AutoSize = true;
            this.labelViewerEyeAngle.Location = new System.Drawing.Point(10, 118);
            this.labelViewerEyeAngle.Name = "labelViewerEyeAngle";
            this.labelViewerEyeAngle.Text = "Viewer eye angle (°):";
            // textBoxViewerEyeAngle
            this.textBoxViewerEyeAngle.Location = new System.Drawing.Point(150, 115);
            this.textBoxViewerEyeAngle.Name = "textBoxViewerEyeAngle";
            this.textBoxViewerEyeAngle.ReadOnly = true;
            this.textBoxViewerEyeAngle.Size = new System.Drawing.Size(60, 20);
            // labelDivergent
            this.labelDivergent.AutoSize = true;
            this.labelDivergent.Location = new System.Drawing.Point(215, 118);
            this.labelDivergent.Name = "labelDivergent";
            this.labelDivergent.Text = "(Convergent)";
            // linkLabel3DRigs
            this.linkLabel3DRigs.AutoSize = true;
            this.linkLabel3DRigs.Location = new System.Drawing.Point(12, 670);
            this.linkLabel3DRigs.Name = "linkLabel3DRigs";
            this.linkLabel3DRigs.Text = "3D rigs";
            this.linkLabel3DRigs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3DRigs_LinkClicked);
            // linkLabelDisplays
            this.linkLabelDisplays.AutoSize = true;
            this.linkLabelDisplays.Location = new System.Drawing.Point(80, 670);
            this.linkLabelDisplays.Name = "linkLabelDisplays";
            this.linkLabelDisplays.Text = "3D displays";
            this.linkLabelDisplays.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDisplays_LinkClicked);
            // linkLabelSupport
            this.linkLabelSupport.AutoSize = true;
            this.linkLabelSupport.Location = new System.Drawing.Point(170, 670);
            this.linkLabelSupport.Name = "linkLabelSupport";
            this.linkLabelSupport.Text = "Support";
            this.linkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupport_LinkClicked);
            // tabControlCalculate
            this.tabControlCalculate.Controls.Add(this.tabInteraxial);
            this.tabControlCalculate.Controls.Add(this.tabParallax);
            this.tabControlCalculate.Location = new System.Drawing.Point(352, 30);
            this.tabControlCalculate.Name = "tabControlCalculate";
            this.tabControlCalculate.SelectedIndex = 0;
            this.tabControlCalculate.Size = new System.Drawing.Size(330, 658);
            this.tabControlCalculate.SelectedIndexChanged += new System.EventHandler(this.tabControlCalculate_SelectedIndexChanged);
            // tabInteraxial
            this.tabInteraxial.Controls.Add(this.labelDesiredPositiveParallax);
            this.tabInteraxial.Controls.Add(this.numDesiredPositiveParallax);
            this.tabInteraxial.Controls.Add(this.linkLabelHelpIA);
            this.tabInteraxial.Controls.Add(this.labelZeroParallax_IA);
            this.tabInteraxial.Controls.Add(this.numZeroParallax_IA);
            this.tabInteraxial.Controls.Add(this.trackBarZeroParallax_IA);
            this.tabInteraxial.Controls.Add(this.labelFurthestObj_IA);
            this.tabInteraxial.Controls.Add(this.checkBoxInf_IA);
            this.tabInteraxial.Controls.Add(this.numFurthestObj_IA);
            this.tabInteraxial.Controls.Add(this.trackBarFurthestObj_IA);
            this.tabInteraxial.Controls.Add(this.labelNearestObj_IA);
            this.tabInteraxial.Controls.Add(this.numNearestObj_IA);
            this.tabInteraxial.Controls.Add(this.trackBarNearestObj_IA);
            this.tabInteraxial.Controls.Add(this.labelMaxDistance_IA);
            this.tabInteraxial.Controls.Add(this.numMaxDistance_IA);
            this.tabInteraxial.Controls.Add(this.checkBoxMinInteraxial);
            this.tabInteraxial.Controls.Add(this.panelMinInteraxial);
            this.tabInteraxial.Controls.Add(this.labelCalcInteraxial);
            this.tabInteraxial.Controls.Add(this.textBoxCalcInteraxial);
            this.tabInteraxial.Controls.Add(this.comboBoxUnits_calcIA);
            this.tabInteraxial.Controls.Add(this.pictureBoxWarning_IA);
            this.tabInteraxial.Controls.Add(this.labelWarning_IA);
            this.tabInteraxial.Controls.Add(this.labelFrameHeightAtConv);
            this.tabInteraxial.Controls.Add(this.HeightOfFrameAtConvLabel);
            this.tabInteraxial.Controls.Add(this.labelNegativeParallax);
            this.tabInteraxial.Controls.Add(this.textBoxNegativeParallax);
            this.tabInteraxial.Location = new System.Drawing.Point(4, 22);
            this.tabInteraxial.Name = "tabInteraxial";
            this.tabInteraxial.Padding = new System.Windows.Forms.Padding(3);
            this.tabInteraxial.Size = new System.Drawing.Size(322, 632);
            this.tabInteraxial.Text = "Interaxial";
            this.tabInteraxial.UseVisualStyleBackColor = true;
            // labelDesiredPositiveParallax
            this.labelDesiredPositiveParallax.AutoSize = true;
            this.labelDesiredPositiveParallax.Location = new System.Drawing.Point(8, 12);
            this.labelDesiredPositiveParallax.Name = "labelDesiredPositiveParallax";
            this.labelDesiredPositiveParallax.Text = "Desired positive parallax (%):";
            // numDesiredPositiveParallax
            this.numDesiredPositiveParallax.DecimalPlaces = 2;
            this.numDesiredPositiveParallax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numDesiredPositiveParallax.Location = new System.Drawing.Point(200, 10);
            this.numDesiredPositiveParallax.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numDesiredPositiveParallax.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numDesiredPositiveParallax.Name = "numDesiredPositiveParallax";
            this.numDesiredPositiveParallax.Size = new System.Drawing.Size(70, 20);
            this.numDesiredPositiveParallax.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDesiredPositiveParallax.ValueChanged += new System.EventHandler(this.numDesiredPositiveParallax_ValueChanged);
            // linkLabelHelpIA
            this.linkLabelHelpIA.AutoSize = true;
            this.linkLabelHelpIA.Location = new System.Drawing.Point(300, 12);
            this.linkLabelHelpIA.Name = "linkLabelHelpIA";
            this.linkLabelHelpIA.Text = "?";
            this.linkLabelHelpIA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpClickedIA);
            // labelZeroParallax_IA
            this.labelZeroParallax_IA.AutoSize = true;
            this.labelZeroParallax_IA.Location = new System.Drawing.Point(8, 42);
            this.labelZeroParallax_IA.Name = "labelZeroParallax_IA";
            this.labelZeroParallax_IA.Text = "Zero parallax (m):";
            // numZeroParallax_IA
            this.numZeroParallax_IA.DecimalPlaces = 1;
            this.numZeroParallax_IA.Location = new System.Drawing.Point(200, 40);
            this.numZeroParallax_IA.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numZeroParallax_IA.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numZeroParallax_IA.Name = "numZeroParallax_IA";
            this.numZeroParallax_IA.Size = new System.Drawing.Size(70, 20);
            this.numZeroParallax_IA.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numZeroParallax_IA.ValueChanged += new System.EventHandler(this.numZeroParallax_IA_ValueChanged);
            // trackBarZeroParallax_IA
            this.trackBarZeroParallax_IA.Location = new System.Drawing.Point(8, 62);
            this.trackBarZeroParallax_IA.Maximum = 100;
            this.trackBarZeroParallax_IA.Name = "trackBarZeroParallax_IA";
            this.trackBarZeroParallax_IA.Size = new System.Drawing.Size(306, 45);
            this.trackBarZeroParallax_IA.TickFrequency = 10;
            this.trackBarZeroParallax_IA.Value = 5;
            this.trackBarZeroParallax_IA.Scroll += new System.EventHandler(this.trackBarZeroParallax_IA_Scroll);
            // labelFurthestObj_IA
            this.labelFurthestObj_IA.AutoSize = true;
            this.labelFurthestObj_IA.Location = new System.Drawing.Point(8, 112);
            this.labelFurthestObj_IA.Name = "labelFurthestObj_IA";
            this.labelFurthestObj_IA.Text = "Furthest (m):";
            // checkBoxInf_IA
            this.checkBoxInf_IA.AutoSize = true;
            this.checkBoxInf_IA.Location = new System.Drawing.Point(105, 110);
            this.checkBoxInf_IA.Name = "checkBoxInf_IA";
            this.checkBoxInf_IA.Text = "at infinity";
            this.checkBoxInf_IA.UseVisualStyleBackColor = true;
            this.checkBoxInf_IA.CheckedChanged += new System.EventHandler(this.checkBoxInf_IA_CheckedChanged);
            // numFurthestObj_IA
            this.numFurthestObj_IA.DecimalPlaces = 1;
            this.numFurthestObj_IA.Location = new System.Drawing.Point(200, 110);
            this.numFurthestObj_IA.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numFurthestObj_IA.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numFurthestObj_IA.Name = "numFurthestObj_IA";
            this.numFurthestObj_IA.Size = new System.Drawing.Size(70, 20);
            this.numFurthestObj_IA.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numFurthestObj_IA.ValueChanged += new System.EventHandler(this.numFurthestObj_IA_ValueChanged);
            // trackBarFurthestObj_IA
            this.trackBarFurthestObj_IA.Location = new System.Drawing.Point(8, 132);
            this.trackBarFurthestObj_IA.Maximum = 100;
            this.trackBarFurthestObj_IA.Name = "trackBarFurthestObj_IA";
            this.trackBarFurthestObj_IA.Size = new System.Drawing.Size(306, 45);
            this.trackBarFurthestObj_IA.TickFrequency = 10;
            this.trackBarFurthestObj_IA.Value = 20;
            this.trackBarFurthestObj_IA.Scroll += new System.EventHandler(this.trackBarFurthestObj_IA_Scroll);
            // labelNearestObj_IA
            this.labelNearestObj_IA.AutoSize = true;
            this.labelNearestObj_IA.Location = new System.Drawing.Point(8, 182);
            this.labelNearestObj_IA.Name = "labelNearestObj_IA";
            this.labelNearestObj_IA.Text = "Nearest (m):";
            // numNearestObj_IA
            this.numNearestObj_IA.DecimalPlaces = 1;
            this.numNearestObj_IA.Location = new System.Drawing.Point(200, 180);
            this.numNearestObj_IA.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numNearestObj_IA.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numNearestObj_IA.Name = "numNearestObj_IA";
            this.numNearestObj_IA.Size = new System.Drawing.Size(70, 20);
            this.numNearestObj_IA.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numNearestObj_IA.ValueChanged += new System.EventHandler(this.numNearestObj_IA_ValueChanged);
            // trackBarNearestObj_IA
            this.trackBarNearestObj_IA.Location = new System.Drawing.Point(8, 202);
            this.trackBarNearestObj_IA.Maximum = 100;
            this.trackBarNearestObj_IA.Name = "trackBarNearestObj_IA";
            this.trackBarNearestObj_IA.Size = new System.Drawing.Size(306, 45);
            this.trackBarNearestObj_IA.TickFrequency = 10;
            this.trackBarNearestObj_IA.Value = 2;
            this.trackBarNearestObj_IA.Scroll += new System.EventHandler(this.trackBarNearestObj_IA_Scroll);
            // labelMaxDistance_IA
            this.labelMaxDistance_IA.AutoSize = true;
            this.labelMaxDistance_IA.Location = new System.Drawing.Point(8, 252);
            this.labelMaxDistance_IA.Name = "labelMaxDistance_IA";
            this.labelMaxDistance_IA.Text = "Maximum distance (m):";
            // numMaxDistance_IA
            this.numMaxDistance_IA.Location = new System.Drawing.Point(200, 250);
            this.numMaxDistance_IA.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numMaxDistance_IA.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxDistance_IA.Name = "numMaxDistance_IA";
            this.numMaxDistance_IA.Size = new System.Drawing.Size(70, 20);
            this.numMaxDistance_IA.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMaxDistance_IA.ValueChanged += new System.EventHandler(this.numMaxDistance_IA_ValueChanged);
            // checkBoxMinInteraxial
            this.checkBoxMinInteraxial.AutoSize = true;
            this.checkBoxMinInteraxial.Location = new System.Drawing.Point(8, 280);
            this.checkBoxMinInteraxial.Name = "checkBoxMinInteraxial";
            this.checkBoxMinInteraxial.Text = "Minimum interaxial of the rig (mm):";
            this.checkBoxMinInteraxial.UseVisualStyleBackColor = true;
            this.checkBoxMinInteraxial.CheckedChanged += new System.EventHandler(this.checkBoxMinInteraxial_CheckedChanged);
            // panelMinInteraxial
            this.panelMinInteraxial.Controls.Add(this.comboBoxIAPresets);
            this.panelMinInteraxial.Controls.Add(this.numMinInteraxial);
            this.panelMinInteraxial.Enabled = false;
            this.panelMinInteraxial.Location = new System.Drawing.Point(8, 302);
            this.panelMinInteraxial.Name = "panelMinInteraxial";
            this.panelMinInteraxial.Size = new System.Drawing.Size(306, 28);
            // comboBoxIAPresets
            this.comboBoxIAPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIAPresets.FormattingEnabled = true;
            this.comboBoxIAPresets.Location = new System.Drawing.Point(0, 3);
            this.comboBoxIAPresets.Name = "comboBoxIAPresets";
            this.comboBoxIAPresets.Size = new System.Drawing.Size(185, 21);
            this.comboBoxIAPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxIAPresets_SelectedIndexChanged);
            // numMinInteraxial
            this.numMinInteraxial.DecimalPlaces = 1;
            this.numMinInteraxial.Location = new System.Drawing.Point(192, 4);
            this.numMinInteraxial.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numMinInteraxial.Name = "numMinInteraxial";
            this.numMinInteraxial.Size = new System.Drawing.Size(70, 20);
            this.numMinInteraxial.Value = new decimal(new int[] { 150, 0, 0, 0 });
            this.numMinInteraxial.ValueChanged += new System.EventHandler(this.numMinInteraxial_ValueChanged);
            // labelCalcInteraxial
            this.labelCalcInteraxial.AutoSize = true;
            this.labelCalcInteraxial.Location = new System.Drawing.Point(8, 345);
            this.labelCalcInteraxial.Name = "labelCalcInteraxial";
            this.labelCalcInteraxial.Text = "Interaxial distance:";
            // textBoxCalcInteraxial
            this.textBoxCalcInteraxial.Location = new System.Drawing.Point(150, 342);
            this.textBoxCalcInteraxial.Name = "textBoxCalcInteraxial";
            this.textBoxCalcInteraxial.ReadOnly = true;
            this.textBoxCalcInteraxial.Size = new System.Drawing.Size(70, 20);
            this.textBoxCalcInteraxial.TextChanged += new System.EventHandler(this.textBoxCalcInteraxial_TextChanged);
            // comboBoxUnits_calcIA
            this.comboBoxUnits_calcIA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits_calcIA.FormattingEnabled = true;
            this.comboBoxUnits_calcIA.Location = new System.Drawing.Point(225, 342);
            this.comboBoxUnits_calcIA.Name = "comboBoxUnits_calcIA";
            this.comboBoxUnits_calcIA.Size = new System.Drawing.Size(70, 21);
            this.comboBoxUnits_calcIA.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            // pictureBoxWarning_IA
            this.pictureBoxWarning_IA.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBoxWarning_IA.Location = new System.Drawing.Point(8, 370);
            this.pictureBoxWarning_IA.Name = "pictureBoxWarning_IA";
            this.pictureBoxWarning_IA.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning_IA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWarning_IA.TabStop = false;
            this.pictureBoxWarning_IA.Visible = false;
            // labelWarning_IA
            this.labelWarning_IA.AutoSize = true;
            this.labelWarning_IA.ForeColor = System.Drawing.Color.Red;
            this.labelWarning_IA.Location = new System.Drawing.Point(45, 380);
            this.labelWarning_IA.Name = "labelWarning_IA";
            this.labelWarning_IA.Text = "Below the rig's minimum interaxial!";
            this.labelWarning_IA.Visible = false;
            // labelFrameHeightAtConv
            this.labelFrameHeightAtConv.AutoSize = true;
            this.labelFrameHeightAtConv.Location = new System.Drawing.Point(8, 414);
            this.labelFrameHeightAtConv.Name = "labelFrameHeightAtConv";
            this.labelFrameHeightAtConv.Text = "Frame height at convergence (m):";
            // HeightOfFrameAtConvLabel
            this.HeightOfFrameAtConvLabel.AutoSize = true;
            this.HeightOfFrameAtConvLabel.Location = new System.Drawing.Point(200, 414);
            this.HeightOfFrameAtConvLabel.Name = "HeightOfFrameAtConvLabel";
            this.HeightOfFrameAtConvLabel.Text = " - ";
            // labelNegativeParallax
            this.labelNegativeParallax.AutoSize = true;
            this.labelNegativeParallax.Location = new System.Drawing.Point(8, 442);
            this.labelNegativeParallax.Name = "labelNegativeParallax";
            this.labelNegativeParallax.Text = "Negative parallax (%):";
            // textBoxNegativeParallax
            this.textBoxNegativeParallax.Location = new System.Drawing.Point(200, 439);
            this.textBoxNegativeParallax.Name = "textBoxNegativeParallax";
            this.textBoxNegativeParallax.ReadOnly = true;
            this.textBoxNegativeParallax.Size = new System.Drawing.Size(60, 20);
            // tabParallax
            this.tabParallax.Controls.Add(this.labelDesiredInteraxial);
            this.tabParallax.Controls.Add(this.numDesiredInteraxial);
            this.tabParallax.Controls.Add(this.comboBoxUnits_desIA);
            this.tabParallax.Controls.Add(this.linkLabelHelpParallax);
            this.tabParallax.Controls.Add(this.labelZeroParallax_P);
            this.tabParallax.Controls.Add(this.checkBoxZeroToInf);
            this.tabParallax.Controls.Add(this.numZeroParallax_P);
            this.tabParallax.Controls.Add(this.trackBarZeroParallax_P);
            this.tabParallax.Controls.Add(this.labelFurthestObj_P);
            this.tabParallax.Controls.Add(this.checkBoxInf_P);
            this.tabParallax.Controls.Add(this.numFurthestObj_P);
            this.tabParallax.Controls.Add(this.trackBarFurthestObj_P);
            this.tabParallax.Controls.Add(this.labelNearestObj_P);
            this.tabParallax.Controls.Add(this.numNearestObj_P);
            this.tabParallax.Controls.Add(this.trackBarNearestObj_P);
            this.tabParallax.Controls.Add(this.panelChosenDistance);
            this.tabParallax.Controls.Add(this.labelMaxDistance_P);
            this.tabParallax.Controls.Add(this.numMaxDistance_P);
            this.tabParallax.Controls.Add(this.checkBoxWarnMaxPosParallax);
            this.tabParallax.Controls.Add(this.numMaxPosParallax_Warning);
            this.tabParallax.Controls.Add(this.checkBoxWarnMaxNegParallax);
            this.tabParallax.Controls.Add(this.numMaxNegParallax_Warning);
            this.tabParallax.Controls.Add(this.labelCalcMaxPosParallax);
            this.tabParallax.Controls.Add(this.textBoxCalcMaxPosParallax);
            this.tabParallax.Controls.Add(this.pictureBoxWarning_PPos);
            this.tabParallax.Controls.Add(this.labelCalcMaxNegParallax);
            this.tabParallax.Controls.Add(this.textBoxCalcMaxNegParallax);
            this.tabParallax.Controls.Add(this.pictureBoxWarning_PNeg);
            this.tabParallax.Controls.Add(this.labelMaxExceeded);
            this.tabParallax.Location = new System.Drawing.Point(4, 22);
            this.tabParallax.Name = "tabParallax";
            this.tabParallax.Padding = new System.Windows.Forms.Padding(3);
            this.tabParallax.Size = new System.Drawing.Size(322, 632);
            this.tabParallax.Text = "Parallax";
            this.tabParallax.UseVisualStyleBackColor = true;
            // labelDesiredInteraxial
            this.labelDesiredInteraxial.AutoSize = true;
            this.labelDesiredInteraxial.Location = new System.Drawing.Point(8, 12);
            this.labelDesiredInteraxial.Name = "labelDesiredInteraxial";
            this.labelDesiredInteraxial.Text = "Interaxial distance:";
            // numDesiredInteraxial
            this.numDesiredInteraxial.Location = new System.Drawing.Point(150, 10);
            this.numDesiredInteraxial.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numDesiredInteraxial.Name = "numDesiredInteraxial";
            this.numDesiredInteraxial.Size = new System.Drawing.Size(70, 20);
            this.numDesiredInteraxial.Value = new decimal(new int[] { 65, 0, 0, 0 });
            this.numDesiredInteraxial.ValueChanged += new System.EventHandler(this.numDesiredInteraxial_ValueChanged);
            // comboBoxUnits_desIA
            this.comboBoxUnits_desIA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits_desIA.FormattingEnabled = true;
            this.comboBoxUnits_desIA.Location = new System.Drawing.Point(225, 10);
            this.comboBoxUnits_desIA.Name = "comboBoxUnits_desIA";
            this.comboBoxUnits_desIA.Size = new System.Drawing.Size(70, 21);
            this.comboBoxUnits_desIA.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            // linkLabelHelpParallax
            this.linkLabelHelpParallax.AutoSize = true;
            this.linkLabelHelpParallax.Location = new System.Drawing.Point(300, 12);
            this.linkLabelHelpParallax.Name = "linkLabelHelpParallax";
            this.linkLabelHelpParallax.Text = "?";
            this.linkLabelHelpParallax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpClickedIA);
            // labelZeroParallax_P
            this.labelZeroParallax_P.AutoSize = true;
            this.labelZeroParallax_P.Location = new System.Drawing.Point(8, 42);
            this.labelZeroParallax_P.Name = "labelZeroParallax_P";
            this.labelZeroParallax_P.Text = "Zero parallax (m):";
            // checkBoxZeroToInf
            this.checkBoxZeroToInf.AutoSize = true;
            this.checkBoxZeroToInf.Location = new System.Drawing.Point(105, 40);
            this.checkBoxZeroToInf.Name = "checkBoxZeroToInf";
            this.checkBoxZeroToInf.Text = "at infinity";
            this.checkBoxZeroToInf.UseVisualStyleBackColor = true;
            this.checkBoxZeroToInf.CheckedChanged += new System.EventHandler(this.checkBoxZeroToInf_CheckedChanged);
            // numZeroParallax_P
            this.numZeroParallax_P.DecimalPlaces = 1;
            this.numZeroParallax_P.Location = new System.Drawing.Point(200, 40);
            this.numZeroParallax_P.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numZeroParallax_P.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numZeroParallax_P.Name = "numZeroParallax_P";
            this.numZeroParallax_P.Size = new System.Drawing.Size(70, 20);
            this.numZeroParallax_P.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numZeroParallax_P.ValueChanged += new System.EventHandler(this.numZeroParallax_P_ValueChanged);
            // trackBarZeroParallax_P
            this.trackBarZeroParallax_P.Location = new System.Drawing.Point(8, 62);
            this.trackBarZeroParallax_P.Maximum = 100;
            this.trackBarZeroParallax_P.Name = "trackBarZeroParallax_P";
            this.trackBarZeroParallax_P.Size = new System.Drawing.Size(306, 45);
            this.trackBarZeroParallax_P.TickFrequency = 10;
            this.trackBarZeroParallax_P.Value = 5;
            this.trackBarZeroParallax_P.Scroll += new System.EventHandler(this.trackBarZeroParallax_P_Scroll);
            // labelFurthestObj_P
            this.labelFurthestObj_P.AutoSize = true;
            this.labelFurthestObj_P.Location = new System.Drawing.Point(8, 112);
            this.labelFurthestObj_P.Name = "labelFurthestObj_P";
            this.labelFurthestObj_P.Text = "Furthest (m):";
            // checkBoxInf_P
            this.checkBoxInf_P.AutoSize = true;
            this.checkBoxInf_P.Location = new System.Drawing.Point(105, 110);
            this.checkBoxInf_P.Name = "checkBoxInf_P";
            this.checkBoxInf_P.Text = "at infinity";
            this.checkBoxInf_P.UseVisualStyleBackColor = true;
            this.checkBoxInf_P.CheckedChanged += new System.EventHandler(this.checkBoxInf_P_CheckedChanged);
            // numFurthestObj_P
            this.numFurthestObj_P.DecimalPlaces = 1;
            this.numFurthestObj_P.Location = new System.Drawing.Point(200, 110);
            this.numFurthestObj_P.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numFurthestObj_P.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numFurthestObj_P.Name = "numFurthestObj_P";
            this.numFurthestObj_P.Size = new System.Drawing.Size(70, 20);
            this.numFurthestObj_P.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numFurthestObj_P.ValueChanged += new System.EventHandler(this.numFurthestObj_P_ValueChanged);
            // trackBarFurthestObj_P
            this.trackBarFurthestObj_P.Location = new System.Drawing.Point(8, 132);
            this.trackBarFurthestObj_P.Maximum = 100;
            this.trackBarFurthestObj_P.Name = "trackBarFurthestObj_P";
            this.trackBarFurthestObj_P.Size = new System.Drawing.Size(306, 45);
            this.trackBarFurthestObj_P.TickFrequency = 10;
            this.trackBarFurthestObj_P.Value = 20;
            this.trackBarFurthestObj_P.Scroll += new System.EventHandler(this.trackBarFurthestObj_P_Scroll);
            // labelNearestObj_P
            this.labelNearestObj_P.AutoSize = true;
            this.labelNearestObj_P.Location = new System.Drawing.Point(8, 182);
            this.labelNearestObj_P.Name = "labelNearestObj_P";
            this.labelNearestObj_P.Text = "Nearest (m):";
            // numNearestObj_P
            this.numNearestObj_P.DecimalPlaces = 1;
            this.numNearestObj_P.Location = new System.Drawing.Point(200, 180);
            this.numNearestObj_P.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numNearestObj_P.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numNearestObj_P.Name = "numNearestObj_P";
            this.numNearestObj_P.Size = new System.Drawing.Size(70, 20);
            this.numNearestObj_P.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numNearestObj_P.ValueChanged += new System.EventHandler(this.numNearestObj_P_ValueChanged);
            // trackBarNearestObj_P
            this.trackBarNearestObj_P.Location = new System.Drawing.Point(8, 202);
            this.trackBarNearestObj_P.Maximum = 100;
            this.trackBarNearestObj_P.Name = "trackBarNearestObj_P";
            this.trackBarNearestObj_P.Size = new System.Drawing.Size(306, 45);
            this.trackBarNearestObj_P.TickFrequency = 10;
            this.trackBarNearestObj_P.Value = 2;
            this.trackBarNearestObj_P.Scroll += new System.EventHandler(this.trackBarNearestObj_P_Scroll);
            // panelChosenDistance
            this.panelChosenDistance.Controls.Add(this.labelChosenDistance);
            this.panelChosenDistance.Controls.Add(this.numChosenDistance);
            this.panelChosenDistance.Controls.Add(this.trackBarChosenDistance);
            this.panelChosenDistance.Location = new System.Drawing.Point(8, 250);
            this.panelChosenDistance.Name = "panelChosenDistance";
            this.panelChosenDistance.Size = new System.Drawing.Size(306, 70);
            this.panelChosenDistance.Visible = false;
            // labelChosenDistance
            this.labelChosenDistance.AutoSize = true;
            this.labelChosenDistance.Location = new System.Drawing.Point(0, 2);
            this.labelChosenDistance.Name = "labelChosenDistance";
            this.labelChosenDistance.Text = "Chosen object (m):";
            // numChosenDistance
            this.numChosenDistance.DecimalPlaces = 1;
            this.numChosenDistance.Location = new System.Drawing.Point(192, 0);
            this.numChosenDistance.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numChosenDistance.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numChosenDistance.Name = "numChosenDistance";
            this.numChosenDistance.Size = new System.Drawing.Size(70, 20);
            this.numChosenDistance.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numChosenDistance.ValueChanged += new System.EventHandler(this.numChosenDistance_ValueChanged);
            // trackBarChosenDistance
            this.trackBarChosenDistance.Location = new System.Drawing.Point(0, 22);
            this.trackBarChosenDistance.Maximum = 100;
            this.trackBarChosenDistance.Name = "trackBarChosenDistance";
            this.trackBarChosenDistance.Size = new System.Drawing.Size(306, 45);
            this.trackBarChosenDistance.TickFrequency = 10;
            this.trackBarChosenDistance.Value = 2;
            this.trackBarChosenDistance.Scroll += new System.EventHandler(this.trackBarChosenDistance_Scroll);
            // labelMaxDistance_P
            this.labelMaxDistance_P.AutoSize = true;
            this.labelMaxDistance_P.Location = new System.Drawing.Point(8, 327);
            this.labelMaxDistance_P.Name = "labelMaxDistance_P";
            this.labelMaxDistance_P.Text = "Maximum distance (m):";
            // numMaxDistance_P
            this.numMaxDistance_P.Location = new System.Drawing.Point(200, 325);
            this.numMaxDistance_P.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numMaxDistance_P.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxDistance_P.Name = "numMaxDistance_P";
            this.numMaxDistance_P.Size = new System.Drawing.Size(70, 20);
            this.numMaxDistance_P.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMaxDistance_P.ValueChanged += new System.EventHandler(this.numMaxDistance_P_ValueChanged);
            // checkBoxWarnMaxPosParallax
            this.checkBoxWarnMaxPosParallax.AutoSize = true;
            this.checkBoxWarnMaxPosParallax.Location = new System.Drawing.Point(8, 357);
            this.checkBoxWarnMaxPosParallax.Name = "checkBoxWarnMaxPosParallax";
            this.checkBoxWarnMaxPosParallax.Text = "Warn above positive parallax (%):";
            this.checkBoxWarnMaxPosParallax.UseVisualStyleBackColor = true;
            this.checkBoxWarnMaxPosParallax.CheckedChanged += new System.EventHandler(this.checkBoxWarnMaxParallax_CheckedChanged);
            // numMaxPosParallax_Warning
            this.numMaxPosParallax_Warning.DecimalPlaces = 1;
            this.numMaxPosParallax_Warning.Enabled = false;
            this.numMaxPosParallax_Warning.Location = new System.Drawing.Point(240, 355);
            this.numMaxPosParallax_Warning.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMaxPosParallax_Warning.Name = "numMaxPosParallax_Warning";
            this.numMaxPosParallax_Warning.Size = new System.Drawing.Size(60, 20);
            this.numMaxPosParallax_Warning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxPosParallax_Warning.ValueChanged += new System.EventHandler(this.numMaxPosParallax_Warning_ValueChanged);
            // checkBoxWarnMaxNegParallax
            this.checkBoxWarnMaxNegParallax.AutoSize = true;
            this.checkBoxWarnMaxNegParallax.Location = new System.Drawing.Point(8, 382);
            this.checkBoxWarnMaxNegParallax.Name = "checkBoxWarnMaxNegParallax";
            this.checkBoxWarnMaxNegParallax.Text = "Warn above negative parallax (%):";
            this.checkBoxWarnMaxNegParallax.UseVisualStyleBackColor = true;
            this.checkBoxWarnMaxNegParallax.CheckedChanged += new System.EventHandler(this.checkBoxWarnMaxParallax_CheckedChanged);
            // numMaxNegParallax_Warning
            this.numMaxNegParallax_Warning.DecimalPlaces = 1;
            this.numMaxNegParallax_Warning.Enabled = false;
            this.numMaxNegParallax_Warning.Location = new System.Drawing.Point(240, 380);
            this.numMaxNegParallax_Warning.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMaxNegParallax_Warning.Name = "numMaxNegParallax_Warning";
            this.numMaxNegParallax_Warning.Size = new System.Drawing.Size(60, 20);
            this.numMaxNegParallax_Warning.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numMaxNegParallax_Warning.ValueChanged += new System.EventHandler(this.numMaxNegParallax_Warning_ValueChanged);
            // labelCalcMaxPosParallax
            this.labelCalcMaxPosParallax.AutoSize = true;
            this.labelCalcMaxPosParallax.Location = new System.Drawing.Point(8, 418);
            this.labelCalcMaxPosParallax.Name = "labelCalcMaxPosParallax";
            this.labelCalcMaxPosParallax.Text = "Positive parallax (%):";
            // textBoxCalcMaxPosParallax
            this.textBoxCalcMaxPosParallax.Location = new System.Drawing.Point(200, 415);
            this.textBoxCalcMaxPosParallax.Name = "textBoxCalcMaxPosParallax";
            this.textBoxCalcMaxPosParallax.ReadOnly = true;
            this.textBoxCalcMaxPosParallax.Size = new System.Drawing.Size(60, 20);
            // pictureBoxWarning_PPos
            this.pictureBoxWarning_PPos.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBoxWarning_PPos.Location = new System.Drawing.Point(265, 411);
            this.pictureBoxWarning_PPos.Name = "pictureBoxWarning_PPos";
            this.pictureBoxWarning_PPos.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxWarning_PPos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWarning_PPos.TabStop = false;
            this.pictureBoxWarning_PPos.Visible = false;
            // labelCalcMaxNegParallax
            this.labelCalcMaxNegParallax.AutoSize = true;
            this.labelCalcMaxNegParallax.Location = new System.Drawing.Point(8, 446);
            this.labelCalcMaxNegParallax.Name = "labelCalcMaxNegParallax";
            this.labelCalcMaxNegParallax.Text = "Negative parallax (%):";
            // textBoxCalcMaxNegParallax
            this.textBoxCalcMaxNegParallax.Location = new System.Drawing.Point(200, 443);
            this.textBoxCalcMaxNegParallax.Name = "textBoxCalcMaxNegParallax";
            this.textBoxCalcMaxNegParallax.ReadOnly = true;
            this.textBoxCalcMaxNegParallax.Size = new System.Drawing.Size(60, 20);
            // pictureBoxWarning_PNeg
            this.pictureBoxWarning_PNeg.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBoxWarning_PNeg.Location = new System.Drawing.Point(265, 439);
            this.pictureBoxWarning_PNeg.Name = "pictureBoxWarning_PNeg";
            this.pictureBoxWarning_PNeg.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxWarning_PNeg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWarning_PNeg.TabStop = false;
            this.pictureBoxWarning_PNeg.Visible = false;
            // labelMaxExceeded
            this.labelMaxExceeded.AutoSize = true;
            this.labelMaxExceeded.ForeColor = System.Drawing.Color.Red;
            this.labelMaxExceeded.Location = new System.Drawing.Point(8, 475);
            this.labelMaxExceeded.Name = "labelMaxExceeded";
            this.labelMaxExceeded.Text = "Maximum parallax exceeded!";
            this.labelMaxExceeded.Visible = false;
            // pictureBoxScreenDiagram
            this.pictureBoxScreenDiagram.BackColor = System.Drawing.Color.White;
            this.pictureBoxScreenDiagram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxScreenDiagram.Location = new System.Drawing.Point(692, 30);
            this.pictureBoxScreenDiagram.Name = "pictureBoxScreenDiagram";
            this.pictureBoxScreenDiagram.Size = new System.Drawing.Size(296, 300);
            this.pictureBoxScreenDiagram.TabStop = false;
            this.pictureBoxScreenDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxScreenDiagram_Paint);
            // pictureBox2DDiagram
            this.pictureBox2DDiagram.BackColor = System.Drawing.Color.White;
            this.pictureBox2DDiagram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2DDiagram.Location = new System.Drawing.Point(692, 336);
            this.pictureBox2DDiagram.Name = "pictureBox2DDiagram";
            this.pictureBox2DDiagram.Size = new System.Drawing.Size(296, 312);
            this.pictureBox2DDiagram.TabStop = false;
            this.pictureBox2DDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxObjectsDiagram_Paint);
            this.pictureBox2DDiagram.Resize += new System.EventHandler(this.pictureBoxDiagram_Resize);
            // button3DDiagram
            this.button3DDiagram.Location = new System.Drawing.Point(692, 654);
            this.button3DDiagram.Name = "button3DDiagram";
            this.button3DDiagram.Size = new System.Drawing.Size(296, 24);
            this.button3DDiagram.Text = "3D diagram";
            this.button3DDiagram.UseVisualStyleBackColor = true;
            this.button3DDiagram.Click += new System.EventHandler(this.button3DDiagram_Click);
            // MainWindow
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 692);
            this.Controls.Add(this.button3DDiagram);
            this.Controls.Add(this.pictureBox2DDiagram);
            this.Controls.Add(this.pictureBoxScreenDiagram);
            this.Controls.Add(this.tabControlCalculate);
            this.Controls.Add(this.linkLabelSupport);
            this.Controls.Add(this.linkLabelDisplays);
            this.Controls.Add(this.linkLabel3DRigs);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.groupBoxScreening);
            this.Controls.Add(this.groupBoxFOV);
            this.Controls.Add(this.groupCamera);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selvirix StereoBrain Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupCamera.ResumeLayout(false);
            this.groupCamera.PerformLayout();
            this.groupBoxFOV.ResumeLayout(false);
            this.groupBoxFOV.PerformLayout();
            this.groupBoxScreening.ResumeLayout(false);
            this.groupBoxScreening.PerformLayout();
            this.groupBoxResults.ResumeLayout(false);
            this.groupBoxResults.PerformLayout();
            this.tabControlCalculate.ResumeLayout(false);
            this.tabInteraxial.ResumeLayout(false);
            this.tabInteraxial.PerformLayout();
            this.panelMinInteraxial.ResumeLayout(false);
            this.panelMinInteraxial.PerformLayout();
            this.tabParallax.ResumeLayout(false);
            this.tabParallax.PerformLayout();
            this.panelChosenDistance.ResumeLayout(false);
            this.panelChosenDistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFocalLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFocalLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViewerDistanceMult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViewerDistanceMetrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEyesDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredPositiveParallax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroParallax_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZeroParallax_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFurthestObj_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFurthestObj_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNearestObj_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNearestObj_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDistance_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinInteraxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_IA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredInteraxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroParallax_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZeroParallax_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFurthestObj_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFurthestObj_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNearestObj_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNearestObj_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChosenDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarChosenDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDistance_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPosParallax_Warning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNegParallax_Warning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_PPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning_PNeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2DDiagram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPresetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHTMLHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupCamera;
        private System.Windows.Forms.Label labelSensorType;
        private System.Windows.Forms.ComboBox comboBoxCameraSensorType;
        private System.Windows.Forms.LinkLabel linkLabelHelpCamera;
        private System.Windows.Forms.Label labelSensorWidth;
        private System.Windows.Forms.NumericUpDown numSensorWidth;
        private System.Windows.Forms.Label labelSensorHeight;
        private System.Windows.Forms.NumericUpDown numSensorHeight;
        private System.Windows.Forms.GroupBox groupBoxFOV;
        private System.Windows.Forms.Label labelFocalLength;
        private System.Windows.Forms.NumericUpDown numFocalLength;
        private System.Windows.Forms.LinkLabel linkLabelHelpFocalLength;
        private System.Windows.Forms.TrackBar trackBarFocalLength;
        private System.Windows.Forms.Label labelMinFL;
        private System.Windows.Forms.NumericUpDown numMinFL;
        private System.Windows.Forms.Label labelMaxFL;
        private System.Windows.Forms.NumericUpDown numMaxFL;
        private System.Windows.Forms.Label labelHorizFOV;
        private System.Windows.Forms.TextBox textBoxHorizFOV;
        private System.Windows.Forms.Label labelVertFOV;
        private System.Windows.Forms.TextBox textBoxVertFOV;
        private System.Windows.Forms.Label labelDiagFOV;
        private System.Windows.Forms.TextBox textBoxDiagFOV;
        private System.Windows.Forms.Label labelEquivFLStill;
        private System.Windows.Forms.TextBox textBoxEquivFLStill;
        private System.Windows.Forms.Label labelEquivFLMotion;
        private System.Windows.Forms.TextBox textBoxEquivFLMotion;
        private System.Windows.Forms.GroupBox groupBoxScreening;
        private System.Windows.Forms.Label labelScreen;
        private System.Windows.Forms.ComboBox comboBoxScreens;
        private System.Windows.Forms.LinkLabel linkLabelHelpScreening;
        private System.Windows.Forms.Label labelScreenWidth;
        private System.Windows.Forms.NumericUpDown numScreenWidth;
        private System.Windows.Forms.Label labelViewerDistanceMult;
        private System.Windows.Forms.NumericUpDown numViewerDistanceMult;
        private System.Windows.Forms.Label labelViewerDistanceMetrs;
        private System.Windows.Forms.NumericUpDown numViewerDistanceMetrs;
        private System.Windows.Forms.Label labelEyesDistance;
        private System.Windows.Forms.NumericUpDown numEyesDistance;
        private System.Windows.Forms.GroupBox groupBoxResults;
        private System.Windows.Forms.Label labelPosParallaxInMilim;
        private System.Windows.Forms.TextBox textBoxPosParallaxInMilim;
        private System.Windows.Forms.Label labelNegParallaxInMilim;
        private System.Windows.Forms.TextBox textBoxNegParallaxInMilim;
        private System.Windows.Forms.Label labelPopOut;
        private System.Windows.Forms.TextBox textBoxPopOut;
        private System.Windows.Forms.Label labelViewerFOV;
        private System.Windows.Forms.TextBox textBoxViewerFOV;
        private System.Windows.Forms.Label labelViewerEyeAngle;
        private System.Windows.Forms.TextBox textBoxViewerEyeAngle;
        private System.Windows.Forms.Label labelDivergent;
        private System.Windows.Forms.LinkLabel linkLabel3DRigs;
        private System.Windows.Forms.LinkLabel linkLabelDisplays;
        private System.Windows.Forms.LinkLabel linkLabelSupport;
        private System.Windows.Forms.TabControl tabControlCalculate;
        private System.Windows.Forms.TabPage tabInteraxial;
        private System.Windows.Forms.Label labelDesiredPositiveParallax;
        private System.Windows.Forms.NumericUpDown numDesiredPositiveParallax;
        private System.Windows.Forms.LinkLabel linkLabelHelpIA;
        private System.Windows.Forms.Label labelZeroParallax_IA;
        private System.Windows.Forms.NumericUpDown numZeroParallax_IA;
        private System.Windows.Forms.TrackBar trackBarZeroParallax_IA;
        private System.Windows.Forms.Label labelFurthestObj_IA;
        private System.Windows.Forms.CheckBox checkBoxInf_IA;
        private System.Windows.Forms.NumericUpDown numFurthestObj_IA;
        private System.Windows.Forms.TrackBar trackBarFurthestObj_IA;
        private System.Windows.Forms.Label labelNearestObj_IA;
        private System.Windows.Forms.NumericUpDown numNearestObj_IA;
        private System.Windows.Forms.TrackBar trackBarNearestObj_IA;
        private System.Windows.Forms.Label labelMaxDistance_IA;
        private System.Windows.Forms.NumericUpDown numMaxDistance_IA;
        private System.Windows.Forms.CheckBox checkBoxMinInteraxial;
        private System.Windows.Forms.Panel panelMinInteraxial;
        private System.Windows.Forms.ComboBox comboBoxIAPresets;
        private System.Windows.Forms.NumericUpDown numMinInteraxial;
        private System.Windows.Forms.Label labelCalcInteraxial;
        private System.Windows.Forms.TextBox textBoxCalcInteraxial;
        private System.Windows.Forms.ComboBox comboBoxUnits_calcIA;
        private System.Windows.Forms.PictureBox pictureBoxWarning_IA;
        private System.Windows.Forms.Label labelWarning_IA;
        private System.Windows.Forms.Label labelFrameHeightAtConv;
        private System.Windows.Forms.Label HeightOfFrameAtConvLabel;
        private System.Windows.Forms.Label labelNegativeParallax;
        private System.Windows.Forms.TextBox textBoxNegativeParallax;
        private System.Windows.Forms.TabPage tabParallax;
        private System.Windows.Forms.Label labelDesiredInteraxial;
        private System.Windows.Forms.NumericUpDown numDesiredInteraxial;
        private System.Windows.Forms.ComboBox comboBoxUnits_desIA;
        private System.Windows.Forms.LinkLabel linkLabelHelpParallax;
        private System.Windows.Forms.Label labelZeroParallax_P;
        private System.Windows.Forms.CheckBox checkBoxZeroToInf;
        private System.Windows.Forms.NumericUpDown numZeroParallax_P;
        private System.Windows.Forms.TrackBar trackBarZeroParallax_P;
        private System.Windows.Forms.Label labelFurthestObj_P;
        private System.Windows.Forms.CheckBox checkBoxInf_P;
        private System.Windows.Forms.NumericUpDown numFurthestObj_P;
        private System.Windows.Forms.TrackBar trackBarFurthestObj_P;
        private System.Windows.Forms.Label labelNearestObj_P;
        private System.Windows.Forms.NumericUpDown numNearestObj_P;
        private System.Windows.Forms.TrackBar trackBarNearestObj_P;
        private System.Windows.Forms.Panel panelChosenDistance;
        private System.Windows.Forms.Label labelChosenDistance;
        private System.Windows.Forms.NumericUpDown numChosenDistance;
        private System.Windows.Forms.TrackBar trackBarChosenDistance;
        private System.Windows.Forms.Label labelMaxDistance_P;
        private System.Windows.Forms.NumericUpDown numMaxDistance_P;
        private System.Windows.Forms.CheckBox checkBoxWarnMaxPosParallax;
        private System.Windows.Forms.NumericUpDown numMaxPosParallax_Warning;
        private System.Windows.Forms.CheckBox checkBoxWarnMaxNegParallax;
        private System.Windows.Forms.NumericUpDown numMaxNegParallax_Warning;
        private System.Windows.Forms.Label labelCalcMaxPosParallax;
        private System.Windows.Forms.TextBox textBoxCalcMaxPosParallax;
        private System.Windows.Forms.PictureBox pictureBoxWarning_PPos;
        private System.Windows.Forms.Label labelCalcMaxNegParallax;
        private System.Windows.Forms.TextBox textBoxCalcMaxNegParallax;
        private System.Windows.Forms.PictureBox pictureBoxWarning_PNeg;
        private System.Windows.Forms.Label labelMaxExceeded;
        private System.Windows.Forms.PictureBox pictureBoxScreenDiagram;
        private System.Windows.Forms.PictureBox pictureBox2DDiagram;
        private System.Windows.Forms.Button button3DDiagram;
    }
}
