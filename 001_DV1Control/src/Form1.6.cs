using System.Windows.Forms;

namespace DV1_Control
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Values match the GetDeviceCaps indices for vertical resolution.
        /// </summary>
        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }


        private delegate void SetTextCallback(string text);
    }
}
