/*
 * Shows the beta terms with an expiry notice built from dtKillDate and lets the user agree or
 * decline. The caller must set frm1Handle and dtKillDate before the form loads. Every path that
 * finds the kill date reached calls frm1Handle.funcNeedExit before closing.
 */
using System;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class SplashScreen : Form
    {
        public Form1 frm1Handle;
        /// <summary>
        /// Left unset, this stays DateTime.MinValue, which every check below treats as already
        /// expired.
        /// </summary>
        public DateTime dtKillDate;
        public SplashScreen()
        {
            InitializeComponent();
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            txtSplashText.Text  ="PLEASE NOTE: This is a pre-release Beta software package\n\n"; 
            txtSplashText.Text += "By accepting these conditions and clicking I AGREE below you agree that you understand " +
                "that this software might break your computer and that I can't be held responsible for any issues encountered\n\n";
            // The comparison is strict, so a kill date equal to now counts as expired, matching
            // the <= checks elsewhere.
            if (dtKillDate > DateTime.Now)
            {
                txtSplashText.Text += "This software will expire on " + dtKillDate.ToLongDateString() + "\n";
            }
            else
            {
                txtSplashText.Text += "This software expired on "+dtKillDate.ToLongDateString() + ""+
                    " and will now exit\n";
            }
            txtSplashText.Text += "\nThis software is copyright of Caldavel Zalriro";

            lblVersion.Text = "Version : " + Application.ProductVersion + " ";
            // If the user earlier ticked chkNoSplash, the form closes inside Load and the terms
            // are never shown; only an expired copy still gets a message box.
            if (SharedF.SharedFuncs.regRead("Settings","NoSplash") == "1")
            {
                if (dtKillDate <= DateTime.Now) 
                    MessageBox.Show("This software expired on "+dtKillDate.ToLongDateString() + ""+
                    " and will now exit");

                if (dtKillDate <= DateTime.Now) frm1Handle.funcNeedExit();
                this.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (chkNoSplash.Checked) SharedF.SharedFuncs.regWrite("Settings","NoSplash","1");
            if (dtKillDate <= DateTime.Now) frm1Handle.funcNeedExit();
            this.Close();
        }

        private void butDecline_Click(object sender, EventArgs e)
        {
            frm1Handle.funcNeedExit();
            // Decline always requests exit. If the scanner is not on, the process ends at once
            // with code 0 instead of just closing the form.
            if (frm1Handle.funcIsScannerOn() == false) Environment.Exit(0);
            this.Close();
        }

      
    }
}
