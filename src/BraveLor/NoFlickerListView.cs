using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// A ListView that paints double-buffered, so the tracker does not flicker when it refreshes.
    /// </summary>
    public class NoFlickerListView : ListView
    {
        public NoFlickerListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
