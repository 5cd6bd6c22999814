/*
 * Settings dialog for time unit, rounding and concurrent-timer options. The constructor fills the
 * controls from StopWatchSave, then writes them straight back, so any fallback choice, such as the
 * first time unit, is stored at once. Close stores the control values, saves them, and resets the
 * search and main windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
	public partial class FrmSettings : Form
	{
		public FrmSettings()
		{
			InitializeComponent();
			// Also replaces OnTimeHandler.units, the list that TimerItem.TimeElapsedString
			// searches for the user's unit.
			SetupTimeTrackingTab();
			WriteTimeTrackingTab();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Takes the main window's timer list before any running timers are stopped below.
			StopWatchSave.Instance.activeUserReference.TimerItems = FrmMain.Instance.GetTrackerItems();
			// Acts only when concurrent timers are being turned off from on.
			if (StopWatchSave.Instance.settings.AllowConcurrentTimers == true && AllowConcurrentTimers.Checked == false)
			{
				int i = 0;
				foreach (TimerItem t in StopWatchSave.Instance.activeUserReference.TimerItems)
				{
					if (t.IsRunning())
					{
						i++;
						// Keeps the first running timer in list order and stops every later one.
						// With three running, only the first keeps running.
						if (i > 1)
						{
							t.Stop();
						}
					}
				}
			}
			// Must run before Save so the new choices are what gets written.
			WriteTimeTrackingTab();
			StopWatchSave.Save();
			// Refresh the open windows
			if (FrmSearch.Instance != null)
			{
				FrmSearch.Instance.Reset();
			}
			if (FrmMain.Instance != null)
			{
				FrmMain.Instance.Reset();
			}
			this.Close();
		}

		private void SetupTimeTrackingTab()
		{
			List<TimeUnit> timeUnits = OnTimeTimerMethods.GetTimeUnits();
			OnTimeHandler.units = timeUnits;
			TrackTimeIn.Items.Clear();
			foreach (TimeUnit t in timeUnits)
			{
				TrackTimeIn.Items.Add(t);
				if (t.id == StopWatchSave.Instance.activeUserReference.TimeUnitTypeId)
				{
					// Selects the unit whose id matches the saved one. Each unit is added before
					// this check, so its index is Count - 1.
					TrackTimeIn.SelectedIndex = (TrackTimeIn.Items.Count - 1);
				}
			}
			// With no matching id, the first unit becomes the selection, and the constructor's
			// write-back then saves it.
			if (TrackTimeIn.SelectedIndex < 0)
			{
				TrackTimeIn.SelectedIndex = 0;
			}

			Rounding.Items.Clear();
			// The order of these entries is cast to and from RoundingType by index: 0 None, 1
			// Nearest, 2 Up, 3 Down.
			Rounding.Items.Add("None");
			Rounding.Items.Add("Nearest");
			Rounding.Items.Add("Up");
			Rounding.Items.Add("Down");

			// Setting the index fires Rounding_SelectedIndexChanged, which enables or disables the
			// interval box to match.
			Rounding.SelectedIndex = (int)StopWatchSave.Instance.activeUserReference.Rounding;
			RoundingInterval.Value = (decimal)StopWatchSave.Instance.activeUserReference.RoundingInterval;
			AllowConcurrentTimers.Checked = StopWatchSave.Instance.settings.AllowConcurrentTimers;
			ShowConcurrentTimersWarning.Checked = StopWatchSave.Instance.settings.ShowConcurrentTimersWarning;
		}

		private void WriteTimeTrackingTab()
		{
			// An index of -1 (nothing selected) is also stored as None.
			if (Rounding.SelectedIndex <= 0)
			{
				StopWatchSave.Instance.activeUserReference.Rounding = RoundingType.None;
			}
			else
			{
				StopWatchSave.Instance.activeUserReference.Rounding = (RoundingType)Rounding.SelectedIndex;
			}
			StopWatchSave.Instance.activeUserReference.RoundingInterval = (double)RoundingInterval.Value;
			StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = ((TimeUnit)TrackTimeIn.SelectedItem).id;
			StopWatchSave.Instance.settings.AllowConcurrentTimers = AllowConcurrentTimers.Checked;
			StopWatchSave.Instance.settings.ShowConcurrentTimersWarning = ShowConcurrentTimersWarning.Checked;
		}

		/// <summary>
		/// The interval is only editable when a rounding mode other than None is picked. An index
		/// of -1 leaves the controls as they are.
		/// </summary>
		private void Rounding_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Rounding.SelectedIndex == 0)
			{
				LblRoundingInterval.Enabled = false;
				RoundingInterval.Enabled = false;
			}
			else if (Rounding.SelectedIndex > 0)
			{
				LblRoundingInterval.Enabled = true;
				RoundingInterval.Enabled = true;
			}
		}
	}
}
