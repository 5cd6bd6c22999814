/*
 * Starts the tracker as a tray application. After loading saved data and a successful sign-in, it
 * places a notify icon whose menu and double-click open the main form or bring it forward. It then
 * runs the message loop with no main form, so closing the tracker window does not end the program.
 * Other code updates the icon's text and balloon on request, and the Exit item ends the loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch.Properties;

namespace Telrino.OnTime.Stopwatch
{
    static class Program
    {
        /// <summary>
        /// Null until sign-in succeeds, which is why SetIconInfo and ShowNotifyBalloon check it
        /// first.
        /// </summary>
        private static NotifyIcon notifyIcon;

        /// <summary>
        /// Signs in, then runs the tracker from the tray until Exit.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            StopWatchSave.Load();
            // Cancelling the sign-in dialog ends the program before any tray icon exists.
            if (!ShowSettings())
            {
                return;
            }

            var menu = new ContextMenuStrip();
            menu.Items.Add("Open Tracker", Resources.run.ToBitmap(), OpenTracker_Click);
            menu.Items.Add("Exit", Resources.exit.ToBitmap(), Exit_Click);
            notifyIcon = new NotifyIcon { Icon = Resources.stopwatch, ContextMenuStrip = menu, Visible = true };
            notifyIcon.DoubleClick += OpenTracker_Click;

            new FrmMain { FirstRun = true }.Show();
            SetIconInfo();
            Application.Run();
        }

        /// <summary>
        /// Shows the sign-in dialog; false when the user cancels it.
        /// </summary>
        public static bool ShowSettings()
        {
            using (var frmLogin = new FrmLogin())
            {
                return frmLogin.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Says in the tray icon's text how many items are in progress.
        /// </summary>
        public static void SetIconInfo()
        {
            if (notifyIcon == null)
            {
                return;
            }

            // Counts from the open tracker's items when it exists, otherwise from the saved user's
            // timers.
            var items = FrmMain.Instance != null ? FrmMain.Instance.GetTrackerItems() : StopWatchSave.Instance.activeUserReference.TimerItems;
            int itemsRunning = items.Count(t => t.IsRunning());
            // One running item gives "1 Item in Progress."; zero or three give "Items".
            notifyIcon.Text = String.Format("BraveLor: {0} Item{1} in Progress.", itemsRunning, itemsRunning == 1 ? "" : "s");
        }

        public static void ShowNotifyBalloon()
        {
            if (notifyIcon != null)
            {
                // The timeout is given in milliseconds.
                notifyIcon.ShowBalloonTip(3000, "BraveLor", "BraveLor is still running in the tray.", ToolTipIcon.Info);
            }
        }

        private static void OpenTracker_Click(object sender, EventArgs e)
        {
            // Keeps one tracker form: it makes a new one when none is open, otherwise it brings
            // the existing one to the front.
            if (FrmMain.Instance == null)
            {
                new FrmMain().Show();
            }
            else
            {
                FrmMain.Instance.Activate();
            }
        }

        private static void Exit_Click(object sender, EventArgs e)
        {
            // Asks only when the tracker is open and has timers not yet posted; any answer other
            // than Yes cancels the exit.
            if (FrmMain.Instance != null && FrmMain.Instance.unpostedWorklogs() &&
                MessageBox.Show("Some timers have not been posted as work logs. Exit anyway?", "BraveLor", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Hiding the icon first keeps it from lingering in the tray after the process ends.
            notifyIcon.Visible = false;
            if (FrmMain.Instance != null)
            {
                // Closing saves the tracker.
                FrmMain.Instance.Close();
            }
            // Ends the message loop started in Main.
            Application.Exit();
        }
    }
}
