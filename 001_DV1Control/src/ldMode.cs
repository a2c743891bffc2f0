using System;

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
    }
}
