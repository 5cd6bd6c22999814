using System;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// A ToolStrip that takes the focus when the mouse enters it, so that the first click on a button acts.
    /// </summary>
    public class AutoFocusingToolStrip : ToolStrip
    {
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.CanFocus && !this.ContainsFocus)
            {
                this.Focus();
            }

            base.OnMouseEnter(e);
        }
    }
}
