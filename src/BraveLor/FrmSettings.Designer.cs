namespace Telrino.OnTime.Stopwatch
{
	partial class FrmSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettings));
			this.TrackTimeIn = new System.Windows.Forms.ComboBox();
			this.Rounding = new System.Windows.Forms.ComboBox();
			this.RoundingInterval = new System.Windows.Forms.NumericUpDown();
			this.AllowConcurrentTimers = new System.Windows.Forms.CheckBox();
			this.CloseButton = new System.Windows.Forms.Button();
			this.groupBoxTimeReporting = new System.Windows.Forms.GroupBox();
			this.LblRoundingInterval = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxMisc = new System.Windows.Forms.GroupBox();
			this.ShowConcurrentTimersWarning = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.RoundingInterval)).BeginInit();
			this.groupBoxTimeReporting.SuspendLayout();
			this.groupBoxMisc.SuspendLayout();
			this.SuspendLayout();
			// 
			// TrackTimeIn
			// 
			this.TrackTimeIn.FormattingEnabled = true;
			this.TrackTimeIn.Location = new System.Drawing.Point(125, 29);
			this.TrackTimeIn.Name = "TrackTimeIn";
			this.TrackTimeIn.Size = new System.Drawing.Size(121, 21);
			this.TrackTimeIn.TabIndex = 0;
			// 
			// Rounding
			// 
			this.Rounding.FormattingEnabled = true;
			this.Rounding.Location = new System.Drawing.Point(125, 56);
			this.Rounding.Name = "Rounding";
			this.Rounding.Size = new System.Drawing.Size(121, 21);
			this.Rounding.TabIndex = 1;
			this.Rounding.SelectedIndexChanged += new System.EventHandler(this.Rounding_SelectedIndexChanged);
			// 
			// RoundingInterval
			// 
			this.RoundingInterval.DecimalPlaces = 2;
			this.RoundingInterval.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.RoundingInterval.Location = new System.Drawing.Point(126, 83);
			this.RoundingInterval.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.RoundingInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.RoundingInterval.Name = "RoundingInterval";
			this.RoundingInterval.Size = new System.Drawing.Size(120, 20);
			this.RoundingInterval.TabIndex = 2;
			this.RoundingInterval.Value = new decimal(new int[] {
			25,
			0,
			0,
			131072});
			// 
			// AllowConcurrentTimers
			// 
			this.AllowConcurrentTimers.AutoSize = true;
			this.AllowConcurrentTimers.Location = new System.Drawing.Point(28, 19);
			this.AllowConcurrentTimers.Name = "AllowConcurrentTimers";
			this.AllowConcurrentTimers.Size = new System.Drawing.Size(140, 17);
			this.AllowConcurrentTimers.TabIndex = 3;
			this.AllowConcurrentTimers.Text = "Allow Concurrent Timers";
			this.AllowConcurrentTimers.UseVisualStyleBackColor = true;
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.CloseButton.Location = new System.Drawing.Point(108, 194);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "Close";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// groupBoxTimeReporting
			// 
			this.groupBoxTimeReporting.Controls.Add(this.LblRoundingInterval);
			this.groupBoxTimeReporting.Controls.Add(this.label2);
			this.groupBoxTimeReporting.Controls.Add(this.label1);
			this.groupBoxTimeReporting.Controls.Add(this.TrackTimeIn);
			this.groupBoxTimeReporting.Controls.Add(this.Rounding);
			this.groupBoxTimeReporting.Controls.Add(this.RoundingInterval);
			this.groupBoxTimeReporting.Location = new System.Drawing.Point(12, 2);
			this.groupBoxTimeReporting.Name = "groupBoxTimeReporting";
			this.groupBoxTimeReporting.Size = new System.Drawing.Size(260, 108);
			this.groupBoxTimeReporting.TabIndex = 5;
			this.groupBoxTimeReporting.TabStop = false;
			this.groupBoxTimeReporting.Text = "Time Reporting";
			// 
			// LblRoundingInterval
			// 
			this.LblRoundingInterval.AutoSize = true;
			this.LblRoundingInterval.Location = new System.Drawing.Point(25, 85);
			this.LblRoundingInterval.Name = "LblRoundingInterval";
			this.LblRoundingInterval.Size = new System.Drawing.Size(94, 13);
			this.LblRoundingInterval.TabIndex = 6;
			this.LblRoundingInterval.Text = "Rounding Interval:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(63, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Rounding:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(44, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Track Time in:";
			// 
			// groupBoxMisc
			// 
			this.groupBoxMisc.Controls.Add(this.ShowConcurrentTimersWarning);
			this.groupBoxMisc.Controls.Add(this.AllowConcurrentTimers);
			this.groupBoxMisc.Location = new System.Drawing.Point(12, 116);
			this.groupBoxMisc.Name = "groupBoxMisc";
			this.groupBoxMisc.Size = new System.Drawing.Size(260, 65);
			this.groupBoxMisc.TabIndex = 6;
			this.groupBoxMisc.TabStop = false;
			this.groupBoxMisc.Text = "Misc.";
			// 
			// ShowConcurrentTimersWarning
			// 
			this.ShowConcurrentTimersWarning.AutoSize = true;
			this.ShowConcurrentTimersWarning.Location = new System.Drawing.Point(28, 42);
			this.ShowConcurrentTimersWarning.Name = "ShowConcurrentTimersWarning";
			this.ShowConcurrentTimersWarning.Size = new System.Drawing.Size(185, 17);
			this.ShowConcurrentTimersWarning.TabIndex = 7;
			this.ShowConcurrentTimersWarning.Text = "Show Concurrent Timer Warnings";
			this.ShowConcurrentTimersWarning.UseVisualStyleBackColor = true;
			// 
			// FrmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 229);
			this.Controls.Add(this.groupBoxMisc);
			this.Controls.Add(this.groupBoxTimeReporting);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Settings";
			((System.ComponentModel.ISupportInitialize)(this.RoundingInterval)).EndInit();
			this.groupBoxTimeReporting.ResumeLayout(false);
			this.groupBoxTimeReporting.PerformLayout();
			this.groupBoxMisc.ResumeLayout(false);
			this.groupBoxMisc.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ComboBox TrackTimeIn;
		private System.Windows.Forms.ComboBox Rounding;
		private System.Windows.Forms.NumericUpDown RoundingInterval;
		private System.Windows.Forms.CheckBox AllowConcurrentTimers;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.GroupBox groupBoxTimeReporting;
		private System.Windows.Forms.Label LblRoundingInterval;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxMisc;
		private System.Windows.Forms.CheckBox ShowConcurrentTimersWarning;
	}
}
