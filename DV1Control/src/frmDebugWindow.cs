using System;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class frmDebugWindow : Form
    {
        public frmDebugWindow()
        {
            InitializeComponent();
        }

        private void frmDebugWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public Form1 frm1Handle = null;


        private void frmDebugWindow_Load(object sender, EventArgs e)
        {


        }

        public void funcAddRxData(string strAddText)
        {
            // Each entry gets CRLF so it sits on its own line in the multiline box.
            rxdata.AppendText(strAddText + "\r\n");
        }
        public void funcErrorLog(string strErrorText)
        {
            txtError.AppendText(strErrorText + "\r\n");
        }
        public void funcTxLog(string strTxText)
        {
            // Commands end in their own '\r'; after a lone '\r' Mono's TextBox shows no more lines.
            txData.AppendText(strTxText.TrimEnd('\r') + "\r\n");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only a carriage return is added. Empty input still sends a lone "\r".
            String strSend = TextBox_Data_Transmitted.Text + "\r"  ;

            // The owner must set frm1Handle before Send or Reset is used.
            frm1Handle.AddSendCommand(strSend, false, 0, false);

        }

        private void TextBox_Data_Transmitted_TextChanged(object sender, EventArgs e)
        {

        }

        private void TextBox_Data_Transmitted_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return are one value, so Enter sends through the same click handler.
            if (e.KeyCode == Keys.Return)
            {
                button1.PerformClick();
            }
        }


        /// <summary>
        /// Form is closing so save settings to registry.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDebugWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            
            // Stored as text under "Windows". Whatever restores the window reads these keys back.
            SharedF.SharedFuncs.regWrite("Windows", "DebugTop", this.Top.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "DebugLeft", this.Left.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "DebugWidth", this.Width.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "DebugHeight", this.Height.ToString());
        }

        private void resetcomm_Click(object sender, EventArgs e)
        {
            frm1Handle.funcResetComm();

        }
    }
}
