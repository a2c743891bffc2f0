using System;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // Name, version and copyright as the splash screen shows them.
            this.Text = "About " + Application.ProductName;
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version : " + Application.ProductVersion;
            labelCopyright.Text = "This software is copyright of Caldavel Zalriro";
        }

        /// <summary>
        /// Text of the description box. Form1 passes the model, serial number, firmware and the
        /// beta kill date.
        /// </summary>
        public string setDescription
        {
            set { textBoxDescription.Text = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
