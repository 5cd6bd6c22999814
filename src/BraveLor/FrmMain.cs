using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Telrino.OnTime.Stopwatch.Properties;

namespace Telrino.OnTime.Stopwatch
{
    public partial class FrmMain : Form
    {
        // Item Sorter for ListView columns
        public class ListViewColumnSorter : IComparer
        {
            private int column;
            private SortOrder order;

            public int Column
            {
                get { return column; }
                set { column = value; }
            }

            public SortOrder Order
            {
                get { return order; }
                set { order = value; }
            }

            // Constructor
            public ListViewColumnSorter()
            {
                column = 0;                  // Matching the first column, 
                order = SortOrder.None;  // but no sorting initially.
            }

            public int Compare(object x, object y)
            {
                // Both rows must carry a TimerItem in Tag. Otherwise the criteria are called with
                // null and throw.
                TimerItem itemx = (((x as ListViewItem).Tag) as TimerItem),
                        itemy = (((y as ListViewItem).Tag) as TimerItem);

                // Each list holds the criteria for one column, in column order: Id, Type, Title,
                // Project, Priority, Timer Status, Duration. Later entries break ties on earlier
                // ones.
                var _sortColumns = new List<List<Func<TimerItem, IComparable>>>
                {
                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.ItemID,
						item => item.ItemTypeName,
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.ItemTypeName,
                        item => item.ItemID,
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.Name,
                        item => item.ItemTypeName,
                        item => item.ItemID
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.Project,
                        item => item.ItemTypeName,
                        item => item.ItemID
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.Priority,
                        item => item.Project,
                        item => item.ItemTypeName,
                        item => item.ItemID
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.StateString,
                        item => item.Duration,
                        item => item.ItemID,
                        item => item.ItemTypeName
                    },

                    new List<Func<TimerItem, IComparable>>
                    {
                        item => item.Duration,
                        item => item.ItemID,
						item => item.ItemTypeName,
                    }
                    
                };

                // A column with no criteria list falls back to list 0 (Id, then Type). The eighth
                // column, Time Elapsed, is such a column. Example: clicking column 7 sorts by Id.
                var selectedColumn = _sortColumns.Count > column ? _sortColumns[column] : _sortColumns[0];
                int compareResult = GetCompareResult(itemx, itemy, selectedColumn);

                if (order == SortOrder.Ascending)
                {
                    return compareResult;
                }
                else if (order == SortOrder.Descending)
                {
                    // Descending reverses every criterion, including the tie-breakers.
                    return (-compareResult);
                }

                // With SortOrder.None every pair compares equal, so sorting leaves rows in place.
                // This is the state until the first column click.
                return 0;
            }

            private int GetCompareResult(TimerItem x, TimerItem y, IEnumerable<Func<TimerItem, IComparable>> criteria)
            {
                // Select is lazy, so criteria are evaluated only until the first non-zero result.
                // If every criterion ties, FirstOrDefault yields 0, meaning equal.
                return criteria.Select(criterion => nullSafeCompare(x, y, criterion)).FirstOrDefault(result => result != 0);
            }

            /// <summary>
            /// A null value on the left sorts before any non-null value, and two nulls are equal. A
            /// non-null left value relies on its own CompareTo to handle a null right value.
            /// </summary>
            private int nullSafeCompare(TimerItem x, TimerItem y, Func<TimerItem, IComparable> criterion)
            {
                var xValue = criterion(x);
                var yValue = criterion(y);

                if (xValue == null)
                {
                    return (yValue == null) ? 0 : -1;
                }

                return xValue.CompareTo(yValue);
            }
        }

        private const int DETAILS_WIDTH = 183;
        private Color runningColor = Color.Green;
        private Color stoppedColor = Color.Red;
        private Color newColor = Color.Black;
        private Color quickAddInactive = SystemColors.ControlDarkDark;
        private ListViewColumnSorter lvwColumnSorter;
        private BackgroundWorker quickSearchWorker;
        /// <summary>
        /// This is true from the moment a quick search starts until its completion handler runs.
        /// Both run on the UI thread.
        /// </summary>
        private bool quickSearching;

        /// <summary>
        /// Number of forms using this instance.
        /// </summary>
        public static int IsShown { get; set; }

        /// <summary>
        /// This instance reference.
        /// </summary>
        public static FrmMain Instance { get; set; }

        /// <summary>
        /// Indicates whether this main form is being
        /// displayed for the first time since the user
        /// logged in.
        /// </summary>
        public bool FirstRun { get; set; }

        /// <summary>
        /// Constructs a new main form.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            lvwColumnSorter = new ListViewColumnSorter();
            // The sorter starts with SortOrder.None, so rows keep their insertion order until a
            // column is clicked.
            this.lvwTracker.ListViewItemSorter = lvwColumnSorter;

            quickSearchWorker = new BackgroundWorker();
            quickSearchWorker.DoWork += new DoWorkEventHandler(quickSearchWorker_DoWork);
            quickSearchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(quickSearchWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Sets the default form state the first time the form is loaded.
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // DETAILS_WIDTH is both the minimum width of the details pane and the width the
            // splitter keeps it at.
            splitContainer.Panel2MinSize = DETAILS_WIDTH;
            btnToggleDetailWindow.Image = Resources.right.ToBitmap();

            this.InitializeVariables();

            // The first form loaded becomes Instance. Later forms only add to the count.
            if (Instance == null)
            {
                Instance = this;
            }

            IsShown++;
        }

