/*
 * Runs a modal search over the Telrino server's work items and lets the user check rows to hand
 * back to the caller. On load it checks the access token and fills the project, item-type and
 * assigned-to pickers, then restores the last filter choices. The Search button packs the picker
 * state into an argument array for a BackgroundWorker, which fetches and converts items off the UI
 * thread. The completion handler filters by assignee into _searchList, which ReloadItemListView
 * sorts and mirrors row for row into the list view. GetSelectedItems depends on that row
 * alignment, and OnClosed saves the window size and column widths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Telrino.OnTime.Stopwatch.Properties;


namespace Telrino.OnTime.Stopwatch
{
    public partial class FrmSearch : Form
    {

        #region Static Properties
        /// <summary>
        /// Counts forms that finished OnLoad without being disposed; OnLoad adds one and OnClosed
        /// subtracts one.
        /// </summary>
        public static int IsShown { get; set; }
        /// <summary>
        /// Holds the first form to load successfully and is cleared only when that same form
        /// closes, so a second form opened meanwhile never replaces it.
        /// </summary>
        public static FrmSearch Instance { get; set; }
        #endregion

        #region Class Fields
        /// <summary>
        /// When true, the next click on the checkbox column header checks every row; when false it
        /// unchecks them. ItemListView_ColumnClick flips it after each such click.
        /// </summary>
        private bool _checkAction   = true;
        /// <summary>
        /// Search results in display order; row i of ItemListView is built from element i, so any
        /// reorder must be followed by ReloadItemListView.
        /// </summary>
        private List<OnTimeItem> _searchList = new List<OnTimeItem>();
        /// <summary>
        /// Current column sort; NONE after a search keeps the order the server returned.
        /// </summary>
        private SortType _sortState;
        private BackgroundWorker searchWorker;
        /// <summary>
        /// Set while the worker runs so a second Search click is ignored until the completion
        /// handler clears it.
        /// </summary>
        private bool searching;
        private string _msgBoxCaption = "BraveLor";
        /// <summary>
        /// "First Last" of the logged-in user, used both in the "Me (...)" picker entry and to keep
        /// only matching AssignedToName values.
        /// </summary>
        private string _userName    = "";
        /// <summary>
        /// Picker position of the header row for item type ids 1 to 4, stored at id - 1; filter
        /// rows lie between consecutive headers, which SearchButton_Click and IsItemTypeIndex rely
        /// on.
        /// </summary>
        private int[] _itemTypeIndices = new int[4];
        #endregion

        #region Constructors
        public FrmSearch()
        {
            InitializeComponent();

            // The worker is wired here rather than in the designer file; its events fire back on
            // the UI thread because it is created and started from that thread.
            this.searchWorker = new System.ComponentModel.BackgroundWorker();
            this.searchWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.searchWorker_DoWork);
            this.searchWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.searchWorker_RunWorkerCompleted);
        }
        #endregion

        #region Override Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // May call Dispose when the server cannot be reached, which is why IsDisposed is
            // tested straight after.
            InitializeVariables();

            // A disposed form skips registration so IsShown and Instance only count forms that
            // actually loaded.
            if (IsDisposed)
            {
                return;
            }

            // Set active form if it hasn't been set yet
            if (Instance == null)
            {
                Instance = this;
            }

            IsShown += 1;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Save settings
            var colWidths = new List<int>();

            // Widths are saved in column order, matching how InitializeVariables reads them back
            // by index.
            foreach (ColumnHeader col in this.ItemListView.Columns)
            {
                colWidths.Add(col.Width);
            }

            StopWatchSave.Instance.settings.FrmSearchSize = this.Size;
            StopWatchSave.Instance.settings.FrmSearchColWidths = colWidths;
            // Size and widths are persisted on every close, including a cancelled one.
            StopWatchSave.Save();

            // Set active form to null if non-null
            if (Instance == this)
            {
                Instance = null;
            }

            IsShown -= 1;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Brings the form to a fresh state; used on load and by Reset, so it must tolerate being
        /// run on an already filled form, which is why lists and pickers are cleared first.
        /// </summary>
        private void InitializeVariables()
        {
            _sortState = SortType.idASCENDING;
            _searchList.Clear();
            _checkAction                           = true;
            ItemListView.Items.Clear();
            SearchTextbox.Text                     = "";
            // A new image list holding one icon is attached so the checkbox column header can show
            // it through ImageIndex 0.
            ItemListView.SmallImageList            = new ImageList();
            ItemListView.SmallImageList.Images.Add(Resources.preferences);
            CheckColumn.ImageIndex                 = 0;

            #region Saved Column Widths
            // Saved widths are read by column position, one per column; when a saved list exists
            // the saved size is applied too and the form is re-centred.
            if (StopWatchSave.Instance.settings.FrmSearchColWidths != null && StopWatchSave.Instance.settings.FrmSearchColWidths.Count > 0)
            {
                for (int i = 0; i < this.ItemListView.Columns.Count; i++)
                {
                    this.ItemListView.Columns[i].Width = StopWatchSave.Instance.settings.FrmSearchColWidths[i];
                }

                this.Size = StopWatchSave.Instance.settings.FrmSearchSize;
                var screen = Screen.PrimaryScreen.Bounds;
                // Centres on the primary screen; for a 1920x1080 screen and a 774x420 form the
                // location is (960 - 387, 540 - 210) = (573, 330).
                this.Location = new Point(screen.Width / 2 - this.Size.Width / 2, screen.Height / 2 - this.Size.Height / 2);
            }
            #endregion

            // Check that Telrino is live
            if (!OnTimeHandler.isAccessTokenGood())
            {
                // Disposing here ends the load; OnLoad then sees IsDisposed and returns before
                // registering the form.
                MessageBox.Show("Your instance of Telrino was not able to be reached. Try logging in again.");
                Dispose();

                return;
            }

            try
            {
                // Pickers are filled before GetSavedSearchSettings because the saved indices are
                // checked against each picker's item count.
                PopulateItemTypePicklist();
                PopulateProjectPicklist();
                PopulateAssignedToPicklist();
                SwitchControls(true);
                GetSavedSearchSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("There was an error loading the data:\r\n\r\n{0}", ex.Message), _msgBoxCaption);
                // Any failure while loading leaves the search inputs disabled, so the user can
                // only cancel or ask for help.
                SwitchControls(false);
            }
        }

        private void GetSavedSearchSettings()
        {
            // Saved project and item-type positions are used only when below the current item
            // count, otherwise the first entry is chosen; for example a saved index 7 with 5
            // projects selects index 0.
            this.ProjectCombobox.SelectedIndex           = StopWatchSave.Instance.activeUserReference.SelectedProjectIndex < this.ProjectCombobox.Items.Count ? StopWatchSave.Instance.activeUserReference.SelectedProjectIndex : 0;
            this.ItemTypeCombobox.SelectedIndex          = StopWatchSave.Instance.activeUserReference.SelectedItemTypeIndex < this.ItemTypeCombobox.Items.Count ? StopWatchSave.Instance.activeUserReference.SelectedItemTypeIndex : 0;
            // The assigned-to picker always holds exactly two entries, so its saved index is
            // applied without a range check.
            this.AssignedToCombobox.SelectedIndex        = StopWatchSave.Instance.activeUserReference.SelectedAssignedToIndex;
            this.SearchTextbox.Text                      = StopWatchSave.Instance.activeUserReference.SearchText;
        }

        /// <summary>
        /// Toggles only the search inputs and the results list; the OK, Cancel and Help buttons are
        /// left as they are.
        /// </summary>
        private void SwitchControls(bool enableBool)
        {
            SearchTextbox.Enabled                        = enableBool;
            ItemListView.Enabled                         = enableBool;
            ItemTypeCombobox.Enabled                     = enableBool;
            ProjectCombobox.Enabled                      = enableBool;
            AssignedToCombobox.Enabled                   = enableBool;
            SearchButton.Enabled                         = enableBool;
        }

        private void PopulateProjectPicklist()
        {
            this.ProjectCombobox.Items.Clear();
            // A null response leaves only the "All Projects" entry added below.
            var rawProjects                              = OnTimeHandler.getProjectsData();
            var projectList                              = new List<ProjectItem>();

            if (rawProjects != null)
            {
                foreach (var project in rawProjects.data)
                {
                    // Each top-level project adds itself and its descendants into the flat list,
                    // starting at level 0.
                    project.RecAddChildren(projectList, 0);
                }
            }

            //Add one for all projects
            projectList.Insert(0, new ProjectItem { id = 0, name = "All Projects", children = null, ParentID = 0, Level = 0});

            // Regroups the flat list so each project's direct children follow it, setting each
            // child's Level to its parent's plus one. Example: [All(id 0), P(id 3, parent 0), Q(id
            // 4, parent 0), C(id 5, parent 3)]; at All, P and Q already sit right after it and get
            // Level 1; at P, C is moved to position 2 with Level 2, giving [All, P, C, Q]. Any
            // item whose ParentID is 0 is thus placed under "All Projects".
            for (var index = 0; index < projectList.Count - 1; index++)
            {
                // Next free slot after the children already moved under the current item, so
                // children keep their relative order.
                int startCount                           = index + 1;
                for (var insertPos = index + 1; insertPos <= projectList.Count - 1; insertPos++)
                {
                    if (projectList[insertPos].ParentID == projectList[index].id)
                    {
                        projectList[insertPos].Level                    = projectList[index].Level + 1;
                        // Inserting before insertPos shifts the original entry one place right, so
                        // it is removed at insertPos + 1.
                        projectList.Insert(startCount, projectList[insertPos]);
                        projectList.RemoveAt(insertPos + 1);
                        startCount++;
                    }
                }
            }

            for (var index = 0; index < projectList.Count; index++)
            {
                this.ProjectCombobox.Items.Add(projectList[index]);
            }
                
            this.ProjectCombobox.SelectedIndex      = 0;
        }

        private void PopulateItemTypePicklist()
        {
            ItemTypeCombobox.Items.Clear();
            // Index 0 is the unfiltered choice; its id -1 makes SearchButton_Click run the search
            // without a type filter.
            ItemTypeCombobox.Items.Add(new TypeItem(-1, "No Filter"));

            var typeList        = OnTimeTimerMethods.GetItemTypes();
            var allFilterList   = new List<List<TypeItem>>();

            foreach (var type in typeList)
            {
                // Null when the type has no filters or the request failed; the null is still added
                // so allFilterList stays index-aligned with typeList.
                var filterList  = GetItemFilters(type.item_type);

                if (filterList != null)
                {
                    foreach (TypeItem x in filterList)
                    {
                        x.label = x.item_type;
                    }
                }

                allFilterList.Add(filterList);
            }

            for (int index = 0; index < typeList.Count; index++)
            {
                TypeItem type       = typeList[index];
                ItemTypeCombobox.Items.Add(type);
                // Type ids are expected to lie between 1 and 4, since they index the four-slot
                // array directly.
                _itemTypeIndices[type.id - 1] = ItemTypeCombobox.Items.Count - 1;
                
                if (allFilterList.Count > index)
                {
                    for (int filterIndex = 0; allFilterList[index] != null && filterIndex < allFilterList[index].Count; filterIndex++)
                    {
                        TypeItem filter     = allFilterList[index][filterIndex];
                        // Four spaces mark a row as a filter rather than a type header;
                        // SearchButton_Click tests this exact string to tell them apart.
                        filter.Indent = "    ";
                        ItemTypeCombobox.Items.Add(filter);
                    }
                }
            }

            // Need to set Indices for work item types that don't have predefined filters
            if (typeList.Count < 4)
            {
                for (int index = 1; index < _itemTypeIndices.Length; index++)
                {
                    if (_itemTypeIndices[index] == 0)
                    {
                        _itemTypeIndices[index] = _itemTypeIndices[index - 1];
                    }
                }
            }

            //Add one for default of all work items
            ItemTypeCombobox.SelectedIndex      = 0;
        }

        /// <summary>
        /// Fetches the saved filters for one item type, returning null for no data and also
        /// swallowing any exception into null, so one failing type does not stop the picker from
        /// loading.
        /// </summary>
        private List<TypeItem> GetItemFilters(string itemType)
        {
            List<TypeItem> filterList = null;

            try
            {
                var rawFilters              = OnTimeHandler.getFiltersData(itemType);

                if (rawFilters != null && rawFilters.data.Count != 0)
                {
                    filterList         = OnTimeTimerMethods.GetFilters(rawFilters);
                }
            }
            catch (Exception)
            { }

            return filterList;
        }

        /// <summary>
        /// Builds the two assignee choices; the search completion handler looks for "Me" in the
        /// selected text, so the second entry's prefix must keep that word.
        /// </summary>
        private void PopulateAssignedToPicklist()
        {
            _userName        = String.Format("{0} {1}", OnTimeHandler.user.data.first_name, OnTimeHandler.user.data.last_name);
            AssignedToCombobox.Items.Clear();
            AssignedToCombobox.Items.Add("Everyone");
            AssignedToCombobox.Items.Add("Me (" + _userName + ")");
            AssignedToCombobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shrinks the form to its minimum size and resets the first six column widths; the
        /// remaining columns keep their widths.
        /// </summary>
        public void SetDefaults()
        {
            this.Size = this.MinimumSize;
            var cols = new int[]{27, 40, 60, 225, 110, 110};

            for (int i = 0; i < this.ItemListView.Columns.Count && i < cols.Length; i++)
            {
                this.ItemListView.Columns[i].Width = cols[i];
            }
        }

        /// <summary>
        /// Public entry point that reruns the whole load sequence, including the server check and
        /// picker fill.
        /// </summary>
        public void Reset()
        {
            InitializeVariables();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Caps a single add at 100 checked rows; the filter state is saved only when the
            // dialog is accepted.
            if (ItemListView.CheckedItems.Count <= 100)
            {
                StopWatchSave.Instance.activeUserReference.SelectedProjectIndex   = this.ProjectCombobox.SelectedIndex;
                StopWatchSave.Instance.activeUserReference.SelectedItemTypeIndex  = this.ItemTypeCombobox.SelectedIndex;
                StopWatchSave.Instance.activeUserReference.SelectedAssignedToIndex = this.AssignedToCombobox.SelectedIndex;
                StopWatchSave.Instance.activeUserReference.SearchText             = this.SearchTextbox.Text;
                StopWatchSave.Save();
                // Setting DialogResult before Close lets the caller of ShowDialog see OK and then
                // call GetSelectedItems.
                DialogResult                                           = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
                MessageBox.Show("Cannot add more than 100 items to the tracker at once.", "BraveLor");
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult                                              = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Sorts _searchList in place for the given state, then rebuilds every list view row from
        /// it. Each order falls back to further keys when the first ties, so equal values still get
        /// a stable, repeatable order. NONE matches no case and leaves the list as it is.
        /// </summary>
        private void ReloadItemListView(SortType sortState)
        {
            switch (sortState)
            {
                case SortType.idASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        // Ties on ItemID are broken by type name, because items of different types
                        // can share an id.
                        int result = p1.ItemID.CompareTo(p2.ItemID);

                        if (result == 0)
                            result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                        return result;
                    });
                    break;
                case SortType.idDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.ItemID.CompareTo(p1.ItemID);

                        if (result == 0)
                            result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                        return result;
                    });
                    break;
                case SortType.typeASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                        if (result == 0)
                            result = p1.ItemID.CompareTo(p2.ItemID);

                        return result;
                    });
                    break;
                case SortType.typeDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                        if (result == 0)
                            result = p2.ItemID.CompareTo(p1.ItemID);

                        return result;
                    });
                    break;
                case SortType.nameASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.Name.CompareTo(p2.Name);

                        if (result == 0)
                        {
                            result = p1.ItemID.CompareTo(p2.ItemID);
                            if (result == 0)
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);
                        }

                        return result;
                    });
                    break;
                case SortType.nameDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.Name.CompareTo(p1.Name);

                        if (result == 0)
                        {
                            result = p2.ItemID.CompareTo(p1.ItemID);
                            if (result == 0)
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);
                        }

                        return result;
                    });
                    break;
                case SortType.projectASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.ProjectName.CompareTo(p2.ProjectName);

                        if (result == 0)
                        {
                            result = p1.ItemID.CompareTo(p2.ItemID);
                            if (result == 0)
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);
                        }

                        return result;
                    });
                    break;
                case SortType.projectDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.ProjectName.CompareTo(p1.ProjectName);

                        if (result == 0)
                        {
                            result = p2.ItemID.CompareTo(p1.ItemID);
                            if (result == 0)
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);
                        }

                        return result;
                    });
                    break;
                case SortType.priorityASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        // Priority and status sort by their display order rather than by label
                        // text, then by project, type and id.
                        int result = p1.PriorityDisplayOrder.CompareTo(p2.PriorityDisplayOrder);

                        if (result == 0)
                        {
                            result = p1.ProjectName.CompareTo(p2.ProjectName);

                            if (result == 0)
                            {
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                                if (result == 0)
                                    result = p1.ItemID.CompareTo(p2.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.priorityDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.PriorityDisplayOrder.CompareTo(p1.PriorityDisplayOrder);

                        if (result == 0)
                        {
                            result = p2.ProjectName.CompareTo(p1.ProjectName);

                            if (result == 0)
                            {
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                                if (result == 0)
                                    result = p2.ItemID.CompareTo(p1.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.statusASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.StatusDisplayOrder.CompareTo(p2.StatusDisplayOrder);

                        if (result == 0)
                        {
                            result = p1.ProjectName.CompareTo(p2.ProjectName);

                            if (result == 0)
                            {
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                                if (result == 0)
                                    result = p1.ItemID.CompareTo(p2.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.statusDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.StatusDisplayOrder.CompareTo(p1.StatusDisplayOrder);

                        if (result == 0)
                        {
                            result = p2.ProjectName.CompareTo(p1.ProjectName);

                            if (result == 0)
                            {
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                                if (result == 0)
                                    result = p2.ItemID.CompareTo(p1.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.workflowASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.WorkflowStepName.CompareTo(p2.WorkflowStepName);

                        if (result == 0)
                        {
                            result = p1.ProjectName.CompareTo(p2.ProjectName);

                            if (result == 0)
                            {
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                                if (result == 0)
                                    result = p1.ItemID.CompareTo(p2.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.workflowDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.WorkflowStepName.CompareTo(p1.WorkflowStepName);

                        if (result == 0)
                        {
                            result = p2.ProjectName.CompareTo(p1.ProjectName);

                            if (result == 0)
                            {
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                                if (result == 0)
                                    result = p2.ItemID.CompareTo(p1.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.assignedASCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p1.AssignedToName.CompareTo(p2.AssignedToName);

                        if (result == 0)
                        {
                            result = p1.ProjectName.CompareTo(p2.ProjectName);

                            if (result == 0)
                            {
                                result = p1.ItemTypeName.CompareTo(p2.ItemTypeName);

                                if (result == 0)
                                    result = p1.ItemID.CompareTo(p2.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
                case SortType.assignedDESCENDING:
                    _searchList.Sort((p1, p2) =>
                    {
                        int result = p2.AssignedToName.CompareTo(p1.AssignedToName);

                        if (result == 0)
                        {
                            result = p2.ProjectName.CompareTo(p1.ProjectName);

                            if (result == 0)
                            {
                                result = p2.ItemTypeName.CompareTo(p1.ItemTypeName);

                                if (result == 0)
                                    result = p2.ItemID.CompareTo(p1.ItemID);
                            }
                        }

                        return result;
                    });
                    break;
            }
            
            // Cache the results
            var range = new ListViewItem[_searchList.Count()];

            for (int i = 0; i < _searchList.Count(); i++)
            {
                // Create a new listitem for each of the results
                var item = new ListViewItem("");
                item.SubItems.Add(_searchList[i].ItemNumber);
                item.SubItems.Add(_searchList[i].ItemTypeName);
                item.SubItems.Add(_searchList[i].Name);
                item.SubItems.Add(_searchList[i].ProjectName);
                item.SubItems.Add(_searchList[i].Priority);
                item.SubItems.Add(_searchList[i].Status);
                item.SubItems.Add(_searchList[i].WorkflowStepName);
                item.SubItems.Add(_searchList[i].AssignedToName);
                // Each row's Tag holds its source item, although GetSelectedItems finds items by
                // row index.
                item.Tag  = _searchList[i];
                range[i]  = item;
            }

            // Clear and add range
            ItemListView.BeginUpdate();
            // Handlers are detached while rows are replaced so clearing and adding do not fire
            // ItemChecked or column events for each row.
            ItemListView.ItemChecked               -= ItemListView_ItemChecked;
            ItemListView.ColumnClick               -= ItemListView_ColumnClick;
            ItemListView.ColumnWidthChanging       -= ItemListView_ColumnWidthChanging;
            ItemListView.Items.Clear();
            ItemListView.Items.AddRange(range);
            ItemListView.ItemChecked               += ItemListView_ItemChecked;
            ItemListView.ColumnClick               += ItemListView_ColumnClick;
            ItemListView.ColumnWidthChanging       += ItemListView_ColumnWidthChanging;
            ItemListView.EndUpdate();
        }

        /// <summary>
        /// Validates the picker state, turns the item-type selection into a filter id and type
        /// number, and starts the background search. Nothing runs if a search is already active or
        /// any picker has no selection.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            if (searching)
                return;

            bool shouldCall             = false;
            // -99 marks values the worker never reads; they stay when shouldCall is false.
            int filterID                = -99;
            int filterItemType          = -99;

            if ((this.ProjectCombobox.SelectedItem != null) && (this.ItemTypeCombobox.SelectedItem != null) && (this.AssignedToCombobox.SelectedItem != null))
            {
                var selectedItem = this.ItemTypeCombobox.SelectedItem as TypeItem;
                int selectedIndex = this.ItemTypeCombobox.SelectedIndex;

                // Type header rows have no four-space indent; a header with id 1 to 4 filters by
                // that whole type with filterID 0, while "No Filter" (-1) and any other id leave
                // shouldCall false.
                if (selectedItem.Indent != "    ")
                {
                    switch (selectedItem.id)
                    {
                        case -1:
                            shouldCall           = false;
                            break;
                        case 1:
                            shouldCall           = true;
                            filterID             = 0;
                            filterItemType       = 1;
                            break;
                        case 2:
                            shouldCall           = true;
                            filterID             = 0;
                            filterItemType       = 2;
                            break;
                        case 3:
                            shouldCall           = true;
                            filterID             = 0;
                            filterItemType       = 3;
                            break;
                        case 4:
                            shouldCall           = true;
                            filterID             = 0;
                            filterItemType       = 4;
                            break;
                    }
                }
                else
                {
                    shouldCall                   = true;
                    // For a filter row the picker item's id is the saved filter id, and its type
                    // comes from where the row sits among the header positions.
                    filterID                     = selectedItem.id;

                    // Finds the header just above the selected row. Example: headers at rows 1, 3,
                    // 5 and 7 and row 6 selected; 6 is not between 1 and 3 or between 3 and 5 but
                    // is between 5 and 7, so filterItemType is 3. A row above 7 gives 4. The
                    // equality tests cover cases where later types were missing and their slots
                    // copied an earlier position.
                    if ((selectedIndex > _itemTypeIndices[0] && selectedIndex < _itemTypeIndices[1]) ||
                        (_itemTypeIndices[0] == _itemTypeIndices[3]))
                        filterItemType           = 1;
                    else if ((selectedIndex > _itemTypeIndices[1] && selectedIndex < _itemTypeIndices[2]) ||
                             (_itemTypeIndices[1] == _itemTypeIndices[3]))
                        filterItemType           = 2;
                    else if ((selectedIndex > _itemTypeIndices[2] && selectedIndex < _itemTypeIndices[3]) ||
                             (_itemTypeIndices[2] == _itemTypeIndices[3]))
                        filterItemType           = 3;
                    else if (selectedIndex > _itemTypeIndices[3])
                        filterItemType           = 4;
                }
            }

            else
                return;


            // Arguments are packed as project id, search text, shouldCall, filterID and
            // filterItemType; searchWorker_DoWork unpacks them by these positions.
            var args                    = new object[] { ((ProjectItem)this.ProjectCombobox.SelectedItem).id, SearchTextbox.Text, shouldCall, filterID, filterItemType };
            searchWorker.RunWorkerAsync(args);
            this.searching              = true;
            this.lblSearching.Visible   = true;
            this.pbSearching.Visible    = true;
        }

        /// <summary>
        /// Runs on the UI thread once the worker ends. It replaces _searchList with the results,
        /// keeping only the user's own items when the "Me" entry is chosen, then shows them in
        /// server order and hides the progress display. An error shows the API error message and
        /// leaves the list empty.
        /// </summary>
        private void searchWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            _searchList.Clear();
            // A failed worker's Result is not read; the list is treated as null instead.
            var itemList               = e.Error == null ? e.Result as List<OnTimeItem> : null;

            if (e.Error != null)
                OnTimeHandler.showAPIErrorMessage();

            if (itemList != null)
            {
                foreach (var item in itemList)
                    //Add the item unless only my items are wanted and it isn't mine
                    if (AssignedToCombobox.SelectedItem.ToString().Contains("Me") == false ||
                        item.AssignedToName.Contains(_userName))
                        _searchList.Add(item);
            }

            // NONE makes ReloadItemListView skip sorting, and the next header click starts that
            // column in ascending order.
            _sortState  = SortType.NONE;
            ReloadItemListView(SortType.NONE);
            this.searching              = false;
            this.lblSearching.Visible   = false;
            this.pbSearching.Visible    = false;
        }

        /// <summary>
        /// Runs on a worker thread and must not touch form controls. It sets e.Result to the
        /// converted item list, or leaves it null when the arguments are missing, the server
        /// returns nothing, or no items are found.
        /// </summary>
        private void searchWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            e.Result                    = null;

            // Don't want to run if args are empty
            var args                    = e.Argument as object[];

            int projectID;
            string searchString;
            bool shouldFilter;
            int filterID;
            int filterItemType;

            if (args == null)
                return;
            
            // Unpack args
            projectID                   = (int)args[0];
            searchString                = args[1] as string;
            shouldFilter                = (bool)args[2];
            
            // Without a filter, zeros are sent for the filter id and type.
            if (shouldFilter)
            {
                filterID                = (int)args[3];
                filterItemType          = (int)args[4];
            }
            else
            {
                filterID                = 0;
                filterItemType          = 0;
            }

            // Pull Telrino Items
            var masterItemsData         = OnTimeHandler.getAllItemsData(projectID, searchString, shouldFilter, filterID, filterItemType);
            
            if (masterItemsData == null)
            {
                // The message box is shown from the worker thread, and the result stays null, so
                // the completion handler then shows an empty list.
                MessageBox.Show("There was a problem with the connection to the Telrino Web Server, please try again.", _msgBoxCaption);
                return;
            }
            
            var onTimeItemData          = OnTimeTimerMethods.GetOnTimeItems(masterItemsData);

            // An empty list is passed back as null, and the completion handler shows it as an
            // empty list either way.
            e.Result                    = (onTimeItemData != null && onTimeItemData.Count > 0) ? onTimeItemData : null;
        }

        private void ItemListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The checkbox column header acts as check-all / uncheck-all, alternating on each
            // click, and does not sort.
            if (e.Column == 0)
            {
                if (_checkAction)
                {
                    ItemListView.BeginUpdate();
                    // Detaching ItemChecked avoids one handler call per row; the single direct
                    // call afterwards updates the OK button once, and passing null is fine because
                    // that handler ignores its arguments.
                    ItemListView.ItemChecked -= ItemListView_ItemChecked;
                    
                    foreach(ListViewItem item in ItemListView.Items)
                        item.Checked = true;
                    
                    ItemListView.ItemChecked += ItemListView_ItemChecked;
                    ItemListView_ItemChecked(null, null);
                    ItemListView.EndUpdate();
                }
                else
                {
                    ItemListView.BeginUpdate();
                    ItemListView.ItemChecked -= ItemListView_ItemChecked;
                    
                    foreach(ListViewItem item in ItemListView.Items)
                        item.Checked = false;
                    
                    ItemListView.ItemChecked += ItemListView_ItemChecked;
                    ItemListView_ItemChecked(null, null);
                    ItemListView.EndUpdate();
                }

                _checkAction    = !_checkAction;

                return;
            }

            // Clicking the column that is already sorted ascending switches it to descending; any
            // other click sorts that column ascending. Example: from NONE, Name gives
            // nameASCENDING, Name again gives nameDESCENDING, then Id gives idASCENDING.
            switch (e.Column)
            {
                case 1:
                    if (_sortState == SortType.idASCENDING)
                        _sortState  = SortType.idDESCENDING;
                    else
                        _sortState  = SortType.idASCENDING;
                    break;
                case 2:
                    if (_sortState == SortType.typeASCENDING)
                        _sortState  = SortType.typeDESCENDING;
                    else
                        _sortState  = SortType.typeASCENDING;
                    break;
                case 3:
                    if (_sortState == SortType.nameASCENDING)
                        _sortState  = SortType.nameDESCENDING;
                    else
                        _sortState  = SortType.nameASCENDING;
                    break;
                case 4:
                    if (_sortState == SortType.projectASCENDING)
                        _sortState  = SortType.projectDESCENDING;
                    else
                        _sortState  = SortType.projectASCENDING;
                    break;
                case 5:
                    if (_sortState == SortType.priorityASCENDING)
                        _sortState  = SortType.priorityDESCENDING;
                    else
                        _sortState  = SortType.priorityASCENDING;
                    break;
                case 6:
                    if (_sortState == SortType.statusASCENDING)
                        _sortState  = SortType.statusDESCENDING;
                    else
                        _sortState  = SortType.statusASCENDING;
                    break;
                case 7:
                    if (_sortState == SortType.workflowASCENDING)
                        _sortState  = SortType.workflowDESCENDING;
                    else
                        _sortState  = SortType.workflowASCENDING;
                    break;
                case 8:
                    if (_sortState == SortType.assignedASCENDING)
                        _sortState  = SortType.assignedDESCENDING;
                    else
                        _sortState  = SortType.assignedASCENDING;
                    break;
            }

            ReloadItemListView(_sortState);
        }

        /// <summary>
        /// Shows a fixed block of usage text in a message box.
        /// </summary>
        private void helpButton_Click(object sender, EventArgs e)
        {
            var helpText = new StringBuilder("");
            helpText.AppendLine("There are two ways to link your commit to OnTime items:");
            helpText.AppendLine("1)  Search for items in the Telrino database");
            helpText.AppendLine(" -Select the Projects, search criteria, and Items types");
            helpText.AppendLine(" -Then click the 'Search' button to grab a list of Telrino items");
            helpText.AppendLine(" -Click on the checkboxes to select the items");
            helpText.AppendLine(" -The items will appear in the Selected Textbox");
            helpText.AppendLine("2)  Type the items manually");
            helpText.AppendLine(" -For example:  D9,F57  represents defect #9 and feature #57");
            helpText.AppendLine(" -The letters D, F, and T can be used to represent Defects,");
            helpText.AppendLine("   Features, and Tasks, respectively");
            helpText.AppendLine();
            helpText.AppendLine("When the Telrino items are selected for this commit, press OK.");
            helpText.AppendLine();
            helpText.AppendLine("After the commit occurs, the committed files will be tied to");
            helpText.AppendLine("the defect/feature/task through the SCM tab in your Telrino Suite.");
            helpText.AppendLine("(Remember to install the Telrino Suite's Hook to execute this action)");
            MessageBox.Show(helpText.ToString(), _msgBoxCaption);
        }

        /// <summary>
        /// Returns the checked rows' items by row index, relying on row i having been built from
        /// _searchList[i] in ReloadItemListView.
        /// </summary>
        public List<OnTimeItem> GetSelectedItems()
        {
            var selectedItems = new List<OnTimeItem>();
            for (int i = 0; i < ItemListView.Items.Count; i++)
            {
                if (ItemListView.Items[i].Checked)
                    selectedItems.Add(_searchList[i]);
            }

            return selectedItems;
        }
        #endregion

        #region Custom Event Handlers
        /// <summary>
        /// While the search box has focus, Enter runs a search instead of adding the checked items.
        /// </summary>
        private void SearchTextbox_Enter(object sender, EventArgs e)
        {
            this.AcceptButton           = SearchButton;
        }

        /// <summary>
        /// Leaving the search box makes Enter add the checked items again.
        /// </summary>
        private void SearchTextbox_Leave(object sender, EventArgs e)
        {
            this.AcceptButton           = okButton;
        }

        private void ItemListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // OK is enabled only while at least one row is checked, which also keeps the
            // AcceptButton from closing with nothing selected.
            okButton.Enabled            = ItemListView.CheckedItems.Count > 0;
        }

        private void ItemListView_ColumnWidthChanging(Object sender, ColumnWidthChangingEventArgs e)
        {
            // The checkbox column is held at 27 pixels by cancelling any resize of it.
            if (e.ColumnIndex == 0)
            {
                e.NewWidth              = 27;
                e.Cancel                = true;
            }
        }

        private void ItemTypeCombobox_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawCboItem(this.ItemTypeCombobox, e);
        }

        private void ProjectCombobox_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawCboItem(this.ProjectCombobox, e);
        }

        private void AssignedToCombobox_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawCboItem(this.AssignedToCombobox, e);
        }

        /// <summary>
        /// Shared owner-draw routine for the three pickers, needed because their DrawMode is
        /// OwnerDrawFixed. It draws the background and focus rectangle, then the item text, with
        /// item-type header rows in bold.
        /// </summary>
        private void DrawCboItem(ComboBox cbo, DrawItemEventArgs e)
        {
            e.DrawBackground();

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            // The index can be -1, for example when nothing is selected, so only the background is
            // drawn then.
            if (e.Index < 0 || e.Index >= cbo.Items.Count)
            {
                return;
            }

            Font itemFont;

            if (cbo == this.ItemTypeCombobox && IsItemTypeIndex(e.Index))
            {
                // A bold font is created for header rows and disposed after drawing; the event's
                // own font is left for the framework.
                itemFont    = new Font(e.Font, FontStyle.Bold);
            }
            else
            {
                itemFont    = e.Font;
            }

            var itemText    = cbo.Items[e.Index].ToString();

            // In the closed box's edit area leading and trailing whitespace is trimmed, so text
            // that carries indentation is shown flush.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                itemText = itemText.Trim();
            }

            e.Graphics.DrawString(itemText, itemFont, Brushes.Black, e.Bounds);

            if (itemFont != e.Font)
            {
                itemFont.Dispose();
            }
        }

        /// <summary>
        /// Tells whether a picker row is one of the recorded type header positions by scanning the
        /// four-slot array.
        /// </summary>
        private bool IsItemTypeIndex(int index)
        {
            foreach (var typeIndex in _itemTypeIndices)
            {
                if (typeIndex == index)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
