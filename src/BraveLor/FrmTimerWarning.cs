using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Asks before a timer is started while another runs and concurrent timers are off.
    /// </summary>
    public partial class FrmTimerWarning : Form
    {
        public FrmTimerWarning()
        {
            InitializeComponent();
        }
    }
}
