/*
 * At construction, a per-user registry key decides whether the program runs licensed, on trial or
 * expired. The outcome goes into fields on the main window and into DialogResult. On the first run
 * the key is created and today's date is stored; later runs test the stored user name and license,
 * and otherwise count the days since that date. DialogResult is Yes when licensed, either at once
 * or after the license window returns Yes. Continue sets No and Close sets Abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace StereoBrain
{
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
                // IsUserLicensed sets this to 0 on a first run. If the stored name and license
                // exist but fail the test, it stays at 30, so the trial shows as expired.
                int daysSinceInstall;
                if (IsUserLicensed(out daysSinceInstall))
                {
                    main.registered = true;                
                    // A licensed user gets Yes before the form is ever shown.
                    this.DialogResult = DialogResult.Yes;
                    this.Visible = false;
                }
                else
                {                                   
                    main.registered = false;
                    // The trial lasts 15 days inclusive: 4 days since install shows 11 left, and
                    // day 15 shows 0. A negative count, meaning a stored date after today, falls
                    // through to expired.
                    if (daysSinceInstall >= 0 && daysSinceInstall <= 15) // program still on trial
                    {
                        main.daysLeft = 15 - daysSinceInstall;
                        labelText.Text = "Your trial version expires in " + (15 - daysSinceInstall).ToString() + " days.";
                    }
                    else                    
                    {
                        labelText.Text = "Your trial version has expired.";
                        // With Continue off, the user can only close the program or enter a
                        // license.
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
                // 30 is past the 15-day trial, so any path that leaves this value alone ends as
                // expired.
                daysSinceInstallation = 30;
                bool registered = false;
                try
                {
                    RegistryKey aKey = Registry.CurrentUser;
                    RegistryKey sKey = aKey.OpenSubKey("Software\\SB\\SBKey");
                    if (sKey == null)
                    {
                        registered = false;
                        // No key means a first run. The count starts at 0 and today's date goes in
                        // as a DateTime binary value, which is read back below with ToString and
                        // TryParse.
                        daysSinceInstallation = 0;
                        aKey = aKey.CreateSubKey("Software\\SB\\SBKey");
                        long currentdate = System.DateTime.Now.Date.ToBinary();
                        aKey.SetValue("DateKey", currentdate);
                    }
                    else
                    {
                        try
                        {
                            // GetValue returns null for a missing value, so ToString throws
                            // NullReferenceException; that sends an unregistered user to the date
                            // check in the catch.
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
                            registered = false;
                            /* check how long ago program installed */
                            String installationdate = sKey.GetValue("DateKey").ToString();

                            long curr;
                            // If the stored date does not parse as a number, the count stays at
                            // 30.
                            if (Int64.TryParse(installationdate, out curr))
                            {
                                System.DateTime oldDate = System.DateTime.FromBinary(curr);
                                // Both sides are midnight dates, so Days counts whole calendar
                                // days; a date stored three days ago gives 3.
                                System.TimeSpan difference = System.DateTime.Today - oldDate;
                                daysSinceInstallation = difference.Days;
                            }
                        }
                    }
                }
                catch (Exception ex){
                    // Any other failure, including a missing DateKey inside the inner catch, ends
                    // here with registered false and the count at its last value.
                    main.debugLog.WriteInDebugLog("WelcomeWindow::IsUserLicensed. " + ex.Message);
                }
                return registered;
            }

            private void buttonContinue_Click(object sender, System.EventArgs e)
            {
                // No marks going on in trial mode; the form is hidden instead of closed.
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
                // Only a Yes from the license window counts as licensed; any other result leaves
                // this window open.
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
}
