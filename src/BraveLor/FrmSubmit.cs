/*
 * Shows a dialog that posts a work log for one timed item and can also update that item's
 * remaining estimate. PreShow must run before the form is shown. It checks the access token, fills
 * the work log type and time unit lists, restores the checkbox choices from saved settings, looks
 * up the item to suggest a remaining estimate, and fills the labels and the time spent. It returns
 * false when the dialog should not open. Edits to the time spent keep the remaining estimate in
 * step through the fields below. OK sends the work log, saves the user's unit and checkbox
 * choices, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch.Properties;
using Newtonsoft.Json.Linq;

namespace Telrino.OnTime.Stopwatch
{
	public class FrmSubmit : Form
	{
		/// <summary>
		/// Assigned only at the end of a successful PreShow; OK and the unit combo both read it.
		/// </summary>
		private TimerItem _timerItem;
		/// <summary>
		/// Its order matches the items in cboTimeUnits, so a combo index picks the same unit here;
		/// index 0 is the reference unit for _tempTimeSpent.
		/// </summary>
		private List<TimeUnit> _timeUnits;
		private TimeUnit _selectedTimeUnit;
		
		/// <summary>
		/// PreShow sets this in minutes. OK overwrites it with the text box value, which is in
		/// _remainingTimeUnit.
		/// </summary>
		private double _remainingDuration;
		private double _actualDuration;
		/// <summary>
		/// The last parsed time spent, expressed in _timeUnits[0].
		/// </summary>
		private double _tempTimeSpent;
		private double _tempRemainingEst;
		private TimeUnit _remainingTimeUnit;
		
		/// <summary>
		/// Set once the time-spent handler fires. It decides whether a unit change converts the
		/// typed value or recomputes it from the timer.
		/// </summary>
		private bool _userChanged = false;
		/// <summary>
		/// The item's remaining duration in its own unit. It is sent back unchanged when the
		/// estimate checkbox is cleared.
		/// </summary>
		private double unchangedDuration;

		private string _msgBoxCaption = "BraveLor";
		private IContainer components;
		private GroupBox gbWorklogInfo;
		private Panel pnlButtons;
		private Button btnOk;
		private Button btnCancel;
		private ComboBox cboWorklogType;
		private Label lblWorklogDescriptionStatic;
		private Label lblWorklogTypeStatic;
		private RichTextBox txtWorklogDescription;
		private Label lblTimeSpent;
		private TextBox txtTimeSpent;
		private Label lblItemId;
		private Label lblItemType;
		private Label lblItemTypeStatic;
		private Label lblItemIdStatic;
		private Panel pnlUserInfo;
		private ComboBox cboTimeUnits;
		private CheckBox chkRemainingEstimate;
		private Label lblTimerLog;
		private RichTextBox txtTimerLog;
		private CheckBox chkTimerLog;
		private ToolTip toolTip;
		private TextBox txtRemainingEstimate;
		private Label lblRemainingEstimateUnit;

		public FrmSubmit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// PopulateTimeUnits must run before the item lookup, because both branches below read
		/// _selectedTimeUnit. Returns false for a bad token, a missing item or a WebException.
		/// </summary>
		public bool PreShow(TimerItem timerItem)
		{
			if(!OnTimeHandler.isAccessTokenGood())
			{
				OnTimeHandler.showAPIErrorMessage();
				return false;
			}
			PopulateWorklogTypes();
			PopulateTimeUnits();
			SetupCheckBoxes();
			try
			{
                Item item = OnTimeHandler.getItemDataById((item_type)timerItem.ItemTypeID, timerItem.ItemID.ToString());
                if (item == null)
                {
                    MessageBox.Show("The item you are trying to submit could not be found in the Telrino database, please ensure the item has not been deleted and that you have permissions to access the item.", _msgBoxCaption);
                    return false;
                }
                // A unit id of 0 means the item has no remaining estimate unit, so zero is shown
                // in the user's selected unit.
                if (item.remaining_duration.time_unit.id == 0)
                {
                    _remainingDuration = 0;
                    txtRemainingEstimate.Text = "0";
                    _remainingTimeUnit = _selectedTimeUnit;
                    lblRemainingEstimateUnit.Text = _selectedTimeUnit.abbreviation;
                }

                else
                {
                    _remainingTimeUnit = OnTimeHandler.getTimeUnitsData(item.remaining_duration.time_unit.id);

                    _remainingDuration = Convert.ToDouble(OnTimeHandler.getTimeMinutes(item.remaining_duration));

                    unchangedDuration = Convert.ToDouble(item.remaining_duration.duration);

                    // Example: 600 remaining minutes with an hour unit of factor 60, and a timer
                    // that rounds to 1.5, which is 90 minutes. 600 - 90 = 510, and 510 / 60 = 8.5,
                    // so the box shows 8.5 after the one-decimal rounding below.
                    double tempRemaining = _remainingDuration - OnTimeHandler.getTimeMinutes(new Duration { duration = (float)Convert.ToDecimal(OnTimeTimerMethods.RoundTotalTime(timerItem.Duration, _remainingTimeUnit)), time_unit = _remainingTimeUnit });  
                    tempRemaining = Math.Round(tempRemaining / _remainingTimeUnit.conversion_factor, 1);
                    if (tempRemaining > 0)
                    {
                        txtRemainingEstimate.Text = tempRemaining.ToString();
                    }
                    else
                    {
                        txtRemainingEstimate.Text = "0";
                    }
                    lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
                }

			}
			catch(WebException)
			{
				OnTimeHandler.showAPIErrorMessage();
				return false;
			}
			_timerItem = timerItem;
			lblItemId.Text = timerItem.ItemNumber;
			lblItemType.Text = timerItem.ItemTypeName;
			txtTimerLog.Text = "Work Timer Log:\r\n" + timerItem.TimeLog();
			txtTimeSpent.Text = Round(timerItem.Duration, _selectedTimeUnit);
			return true;
		}
		private void SetupCheckBoxes()
		{
			chkRemainingEstimate.Checked = StopWatchSave.Instance.settings.FrmSubmitRemaining;
			chkTimerLog.Checked = StopWatchSave.Instance.settings.FrmSubmitTimerLog;
		}

		/// <summary>
		/// Returns -99 when no unit has a conversion factor of 1.
		/// </summary>
		private int GetMinutesTimeUnitId()
		{
			TimeUnit minuteTimeUnit = GetMinutesTimeUnit();
			if(minuteTimeUnit == null)
			{
				return -99;
			}
			return minuteTimeUnit.id;
		}

		/// <summary>
		/// A unit is taken as minutes when its conversion factor is 1.
		/// </summary>
		private TimeUnit GetMinutesTimeUnit()
		{
			foreach(TimeUnit timeUnit in _timeUnits)
			{
				if(timeUnit.conversion_factor == 1)
				{
					return timeUnit;
				}
			}
			return null;
		}

		private bool IsValidDouble(string text)
		{
			double value;
			return double.TryParse(text, out value);
		}

		private string ConvertUnitString(string inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit)
		{
			return ConvertUnitDouble(inputDuration, inputTimeUnit, outputTimeUnit).ToString("0.000");
		}

		private string ConvertUnitString(double inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit)
		{
			return ConvertUnitDouble(inputDuration, inputTimeUnit, outputTimeUnit).ToString("0.000");
		}

		/// <summary>
		/// Text that cannot be converted yields 0.0 instead of throwing.
		/// </summary>
		private double ConvertUnitDouble(string inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit)
		{
			try
			{
				return ConvertUnitDouble(Convert.ToDouble(inputDuration), inputTimeUnit, outputTimeUnit);
			}
			catch(Exception)
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Goes through minutes. For example, 2 in a unit of factor 60 is 120 minutes, which is 4
		/// in a unit of factor 30.
		/// </summary>
		private double ConvertUnitDouble(double inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit)
		{
			inputDuration *= inputTimeUnit.conversion_factor;
			inputDuration /= outputTimeUnit.conversion_factor;
			return inputDuration;
		}

		/// <summary>
		/// Converts minutes into the unit, snaps the result to the user's rounding interval, and
		/// formats it to three decimals. Example: 50 minutes in a unit of factor 60 is 0.8333. With
		/// an interval of 0.25, Nearest gives round(3.33) × 0.25 = "0.750", and Up gives "1.000".
		/// </summary>
		internal static string Round(TimeSpan timeSpan, TimeUnit timeUnit)
		{
			double dur = timeSpan.TotalMinutes / timeUnit.conversion_factor;
			double roundingInterval = StopWatchSave.Instance.activeUserReference.RoundingInterval;
			switch(StopWatchSave.Instance.activeUserReference.Rounding)
			{
				case RoundingType.Nearest:
					dur = Math.Round(dur / roundingInterval) * roundingInterval;
					break;
				case RoundingType.Up:
					dur = Math.Ceiling(dur / roundingInterval) * roundingInterval;
					break;
				case RoundingType.Down:
					dur = Math.Floor(dur / roundingInterval) * roundingInterval;
					break;
				case RoundingType.None:
					break;
			}
			return dur.ToString("0.000");
		}

		/// <summary>
		/// Replaces the designer's placeholder items. The blank entry with id 0 comes first and is
		/// selected, so choosing a type is optional.
		/// </summary>
		private void PopulateWorklogTypes()
		{
			cboWorklogType.Items.Clear();
			cboWorklogType.Items.Add(new ListBoxItem(0, ""));
			List<ListBoxItem> worklogType = OnTimeTimerMethods.GetWorklogTypes();
			foreach(ListBoxItem worklog in worklogType)
			{
				cboWorklogType.Items.Add(worklog);
			}
			cboWorklogType.SelectedIndex = 0;
		}

		/// <summary>
		/// Selects the unit that matches the saved preference. If none matches, the first unit is
		/// used.
		/// </summary>
		private void PopulateTimeUnits()
		{
			_timeUnits = OnTimeTimerMethods.GetTimeUnits();
			cboTimeUnits.Items.Clear();
			foreach(TimeUnit timeUnit in _timeUnits)
			{
				cboTimeUnits.Items.Add(timeUnit);
				if(timeUnit.id == StopWatchSave.Instance.activeUserReference.TimeUnitTypeId)
				{
					cboTimeUnits.SelectedIndex = cboTimeUnits.Items.Count - 1;
					_selectedTimeUnit = timeUnit;
				}
			}
			if(cboTimeUnits.SelectedIndex < 0)
			{
				cboTimeUnits.SelectedIndex = 0;
				_selectedTimeUnit = _timeUnits[0];
			}
		}

		/// <summary>
		/// The time spent is sent as typed, in the selected unit. The minutes value only adds to
		/// _actualDuration.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if(!IsValidDouble(txtTimeSpent.Text))
			{
				MessageBox.Show("Please enter in a valid time in the Time Spent field.", _msgBoxCaption);
				return;
			}
			if(cboWorklogType.SelectedItem == null)
			{
				cboWorklogType.SelectedIndex = 0;
			}
			// The description and the timer log are joined with a line break. When the log is left
			// out, a trailing line break still remains.
			string workLogDesc = txtWorklogDescription.Text + "\r\n" + (chkTimerLog.Checked ? txtTimerLog.Text : "");
			TimeUnit minTimeUnit = new TimeUnit();
            minTimeUnit.conversion_factor = 1;
			double timeSpent = ConvertUnitDouble(txtTimeSpent.Text, _selectedTimeUnit, minTimeUnit);
			_actualDuration += timeSpent;


            try
            {
                _remainingDuration = Convert.ToDouble(txtRemainingEstimate.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Please Enter a Number for the Remaining Estimate field.");
                return;
            }
            

            
			// With the checkbox cleared, the typed estimate is discarded and the item's original
			// value is sent in _remainingTimeUnit.
			if(!chkRemainingEstimate.Checked)
			{
				_remainingDuration = unchangedDuration;
			}
			using(HttpWebResponse resp = OnTimeHandler.AddWorklog(_timerItem.ItemID, _timerItem.ItemTypeID,
			                                                      ((ListBoxItem)cboWorklogType.SelectedItem).Id,
			                                                      Convert.ToDouble(txtTimeSpent.Text), _selectedTimeUnit.id,
			                                                      DateTime.UtcNow, workLogDesc, _remainingDuration, _remainingTimeUnit.id))
			{
				// Any status below 400 counts as success. Statuses 400 and 403 also show a
				// message.
				DialogResult = resp.StatusCode < HttpStatusCode.BadRequest ? DialogResult.OK : DialogResult.Abort;
				if(resp.StatusCode == HttpStatusCode.BadRequest)
				{
					DialogResult = DialogResult.Abort;
					MessageBox.Show(HttpStatusCode.BadRequest.ToString(), _msgBoxCaption);
				}
				if(resp.StatusCode == HttpStatusCode.Forbidden)
				{
					MessageBox.Show("You do not have authorization to post a worklog to this item.");
				}
			}
			// These settings are saved and the form closes whatever status came back.
			StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = _selectedTimeUnit.id;
			StopWatchSave.Instance.settings.FrmSubmitTimerLog = chkTimerLog.Checked;
			StopWatchSave.Instance.settings.FrmSubmitRemaining = chkRemainingEstimate.Checked;
			StopWatchSave.Save();
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// After a user edit, the value stored in _timeUnits[0] is converted to the new unit.
		/// Otherwise the timer duration is rounded again for the new unit.
		/// </summary>
		private void cboTimeUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cboTimeUnits.SelectedIndex >= 0)
			{
				if(IsValidDouble(txtTimeSpent.Text))
				{
					if(_userChanged)
					{
						txtTimeSpent.Text = ConvertUnitString(_tempTimeSpent, _timeUnits[0], _timeUnits[cboTimeUnits.SelectedIndex]);
						_selectedTimeUnit = _timeUnits[cboTimeUnits.SelectedIndex];
					}
					else
					{
						_selectedTimeUnit = _timeUnits[cboTimeUnits.SelectedIndex];
						txtTimeSpent.Text = Round(_timerItem.Duration, _selectedTimeUnit);
					}
				}
			}
		}

		/// <summary>
		/// This handler is wired to ModifiedChanged. Resetting Modified to false lets the next
		/// keystroke flip it back to true and raise the event again.
		/// </summary>
		private void txtTimeSpent_TextChanged(object sender, EventArgs e)
		{
			_userChanged = true;
			double tempTimeSpent;
			if(double.TryParse(txtTimeSpent.Text, out tempTimeSpent))
			{
				_tempTimeSpent = ConvertUnitDouble(tempTimeSpent, _selectedTimeUnit, _timeUnits[0]);
                updateRemainingEstimate();
			}


			if(txtTimeSpent.Modified)
			{
				txtTimeSpent.Modified = false;
			}
		}

        /// <summary>
        /// Clamps at zero and shows the result in _remainingTimeUnit with two decimals. Example:
        /// 510 - 90 = 420, which is "7.00" at a factor of 60.
        /// </summary>
        private void updateRemainingEstimate()
        {
            _tempRemainingEst = _remainingDuration - _tempTimeSpent;
            if(_tempRemainingEst <= 0)
            {
                txtRemainingEstimate.Text = "0";
            }
            else
            {
                txtRemainingEstimate.Text = (ConvertUnitDouble(_tempRemainingEst, _timeUnits[0], _remainingTimeUnit)).ToString("F");
            }
            
        }

		/// <summary>
		/// The checkbox state also decides in OK whether the timer log is appended.
		/// </summary>
		private void chkTimerLog_CheckedChanged(object sender, EventArgs e)
		{
			if(chkTimerLog.Checked)
			{
				txtTimerLog.Enabled = true;
			}
			else
			{
				txtTimerLog.Enabled = false;
			}
		}

		/// <summary>
		/// The checkbox state also decides in OK whether the typed estimate or the original one is
		/// sent.
		/// </summary>
		private void chkRemainingEstimate_CheckedChanged(object sender, EventArgs e)
		{
			if(chkRemainingEstimate.Checked)
			{
				txtRemainingEstimate.Enabled = true;
                lblRemainingEstimateUnit.Enabled = true;
			}
			else
			{
				txtRemainingEstimate.Enabled = false;
                lblRemainingEstimateUnit.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The time-spent box is hooked through
		/// ModifiedChanged, and the work log type items set here are replaced by
		/// PopulateWorklogTypes.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubmit));
            this.gbWorklogInfo = new System.Windows.Forms.GroupBox();
			this.lblRemainingEstimateUnit= new System.Windows.Forms.Label();
			this.txtRemainingEstimate = new System.Windows.Forms.TextBox();
            this.chkRemainingEstimate = new System.Windows.Forms.CheckBox();
            this.lblTimerLog = new System.Windows.Forms.Label();
            this.txtTimerLog = new System.Windows.Forms.RichTextBox();
            this.chkTimerLog = new System.Windows.Forms.CheckBox();
            this.cboTimeUnits = new System.Windows.Forms.ComboBox();
            this.lblItemId = new System.Windows.Forms.Label();
            this.lblItemType = new System.Windows.Forms.Label();
            this.lblItemTypeStatic = new System.Windows.Forms.Label();
            this.lblItemIdStatic = new System.Windows.Forms.Label();
            this.txtTimeSpent = new System.Windows.Forms.TextBox();
            this.lblTimeSpent = new System.Windows.Forms.Label();
            this.txtWorklogDescription = new System.Windows.Forms.RichTextBox();
            this.cboWorklogType = new System.Windows.Forms.ComboBox();
            this.lblWorklogDescriptionStatic = new System.Windows.Forms.Label();
            this.lblWorklogTypeStatic = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlUserInfo = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbWorklogInfo.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWorklogInfo
            // 
            this.gbWorklogInfo.Controls.Add(this.lblRemainingEstimateUnit);
			this.gbWorklogInfo.Controls.Add(this.txtRemainingEstimate);
			this.gbWorklogInfo.Controls.Add(this.chkRemainingEstimate);
            this.gbWorklogInfo.Controls.Add(this.lblTimerLog);
            this.gbWorklogInfo.Controls.Add(this.txtTimerLog);
            this.gbWorklogInfo.Controls.Add(this.chkTimerLog);
            this.gbWorklogInfo.Controls.Add(this.cboTimeUnits);
            this.gbWorklogInfo.Controls.Add(this.lblItemId);
            this.gbWorklogInfo.Controls.Add(this.lblItemType);
            this.gbWorklogInfo.Controls.Add(this.lblItemTypeStatic);
            this.gbWorklogInfo.Controls.Add(this.lblItemIdStatic);
            this.gbWorklogInfo.Controls.Add(this.txtTimeSpent);
            this.gbWorklogInfo.Controls.Add(this.lblTimeSpent);
            this.gbWorklogInfo.Controls.Add(this.txtWorklogDescription);
            this.gbWorklogInfo.Controls.Add(this.cboWorklogType);
            this.gbWorklogInfo.Controls.Add(this.lblWorklogDescriptionStatic);
            this.gbWorklogInfo.Controls.Add(this.lblWorklogTypeStatic);
            this.gbWorklogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWorklogInfo.Location = new System.Drawing.Point(0, 0);
            this.gbWorklogInfo.Name = "gbWorklogInfo";
            this.gbWorklogInfo.Size = new System.Drawing.Size(453, 273);
            this.gbWorklogInfo.TabIndex = 0;
            this.gbWorklogInfo.TabStop = false;
            this.gbWorklogInfo.Text = "Worklog Info";
            // 
			// lblRemainingEstimateUnit
			// 
			this.lblRemainingEstimateUnit.AutoSize = true;
			this.lblRemainingEstimateUnit.Location = new System.Drawing.Point(328, 239);
			this.lblRemainingEstimateUnit.Name = "lblRemainingEstimateUnit";
			this.lblRemainingEstimateUnit.Size = new System.Drawing.Size(0, 13);
			this.lblRemainingEstimateUnit.TabIndex = 10;
			// 
			// txtRemainingEstimate
			// 
			this.txtRemainingEstimate.Location = new System.Drawing.Point(285, 235);
			this.txtRemainingEstimate.Name = "txtRemainingEstimate";
			this.txtRemainingEstimate.Size = new System.Drawing.Size(37, 20);
			this.txtRemainingEstimate.TabIndex = 9;
            // 
            // chkRemainingEstimate
            // 
            this.chkRemainingEstimate.AutoSize = true;
            this.chkRemainingEstimate.Checked = true;
            this.chkRemainingEstimate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemainingEstimate.Location = new System.Drawing.Point(122, 235);
            this.chkRemainingEstimate.Name = "chkRemainingEstimate";
            this.chkRemainingEstimate.Size = new System.Drawing.Size(157, 17);
            this.chkRemainingEstimate.TabIndex = 7;
            this.chkRemainingEstimate.Text = "Update Remaining Estimate";
            this.toolTip.SetToolTip(this.chkRemainingEstimate, "Update the time remaining estimate for the item this work log is for.");
            this.chkRemainingEstimate.UseVisualStyleBackColor = true;
            this.chkRemainingEstimate.CheckedChanged += new System.EventHandler(this.chkRemainingEstimate_CheckedChanged);
            // 
            // lblTimerLog
            // 
            this.lblTimerLog.AutoSize = true;
            this.lblTimerLog.Location = new System.Drawing.Point(61, 177);
            this.lblTimerLog.Name = "lblTimerLog";
            this.lblTimerLog.Size = new System.Drawing.Size(57, 13);
            this.lblTimerLog.TabIndex = 0;
            this.lblTimerLog.Text = "Timer Log:";
            this.toolTip.SetToolTip(this.lblTimerLog, "Date and time log created by the timer.");
            // 
            // txtTimerLog
            // 
            this.txtTimerLog.Location = new System.Drawing.Point(124, 174);
            this.txtTimerLog.Name = "txtTimerLog";
            this.txtTimerLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtTimerLog.Size = new System.Drawing.Size(317, 45);
            this.txtTimerLog.TabIndex = 6;
            this.txtTimerLog.Text = "";
            this.toolTip.SetToolTip(this.txtTimerLog, "Date and time log created by the timer.");
            // 
            // chkTimerLog
            // 
            this.chkTimerLog.AutoSize = true;
            this.chkTimerLog.Checked = true;
            this.chkTimerLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTimerLog.Location = new System.Drawing.Point(124, 151);
            this.chkTimerLog.Name = "chkTimerLog";
            this.chkTimerLog.Size = new System.Drawing.Size(231, 17);
            this.chkTimerLog.TabIndex = 5;
            this.chkTimerLog.Text = "Append Timer Log to Work Log Description";
            this.toolTip.SetToolTip(this.chkTimerLog, "Append the Timer Log to the Work Log Description.");
            this.chkTimerLog.UseVisualStyleBackColor = true;
            this.chkTimerLog.CheckedChanged += new System.EventHandler(this.chkTimerLog_CheckedChanged);
            // 
            // cboTimeUnits
            // 
            this.cboTimeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeUnits.FormattingEnabled = true;
            this.cboTimeUnits.Location = new System.Drawing.Point(230, 46);
            this.cboTimeUnits.Name = "cboTimeUnits";
            this.cboTimeUnits.Size = new System.Drawing.Size(211, 21);
            this.cboTimeUnits.TabIndex = 2;
            this.toolTip.SetToolTip(this.cboTimeUnits, "Time unit for the time spent.");
            this.cboTimeUnits.SelectedIndexChanged += new System.EventHandler(this.cboTimeUnits_SelectedIndexChanged);
            // 
            // lblItemId
            // 
            this.lblItemId.AutoSize = true;
            this.lblItemId.Location = new System.Drawing.Point(121, 16);
            this.lblItemId.Name = "lblItemId";
            this.lblItemId.Size = new System.Drawing.Size(31, 13);
            this.lblItemId.TabIndex = 0;
            this.lblItemId.Text = "1234";
            this.toolTip.SetToolTip(this.lblItemId, "The item Id for the item this work log is for.");
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Location = new System.Drawing.Point(121, 31);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(44, 13);
            this.lblItemType.TabIndex = 0;
            this.lblItemType.Text = "Defects";
            this.toolTip.SetToolTip(this.lblItemType, "The item type for the item this work log is for.");
            // 
            // lblItemTypeStatic
            // 
            this.lblItemTypeStatic.AutoSize = true;
            this.lblItemTypeStatic.Location = new System.Drawing.Point(61, 31);
            this.lblItemTypeStatic.Name = "lblItemTypeStatic";
            this.lblItemTypeStatic.Size = new System.Drawing.Size(57, 13);
            this.lblItemTypeStatic.TabIndex = 0;
            this.lblItemTypeStatic.Text = "Item Type:";
            this.toolTip.SetToolTip(this.lblItemTypeStatic, "The item type for the item this work log is for.");
            // 
            // lblItemIdStatic
            // 
            this.lblItemIdStatic.AutoSize = true;
            this.lblItemIdStatic.Location = new System.Drawing.Point(76, 16);
            this.lblItemIdStatic.Name = "lblItemIdStatic";
            this.lblItemIdStatic.Size = new System.Drawing.Size(42, 13);
            this.lblItemIdStatic.TabIndex = 0;
            this.lblItemIdStatic.Text = "Item Id:";
            this.toolTip.SetToolTip(this.lblItemIdStatic, "The item Id for the item this work log is for.");
            // 
            // txtTimeSpent
            // 
            this.txtTimeSpent.Location = new System.Drawing.Point(124, 47);
            this.txtTimeSpent.Name = "txtTimeSpent";
            this.txtTimeSpent.Size = new System.Drawing.Size(100, 20);
            this.txtTimeSpent.TabIndex = 1;
            this.txtTimeSpent.ModifiedChanged += new System.EventHandler(this.txtTimeSpent_TextChanged);
            this.toolTip.SetToolTip(this.txtTimeSpent, "The amount of time spent working on the item this work log is for.");
            // 
            // lblTimeSpent
            // 
            this.lblTimeSpent.AutoSize = true;
            this.lblTimeSpent.Location = new System.Drawing.Point(54, 50);
            this.lblTimeSpent.Name = "lblTimeSpent";
            this.lblTimeSpent.Size = new System.Drawing.Size(64, 13);
            this.lblTimeSpent.TabIndex = 0;
            this.lblTimeSpent.Text = "Time Spent:";
            this.toolTip.SetToolTip(this.lblTimeSpent, "The amount of time spent working on the item this work log is for.");
            // 
            // txtWorklogDescription
            // 
            this.txtWorklogDescription.Location = new System.Drawing.Point(124, 99);
            this.txtWorklogDescription.Name = "txtWorklogDescription";
            this.txtWorklogDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtWorklogDescription.Size = new System.Drawing.Size(317, 45);
            this.txtWorklogDescription.TabIndex = 4;
            this.txtWorklogDescription.Text = "";
            this.toolTip.SetToolTip(this.txtWorklogDescription, "Description of this work log.");
            // 
            // cboWorklogType
            // 
            this.cboWorklogType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboWorklogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorklogType.FormattingEnabled = true;
            this.cboWorklogType.Items.AddRange(new object[] {
            "",
            "Billable",
            "NonBillable"});
            this.cboWorklogType.Location = new System.Drawing.Point(124, 73);
            this.cboWorklogType.Name = "cboWorklogType";
            this.cboWorklogType.Size = new System.Drawing.Size(317, 21);
            this.cboWorklogType.TabIndex = 3;
            this.toolTip.SetToolTip(this.cboWorklogType, "Type of this work log.");
            // 
            // lblWorklogDescriptionStatic
            // 
            this.lblWorklogDescriptionStatic.AutoSize = true;
            this.lblWorklogDescriptionStatic.Location = new System.Drawing.Point(55, 102);
            this.lblWorklogDescriptionStatic.Name = "lblWorklogDescriptionStatic";
            this.lblWorklogDescriptionStatic.Size = new System.Drawing.Size(63, 13);
            this.lblWorklogDescriptionStatic.TabIndex = 0;
            this.lblWorklogDescriptionStatic.Text = "Description:";
            this.toolTip.SetToolTip(this.lblWorklogDescriptionStatic, "Description of this work log.");
            // 
            // lblWorklogTypeStatic
            // 
            this.lblWorklogTypeStatic.AutoSize = true;
            this.lblWorklogTypeStatic.Location = new System.Drawing.Point(84, 76);
            this.lblWorklogTypeStatic.Name = "lblWorklogTypeStatic";
            this.lblWorklogTypeStatic.Size = new System.Drawing.Size(34, 13);
            this.lblWorklogTypeStatic.TabIndex = 0;
            this.lblWorklogTypeStatic.Text = "Type:";
            this.toolTip.SetToolTip(this.lblWorklogTypeStatic, "Type of this work log.");
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 273);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(453, 29);
            this.pnlButtons.TabIndex = 9;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(285, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(366, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUserInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.Size = new System.Drawing.Size(453, 46);
            this.pnlUserInfo.TabIndex = 3;
            // 
            // FrmSubmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 302);
            this.Controls.Add(this.gbWorklogInfo);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlUserInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSubmit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BraveLor: Submit Work Log";
            this.gbWorklogInfo.ResumeLayout(false);
            this.gbWorklogInfo.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