        /// <summary>
        /// Saves the session and disposes the main form.
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Only the form held in Instance saves the session and disposes itself. Every closing
            // form decrements IsShown, and the notify balloon is shown after a first run.
            base.OnClosed(e);

            // if our instance is the one that closed, save the session
            if (Instance.Equals(this))
            {
                var colWidths = new List<int>();
                foreach (ColumnHeader col in lvwTracker.Columns)
                {
                    colWidths.Add(col.Width);
                }

                // The tracker items are saved along with the layout, so closing keeps the timer
                // data.
                StopWatchSave.Instance.activeUserReference.TimerItems = GetTrackerItems();
                StopWatchSave.Instance.settings.FrmMainSize = Size;
                StopWatchSave.Instance.settings.FrmMainLocation = Location;
                StopWatchSave.Instance.settings.FrmMainColWidths = colWidths;
                StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;

                StopWatchSave.Save();

                Instance = null;
                this.Dispose();
            }

            IsShown--;

            if (FirstRun)
            {
                Program.ShowNotifyBalloon();
            }
        }

        /// <summary>
        /// Shows help if it's the first run.
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (FirstRun)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// Sets form default values depending on the user settings from
        /// last session.
        /// 
        /// </summary>
        private void InitializeVariables()
        {
            //load the settings
            Settings settings = null;
            // Settings are required to build the quick-add list. The loop keeps showing the
            // settings dialog until data loads, and cancelling that dialog exits the process with
            // code -2.
            do
            {
                settings = OnTimeHandler.getSettingsData();

                //if there's no data, show settings and go again
                if (settings == null)
                {
                    if (!Program.ShowSettings())
                    {
                        //exit the application if they cancel settings
                        Environment.Exit(-2);
                    }
                }
            } while (settings == null);

            tscbQuickSearch.Items.Clear();
            if (settings != null)
            {
                if (settings.data.item_types.defects != null)
                {
                    // The combo box always lists the types in this order, skipping any type that
                    // is absent: defects, features, tasks, incidents. The selected label is later
                    // resolved back to a type in the worker.
                    tscbQuickSearch.Items.Add(settings.data.item_types.defects.labels.plural);
                }
                if (settings.data.item_types.features != null)
                {
                    tscbQuickSearch.Items.Add(settings.data.item_types.features.labels.plural);
                }
                if (settings.data.item_types.tasks != null)
                {
                    tscbQuickSearch.Items.Add(settings.data.item_types.tasks.labels.plural);
                }
                if (settings.data.item_types.incidents != null)
                {
                    tscbQuickSearch.Items.Add(settings.data.item_types.incidents.labels.plural);
                }
            }
            if (tscbQuickSearch.Items.Count > 0)
            {
                tscbQuickSearch.SelectedIndex = 0;
            }

            //setup the tracker
            lvwTracker.MultiSelect = true;
            lvwTracker.Items.Clear();

            // Size and location are restored only when column widths were saved, because all three
            // are written together. The saved list is applied by index, so it must not hold more
            // entries than there are columns.
            if (StopWatchSave.Instance.settings.FrmMainColWidths != null)
            {
                if (StopWatchSave.Instance.settings.FrmMainColWidths.Count > 0)
                {
                    int i = 0;
                    for (; i < StopWatchSave.Instance.settings.FrmMainColWidths.Count; i++)
                    {
                        lvwTracker.Columns[i].Width = StopWatchSave.Instance.settings.FrmMainColWidths[i];
                    }

                    this.Size = StopWatchSave.Instance.settings.FrmMainSize;

                    Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
                    // An empty saved location means centring on the primary screen. Example: on a
                    // 1920x1080 screen, a 670x409 form is placed at (625, 335).
                    if (StopWatchSave.Instance.settings.FrmMainLocation.Equals(Point.Empty))
                    {
                        this.Location = new Point((screenBounds.Width / 2) - (Size.Width / 2), (screenBounds.Height / 2) - (Size.Height / 2));
                    }
                    else
                    {
                        this.Location = StopWatchSave.Instance.settings.FrmMainLocation;
                    }
                }
            }

            if (StopWatchSave.Instance.activeUserReference.TimerItems != null)
            {
                foreach (var t in StopWatchSave.Instance.activeUserReference.TimerItems)
                {
                    AddItemToTracker(t);
                }
            }

            // Only an explicit false collapses the details pane.
            splitContainer.Panel2Collapsed = (StopWatchSave.Instance.settings.FrmMainShowDetails == false);

            if (splitContainer.Panel2Collapsed)
            {
                btnToggleDetailWindow.Image = Resources.left.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Shows the timer properties window.";
            }
            else
            {
                btnToggleDetailWindow.Image = Resources.right.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Hides the timer properties window.";
            }

            //form state
            this.SetButtonStates();
            this.SetSelectionInfo();
            this.SetStatusBar();
        }

        /// <summary>
        /// Sets form default values.
        /// 
        /// </summary>
        public void SetDefaults()
        {
            //form state
            this.Size = this.MinimumSize;

            // There is one default width per column, in designer column order. The loop runs to
            // Columns.Count, so this array must have at least that many entries.
            int[] colDefaults = new int[] { 40, 60, 134, 70, 60, 75, 55, 70 };
            for (int i = 0; i < lvwTracker.Columns.Count; i++)
            {
                lvwTracker.Columns[i].Width = colDefaults[i];
            }
        }

        /// <summary>
        /// Changes source's first letter to upper case.
        /// </summary>
        /// <param name="source">string to change</param>
        /// <returns>Same string with first letter capitalized</returns>
        public string ToUpperFirstLetter(string source)
        {
            // Null or empty input returns an empty string rather than null.
            if (string.IsNullOrEmpty(source))
                return string.Empty;
            // convert to char array of the string
            char[] letters = source.ToCharArray();
            // upper case the first char
            letters[0] = char.ToUpper(letters[0]);
            // return the array made of the new char array
            return new string(letters);
        }

        /// <summary>
        /// This reloads settings and rebuilds the tracker from the saved timer items, clearing the
        /// current rows first.
        /// </summary>
        public void Reset()
        {
            this.InitializeVariables();
        }

        /// <summary>
        /// Clicking on Start
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbStart_Click(object sender, EventArgs e)
        {
            this.StartSelectedItems();
        }

        /// <summary>
        /// Clicking on Start in context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiStart_Click(object sender, EventArgs e)
        {
            this.StartSelectedItems();
        }

        /// <summary>
        /// Clicking on Stop.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.StopSelectedItems();
        }

        /// <summary>
        /// Clicking on Stop in the context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiStop_Click(object sender, EventArgs e)
        {
            this.StopSelectedItems();
        }

        /// <summary>
        /// Clicking on Reset
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.ResetSelectedItems();
        }

        /// <summary>
        /// Clicking on Reset in the context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCancel_Click(object sender, EventArgs e)
        {
            this.ResetSelectedItems();
        }

        /// <summary>
        /// Clicking on Remove
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedItems(true);
        }

        /// <summary>
        /// Clicking Remove in the context menu
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedItems(true);
        }

        /// <summary>
        /// Clicking on Search
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.DoSearch();
        }

        /// <summary>
        /// Clicking on Search in the context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            this.DoSearch();
        }

        /// <summary>
        /// Clicking on Submit
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            this.DoSubmit();
        }

        /// <summary>
        /// Clicking on Submit in the context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSubmit_Click(object sender, EventArgs e)
        {
            this.DoSubmit();
        }

        /// <summary>
        /// Clicking on Default Size.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDefault_Click(object sender, EventArgs e)
        {
            this.SetDefaults();
        }

        /// <summary>
        /// Clicking on Stop All.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbStopAll_Click(object sender, EventArgs e)
        {
            this.StopAllItems();
        }

        /// <summary>
        /// Clicking on Stop All in context menu.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiStopAll_Click(object sender, EventArgs e)
        {
            this.StopAllItems();
        }

        /// <summary>
        /// Clicking on Toggle Details.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbToggleDetails_Click(object sender, EventArgs e)
        {
            this.ToggleSelectionInfo();
        }

        /// <summary>
        /// Clicking Help
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Refreshes the tracker every second.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 1000 ms. BeginUpdate and EndUpdate batch all row updates into
            // one repaint.
            lvwTracker.BeginUpdate();

            for (int i = 0; i < lvwTracker.Items.Count; i++)
            {
                ListViewItem lvi = lvwTracker.Items[i];
                TimerItem t = lvi.Tag as TimerItem;
                this.RefreshItem(lvi, t);
            }

            lvwTracker.EndUpdate();
        }

        /// <summary>
        /// Selection info and button states depend on which items are selected.
        /// This method handles keeping the UI up to date.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwTracker_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.SetButtonStates();
            this.SetSelectionInfo();
        }

        /// <summary>
        /// Sorts the items by the chosen column.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwTracker_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.Column)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.Column = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.lvwTracker.Sort();
            // The details text is rebuilt because it is concatenated in display order for the
            // selected rows.
            SetSelectionInfo();
        }

        /// <summary>
        /// Quick search by id box lost focus event handler.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstbQuickSearch_Leave(object sender, EventArgs e)
        {
            // The placeholder text must match exactly in the Leave, Enter and completion handlers.
            // The Enter handler clears the box only when it still shows this text.
            if (tstbQuickSearch.Text == "")
            {
                tstbQuickSearch.Text = "Quick Add by Id...";
                tstbQuickSearch.ForeColor = quickAddInactive;
            }
        }

        /// <summary>
        /// Quick search by id box gain focus event handler.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">handler</param>
        private void tstbQuickSearch_Enter(object sender, EventArgs e)
        {
            if (tstbQuickSearch.Text == "Quick Add by Id...")
            {
                tstbQuickSearch.Text = "";
                tstbQuickSearch.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Quick search combobox key down event handler.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tscbQuickSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting SuppressKeyPress keeps the Return key from also reaching the control after
            // the search starts.
            if (e.KeyData == Keys.Return)
            {
                this.DoQuickSearch();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Quick search textbox key down event handler.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstbQuickSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.DoQuickSearch();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Maintains split container splitter location.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitContainer_SizeChanged(object sender, EventArgs e)
        {
            // only change splitter position on user resize
            if (!splitContainer.Panel2Collapsed)
            {
                // The details pane keeps its fixed width while the left pane takes the rest.
                // Example: 789 - 4 - 183 gives a splitter distance of 602.
                splitContainer.SplitterDistance = splitContainer.Size.Width - /* Border */ 4 - DETAILS_WIDTH;
            }
        }

        /// <summary>
        /// Manages sizing of toolbars regardless of resize.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripContainer_TopToolStripPanel_Resize(object sender, EventArgs e)
        {
            // This keeps the right tool strip pinned to the right edge. Example: a 795-wide panel
            // and a 267-wide strip give x = 528.
            toolStripRight.Location = new Point(toolStripContainer.TopToolStripPanel.Size.Width - toolStripRight.Size.Width, 0);
        }

        /// <summary>
        /// Determine if any items are selected.
        /// </summary>
        /// <returns></returns>
        private bool AreItemsSelected()
        {
            return lvwTracker.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Determine if only one item is selected.
        /// </summary>
        /// <returns></returns>
        private bool OneItemSelected()
        {
            return lvwTracker.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Determine if any selected item is running.
        /// </summary>
        /// <returns></returns>
        private bool AnySelectedItemRunning()
        {
            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                // Every row's Tag must be a TimerItem. A missing one throws here.
                if ((i.Tag as TimerItem).IsRunning())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determine if any selected item is stopped.
        /// </summary>
        /// <returns></returns>
        private bool AnySelectedItemStopped()
        {
            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                if ((i.Tag as TimerItem).IsStopped())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determine if any selected item is new.
        /// </summary>
        /// <returns></returns>
        private bool AnySelectedItemNew()
        {
            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                if ((i.Tag as TimerItem).IsNew())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first running item in the tracker.
        /// </summary>
        /// <returns></returns>
        private TimerItem AnyItemRunning()
        {
            // Returns the first running item in display order, or null if none is running.
            foreach (ListViewItem i in lvwTracker.Items)
            {
                TimerItem t = i.Tag as TimerItem;

                if (t.IsRunning())
                {
                    return t;
                }
            }

            return null;
        }

        /// <summary>
        /// Starts timers of selected items.
        /// 
        /// </summary>
        /// <returns></returns>
        private bool StartSelectedItems()
        {
            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                TimerItem t = i.Tag as TimerItem;

                if (StartItem(t))
                {
                    this.RefreshItem(i, t);
                }
            }

            this.SaveAndRefresh();

            return true;
        }

        /// <summary>
        /// Stops timers of selected items.
        /// 
        /// </summary>
        /// <returns></returns>
        private bool StopSelectedItems()
        {
            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                TimerItem t = i.Tag as TimerItem;

                if (StopItem(t))
                {
                    this.RefreshItem(i, t);
                }
            }

            this.SaveAndRefresh();

            return true;
        }

        /// <summary>
        /// Removes all time spent thus far on selected items.
        /// 
        /// </summary>
        /// <returns></returns>
        private bool ResetSelectedItems()
        {
            // With nothing selected, no confirmation is shown and false is returned.
            if (!this.AreItemsSelected())
            {
                return false;
            }

            DialogResult dlg = MessageBox.Show("This will reset the timer data for the selected item(s).  Do you wish to continue?", "Confirm Cancel Item(s)", MessageBoxButtons.YesNo);

            if (dlg != DialogResult.Yes)
            {
                return false;
            }

            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                TimerItem t = i.Tag as TimerItem;

                // Reset clears the recorded times, then the row is redrawn so its status and
                // durations show the cleared state.
                this.ResetItem(t);
                this.RefreshItem(i, t);
            }

            this.SaveAndRefresh();

            return true;
        }

        /// <summary>
        /// Removes the row from the tracker.
        /// 
        /// </summary>
        /// <returns></returns>
        private bool RemoveSelectedItems(bool showWarnings)
        {
            if (!this.AreItemsSelected())
            {
                return false;
            }

            if (showWarnings)
            {
                // When showWarnings is true, a No answer leaves every row in place.
                DialogResult dlg = MessageBox.Show("Removing the selected item(s) will lose any timer data gathered.  Do you wish to continue?", "Confirm Remove Item(s)", MessageBoxButtons.YesNo);

                if (dlg != DialogResult.Yes)
                {
                    return false;
                }
            }

            // The selection is copied to an array first because removing rows changes
            // SelectedItems, and removing while enumerating that live collection would skip items
            // or throw.
            ListViewItem[] toBeCleared = new ListViewItem[lvwTracker.SelectedItems.Count];
            lvwTracker.SelectedItems.CopyTo(toBeCleared, 0);

            lvwTracker.BeginUpdate();
            foreach (ListViewItem i in toBeCleared)
            {
                lvwTracker.Items.Remove(i);
            }
            lvwTracker.EndUpdate();

            this.SaveAndRefresh();

            return true;
        }

        /// <summary>
        /// Stops the timers for all running items.
        /// 
        /// </summary>
        /// <returns></returns>
        private bool StopAllItems()
        {
            foreach (ListViewItem i in lvwTracker.Items)
            {
                TimerItem t = i.Tag as TimerItem;

                if (t.IsRunning())
                {
                    // This stops the item directly, without the checks in StopItem, since only
                    // running items reach here.
                    t.Stop();
                    this.RefreshItem(i, t);
                }
            }

            this.SaveAndRefresh();

            return true;
        }

        /// <summary>
        /// Determines whether the given item is still running.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool IsItemRunning(TimerItem i)
        {
            // A null item counts as not running, so StartItem proceeds and StopItem returns false.
            if (i == null)
            {
                return false;
            }

            return i.IsRunning();
        }

        /// <summary>
        /// Determines whether the given item is stopped.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool IsItemStopped(TimerItem i)
        {
            if (i == null)
            {
                return false;
            }

            return i.IsStopped();
        }

        /// <summary>
        /// Starts the given item.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool StartItem(TimerItem i)
        {
            if (IsItemRunning(i))
            {
                return false;
            }

            // When concurrent timers are off, starting an item first stops a running one. Only the
            // first running row found is stopped. If the warning dialog is shown and not answered
            // Yes, nothing changes.
            if (!StopWatchSave.Instance.settings.AllowConcurrentTimers)
            {
                TimerItem t = AnyItemRunning();

                if (t != null)
                {
                    if (StopWatchSave.Instance.settings.ShowConcurrentTimersWarning)
                    {
                        FrmTimerWarning n = new FrmTimerWarning();
                        n.ShowDialog();
                        n.Dispose();
                        if (n.DialogResult != DialogResult.Yes)
                        {
                            return false;
                        }
                    }

                    t.Stop();
                }
            }

            return i.Start();
        }

        /// <summary>
        /// Stops the given item.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool StopItem(TimerItem i)
        {
            // Only running items are stopped. The return value tells the caller whether to redraw
            // the row.
            if (!IsItemRunning(i))
            {
                return false;
            }

            return i.Stop();
        }

        /// <summary>
        /// Resets the given item.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool ResetItem(TimerItem i)
        {
            if (i == null)
            {
                return false;
            }

            i.ClearTimes();

            return true;
        }

        /// <summary>
        /// Adds given item to a new row in tracker.
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool AddItemToTracker(TimerItem i)
        {
            // no duplicate items in the tracker
            foreach (ListViewItem j in lvwTracker.Items)
            {
                // Rows whose TimerItem compares equal to the new one are treated as duplicates,
                // and no row is added.
                if (i.CompareTo(j.Tag) == 0)
                {
                    return false;
                }
            }

            // The first column shows the item number. The sub-items must follow the designer
            // column order, because RefreshItem writes to indexes 5, 6 and 7.
            ListViewItem lvi = new ListViewItem(i.ItemNumber);

            lvi.SubItems.Add(i.ItemTypeName);
            lvi.SubItems.Add(i.Name);
            lvi.SubItems.Add(i.Project);
            lvi.SubItems.Add(i.Priority);
            lvi.SubItems.Add(i.StateString);
            lvi.SubItems.Add(i.DurationString);
            lvi.SubItems.Add(i.TimeElapsedString);
            lvi.Tag = i;

            // New items keep the list's default color, and RefreshItem sets newColor for them
            // later.
            if (i.IsRunning())
            {
                lvi.ForeColor = runningColor;
            }
            else if (i.IsStopped())
            {
                lvi.ForeColor = stoppedColor;
            }

            // Rows are inserted at the top, not appended.
            lvwTracker.Items.Insert(0, lvi);

            return true;
        }

        /// <summary>
        /// Lists all the items currently in tracker.
        /// 
        /// </summary>
        /// <returns></returns>
        public List<TimerItem> GetTrackerItems()
        {
            List<TimerItem> l = new List<TimerItem>();

            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                l.Add(lvi.Tag as TimerItem);
            }

            return l;
        }

        /// <summary>
        /// Determines whether there is any unposted work logs in the tracker.
        /// </summary>
        /// <returns></returns>
        public bool unpostedWorklogs()
        {
            List<TimerItem> tracker = GetTrackerItems();

            foreach (TimerItem ti in tracker)
            {
                // Any state other than Posted counts as unposted, including items that were never
                // started.
                if (ti.State != TimerItem.States.Posted)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Starts the search dialog and, if something is returned, adds the search results
        /// to the tracker.
        /// </summary>
        private void DoSearch()
        {
            using (var frmSearch = new FrmSearch())
            {
                frmSearch.ShowDialog();
                if (frmSearch.DialogResult == DialogResult.OK)
                {
                    var selectedItems = frmSearch.GetSelectedItems();
                    if (selectedItems.Count > 0)
                    {
                        // Selections over 100 are rejected whole, and none of the items are added.
                        if (selectedItems.Count > 100)
                        {
                            MessageBox.Show("Cannot add more than 100 items to the tracker at once.", "OnTime Stopwatch");
                            return;
                        }

                        lvwTracker.BeginUpdate();
                        // The selection handler is unhooked during the bulk add so that buttons
                        // and the details pane are not rebuilt once per added row. It is re-hooked
                        // afterwards, and SaveAndRefresh then updates everything once.
                        lvwTracker.ItemSelectionChanged -= lvwTracker_ItemSelectionChanged;
                        foreach (OnTimeItem item in selectedItems)
                        {
                            AddItemToTracker(new TimerItem(
                                item.ItemID,
                                item.ItemTypeID,
                                item.ItemNumber,
                                item.ItemTypeName,
                                item.Name,
                                item.ProjectName,
                                item.Priority,
                                item.PriorityDisplayOrder)
                            );
                        }
                        lvwTracker.ItemSelectionChanged += lvwTracker_ItemSelectionChanged;
                        lvwTracker.EndUpdate();
                        SaveAndRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Submits a work log.
        /// </summary>
        private void DoSubmit()
        {
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem ti = lvi.Tag as TimerItem;

                // New items have nothing to submit and are skipped without a message.
                if (ti.IsNew())
                {
                    continue;
                }

                if (ti.IsRunning())
                {
                    // A running item must be stopped before submitting. Answering No skips that
                    // item, and the remaining selected items are still processed.
                    DialogResult question = MessageBox.Show("The timer item must be stopped on submit, would you like to stop it now?", "",
                                                            MessageBoxButtons.YesNo);
                    if (question != DialogResult.Yes)
                    {
                        continue;
                    }

                    ti.Stop();
                    SaveAndRefresh();
                }

                using (FrmSubmit frmSubmit = new FrmSubmit())
                {
                    if (frmSubmit.PreShow(ti))
                    {
                        DialogResult result = frmSubmit.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // Once the work log is accepted, the item's times are cleared so the
                            // same time is not submitted twice.
                            ResetItem(ti);
                            RefreshItem(lvi, ti);
                            SaveAndRefresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a background search on Id for the item indicated
        /// </summary>
        private void DoQuickSearch()
        {
            // The worker can run only one job at a time. This flag keeps a second Return press
            // from calling RunWorkerAsync while a search is still busy. It is cleared only in the
            // completed handler.
            if (quickSearching)
            {
                return;
            }
            else
            {
                quickSearching = true;
                tslSearching.Visible = true;
                tspbSearching.Visible = true;
            }

            // The worker reads these by position: index 0 is the typed id text and index 1 is the
            // selected item-type label from the combo box.
            Object[] arguments = new Object[] { tstbQuickSearch.Text, tscbQuickSearch.SelectedItem };
            quickSearchWorker.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// Adds a new item from given background search result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void quickSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker threw, Result is ignored and an API error message is shown instead.
            // Either way, the steps below run and clear the searching state.
            TimerItem result = e.Error == null ? e.Result as TimerItem : null;
            if (e.Error != null)
            {
                OnTimeHandler.showAPIErrorMessage();
            }
            if (result != null)
            {
                AddItemToTracker(result);
                SaveAndRefresh();
            }
            // The placeholder is restored whether or not an item was found. Focus then moves to
            // the list, so the next Enter on the box clears the placeholder again.
            tstbQuickSearch.Text = "Quick Add by Id...";
            tstbQuickSearch.ForeColor = quickAddInactive;
            lvwTracker.Select();
            quickSearching = false;
            tslSearching.Visible = false;
            tspbSearching.Visible = false;
        }

        /// <summary>
        /// Does a quick search on Id among the given item type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void quickSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //search through the items
            e.Result = null;
            Object[] obj = e.Argument as Object[];
            if (obj == null)
            {
                return;
            }
            // This runs on the worker thread. UI work here has to be marshalled, which is why the
            // "not found" message goes through Invoke.
            TypeItem ti = OnTimeHandler.getCorrectItemType(obj[1] as string);

            if (ti != null)
            {
                // The type name is lower-cased and parsed as an item_type member. The numeric
                // value of that member then becomes the type id passed to the lookup. For
                // incidents, the typed text is also stored as the number.
                item_type itemType = (item_type)Enum.Parse(typeof(item_type), ti.item_type.ToLower());
                ti.id = (int)itemType;
                if (itemType == item_type.incidents)
                {
                    ti.number = obj[0] as string;
                }
                string id = obj[0] as string;
                // An empty id leaves e.Result null, so the completed handler adds nothing.
                if (String.IsNullOrEmpty(id) || ti == null)
                {
                    return;
                }
                OnTimeItem oti = this.CreateOnTimeItem(ti.id, id);
                if (oti == null)
                {
                    return;
                }
                e.Result = new TimerItem(oti.ItemID, oti.ItemTypeID, oti.ItemNumber, obj[1] as string, oti.Name, oti.ProjectName, oti.Priority, oti.PriorityDisplayOrder);
            }
            else
            {
                Invoke(new Action(() => MessageBox.Show(this, "No item found.", "BraveLor")));
            }
        }

        /// <summary>
        /// Find the relevant item by number and type
        /// </summary>
        /// <param name="typeid">ID of type in db</param>
        /// <param name="number">entered number</param>
        /// <returns></returns>
        private OnTimeItem CreateOnTimeItem(int typeid, string number)
        {
            var settings = OnTimeHandler.getSettingsData();
            Item foundItem;
            int numTest;
            // Only incidents may have non-numeric numbers. Any other type must parse as an int, or
            // nothing is searched.
            if (typeid != (int)item_type.incidents && !int.TryParse(number, out numTest))
            {
                MessageBox.Show(string.Format(Resources.FrmMain_CreateOnTimeItem_Only_Incidents_can_have_alphabetic_characters,
                    settings.data.item_types.incidents.labels.plural));
                return null;
            }


            if (typeid != (int)item_type.incidents)
            {
                // "%3D" is the URL-encoded "=", so this filters on id equal to the typed number.
                // At most the first hit is used.
                foundItem = (OnTimeHandler.getItemsData((item_type)typeid,
                    new string[] { string.Format("filters=id%3D{0}", number) })).FirstOrDefault();
            }
            else
            {
                var foundIncidents = OnTimeHandler.getItemsData((item_type)typeid,
                    new string[] { string.Format("sort_fields=id&search_field=number&search_string={0}", number) });
                // An incident number matching more than one item is rejected rather than picking
                // one.
                if (foundIncidents.Count > 1)
                {
                    MessageBox.Show(string.Format(Resources.FrmMain_CreateOnTimeItem_More_than_one_matching_item,
                settings.data.item_types.incidents.labels.singular));
                    return null;
                }
                foundItem = foundIncidents.FirstOrDefault();
            }
            // Returns null when no item matched, which leaves the worker result empty.
            return foundItem != null
                ? new OnTimeItem(
                    foundItem.id,
                    typeid,
                    foundItem.priority.order,
                    foundItem.status.order,
                    foundItem.number,
                    foundItem.name,
                    foundItem.project.name,
                    foundItem.assigned_to.name,
                    foundItem.priority.name,
                    foundItem.status.name,
                    foundItem.workflow_step.name)
                : null;
        }
        
        /// <summary>
        /// Set the toolbar button and context menu states appropriately for current item selection.
        /// 
        /// </summary>
        private void SetButtonStates()
        {
            // The rules are as follows. Start is enabled if any selected item is new or stopped.
            // Stop is enabled if any is running. Submit and Reset are enabled if any is running or
            // stopped. Remove is enabled for any selection.
            if (AreItemsSelected())
            {
                if (AnySelectedItemNew())
                {
                    tsbStart.Enabled = true;
                    tsmiStart.Enabled = true;
                }
                else
                {
                    tsbStart.Enabled = false;
                    tsmiStart.Enabled = false;
                }

                if (AnySelectedItemRunning())
                {
                    tsbStop.Enabled = true;
                    tsmiStop.Enabled = true;
                    tsbCancel.Enabled = true;
                    tsmiCancel.Enabled = true;
                    tsbSubmit.Enabled = true;
                    tsmiSubmit.Enabled = true;
                }
                else
                {
                    tsbStop.Enabled = false;
                    tsmiStop.Enabled = false;
                    tsbCancel.Enabled = false;
                    tsmiCancel.Enabled = false;
                    tsbSubmit.Enabled = false;
                    tsmiSubmit.Enabled = false;
                }

                if (AnySelectedItemStopped())
                {
                    tsbStart.Enabled = true;
                    tsmiStart.Enabled = true;
                    tsbSubmit.Enabled = true;
                    tsmiSubmit.Enabled = true;
                    tsbCancel.Enabled = true;
                    tsmiCancel.Enabled = true;
                }

                tsbRemove.Enabled = true;
                tsmiRemove.Enabled = true;

                // Without concurrent timers, Start and Stop work only on a single selection, so
                // one action never starts or stops several timers.
                if (!StopWatchSave.Instance.settings.AllowConcurrentTimers)
                {
                    if (!OneItemSelected())
                    {
                        tsbStart.Enabled = false;
                        tsmiStart.Enabled = false;
                        tsbStop.Enabled = false;
                        tsmiStop.Enabled = false;
                    }
                }
            }
            else
            {
                tsbStart.Enabled = false;
                tsmiStart.Enabled = false;
                tsbStop.Enabled = false;
                tsmiStop.Enabled = false;
                tsbCancel.Enabled = false;
                tsmiCancel.Enabled = false;
                tsbSubmit.Enabled = false;
                tsmiSubmit.Enabled = false;
                tsbRemove.Enabled = false;
                tsmiRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the UI status bar based on what is listed in the tracker.
        /// 
        /// </summary>
        private void SetStatusBar()
        {
            int itemsRunning = 0;

            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                TimerItem t = lvi.Tag as TimerItem;

                if (t.IsRunning())
                {
                    itemsRunning++;
                }
            }

            // This produces "1 Item in Progress." for one running item and "0 Items in Progress."
            // or "3 Items in Progress." otherwise.
            StringBuilder sb = new StringBuilder();
            sb.Append(itemsRunning.ToString());
            sb.Append(" Item");
            sb.Append(itemsRunning == 1 ? " " : "s ");
            sb.Append("in Progress.");
            tslStatus.Text = sb.ToString();
        }

        /// <summary>
        /// Sets the selection info in the detail window based on tracker selection.
        /// 
        /// </summary>
        private void SetSelectionInfo()
        {
            // While the pane is collapsed, its text is not rebuilt. ToggleSelectionInfo calls this
            // again after expanding so the text catches up.
            if (splitContainer.Panel2Collapsed)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();

            foreach (ListViewItem i in lvwTracker.SelectedItems)
            {
                TimerItem t = i.Tag as TimerItem;

                sb.Append(t.ItemTypeName);
                sb.Append(" ");
                sb.Append(t.ItemNumber);
                sb.Append("\r\n");
                sb.Append(t.TimeLog());
            }

            txtSelectionInfo.Text = sb.ToString();

            // color code the times/dates
            int start = -1;
            // Each search starts one character past the previous hit, so every "Start:" label is
            // found once. Selecting each range before setting SelectionColor is what colors it.
            while (true)
            {
                start = txtSelectionInfo.Text.IndexOf("Start:", ++start);

                if (start < 0 || start >= txtSelectionInfo.Text.Length - 6)
                {
                    break;
                }

                txtSelectionInfo.Select(start, 6);
                txtSelectionInfo.SelectionColor = runningColor;
            }

            start = -1;
            while (true)
            {
                start = txtSelectionInfo.Text.IndexOf("Stop:", ++start);

                if (start < 0 || start >= txtSelectionInfo.Text.Length - 5)
                {
                    break;
                }

                txtSelectionInfo.Select(start, 5);
                txtSelectionInfo.SelectionColor = stoppedColor;
            }
        }

        /// <summary>
        /// Expands/collapses the selection info window in the UI.
        /// 
        /// </summary>
        private void ToggleSelectionInfo()
        {
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;

            if (splitContainer.Panel2Collapsed)
            {
                btnToggleDetailWindow.Image = Resources.left.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Shows the timer properties window.";
            }
            else
            {
                btnToggleDetailWindow.Image = Resources.right.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Hides the timer properties window.";

                // The splitter is recomputed on expand because the size handler does nothing while
                // the pane is collapsed.
                splitContainer.SplitterDistance = splitContainer.Size.Width - 4 - DETAILS_WIDTH;
            }

            // The pane state is saved immediately rather than only on close.
            StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;
            StopWatchSave.Save();

            SetSelectionInfo();
        }

        /// <summary>
        /// Refreshes a row in the tracker (durations and change in timer statuses).
        /// 
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="t"></param>
        private void RefreshItem(ListViewItem lvi, TimerItem t)
        {
            // Indexes 5, 6 and 7 are the Timer Status, Duration and Time Elapsed columns. Only
            // these change while a timer runs.
            lvi.SubItems[5].Text = t.StateString;
            lvi.SubItems[6].Text = t.DurationString;
            lvi.SubItems[7].Text = t.TimeElapsedString;

            if (t.IsStopped())
            {
                lvi.ForeColor = stoppedColor;
            }
            else if (t.IsRunning())
            {
                lvi.ForeColor = runningColor;
            }
            else
            {
                lvi.ForeColor = newColor;
            }
        }

        /// <summary>
        /// Saves user session and refreshes UI.
        /// 
        /// </summary>
        private void SaveAndRefresh()
        {
            // The session is saved before the tray icon and form UI are refreshed from the current
            // tracker state.
            StopWatchSave.Save();
            Program.SetIconInfo();

            this.SetButtonStates();
            this.SetStatusBar();
            this.SetSelectionInfo();
        }

        /// <summary>
        /// Shows help webpage.
        /// 
        /// </summary>
        public void ShowHelp()
        {
            string url = "http://www.stopwatch-help.example/documentation/stopwatch";
            try
            {
                // If launching the address directly fails with Win32Exception, the code falls back
                // to xdg-open. A failure there is not caught.
                Process.Start(url);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", url);
            }
        }

        /// <summary>
        /// Displays settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSettings_Click(object sender, EventArgs e)
        {
            // The window layout is written and saved before the settings dialog opens, just as on
            // close but without the tracker items.
            if (OnTimeHandler.isAccessTokenGood())
            {
                var colWidths = new List<int>();
                foreach (ColumnHeader col in lvwTracker.Columns)
                {
                    colWidths.Add(col.Width);
                }
                StopWatchSave.Instance.settings.FrmMainSize = Size;
                StopWatchSave.Instance.settings.FrmMainLocation = Location;
                StopWatchSave.Instance.settings.FrmMainColWidths = colWidths;
                StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;
                StopWatchSave.Save();
                var frmSettings = new FrmSettings();
                frmSettings.ShowDialog();
                frmSettings.Dispose();
            }
            else
            {
                MessageBox.Show("Your instance of Telrino was not able to be reached. Try logging in again.");
            }
        }

        /// <summary>
        /// Double click handler for the read only properties window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectionInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
    }
}
