namespace DV1_Control
{
    partial class SplashScreen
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
            this.button1 = new System.Windows.Forms.Button();
            this.txtSplashText = new System.Windows.Forms.RichTextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.butDecline = new System.Windows.Forms.Button();
            this.chkNoSplash = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Default;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.button1.Location = new System.Drawing.Point(101, 284);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(98, 41);
            this.button1.TabIndex = 0;
            this.button1.TabStop = false;
            this.button1.Text = "I Agree";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtSplashText
            // 
            this.txtSplashText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSplashText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplashText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSplashText.Location = new System.Drawing.Point(42, 14);
            this.txtSplashText.Name = "txtSplashText";
            this.txtSplashText.ReadOnly = true;
            this.txtSplashText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSplashText.Size = new System.Drawing.Size(363, 224);
            this.txtSplashText.TabIndex = 1;
            this.txtSplashText.Text = "\n";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.lblVersion.Location = new System.Drawing.Point(175, 254);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersion.Size = new System.Drawing.Size(48, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version: ";
            // 
            // butDecline
            // 
            this.butDecline.Cursor = System.Windows.Forms.Cursors.Default;
            this.butDecline.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDecline.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.butDecline.Location = new System.Drawing.Point(245, 284);
            this.butDecline.Name = "butDecline";
            this.butDecline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.butDecline.Size = new System.Drawing.Size(98, 41);
            this.butDecline.TabIndex = 1;
            this.butDecline.TabStop = false;
            this.butDecline.Text = "Decline";
            this.butDecline.UseVisualStyleBackColor = true;
            this.butDecline.Click += new System.EventHandler(this.butDecline_Click);
            // 
            // chkNoSplash
            // 
            this.chkNoSplash.AutoSize = true;
            this.chkNoSplash.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkNoSplash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNoSplash.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.chkNoSplash.Location = new System.Drawing.Point(152, 344);
            this.chkNoSplash.Name = "chkNoSplash";
            this.chkNoSplash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkNoSplash.Size = new System.Drawing.Size(132, 17);
            this.chkNoSplash.TabIndex = 3;
            this.chkNoSplash.Text = "Dont display this again";
            this.chkNoSplash.UseVisualStyleBackColor = true;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 376);
            this.ControlBox = false;
            this.Controls.Add(this.chkNoSplash);
            this.Controls.Add(this.butDecline);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtSplashText);
            this.Controls.Add(this.button1);
            this.Name = "SplashScreen";
            this.Text = "SplashScreen";
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox txtSplashText;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button butDecline;
        private System.Windows.Forms.CheckBox chkNoSplash;
    }
}
