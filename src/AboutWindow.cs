/*
 * Fills two centred labels once, when built: the name with Calculations.VERSION, then the user
 * name if registered, else daysLeft as given. OK carries DialogResult.OK and is the AcceptButton,
 * so a click or Enter ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StereoBrain
{
    /// <summary>
    /// About: the program's name and version, then who it is registered to or the trial days left.
    /// </summary>
    public class AboutWindow : System.Windows.Forms.Form
    {
        private Label labelName;
        private Label labelRegistration;
        private Button buttonOK;

        public AboutWindow(bool registered, string username, int daysLeft)
        {
            InitializeComponent();
            labelName.Text = "Selvirix StereoBrain Calculator " + Calculations.VERSION;
            if (registered)
            {
                labelRegistration.Text = "Registered to " + username;
            }
            else
            {
                labelRegistration.Text = "Unregistered version: " + daysLeft.ToString() + " days left of the trial.";
            }
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelRegistration = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(12, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(318, 24);
            this.labelName.TabIndex = 2;
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRegistration
            // 
            this.labelRegistration.Location = new System.Drawing.Point(12, 48);
            this.labelRegistration.Name = "labelRegistration";
            this.labelRegistration.Size = new System.Drawing.Size(318, 24);
            this.labelRegistration.TabIndex = 1;
            this.labelRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(134, 84);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // AboutWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 119);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelRegistration);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AboutWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
