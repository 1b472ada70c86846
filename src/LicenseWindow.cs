/*
 * Checks the pair with Calculations.testLicense before anything is saved. On success it writes
 * both strings under Calculations.REG_PATH for the current user, sets the main window's username
 * and registered fields, and ends with Yes. A failed registry write is only logged, so the program
 * counts as registered for this run even if nothing was stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace StereoBrain
{
    /// <summary>
    /// Takes a user name and a license key. A pair that Calculations.testLicense accepts is stored
    /// in the registry and the dialog ends with Yes; Cancel or the close box end it with No.
    /// </summary>
    public class LicenseWindow : System.Windows.Forms.Form
    {
        private MainWindow main;
        private Label labelUsername;
        private Label labelLicense;
        private TextBox textBoxUsername;
        private TextBox textBoxLicense;
        private Button buttonOK;
        private Button buttonCancel;

        public LicenseWindow(MainWindow mw)
        {
            this.main = mw;
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!Calculations.testLicense(textBoxUsername.Text, textBoxLicense.Text))
            {
                MessageBox.Show("The user name and license do not match.");
                // A mismatch keeps the dialog open, because DialogResult stays unset.
                return;
            }
            try
            {
                // CreateSubKey opens the key, or creates it if it is missing.
                RegistryKey sKey = Registry.CurrentUser.CreateSubKey(Calculations.REG_PATH);
                sKey.SetValue(Calculations.REG_USERNAME, textBoxUsername.Text);
                sKey.SetValue(Calculations.REG_LICENSE, textBoxLicense.Text);
                sKey.Close();
            }
            catch (Exception ex)
            {
                main.debugLog.WriteInDebugLog("LicenseWindow::buttonOK_Click. " + ex.Message);
            }
            main.username = textBoxUsername.Text;
            main.registered = true;
            // Setting DialogResult closes a modal dialog, and the FormClosing handler then leaves
            // Yes as it is.
            this.DialogResult = DialogResult.Yes;
        }

        private void LicenseWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any end but an accepted license is No, which keeps a trial user's main window open.
            if (this.DialogResult != DialogResult.Yes)
            {
                this.DialogResult = DialogResult.No;
            }
        }

        private void InitializeComponent()
        {
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelLicense = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(12, 15);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Text = "User name:";
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Location = new System.Drawing.Point(12, 43);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Text = "License:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(90, 12);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(200, 20);
            this.textBoxUsername.TabIndex = 0;
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.Location = new System.Drawing.Point(90, 40);
            this.textBoxLicense.MaxLength = Calculations.LICENSE_LENGTH;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.Size = new System.Drawing.Size(200, 20);
            this.textBoxLicense.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(134, 74);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonCancel.Location = new System.Drawing.Point(215, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // LicenseWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(302, 109);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.textBoxLicense);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LicenseWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buy Or Enter License";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseWindow_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
