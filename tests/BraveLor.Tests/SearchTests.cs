/*
 * Drives the search form through reflection against the shared test server. It signs in, picks
 * entries in the item type combo box, clicks search, and pumps the message loop until the form's
 * private searching flag clears before reading the result rows. A second test fills the form's
 * private result list directly and checks column-click sorting without any server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchBySavedFilterListsTheUsersMatchingItems()
        {
            Telrino.SignIn();
            var search = new FrmSearch();
            search.Show();
            var types = Telrino.Field<ComboBox>(search, "ItemTypeCombobox");
            var list = Telrino.Field<ListView>(search, "ItemListView");
            // The indented entries sit under the type above them. The test selects by index, so
            // index 2 is Open Bugs under Bugs and index 6 is Mine under Incidents.
            Assert.Equal(new[] { "No Filter", "Bugs", "    Open Bugs", "Features", "Tasks", "Incidents", "    Mine" }, types.Items.Cast<object>().Select(t => t.ToString()));

            types.SelectedIndex = 2;
            Telrino.Call(search, "SearchButton_Click", null, EventArgs.Empty);
            Telrino.WaitFor(() => !Telrino.Field<bool>(search, "searching"));
            // Each row is read as sub item 2, then sub item 1, joined by a space. The expected
            // rows come from the data file the server was started with, so a change to either
            // breaks this check.
            Assert.Equal(new[] { "Bugs 1", "Bugs 3" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[1].Text));

            types.SelectedIndex = 6;
            Telrino.Call(search, "SearchButton_Click", null, EventArgs.Empty);
            Telrino.WaitFor(() => !Telrino.Field<bool>(search, "searching"));
            Assert.Equal(new[] { "INC-1", "INC-2" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            list.Items[1].Checked = true;
            // Checking the second row must make it the one item GetSelectedItems returns, carrying
            // the name the server gave it.
            Assert.Equal("Search times out", search.GetSelectedItems().Single().Name);

            // A server whose every answer is its settings: the item list can't be read, and searching ends.
            StopWatchSave.Instance.activeUrl = Telrino.Url + "/api/settings?";
            // Answer must be armed before the click. The error box is modal and would block the
            // click call until something dismisses it.
            Telrino.Answer(DialogResult.OK);
            Telrino.Call(search, "SearchButton_Click", null, EventArgs.Empty);
            Telrino.WaitFor(() => !Telrino.Field<bool>(search, "searching"));
            Assert.Empty(list.Items);
            // The working URL is restored so the later steps of this test reach the real endpoints
            // again.
            StopWatchSave.Instance.activeUrl = Telrino.Url;

            // Selections saved before a project or filter was removed fall back to the first entry.
            StopWatchSave.Instance.activeUserReference.SelectedProjectIndex = 4;
            // 7 is one past the last of the seven type entries checked above (indexes 0 to 6).
            // Both saved indexes are expected to reset to the first entry.
            StopWatchSave.Instance.activeUserReference.SelectedItemTypeIndex = 7;
            Telrino.Call(search, "GetSavedSearchSettings");
            Assert.Equal("All Projects", Telrino.Field<ComboBox>(search, "ProjectCombobox").Text);
            Assert.Equal(0, types.SelectedIndex);
            search.Close();
        }

        [Fact]
        public void ColumnClicksSortByTheColumnThenTheTieBreakersAndReverse()
        {
            var search = new FrmSearch();
            // The sort reorders this same private list in place, so order() reads the sorted
            // result.
            var items = Telrino.Field<List<OnTimeItem>>(search, "_searchList");
            items.Add(new OnTimeItem(2, 1, 1, 1, "2", "Same", "Beta", "Jane Doe", "High", "Open", "Design") { ItemTypeName = "Bugs" });
            items.Add(new OnTimeItem(1, 3, 1, 1, "1", "Same", "Alpha", "Jane Doe", "High", "Open", "Design") { ItemTypeName = "Tasks" });
            items.Add(new OnTimeItem(3, 1, 3, 1, "3", "Another", "Alpha", "Jane Doe", "Low", "Open", "Design") { ItemTypeName = "Bugs" });
            Func<string> order = () => String.Join(" ", items.Select(i => i.ItemID));

            // The expected order fits a sort on the Alpha/Beta values with ties broken on Another
            // before Same: Alpha-Another (3), Alpha-Same (1), Beta (2). The second click on the
            // same column gives the exact reverse, ties included.
            Telrino.Call(search, "ItemListView_ColumnClick", null, new ColumnClickEventArgs(3));
            Assert.Equal("3 1 2", order());
            Telrino.Call(search, "ItemListView_ColumnClick", null, new ColumnClickEventArgs(3));
            Assert.Equal("2 1 3", order());

            // A new column starts ascending again. A repeat click reverses the whole order again,
            // 1 2 3 to 3 2 1.
            Telrino.Call(search, "ItemListView_ColumnClick", null, new ColumnClickEventArgs(5));
            Assert.Equal("1 2 3", order());
            Telrino.Call(search, "ItemListView_ColumnClick", null, new ColumnClickEventArgs(5));
            Assert.Equal("3 2 1", order());
        }
    }
}
