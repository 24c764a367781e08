using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The recording bar shown while a recording runs.
    /// </summary>
    public class frmActions : Form
    {
    }
}
