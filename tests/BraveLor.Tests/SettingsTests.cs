/*
 * Checks that closing the settings form writes its controls into the signed-in user's record and
 * the shared settings. It checks that turning concurrent timers off leaves exactly one of several
 * running timers going. It also checks that a save and load round trip brings back each user's
 * tracker items and the settings. It inherits TrackerTests, so every test starts signed in with
 * the main form shown, and xUnit runs the inherited tracker tests here as well.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class SettingsTests : TrackerTests
    {
        [Fact]
        public void ClosingTheSettingsWritesTheChoices()
        {
            var settings = new FrmSettings();
            // Combo index 0 is expected to be stored as unit type id 1, so the stored id is not
            // the combo index.
            Telrino.Field<ComboBox>(settings, "TrackTimeIn").SelectedIndex = 0;
            Telrino.Field<ComboBox>(settings, "Rounding").SelectedIndex = 2;
            // The control holds a decimal, and the user record holds the double .5 asserted below.
            Telrino.Field<NumericUpDown>(settings, "RoundingInterval").Value = .5m;
            Telrino.Field<CheckBox>(settings, "AllowConcurrentTimers").Checked = true;
            Telrino.Field<CheckBox>(settings, "ShowConcurrentTimersWarning").Checked = true;

            Telrino.Call(settings, "CloseButton_Click", null, EventArgs.Empty);

            StoredUser user = StopWatchSave.Instance.activeUserReference;
            Assert.Equal(1, user.TimeUnitTypeId);
            Assert.Equal(RoundingType.Up, user.Rounding);
            Assert.Equal(.5, user.RoundingInterval);
            Assert.True(StopWatchSave.Instance.settings.AllowConcurrentTimers);
            Assert.True(StopWatchSave.Instance.settings.ShowConcurrentTimersWarning);
        }

        [Fact]
        public void SwitchingConcurrentTimersOffLeavesOneTimerRunning()
        {
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            // Three running timers are only possible while concurrency is on, which is why it is
            // set first.
            TimerItem first = Add(1), second = Add(2), third = Add(3);
            Select(first, second, third);
            Click("tsbStart");

            var settings = new FrmSettings();
            Telrino.Field<CheckBox>(settings, "AllowConcurrentTimers").Checked = false;
            // Closing with the box unchecked must stop all but one of the three, and also store
            // the setting as off.
            Telrino.Call(settings, "CloseButton_Click", null, EventArgs.Empty);

            Assert.Equal(1, new[] { first, second, third }.Count(t => t.IsRunning()));
            Assert.False(StopWatchSave.Instance.settings.AllowConcurrentTimers);
        }

        [Fact]
        public void SaveAndLoadBringBackEachUsersTrackerAndTheSettings()
        {
            TimerItem item = Add(1);
            Select(item);
            Click("tsbStart");
            Click("tsbStop");
            // The tracker's items are put on the user record before Save, so the reloaded record
            // has something to compare with item.
            StopWatchSave.Instance.activeUserReference.TimerItems = form.GetTrackerItems();
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            StopWatchSave.Save();

            // Clearing Instance makes Load rebuild the state rather than reuse the object in
            // memory.
            StopWatchSave.Instance = null;
            StopWatchSave.Load();
            // No user is active right after Load. locateUserInData must run before
            // activeUserReference is read.
            Assert.Null(StopWatchSave.Instance.activeUserReference);
            StopWatchSave.Instance.locateUserInData();

            TimerItem loaded = StopWatchSave.Instance.activeUserReference.TimerItems.Single();
            Assert.Equal(item.Name, loaded.Name);
            Assert.Equal(item.Times, loaded.Times);
            Assert.True(loaded.IsStopped());
            Assert.True(StopWatchSave.Instance.settings.AllowConcurrentTimers);

            // Signing in as a second user on the same URL gives that user an empty tracker. It
            // also adds a second user under the single saved URL rather than a new URL entry.
            Assert.True(new FrmLogin().SignIn(Telrino.Url, "john", "timesheet"));
            Assert.Empty(StopWatchSave.Instance.activeUserReference.TimerItems);
            Assert.Equal(2, StopWatchSave.Instance.SavedUrls.Single().Users.Count);
        }
    }
}
