using System;
using System.Collections;
using System.Windows.Forms;

namespace DV1_Control
{
    /// <summary>
    /// Read-only pair of a mode's display name and code; the constructor takes the name first.
    /// </summary>
    public class ldMode
    {
        private String modecode;
        private String modename;

        public ldMode(String strmodename, String strmodecode)
        {
            this.modecode = strmodecode;
            this.modename = strmodename;
        }

        public String ModeCode
        {
            get { return modecode; }            
        }

        public String ModeName
        {
            get { return modename; }
        }

        /// <summary>
        /// Mono's combo cell commits the mode name it shows ("FM"), not its code ("F0"), so the
        /// name is put back as the code of the column's mode list.
        /// </summary>
        public static void SetCodeForName(DataGridViewComboBoxColumn colMode, DataGridViewCell cell)
        {
            foreach (ldMode mode in (ArrayList)colMode.DataSource)
            {
                if (mode.ModeName == cell.Value.ToString())
                {
                    cell.Value = mode.ModeCode;
                    return;
                }
            }
        }
    }
}
