/*
 * A user control for editing a date-match targeting item. The constructor fills the frequency and
 * weekday drop-downs with code/description pairs. SetData loads stored period, day, month, year
 * and weekday strings into the editor that matches the period. ShowHideDateMatchControls then
 * shows only the editors for the selected frequency. Callers subscribe to changes through
 * AddEventHandlers; handlers attached before SetData may fire while it assigns values.
 */
using System;
using System.Collections.Generic;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Summary description for TargetDateMatchControl.
	/// </summary>
	public class TargetDateMatchControl:TargetControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox ddlFrequency;
		public System.Windows.Forms.ComboBox ddlDow;
		public System.Windows.Forms.Label lblOfEveryMonth;
		public System.Windows.Forms.NumericUpDown spinDay;
		public System.Windows.Forms.CheckBox chkEveryYear;
		public System.Windows.Forms.DateTimePicker datePicker;
		/// <summary>
		/// Each pair holds a period code as Key and its display description as Value; the list is
		/// the frequency combo's DataSource, so SelectedValue yields the code.
		/// </summary>
		private System.Collections.Generic.List<KeyValuePair<string, string>> 
		    m_periodItems = new System.Collections.Generic.List<KeyValuePair<string,string>>();
		private System.Collections.Generic.List<KeyValuePair<string, string>> 
		    m_dowItems = new System.Collections.Generic.List<KeyValuePair<string,string>>();
	
		public TargetDateMatchControl()
		{	

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			m_periodItems.Clear();
			m_periodItems.Add(
				new KeyValuePair<string, string>(
				    "WEEKLY", 
				    CTargetDateMatch.GetDescriptionPeriod("WEEKLY")));
			m_periodItems.Add(
				new KeyValuePair<string, string>(
				    "MONTHLY", 
				    CTargetDateMatch.GetDescriptionPeriod("MONTHLY")));
			m_periodItems.Add(
				new KeyValuePair<string, string>(
				    "YEARLY", 
				    CTargetDateMatch.GetDescriptionPeriod("YEARLY")));
			// Binding the list replaces the designer's fixed item text, and the next two lines
			// override its DisplayMember, so the combo shows descriptions from CTargetDateMatch
			// while SelectedValue returns WEEKLY, MONTHLY or YEARLY.
			ddlFrequency.DataSource = m_periodItems;
			ddlFrequency.ValueMember = "Key";
			ddlFrequency.DisplayMember = "Value";
		
			// Weekday codes run from SUN to SAT in this order, and ddlDow.SelectedValue returns
			// the code rather than the description.
			m_dowItems.Clear();
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				    "SUN", 
				    CTargetDateMatch.GetDescriptionDow("SUN")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				    "MON", 
				    CTargetDateMatch.GetDescriptionDow("MON")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				    "TUE", 
				    CTargetDateMatch.GetDescriptionDow("TUE")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				"WED", 
				CTargetDateMatch.GetDescriptionDow("WED")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				"THU", 
				CTargetDateMatch.GetDescriptionDow("THU")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				"FRI", 
				CTargetDateMatch.GetDescriptionDow("FRI")));
			m_dowItems.Add(
				new KeyValuePair<string, string>(
				"SAT", 
				CTargetDateMatch.GetDescriptionDow("SAT")));
			ddlDow.DataSource = m_dowItems;
			ddlDow.ValueMember = "Key";
			ddlDow.DisplayMember = "Value";	
		}
		
		public void SetData(string period, string day, string month, string year, string dow)
		{
			// An empty period selects WEEKLY in the drop-down, but the switch below tests the
			// original value, so null or empty falls to the default case and no other editor is
			// set.
			if (String.IsNullOrEmpty(period))
			{
				ddlFrequency.SelectedValue = "WEEKLY";
			}
			else 
			{
				ddlFrequency.SelectedValue = period;
			}
			switch (period)
			{
				case "WEEKLY":
				{
					if (String.IsNullOrEmpty(dow))
					{
						ddlDow.SelectedValue = "SUN";
					}
					else
					{
						ddlDow.SelectedValue = dow;
					}
				}
					break;
				case "MONTHLY":
				{
					if (String.IsNullOrEmpty(day))
					{
						spinDay.Value = 1;
					}
					else
					{
						// The day must parse as an integer; a non-numeric string throws
						// FormatException, and NumericUpDown throws ArgumentOutOfRangeException
						// outside its 1–31 range.
						spinDay.Value = Convert.ToInt32(day);
					}				
				}
					break;
				case "YEARLY":
				{
					// An empty year means the date repeats yearly, and the current year is used
					// only to build a DateTime. For month "2" and day "29" the next leap year is used.
					if (String.IsNullOrEmpty(year))
					{
						int everyYear = DateTime.Now.Year;
						// For example, if the current year directly follows a leap year, the loop
						// steps three years forward to the next leap year; any other month and day
						// keep the current year.
						while (Convert.ToInt32(month) == 2 && Convert.ToInt32(day) == 29 && !DateTime.IsLeapYear(everyYear))
						{
							everyYear++;
						}
						datePicker.Value = new DateTime(everyYear, Convert.ToInt32(month), Convert.ToInt32(day));
						chkEveryYear.Checked = true;
					}
					else
					{
						// With a fixed year the date is built as given, so an impossible
						// combination such as month 2 and day 30 makes the DateTime constructor
						// throw ArgumentOutOfRangeException.
						datePicker.Value = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
						chkEveryYear.Checked = false;
					}
				}
					break;
				default:
				{
						
				}
					break;
			}
		}

		/// <summary>
		/// Each call adds the handlers with +=, so calling it twice makes every handler run twice
		/// per change.
		/// </summary>
		public void AddEventHandlers(EventHandler frequency, EventHandler dow, EventHandler spin, EventHandler date, EventHandler yearly)
		{
			ddlFrequency.SelectedIndexChanged += frequency;
			ddlDow.SelectedIndexChanged += dow;
			spinDay.ValueChanged += spin;
			datePicker.ValueChanged += date;
			chkEveryYear.CheckedChanged += yearly;
		}

		
		public void ShowHideDateMatchControls()
		{
			// A frequency must be selected, since a null SelectedValue throws on ToString. ddlDow,
			// spinDay and datePicker sit at almost the same position, so each case leaves at most
			// one of them visible.
			switch (ddlFrequency.SelectedValue.ToString())
			{
				case "WEEKLY":
				{
					ddlDow.Visible = true;
					spinDay.Visible = false;
					lblOfEveryMonth.Visible = false;
					datePicker.Visible = false;
					chkEveryYear.Visible = false;
				}
					break;
				case "MONTHLY":
				{
					ddlDow.Visible = false;
					spinDay.Visible = true;
					lblOfEveryMonth.Visible = true;
					datePicker.Visible = false;
					chkEveryYear.Visible = false;
				}
					break;
				case "YEARLY":
				{
					ddlDow.Visible = false;
					spinDay.Visible = false;
					lblOfEveryMonth.Visible = false;
					datePicker.Visible = true;
					chkEveryYear.Visible = true;
				}
					break;
				default:
				{
					// Any other code hides every editor, leaving only the frequency drop-down and
					// the description label.
					ddlDow.Visible = false;
					spinDay.Visible = false;
					lblOfEveryMonth.Visible = false;
					datePicker.Visible = false;
					chkEveryYear.Visible = false;
				}
					break;
			}
			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only when disposing is true, that is, on explicit
			// disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.ddlFrequency = new System.Windows.Forms.ComboBox();
			this.ddlDow = new System.Windows.Forms.ComboBox();
			this.lblOfEveryMonth = new System.Windows.Forms.Label();
			this.spinDay = new System.Windows.Forms.NumericUpDown();
			this.chkEveryYear = new System.Windows.Forms.CheckBox();
			this.datePicker = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.spinDay)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(0, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(736, 47);
			this.label3.TabIndex = 4;
			this.label3.Text = "A Date Match targeting item allows a PowerBroker Desktops rule to be applied to " +
				"computers or users only if the day or date matches that specified in the targeti" +
				"ng item.";
			// 
			// ddlFrequency
			// 
			this.ddlFrequency.DisplayMember = "1,2,3";
			this.ddlFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlFrequency.FormattingEnabled = true;
			this.ddlFrequency.Items.AddRange(new object[] {
																												"Weekly",
																												"Monthly",
																												"On Date"});
			this.ddlFrequency.Location = new System.Drawing.Point(3, 12);
			this.ddlFrequency.Name = "ddlFrequency";
			this.ddlFrequency.Size = new System.Drawing.Size(175, 21);
			this.ddlFrequency.TabIndex = 0;
			// 
			// ddlDow
			// 
			this.ddlDow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlDow.FormattingEnabled = true;
			this.ddlDow.Items.AddRange(new object[] {
																											"Sunday",
																											"Monday",
																											"Tuesday",
																											"Wednesday",
																											"Thursday",
																											"Friday",
																											"Saturday"});
			this.ddlDow.Location = new System.Drawing.Point(196, 12);
			this.ddlDow.Name = "ddlDow";
			this.ddlDow.Size = new System.Drawing.Size(185, 21);
			this.ddlDow.TabIndex = 13;
			// 
			// lblOfEveryMonth
			// 
			this.lblOfEveryMonth.AutoSize = true;
			this.lblOfEveryMonth.Location = new System.Drawing.Point(272, 15);
			this.lblOfEveryMonth.Name = "lblOfEveryMonth";
			this.lblOfEveryMonth.Size = new System.Drawing.Size(77, 13);
			this.lblOfEveryMonth.TabIndex = 2;
			this.lblOfEveryMonth.Text = "of every month";
			// 
			// spinDay
			// 
			this.spinDay.Location = new System.Drawing.Point(196, 12);
			this.spinDay.Maximum = new decimal(new int[] {
																										   31,
																										   0,
																										   0,
																										   0});
			this.spinDay.Minimum = new decimal(new int[] {
																									   1,
																									   0,
																									   0,
																									   0});
			this.spinDay.Name = "spinDay";
			this.spinDay.Size = new System.Drawing.Size(70, 20);
			this.spinDay.TabIndex = 15;
			this.spinDay.Value = new decimal(new int[] {
																									 1,
																									 0,
																									 0,
																									 0});
			// 
			// chkEveryYear
			// 
			this.chkEveryYear.AutoSize = true;
			this.chkEveryYear.Location = new System.Drawing.Point(387, 15);
			this.chkEveryYear.Name = "chkEveryYear";
			this.chkEveryYear.Size = new System.Drawing.Size(75, 17);
			this.chkEveryYear.TabIndex = 3;
			this.chkEveryYear.Text = "every year";
			this.chkEveryYear.UseVisualStyleBackColor = true;
			// 
			// datePicker
			// 
			this.datePicker.CustomFormat = "MM/dd/yyyy";
			this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datePicker.Location = new System.Drawing.Point(196, 13);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new System.Drawing.Size(175, 20);
			this.datePicker.TabIndex = 1;
			// 
			// TargetDateMatchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScroll = true;
			this.Controls.Add(this.datePicker);
			this.Controls.Add(this.chkEveryYear);
			this.Controls.Add(this.spinDay);
			this.Controls.Add(this.lblOfEveryMonth);
			this.Controls.Add(this.ddlDow);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ddlFrequency);
			this.Name = "TargetDateMatchControl";
			this.spinDay.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	
	

	}
}
