namespace Telrino.OnTime.Stopwatch
{
    partial class FrmSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearch));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.ItemListView = new System.Windows.Forms.ListView();
            this.CheckColumn = new System.Windows.Forms.ColumnHeader();
            this.IdColumn = new System.Windows.Forms.ColumnHeader();
            this.TypeColumn = new System.Windows.Forms.ColumnHeader();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.ProjectColumn = new System.Windows.Forms.ColumnHeader();
            this.PriorityColumn = new System.Windows.Forms.ColumnHeader();
            this.StatusColumn = new System.Windows.Forms.ColumnHeader();
            this.WorkflowStepColumn = new System.Windows.Forms.ColumnHeader();
            this.AssignedToColumn = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AssignedToCombobox = new System.Windows.Forms.ComboBox();
            this.ItemTypeCombobox = new System.Windows.Forms.ComboBox();
            this.SearchTextbox = new System.Windows.Forms.TextBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ProjectCombobox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpMainTop = new System.Windows.Forms.GroupBox();
            this.panMainBottom = new System.Windows.Forms.Panel();
            this.pbSearching = new System.Windows.Forms.ProgressBar();
            this.lblSearching = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.grpMainTop.SuspendLayout();
            this.panMainBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(531, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(125, 25);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "Add Selected Items";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(662, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.helpButton.Location = new System.Drawing.Point(450, 8);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 25);
            this.helpButton.TabIndex = 11;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // ItemListView
            // 
            this.ItemListView.CheckBoxes = true;
            this.ItemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CheckColumn,
            this.IdColumn,
            this.TypeColumn,
            this.NameColumn,
            this.ProjectColumn,
            this.PriorityColumn,
            this.StatusColumn,
            this.WorkflowStepColumn,
            this.AssignedToColumn});
            this.ItemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemListView.FullRowSelect = true;
            this.ItemListView.GridLines = true;
            this.ItemListView.Location = new System.Drawing.Point(3, 86);
            this.ItemListView.Name = "ItemListView";
            this.ItemListView.Size = new System.Drawing.Size(746, 247);
            this.ItemListView.TabIndex = 6;
            this.ItemListView.UseCompatibleStateImageBehavior = false;
            this.ItemListView.View = System.Windows.Forms.View.Details;
            this.ItemListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ItemListView_ColumnClick);
            this.ItemListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ItemListView_ColumnWidthChanging);
            this.ItemListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ItemListView_ItemChecked);
            // 
            // CheckColumn
            // 
            this.CheckColumn.Text = "";
            this.CheckColumn.Width = 27;
            // 
            // IdColumn
            // 
            this.IdColumn.Text = "Id";
            this.IdColumn.Width = 40;
            // 
            // TypeColumn
            // 
            this.TypeColumn.Text = "Type";
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Name";
            this.NameColumn.Width = 180;
            // 
            // ProjectColumn
            // 
            this.ProjectColumn.Text = "Project";
            this.ProjectColumn.Width = 100;
            // 
            // PriorityColumn
            // 
            this.PriorityColumn.Text = "Priority";
            // 
            // StatusColumn
            // 
            this.StatusColumn.Text = "Status";
            this.StatusColumn.Width = 70;
            // 
            // WorkflowStepColumn
            // 
            this.WorkflowStepColumn.Text = "Workflow Step";
            this.WorkflowStepColumn.Width = 85;
            // 
            // AssignedToColumn
            // 
            this.AssignedToColumn.Text = "Assigned To";
            this.AssignedToColumn.Width = 103;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AssignedToCombobox);
            this.panel2.Controls.Add(this.ItemTypeCombobox);
            this.panel2.Controls.Add(this.SearchTextbox);
            this.panel2.Controls.Add(this.SearchButton);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ProjectCombobox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(746, 70);
            this.panel2.TabIndex = 6;
            // 
            // AssignedToCombobox
            // 
            this.AssignedToCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AssignedToCombobox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.AssignedToCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AssignedToCombobox.FormattingEnabled = true;
            this.AssignedToCombobox.Location = new System.Drawing.Point(513, 12);
            this.AssignedToCombobox.Name = "AssignedToCombobox";
            this.AssignedToCombobox.Size = new System.Drawing.Size(140, 21);
            this.AssignedToCombobox.TabIndex = 3;
            this.AssignedToCombobox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.AssignedToCombobox_DrawItem);
            // 
            // ItemTypeCombobox
            // 
            this.ItemTypeCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemTypeCombobox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ItemTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ItemTypeCombobox.FormattingEnabled = true;
            this.ItemTypeCombobox.Location = new System.Drawing.Point(327, 12);
            this.ItemTypeCombobox.Name = "ItemTypeCombobox";
            this.ItemTypeCombobox.Size = new System.Drawing.Size(180, 21);
            this.ItemTypeCombobox.TabIndex = 2;
            this.ItemTypeCombobox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ItemTypeCombobox_DrawItem);
            // 
            // SearchTextbox
            // 
            this.SearchTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextbox.Location = new System.Drawing.Point(98, 39);
            this.SearchTextbox.Name = "SearchTextbox";
            this.SearchTextbox.Size = new System.Drawing.Size(555, 20);
            this.SearchTextbox.TabIndex = 4;
            this.SearchTextbox.Enter += new System.EventHandler(this.SearchTextbox_Enter);
            this.SearchTextbox.Leave += new System.EventHandler(this.SearchTextbox_Leave);
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchButton.Location = new System.Drawing.Point(659, 9);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(75, 25);
            this.SearchButton.TabIndex = 5;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Filter Options:";
            // 
            // ProjectCombobox
            // 
            this.ProjectCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectCombobox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ProjectCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProjectCombobox.FormattingEnabled = true;
            this.ProjectCombobox.Location = new System.Drawing.Point(98, 12);
            this.ProjectCombobox.Name = "ProjectCombobox";
            this.ProjectCombobox.Size = new System.Drawing.Size(223, 21);
            this.ProjectCombobox.TabIndex = 1;
            this.ProjectCombobox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ProjectCombobox_DrawItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Search For:";
            // 
            // grpMainTop
            // 
            this.grpMainTop.Controls.Add(this.ItemListView);
            this.grpMainTop.Controls.Add(this.panel2);
            this.grpMainTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMainTop.Location = new System.Drawing.Point(3, 3);
            this.grpMainTop.Name = "grpMainTop";
            this.grpMainTop.Size = new System.Drawing.Size(752, 336);
            this.grpMainTop.TabIndex = 0;
            this.grpMainTop.TabStop = false;
            this.grpMainTop.Text = "Search";
            // 
            // panMainBottom
            // 
            this.panMainBottom.Controls.Add(this.pbSearching);
            this.panMainBottom.Controls.Add(this.lblSearching);
            this.panMainBottom.Controls.Add(this.helpButton);
            this.panMainBottom.Controls.Add(this.okButton);
            this.panMainBottom.Controls.Add(this.cancelButton);
            this.panMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMainBottom.Location = new System.Drawing.Point(3, 339);
            this.panMainBottom.Name = "panMainBottom";
            this.panMainBottom.Size = new System.Drawing.Size(752, 40);
            this.panMainBottom.TabIndex = 10;
            // 
            // pbSearching
            // 
            this.pbSearching.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSearching.Location = new System.Drawing.Point(101, 8);
            this.pbSearching.Name = "pbSearching";
            this.pbSearching.Size = new System.Drawing.Size(223, 25);
            this.pbSearching.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbSearching.TabIndex = 10;
            this.pbSearching.Value = 100;
            this.pbSearching.Visible = false;
            // 
            // lblSearching
            // 
            this.lblSearching.AutoSize = true;
            this.lblSearching.Location = new System.Drawing.Point(34, 14);
            this.lblSearching.Name = "lblSearching";
            this.lblSearching.Size = new System.Drawing.Size(61, 13);
            this.lblSearching.TabIndex = 9;
            this.lblSearching.Text = "Searching: ";
            this.lblSearching.Visible = false;
            // 
            // FrmSearch
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(758, 382);
            this.Controls.Add(this.grpMainTop);
            this.Controls.Add(this.panMainBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(774, 420);
            this.Name = "FrmSearch";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BraveLor: Item Search";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpMainTop.ResumeLayout(false);
            this.panMainBottom.ResumeLayout(false);
            this.panMainBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.ListView ItemListView;
        private System.Windows.Forms.ColumnHeader CheckColumn;
        private System.Windows.Forms.ColumnHeader IdColumn;
        private System.Windows.Forms.ColumnHeader TypeColumn;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ColumnHeader ProjectColumn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox ProjectCombobox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.ComboBox ItemTypeCombobox;
        private System.Windows.Forms.TextBox SearchTextbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpMainTop;
        private System.Windows.Forms.Panel panMainBottom;
        private System.Windows.Forms.ColumnHeader AssignedToColumn;
        private System.Windows.Forms.ComboBox AssignedToCombobox;
        private System.Windows.Forms.ColumnHeader PriorityColumn;
        private System.Windows.Forms.ColumnHeader StatusColumn;
        private System.Windows.Forms.ColumnHeader WorkflowStepColumn;
        private System.Windows.Forms.ProgressBar pbSearching;
        private System.Windows.Forms.Label lblSearching;
    }
}
