/*
 * Start-up dialog that lets the user pick a serial port and send a power-on command, then closes
 * itself once the scanner is reported on. Commands are queued through frm1Handle.AddSendCommand,
 * and the port is stored and read back through frm1Handle, so that field must be set before the
 * form loads.
 */
using SharedF;
using System;
using System.IO.Ports;
using System.Windows.Forms;


namespace DV1_Control
{
    public partial class StartUp : Form
    {
        public Form1 frm1Handle;
        public ClientServer frmCSHandle;

        public StartUp()
        {
            InitializeComponent();
        }

        private void butPwrOn_Click(object sender, EventArgs e)
        {
            labMessage.Text = "Attempt Powering On";
            // Lets the new message paint before the command is queued.
            Application.DoEvents();
            // Like the polling commands in the timer, the command string ends in a carriage
            // return.
            string sCmd = "ZP\r";
            frm1Handle.AddSendCommand(sCmd);

        }

        /// <summary>
        /// The designer enables this at 200 ms, so polling starts with the form: each tick queues
        /// RE1 and RX until the scanner reports on, and then the timer stops and the form closes.
        /// </summary>
        private void timerCheckIfOn_Tick(object sender, EventArgs e)
        {
            if (frm1Handle.funcIsScannerOn())
            {
                timerCheckIfOn.Stop();
                this.Close();
                return;
            }

            string sCmd = "RE1\r";
            frm1Handle.AddSendCommand (sCmd);
            sCmd = "RX\r";
            frm1Handle.AddSendCommand (sCmd);
        }

      
        private void StartUp_Load(object sender, EventArgs e)
        {
            butPwrOn.Enabled = false;
            cmbPorts.Items.AddRange(SerialPort.GetPortNames());
            // The stored port is shown in labSelPort and preselected when a listed port name
            // matches it exactly.
            labSelPort.Text = frm1Handle.funcGetComPort();
            // Selecting the match raises cmbPorts_SelectedIndexChanged. Because labSelPort already
            // equals that port, the handler only enables butPwrOn.
            for (int i = 0; i < cmbPorts.Items.Count; i++)
            {
                if (cmbPorts.Items[i].ToString() == labSelPort.Text)
                    cmbPorts.SelectedIndex = i;
            }
            // With no ports found, a single text entry is added and selected.
            // cmbPorts_SelectedIndexChanged never enables butPwrOn for that text.
            if (cmbPorts.Items.Count == 0)
            {
                cmbPorts.Items.Add("No COM Ports found");
                cmbPorts.SelectedIndex = 0;
            }
            if (labSelPort.Text.Trim().Length == 0)
                labSelPort.Text = "NONE Selected";
        }

        private void cmbPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The port is written only when it differs from the one shown. The label then displays
            // what frm1Handle reports back rather than the combo text.
            if (labSelPort.Text != cmbPorts.Text)
            {
                frm1Handle.funcSetComPort (cmbPorts.Text);
                labSelPort.Text = frm1Handle.funcGetComPort();
                if (labSelPort.Text.Trim().Length == 0)
                    labSelPort.Text = "NONE";
            }

            if (cmbPorts.Text.Trim().Length > 0 && cmbPorts.Text != "No COM Ports found")
                butPwrOn.Enabled = true;
        }

        private void StartUp_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void butExit_Click(object sender, EventArgs e)
        {
            frm1Handle.funcNeedExit();
            this.Close();
        }

      

        private void butClientServer_Click(object sender, EventArgs e)
        {
            frmCSHandle.Show();
        }
      
    }
}
