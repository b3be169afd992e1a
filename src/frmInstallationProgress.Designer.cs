namespace USOSetup
{
    partial class frmInstallationProgress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstallationProgress));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblCurrentState = new System.Windows.Forms.Label();
            this.lblGeneralInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 73);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(523, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lblCurrentState
            // 
            this.lblCurrentState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCurrentState.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentState.ForeColor = System.Drawing.Color.White;
            this.lblCurrentState.Location = new System.Drawing.Point(0, 99);
            this.lblCurrentState.Name = "lblCurrentState";
            this.lblCurrentState.Size = new System.Drawing.Size(559, 34);
            this.lblCurrentState.TabIndex = 9;
            this.lblCurrentState.Text = "Downloading packages..";
            this.lblCurrentState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGeneralInfo
            // 
            this.lblGeneralInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGeneralInfo.Font = new System.Drawing.Font("Century Gothic", 10.25F);
            this.lblGeneralInfo.ForeColor = System.Drawing.Color.White;
            this.lblGeneralInfo.Location = new System.Drawing.Point(0, 0);
            this.lblGeneralInfo.Name = "lblGeneralInfo";
            this.lblGeneralInfo.Size = new System.Drawing.Size(559, 70);
            this.lblGeneralInfo.TabIndex = 10;
            this.lblGeneralInfo.Text = "We are installing the newest version of Unturned Server Organiser.\r\nWhen we finis" +
    "hed we will automatically start it for you.";
            this.lblGeneralInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmInstallationProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(90)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(559, 133);
            this.Controls.Add(this.lblGeneralInfo);
            this.Controls.Add(this.lblCurrentState);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInstallationProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installing Unturned Server Organiser...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInstallationProgress_FormClosing);
            this.Load += new System.EventHandler(this.frmInstallationProgress_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
