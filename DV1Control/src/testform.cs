/*
 * Empty form with no behaviour beyond its designer-built layout.
 */
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class testform : Form
    {
        public testform()
        {
            InitializeComponent();
        }
    }
}
