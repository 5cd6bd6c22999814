/*
 * Tests the main tracker window, which the constructor builds after a fresh sign-in for each test
 * and Dispose closes afterwards. The helpers add items through the form's private AddItemToTracker
 * and select rows by the item held in each row's Tag. They click toolbar buttons by field name, so
 * tests act the way a user would. The tests cover start, stop, reset and remove, one timer against
 * concurrent timers, duplicate adds, stop all, quick add against the server, and column sorting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    /// <summary>
    /// The tracker window, shown for the signed-in user.
    /// </summary>
    public class TrackerTests : IDisposable
    {
        protected readonly FrmMain form;
        protected readonly ListView tracker;

        public TrackerTests()
        {
            Telrino.SignIn();
            // The warning is turned off so that starting several timers shows no box that would
            // block the click.
            StopWatchSave.Instance.settings.ShowConcurrentTimersWarning = false;
            form = new FrmMain();
            form.Show();
            tracker = Telrino.Field<ListView>(form, "lvwTracker");
        }

        public void Dispose()
        {
            form.Close();
        }

        protected TimerItem Add(int id, string type = "Bugs", string name = "Crash")
        {
            // The type id is always 1 here, and the item number is the id's text.
            var item = new TimerItem(id, 1, id.ToString(), type, name, "Beta", "High", 1);
            Assert.True((bool)Telrino.Call(form, "AddItemToTracker", item));
            return item;
        }

        protected void Select(params TimerItem[] items)
        {
            foreach (ListViewItem row in tracker.Items)
            {
                // Rows whose Tag is not among the given items are deselected, so each call
                // replaces the whole selection.
                row.Selected = items.Contains(row.Tag);
            }
        }

        protected void Click(string button)
        {
            Telrino.Field<ToolStripItem>(form, button).PerformClick();
        }

        [Fact]
        public void StartStopResetAndRemoveActOnTheSelectedItems()
        {
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            TimerItem first = Add(1), second = Add(2);

            Select(first);
            Click("tsbStart");
            Assert.True(first.IsRunning());
            Assert.True(second.IsNew());
            // unpostedWorklogs is expected to be true once an item has tracked time, and false
            // again after a reset.
            Assert.True(form.unpostedWorklogs());

            Click("tsbStop");
            Assert.True(first.IsStopped());

            // Answer is armed before each click whose handler asks for confirmation. Yes on cancel
            // must return the item to new.
            Telrino.Answer(DialogResult.Yes);
            Click("tsbCancel");
            Assert.True(first.IsNew());
            Assert.False(form.unpostedWorklogs());

            // No keeps both rows. The following Yes removes the still-selected first item, leaving
            // only second.
            Telrino.Answer(DialogResult.No);
            Click("tsbRemove");
            Assert.Equal(2, tracker.Items.Count);
            Telrino.Answer(DialogResult.Yes);
            Click("tsbRemove");
            Assert.Same(second, tracker.Items.Cast<ListViewItem>().Single().Tag);
        }

        [Fact]
        public void WithoutConcurrentTimersStartingAnItemStopsTheRunningOne()
        {
            // This test never turns concurrency on, so it expects the setting to be off after
            // SignIn.
            TimerItem first = Add(1), second = Add(2);

            Select(first);
            Click("tsbStart");
            Select(second);
            Click("tsbStart");

            Assert.True(first.IsStopped());
            Assert.True(second.IsRunning());
        }

        [Fact]
        public void WithConcurrentTimersBothRun()
        {
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            TimerItem first = Add(1), second = Add(2);

            Select(first, second);
            Click("tsbStart");

            Assert.True(first.IsRunning());
            Assert.True(second.IsRunning());
        }

        [Fact]
        public void AnItemIsAddedToTheTrackerOnlyOnce()
        {
            Add(1);

            // This matches item 1 on id, type id, number and type name, so it is refused. The
            // Tasks add below differs only in type name and is accepted, so the type name is part
            // of what tells items apart.
            Assert.False((bool)Telrino.Call(form, "AddItemToTracker", new TimerItem(1, 1, "1", "Bugs", "Again", "", "", 0)));
            Add(1, "Tasks");
            Assert.Equal(2, tracker.Items.Count);
        }

        [Fact]
        public void StopAllStopsTheRunningTimersAndLeavesTheOthers()
        {
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            TimerItem running = Add(1), alsoRunning = Add(2), stopped = Add(3), fresh = Add(4);
            Select(running, alsoRunning, stopped);
            Click("tsbStart");
            Select(stopped);
            // Stopping one of the three running items gives stop all a mix to handle: two running,
            // one stopped, one never started.
            Click("tsbStop");
            // A copy, so the comparison below shows whether stop all appended anything to an item
            // that was already stopped.
            var stoppedTimes = stopped.Times.ToList();

            Click("tsbStopAll");

            Assert.True(running.IsStopped());
            Assert.True(alsoRunning.IsStopped());
            Assert.Equal(stoppedTimes, stopped.Times);
            Assert.True(fresh.IsNew());
        }

        [Fact]
        public void QuickAddFindsTheItemOnTheServer()
        {
            Telrino.Field<ToolStripTextBox>(form, "tstbQuickSearch").Text = "INC-1";
            Telrino.Field<ToolStripComboBox>(form, "tscbQuickSearch").SelectedItem = "Incidents";

            // Quick add looks up the typed number under the chosen type in the background, hence
            // the WaitFor on the row count.
            Telrino.Call(form, "DoQuickSearch");
            Telrino.WaitFor(() => tracker.Items.Count == 1);

            var item = (TimerItem)tracker.Items[0].Tag;
            Assert.Equal("Incidents INC-1 Login fails Gamma", String.Join(" ", item.ItemTypeName, item.ItemNumber, item.Name, item.Project));

            // A server whose every answer is its settings: the item list can't be read, and quick add stays usable.
            StopWatchSave.Instance.activeUrl = Telrino.Url + "/api/settings?";
            // Armed before the call, so the error box from the failed lookup is closed and
            // quickSearching can clear.
            Telrino.Answer(DialogResult.OK);
            Telrino.Call(form, "DoQuickSearch");
            Telrino.WaitFor(() => !Telrino.Field<bool>(form, "quickSearching"));
            StopWatchSave.Instance.activeUrl = Telrino.Url;
            // With the working URL back, a second quick add must still succeed and bring the
            // tracker to two rows.
            Telrino.Field<ToolStripTextBox>(form, "tstbQuickSearch").Text = "1";
            Telrino.Field<ToolStripComboBox>(form, "tscbQuickSearch").SelectedItem = "Bugs";
            Telrino.Call(form, "DoQuickSearch");
            Telrino.WaitFor(() => tracker.Items.Count == 2);
        }

        [Fact]
        public void ColumnClicksSortByTheColumnThenTheTieBreakersAndReverse()
        {
            Add(2, "Bugs", "Same");
            Add(1, "Tasks", "Same");
            Add(3, "Bugs", "Another");

            // Row text is the item number. Column 2 puts Another (3) before Same, and the Same tie
            // is broken Bugs (2) before Tasks (1). The second click reverses this to 1 2 3.
            Telrino.Call(form, "lvwTracker_ColumnClick", null, new ColumnClickEventArgs(2));
            Assert.Equal(new[] { "3", "2", "1" }, tracker.Items.Cast<ListViewItem>().Select(i => i.Text));

            Telrino.Call(form, "lvwTracker_ColumnClick", null, new ColumnClickEventArgs(2));
            Assert.Equal(new[] { "1", "2", "3" }, tracker.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
