using System.Windows.Forms;

namespace ASCOM.SOLTEFEN
{
    /// <summary>
    /// Small window with the statistics of the last overscan strip. Camera keeps one for its whole
    /// life: it fills the four value labels and shows it from ImageArray, and hides it on
    /// disconnect. Closing it only hides it, so the next image can show it again.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class OverscanInfo : Form
    {
        public OverscanInfo()
        {
            InitializeComponent();
        }

        private void OverscanInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
