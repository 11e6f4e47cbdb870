/*
 * Dialog that lets the user purge the whole database or only events before a chosen local date and
 * time. Toggling the date radio button shows or hides the date controls, and Purge sends a UTC
 * cutoff plus the full-purge choice to the owning main form.
 */
using System;
using System.Windows.Forms;

namespace CymeTec.PBReports
{
    public class PurgeDBForm : Form
    {
        /// <summary>
        /// Set in the constructor; when null, Purge does nothing.
        /// </summary>
        private MainForm _mainForm;
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private RadioButton rbPurgeDB;
        private RadioButton rbPurgeEventsDate;
        private DateTimePicker timePurgePicker;
        private DateTimePicker datePurgePicker;
        private Label LbldatePurge;
        private Button btnPurge;

        public PurgeDBForm(MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
        }

        private void RBPurgeEventsDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date label and both pickers stay visible only while purging by date.
            if (rbPurgeEventsDate.Checked)
            {
                LbldatePurge.Visible = true;
                datePurgePicker.Visible = true;
                timePurgePicker.Visible = true;
            }
            else
            {
                LbldatePurge.Visible = false;
                datePurgePicker.Visible = false;
                timePurgePicker.Visible = false;
            }
        }
        
        private void btnPurge_Click(object sender, EventArgs e)
        {
            if (_mainForm != null)
            {
                string sDate;
                DateTime dtPurge;

                // Date and time come from separate pickers, so they are joined as text and parsed
                // back using the current culture's formats.
                sDate = datePurgePicker.Value.ToShortDateString();
                sDate = sDate + " " + timePurgePicker.Value.ToLongTimeString();
                dtPurge = DateTime.Parse(sDate);
                // Picker values are local time, and the cutoff is passed on as UTC.
                dtPurge = dtPurge.ToUniversalTime();

                // The cutoff is sent even when the whole database is chosen.
                _mainForm.PurgeDataBase(dtPurge, rbPurgeDB.Checked);
            }
        }

        #region "Windows Form Designer generated code"

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by Windows Form Designer
        //Do not modify this procedure using the code editor.
        private void InitializeComponent()
        {
            btnCancel = new Button();
            rbPurgeDB = new RadioButton();
            rbPurgeEventsDate = new RadioButton();
            timePurgePicker = new DateTimePicker();
            datePurgePicker = new DateTimePicker();
            LbldatePurge = new Label();
            btnPurge = new Button();
            SuspendLayout();

            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.OK;
            btnCancel.Location = new System.Drawing.Point(273, 123);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;

            // rbPurgeDB
            //
            rbPurgeDB.AutoSize = true;
            rbPurgeDB.Location = new System.Drawing.Point(77, 24);
            rbPurgeDB.Name = "rbPurgeDB";
            rbPurgeDB.Size = new System.Drawing.Size(102, 17);
            rbPurgeDB.TabIndex = 1;
            rbPurgeDB.Text = "Purge Database";
            rbPurgeDB.UseVisualStyleBackColor = true;

            // rbPurgeEventsDate
            //
            rbPurgeEventsDate.AutoSize = true;
            rbPurgeEventsDate.Checked = true;
            rbPurgeEventsDate.Location = new System.Drawing.Point(77, 54);
            rbPurgeEventsDate.Name = "rbPurgeEventsDate";
            rbPurgeEventsDate.Size = new System.Drawing.Size(219, 17);
            rbPurgeEventsDate.TabIndex = 2;
            rbPurgeEventsDate.TabStop = true;
            rbPurgeEventsDate.Text = "Purge old events based on selected date";
            rbPurgeEventsDate.UseVisualStyleBackColor = true;
            rbPurgeEventsDate.CheckedChanged += new EventHandler(RBPurgeEventsDate_CheckedChanged);

            // timePurgePicker
            //
            timePurgePicker.Format = DateTimePickerFormat.Time;
            timePurgePicker.Location = new System.Drawing.Point(253, 87);
            timePurgePicker.Name = "timePurgePicker";
            timePurgePicker.ShowUpDown = true;
            timePurgePicker.Size = new System.Drawing.Size(93, 20);
            timePurgePicker.TabIndex = 17;

            // datePurgePicker
            //
            datePurgePicker.Format = DateTimePickerFormat.Short;
            datePurgePicker.Location = new System.Drawing.Point(154, 87);
            datePurgePicker.Name = "datePurgePicker";
            datePurgePicker.Size = new System.Drawing.Size(93, 20);
            datePurgePicker.TabIndex = 16;

            // LbldatePurge
            //
            LbldatePurge.AutoSize = true;
            LbldatePurge.Location = new System.Drawing.Point(8, 89);
            LbldatePurge.Name = "LbldatePurge";
            LbldatePurge.Size = new System.Drawing.Size(140, 13);
            LbldatePurge.TabIndex = 19;
            LbldatePurge.Text = "Purge Events Prior To Date:";

            // btnPurge
            //
            btnPurge.Location = new System.Drawing.Point(192, 123);
            btnPurge.Name = "btnPurge";
            btnPurge.Size = new System.Drawing.Size(75, 23);
            btnPurge.TabIndex = 20;
            btnPurge.Text = "Purge";
            btnPurge.UseVisualStyleBackColor = true;
            btnPurge.Click += new EventHandler(btnPurge_Click);

            // PurgeDBForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(364, 159);
            Controls.Add(btnPurge);
            Controls.Add(LbldatePurge);
            Controls.Add(timePurgePicker);
            Controls.Add(datePurgePicker);
            Controls.Add(rbPurgeEventsDate);
            Controls.Add(rbPurgeDB);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PurgeDBForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Purge Database";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
