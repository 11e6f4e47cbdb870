namespace CymeTec.PBReports
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.eventLog = new System.Diagnostics.EventLog();
            this.comboBoxSource = new System.Windows.Forms.ComboBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.comboBoxEventId = new System.Windows.Forms.ComboBox();
            this.labelEventId = new System.Windows.Forms.Label();
            this.comboBoxUser = new System.Windows.Forms.ComboBox();
            this.comboBoxComputer = new System.Windows.Forms.ComboBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.labelComputer = new System.Windows.Forms.Label();
            this.textBoxNumEvents = new System.Windows.Forms.TextBox();
            this.labelNumEvents = new System.Windows.Forms.Label();
            this.comboBoxApplication = new System.Windows.Forms.ComboBox();
            this.labelApplication = new System.Windows.Forms.Label();
            this.dateFromPicker = new System.Windows.Forms.DateTimePicker();
            this.timeFromPicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timeToPicker = new System.Windows.Forms.DateTimePicker();
            this.dateToPicker = new System.Windows.Forms.DateTimePicker();
            this.checkBoxFilterDateTime = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonFilterDT = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.comboBoxRuleType = new System.Windows.Forms.ComboBox();
            this.labelRuleType = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.checkBoxUseLocalTime = new System.Windows.Forms.CheckBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.numUpDwnMaxEvents = new System.Windows.Forms.NumericUpDown();
            this.lblMaxEvents = new System.Windows.Forms.Label();
            this.btnUpdateDB = new System.Windows.Forms.Button();
            this.chkBoxReqPrivileges = new System.Windows.Forms.CheckBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblPgNum = new System.Windows.Forms.Label();
            this.lblPgTxt = new System.Windows.Forms.Label();
            this.txtBxTotalEvents = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOf = new System.Windows.Forms.Label();
            this.lblPages = new System.Windows.Forms.Label();
            this.lblShowing = new System.Windows.Forms.Label();
            this.lblNumShowing = new System.Windows.Forms.Label();
            this.btnPurgeDB = new System.Windows.Forms.Button();
            this.chkBxMultiARG = new System.Windows.Forms.CheckBox();
            this.btnGenRpt = new System.Windows.Forms.Button();
            this.cmboBxLaunchTimes = new System.Windows.Forms.ComboBox();
            this.btnOptions = new System.Windows.Forms.Button();
            this.cmboBxMultiArg = new System.Windows.Forms.ComboBox();
            this.btnExclusions = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkBxFlagged = new System.Windows.Forms.CheckBox();
            this.comboBoxPublisher = new System.Windows.Forms.ComboBox();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.grpBxFilterSelect = new System.Windows.Forms.GroupBox();
            this.txtBxGrp = new System.Windows.Forms.TextBox();
            this.btnBrwsGroup = new System.Windows.Forms.Button();
            this.lblGrp = new System.Windows.Forms.Label();
            this.btnBrwsComputer = new System.Windows.Forms.Button();
            this.btnBrwsUser = new System.Windows.Forms.Button();
            this.exclusionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnMaxEvents)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpBxFilterSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // eventLog
            // 
            this.eventLog.SynchronizingObject = this;
            // 
            // comboBoxSource
            // 
            this.comboBoxSource.FormattingEnabled = true;
            this.comboBoxSource.Location = new System.Drawing.Point(604, 525);
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.Size = new System.Drawing.Size(24, 21);
            this.comboBoxSource.TabIndex = 0;
            this.comboBoxSource.Visible = false;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new System.Drawing.Point(10, 160);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Wheat;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowHeadersWidth = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(944, 189);
            this.dataGridView.StandardTab = true;
            this.dataGridView.TabIndex = 1;
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            // 
            // comboBoxEventId
            // 
            this.comboBoxEventId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxEventId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxEventId.FormattingEnabled = true;
            this.comboBoxEventId.Location = new System.Drawing.Point(193, 126);
            this.comboBoxEventId.Name = "comboBoxEventId";
            this.comboBoxEventId.Size = new System.Drawing.Size(163, 21);
            this.comboBoxEventId.TabIndex = 9;
            this.comboBoxEventId.SelectedIndexChanged += new System.EventHandler(this.comboBoxEventId_SelectedIndexChanged);
            // 
            // labelEventId
            // 
            this.labelEventId.AutoSize = true;
            this.labelEventId.Location = new System.Drawing.Point(255, 110);
            this.labelEventId.Name = "labelEventId";
            this.labelEventId.Size = new System.Drawing.Size(35, 13);
            this.labelEventId.TabIndex = 4;
            this.labelEventId.Text = "Event";
            // 
            // comboBoxUser
            // 
            this.comboBoxUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxUser.FormattingEnabled = true;
            this.comboBoxUser.Location = new System.Drawing.Point(8, 37);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Size = new System.Drawing.Size(146, 21);
            this.comboBoxUser.TabIndex = 0;
            this.comboBoxUser.SelectedIndexChanged += new System.EventHandler(this.comboBoxUser_SelectedIndexChanged);
            // 
            // comboBoxComputer
            // 
            this.comboBoxComputer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxComputer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxComputer.FormattingEnabled = true;
            this.comboBoxComputer.Location = new System.Drawing.Point(8, 85);
            this.comboBoxComputer.Name = "comboBoxComputer";
            this.comboBoxComputer.Size = new System.Drawing.Size(146, 21);
            this.comboBoxComputer.TabIndex = 4;
            this.comboBoxComputer.SelectedIndexChanged += new System.EventHandler(this.comboBoxComputer_SelectedIndexChanged);
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(60, 17);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(29, 13);
            this.labelUser.TabIndex = 7;
            this.labelUser.Text = "User";
            // 
            // labelComputer
            // 
            this.labelComputer.AutoSize = true;
            this.labelComputer.Location = new System.Drawing.Point(54, 65);
            this.labelComputer.Name = "labelComputer";
            this.labelComputer.Size = new System.Drawing.Size(52, 13);
            this.labelComputer.TabIndex = 8;
            this.labelComputer.Text = "Computer";
            // 
            // textBoxNumEvents
            // 
            this.textBoxNumEvents.Location = new System.Drawing.Point(904, 45);
            this.textBoxNumEvents.Name = "textBoxNumEvents";
            this.textBoxNumEvents.ReadOnly = true;
            this.textBoxNumEvents.Size = new System.Drawing.Size(50, 20);
            this.textBoxNumEvents.TabIndex = 32;
            this.textBoxNumEvents.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelNumEvents
            // 
            this.labelNumEvents.AutoSize = true;
            this.labelNumEvents.Location = new System.Drawing.Point(895, 24);
            this.labelNumEvents.Name = "labelNumEvents";
            this.labelNumEvents.Size = new System.Drawing.Size(64, 13);
            this.labelNumEvents.TabIndex = 10;
            this.labelNumEvents.Text = "# of events:";
            // 
            // comboBoxApplication
            // 
            this.comboBoxApplication.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxApplication.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxApplication.FormattingEnabled = true;
            this.comboBoxApplication.Location = new System.Drawing.Point(193, 85);
            this.comboBoxApplication.Name = "comboBoxApplication";
            this.comboBoxApplication.Size = new System.Drawing.Size(163, 21);
            this.comboBoxApplication.TabIndex = 6;
            this.comboBoxApplication.SelectedIndexChanged += new System.EventHandler(this.comboBoxApplication_SelectedIndexChanged);
            // 
            // labelApplication
            // 
            this.labelApplication.AutoSize = true;
            this.labelApplication.Location = new System.Drawing.Point(246, 65);
            this.labelApplication.Name = "labelApplication";
            this.labelApplication.Size = new System.Drawing.Size(59, 13);
            this.labelApplication.TabIndex = 12;
            this.labelApplication.Text = "Application";
            // 
            // dateFromPicker
            // 
            this.dateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFromPicker.Location = new System.Drawing.Point(681, 60);
            this.dateFromPicker.Name = "dateFromPicker";
            this.dateFromPicker.Size = new System.Drawing.Size(93, 20);
            this.dateFromPicker.TabIndex = 12;
            // 
            // timeFromPicker
            // 
            this.timeFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeFromPicker.Location = new System.Drawing.Point(780, 60);
            this.timeFromPicker.Name = "timeFromPicker";
            this.timeFromPicker.ShowUpDown = true;
            this.timeFromPicker.Size = new System.Drawing.Size(93, 20);
            this.timeFromPicker.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(643, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "From:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(653, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "To:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeToPicker
            // 
            this.timeToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeToPicker.Location = new System.Drawing.Point(780, 85);
            this.timeToPicker.Name = "timeToPicker";
            this.timeToPicker.ShowUpDown = true;
            this.timeToPicker.Size = new System.Drawing.Size(93, 20);
            this.timeToPicker.TabIndex = 15;
            // 
            // dateToPicker
            // 
            this.dateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateToPicker.Location = new System.Drawing.Point(681, 85);
            this.dateToPicker.Name = "dateToPicker";
            this.dateToPicker.Size = new System.Drawing.Size(93, 20);
            this.dateToPicker.TabIndex = 14;
            // 
            // checkBoxFilterDateTime
            // 
            this.checkBoxFilterDateTime.AutoSize = true;
            this.checkBoxFilterDateTime.Location = new System.Drawing.Point(519, 55);
            this.checkBoxFilterDateTime.Name = "checkBoxFilterDateTime";
            this.checkBoxFilterDateTime.Size = new System.Drawing.Size(111, 17);
            this.checkBoxFilterDateTime.TabIndex = 11;
            this.checkBoxFilterDateTime.Text = "Filter by DateTime";
            this.checkBoxFilterDateTime.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(516, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(357, 30);
            this.label3.TabIndex = 10;
            this.label3.Text = "To filter by date and time, check Filter by DateTime, enter From and To values, and click Filter DateTime.";
            // 
            // buttonFilterDT
            // 
            this.buttonFilterDT.Location = new System.Drawing.Point(519, 95);
            this.buttonFilterDT.Name = "buttonFilterDT";
            this.buttonFilterDT.Size = new System.Drawing.Size(96, 23);
            this.buttonFilterDT.TabIndex = 16;
            this.buttonFilterDT.Text = "Filter DateTime";
            this.buttonFilterDT.UseVisualStyleBackColor = true;
            this.buttonFilterDT.Click += new System.EventHandler(this.buttonFilterDT_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(880, 639);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // comboBoxRuleType
            // 
            this.comboBoxRuleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxRuleType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxRuleType.FormattingEnabled = true;
            this.comboBoxRuleType.Location = new System.Drawing.Point(365, 37);
            this.comboBoxRuleType.Name = "comboBoxRuleType";
            this.comboBoxRuleType.Size = new System.Drawing.Size(136, 21);
            this.comboBoxRuleType.TabIndex = 3;
            this.comboBoxRuleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRuleType_SelectedIndexChanged);
            // 
            // labelRuleType
            // 
            this.labelRuleType.AutoSize = true;
            this.labelRuleType.Location = new System.Drawing.Point(406, 17);
            this.labelRuleType.Name = "labelRuleType";
            this.labelRuleType.Size = new System.Drawing.Size(53, 13);
            this.labelRuleType.TabIndex = 24;
            this.labelRuleType.Text = "RuleType";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(797, 639);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 23);
            this.buttonRefresh.TabIndex = 7;
            this.buttonRefresh.Text = "Refresh Data";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // checkBoxUseLocalTime
            // 
            this.checkBoxUseLocalTime.AutoSize = true;
            this.checkBoxUseLocalTime.Location = new System.Drawing.Point(519, 74);
            this.checkBoxUseLocalTime.Name = "checkBoxUseLocalTime";
            this.checkBoxUseLocalTime.Size = new System.Drawing.Size(100, 17);
            this.checkBoxUseLocalTime.TabIndex = 17;
            this.checkBoxUseLocalTime.Text = "Use Local Time";
            this.checkBoxUseLocalTime.UseVisualStyleBackColor = true;
            this.checkBoxUseLocalTime.CheckedChanged += new System.EventHandler(this.CheckBoxUseLocalTime_CheckedChanged);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(12, 349);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxMessage.Size = new System.Drawing.Size(659, 254);
            this.textBoxMessage.TabIndex = 2;
            this.textBoxMessage.WordWrap = false;
            // 
            // numUpDwnMaxEvents
            // 
            this.numUpDwnMaxEvents.Location = new System.Drawing.Point(101, 641);
            this.numUpDwnMaxEvents.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numUpDwnMaxEvents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDwnMaxEvents.Name = "numUpDwnMaxEvents";
            this.numUpDwnMaxEvents.Size = new System.Drawing.Size(57, 20);
            this.numUpDwnMaxEvents.TabIndex = 11;
            this.numUpDwnMaxEvents.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numUpDwnMaxEvents.ValueChanged += new System.EventHandler(this.numUpDwnMaxEvents_ValueChanged);
            this.numUpDwnMaxEvents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUpDwnMaxEvents_KeyPress);
            // 
            // lblMaxEvents
            // 
            this.lblMaxEvents.AutoSize = true;
            this.lblMaxEvents.Location = new System.Drawing.Point(12, 644);
            this.lblMaxEvents.Name = "lblMaxEvents";
            this.lblMaxEvents.Size = new System.Drawing.Size(88, 13);
            this.lblMaxEvents.TabIndex = 30;
            this.lblMaxEvents.Text = "Events per page:";
            // 
            // btnUpdateDB
            // 
            this.btnUpdateDB.Location = new System.Drawing.Point(879, 609);
            this.btnUpdateDB.Name = "btnUpdateDB";
            this.btnUpdateDB.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateDB.TabIndex = 10;
            this.btnUpdateDB.Text = "Update DB";
            this.btnUpdateDB.UseVisualStyleBackColor = true;
            this.btnUpdateDB.Visible = false;
            this.btnUpdateDB.Click += new System.EventHandler(this.btnUpdateDB_Click);
            // 
            // chkBoxReqPrivileges
            // 
            this.chkBoxReqPrivileges.AutoSize = true;
            this.chkBoxReqPrivileges.Location = new System.Drawing.Point(37, 53);
            this.chkBoxReqPrivileges.Name = "chkBoxReqPrivileges";
            this.chkBoxReqPrivileges.Size = new System.Drawing.Size(209, 17);
            this.chkBoxReqPrivileges.TabIndex = 0;
            this.chkBoxReqPrivileges.Text = "Show Applications Requiring Privileges";
            this.chkBoxReqPrivileges.UseVisualStyleBackColor = true;
            this.chkBoxReqPrivileges.CheckedChanged += new System.EventHandler(this.chkBoxReqPrivileges_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(399, 639);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(29, 23);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(258, 639);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(29, 23);
            this.btnPrevious.TabIndex = 13;
            this.btnPrevious.Text = "<<";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblPgNum
            // 
            this.lblPgNum.Location = new System.Drawing.Point(323, 644);
            this.lblPgNum.Name = "lblPgNum";
            this.lblPgNum.Size = new System.Drawing.Size(25, 13);
            this.lblPgNum.TabIndex = 15;
            this.lblPgNum.Text = "1";
            this.lblPgNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPgTxt
            // 
            this.lblPgTxt.AutoSize = true;
            this.lblPgTxt.Location = new System.Drawing.Point(289, 644);
            this.lblPgTxt.Name = "lblPgTxt";
            this.lblPgTxt.Size = new System.Drawing.Size(32, 13);
            this.lblPgTxt.TabIndex = 14;
            this.lblPgTxt.Text = "Page";
            // 
            // txtBxTotalEvents
            // 
            this.txtBxTotalEvents.Location = new System.Drawing.Point(904, 87);
            this.txtBxTotalEvents.Name = "txtBxTotalEvents";
            this.txtBxTotalEvents.ReadOnly = true;
            this.txtBxTotalEvents.Size = new System.Drawing.Size(50, 20);
            this.txtBxTotalEvents.TabIndex = 33;
            this.txtBxTotalEvents.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(908, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Total #";
            // 
            // lblOf
            // 
            this.lblOf.AutoSize = true;
            this.lblOf.Location = new System.Drawing.Point(350, 644);
            this.lblOf.Name = "lblOf";
            this.lblOf.Size = new System.Drawing.Size(16, 13);
            this.lblOf.TabIndex = 41;
            this.lblOf.Text = "of";
            this.lblOf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point(369, 644);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(25, 13);
            this.lblPages.TabIndex = 16;
            this.lblPages.Text = "1";
            this.lblPages.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblShowing
            // 
            this.lblShowing.AutoSize = true;
            this.lblShowing.Location = new System.Drawing.Point(166, 644);
            this.lblShowing.Name = "lblShowing";
            this.lblShowing.Size = new System.Drawing.Size(51, 13);
            this.lblShowing.TabIndex = 43;
            this.lblShowing.Text = "Showing:";
            // 
            // lblNumShowing
            // 
            this.lblNumShowing.AutoSize = true;
            this.lblNumShowing.Location = new System.Drawing.Point(215, 644);
            this.lblNumShowing.Name = "lblNumShowing";
            this.lblNumShowing.Size = new System.Drawing.Size(31, 13);
            this.lblNumShowing.TabIndex = 12;
            this.lblNumShowing.Text = "5000";
            // 
            // btnPurgeDB
            // 
            this.btnPurgeDB.Location = new System.Drawing.Point(799, 609);
            this.btnPurgeDB.Name = "btnPurgeDB";
            this.btnPurgeDB.Size = new System.Drawing.Size(75, 23);
            this.btnPurgeDB.TabIndex = 9;
            this.btnPurgeDB.Text = "Purge DB";
            this.btnPurgeDB.UseVisualStyleBackColor = true;
            this.btnPurgeDB.Visible = false;
            this.btnPurgeDB.Click += new System.EventHandler(this.btnPurgeDB_Click);
            // 
            // chkBxMultiARG
            // 
            this.chkBxMultiARG.AutoSize = true;
            this.chkBxMultiARG.Location = new System.Drawing.Point(37, 99);
            this.chkBxMultiARG.Name = "chkBxMultiARG";
            this.chkBxMultiARG.Size = new System.Drawing.Size(229, 17);
            this.chkBxMultiARG.TabIndex = 2;
            this.chkBxMultiARG.Text = "Filter Applications for Multiple Rule Creation";
            this.chkBxMultiARG.UseVisualStyleBackColor = true;
            this.chkBxMultiARG.Visible = false;
            this.chkBxMultiARG.CheckedChanged += new System.EventHandler(this.chkBxMultiARG_CheckedChanged);
            // 
            // btnGenRpt
            // 
            this.btnGenRpt.Location = new System.Drawing.Point(711, 639);
            this.btnGenRpt.Name = "btnGenRpt";
            this.btnGenRpt.Size = new System.Drawing.Size(83, 23);
            this.btnGenRpt.TabIndex = 6;
            this.btnGenRpt.Text = "Create Report";
            this.btnGenRpt.UseVisualStyleBackColor = true;
            this.btnGenRpt.Click += new System.EventHandler(this.btnGenRpt_Click);
            // 
            // cmboBxLaunchTimes
            // 
            this.cmboBxLaunchTimes.FormattingEnabled = true;
            this.cmboBxLaunchTimes.Location = new System.Drawing.Point(37, 217);
            this.cmboBxLaunchTimes.Name = "cmboBxLaunchTimes";
            this.cmboBxLaunchTimes.Size = new System.Drawing.Size(187, 21);
            this.cmboBxLaunchTimes.TabIndex = 4;
            this.cmboBxLaunchTimes.SelectedIndexChanged += new System.EventHandler(this.cmboBxLaunchTimes_SelectedIndexChanged);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(625, 639);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(83, 23);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Options";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // cmboBxMultiArg
            // 
            this.cmboBxMultiArg.FormattingEnabled = true;
            this.cmboBxMultiArg.Location = new System.Drawing.Point(37, 122);
            this.cmboBxMultiArg.Name = "cmboBxMultiArg";
            this.cmboBxMultiArg.Size = new System.Drawing.Size(183, 21);
            this.cmboBxMultiArg.TabIndex = 3;
            this.cmboBxMultiArg.Visible = false;
            this.cmboBxMultiArg.SelectedIndexChanged += new System.EventHandler(this.cmboBxMultiArg_SelectedIndexChanged);
            // 
            // btnExclusions
            // 
            this.btnExclusions.Location = new System.Drawing.Point(500, 639);
            this.btnExclusions.Name = "btnExclusions";
            this.btnExclusions.Size = new System.Drawing.Size(122, 23);
            this.btnExclusions.TabIndex = 4;
            this.btnExclusions.Text = "Excluded and Flagged";
            this.btnExclusions.UseVisualStyleBackColor = true;
            this.btnExclusions.Click += new System.EventHandler(this.btnExclusions_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkBxFlagged);
            this.groupBox1.Controls.Add(this.chkBoxReqPrivileges);
            this.groupBox1.Controls.Add(this.chkBxMultiARG);
            this.groupBox1.Controls.Add(this.cmboBxMultiArg);
            this.groupBox1.Controls.Add(this.cmboBxLaunchTimes);
            this.groupBox1.Location = new System.Drawing.Point(672, 353);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 251);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application Filtering Options";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(51, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(156, 13);
            this.label5.TabIndex = 55;
            this.label5.Text = "Select Application Launch Filter";
            // 
            // chkBxFlagged
            // 
            this.chkBxFlagged.AutoSize = true;
            this.chkBxFlagged.Location = new System.Drawing.Point(37, 76);
            this.chkBxFlagged.Name = "chkBxFlagged";
            this.chkBxFlagged.Size = new System.Drawing.Size(176, 17);
            this.chkBxFlagged.TabIndex = 1;
            this.chkBxFlagged.Text = "Show only Flagged Applications";
            this.chkBxFlagged.UseVisualStyleBackColor = true;
            this.chkBxFlagged.CheckedChanged += new System.EventHandler(this.chkBxFlagged_CheckedChanged);
            // 
            // comboBoxPublisher
            // 
            this.comboBoxPublisher.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPublisher.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPublisher.FormattingEnabled = true;
            this.comboBoxPublisher.Location = new System.Drawing.Point(193, 37);
            this.comboBoxPublisher.Name = "comboBoxPublisher";
            this.comboBoxPublisher.Size = new System.Drawing.Size(163, 21);
            this.comboBoxPublisher.TabIndex = 2;
            this.comboBoxPublisher.SelectedIndexChanged += new System.EventHandler(this.comboBoxPublisher_SelectedIndexChanged);
            // 
            // lblPublisher
            // 
            this.lblPublisher.AutoSize = true;
            this.lblPublisher.Location = new System.Drawing.Point(246, 17);
            this.lblPublisher.Name = "lblPublisher";
            this.lblPublisher.Size = new System.Drawing.Size(50, 13);
            this.lblPublisher.TabIndex = 57;
            this.lblPublisher.Text = "Publisher";
            // 
            // grpBxFilterSelect
            // 
            this.grpBxFilterSelect.Controls.Add(this.txtBxGrp);
            this.grpBxFilterSelect.Controls.Add(this.btnBrwsGroup);
            this.grpBxFilterSelect.Controls.Add(this.lblGrp);
            this.grpBxFilterSelect.Controls.Add(this.btnBrwsComputer);
            this.grpBxFilterSelect.Controls.Add(this.btnBrwsUser);
            this.grpBxFilterSelect.Controls.Add(this.label3);
            this.grpBxFilterSelect.Controls.Add(this.dateFromPicker);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxPublisher);
            this.grpBxFilterSelect.Controls.Add(this.timeFromPicker);
            this.grpBxFilterSelect.Controls.Add(this.lblPublisher);
            this.grpBxFilterSelect.Controls.Add(this.label1);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxEventId);
            this.grpBxFilterSelect.Controls.Add(this.dateToPicker);
            this.grpBxFilterSelect.Controls.Add(this.labelEventId);
            this.grpBxFilterSelect.Controls.Add(this.timeToPicker);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxUser);
            this.grpBxFilterSelect.Controls.Add(this.label2);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxComputer);
            this.grpBxFilterSelect.Controls.Add(this.checkBoxFilterDateTime);
            this.grpBxFilterSelect.Controls.Add(this.labelUser);
            this.grpBxFilterSelect.Controls.Add(this.buttonFilterDT);
            this.grpBxFilterSelect.Controls.Add(this.labelComputer);
            this.grpBxFilterSelect.Controls.Add(this.checkBoxUseLocalTime);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxApplication);
            this.grpBxFilterSelect.Controls.Add(this.labelApplication);
            this.grpBxFilterSelect.Controls.Add(this.comboBoxRuleType);
            this.grpBxFilterSelect.Controls.Add(this.labelRuleType);
            this.grpBxFilterSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpBxFilterSelect.Location = new System.Drawing.Point(11, 2);
            this.grpBxFilterSelect.Name = "grpBxFilterSelect";
            this.grpBxFilterSelect.Size = new System.Drawing.Size(881, 155);
            this.grpBxFilterSelect.TabIndex = 0;
            this.grpBxFilterSelect.TabStop = false;
            this.grpBxFilterSelect.Text = "Filter Options";
            // 
            // txtBxGrp
            // 
            this.txtBxGrp.Location = new System.Drawing.Point(8, 126);
            this.txtBxGrp.Name = "txtBxGrp";
            this.txtBxGrp.ReadOnly = true;
            this.txtBxGrp.Size = new System.Drawing.Size(146, 20);
            this.txtBxGrp.TabIndex = 7;
            // 
            // btnBrwsGroup
            // 
            this.btnBrwsGroup.Location = new System.Drawing.Point(158, 124);
            this.btnBrwsGroup.Name = "btnBrwsGroup";
            this.btnBrwsGroup.Size = new System.Drawing.Size(24, 23);
            this.btnBrwsGroup.TabIndex = 8;
            this.btnBrwsGroup.Text = "...";
            this.btnBrwsGroup.UseVisualStyleBackColor = true;
            this.btnBrwsGroup.Click += new System.EventHandler(this.btnBrwsGroup_Click);
            // 
            // lblGrp
            // 
            this.lblGrp.AutoSize = true;
            this.lblGrp.Location = new System.Drawing.Point(60, 110);
            this.lblGrp.Name = "lblGrp";
            this.lblGrp.Size = new System.Drawing.Size(36, 13);
            this.lblGrp.TabIndex = 60;
            this.lblGrp.Text = "Group";
            // 
            // btnBrwsComputer
            // 
            this.btnBrwsComputer.Location = new System.Drawing.Point(158, 84);
            this.btnBrwsComputer.Name = "btnBrwsComputer";
            this.btnBrwsComputer.Size = new System.Drawing.Size(24, 23);
            this.btnBrwsComputer.TabIndex = 5;
            this.btnBrwsComputer.Text = "...";
            this.btnBrwsComputer.UseVisualStyleBackColor = true;
            this.btnBrwsComputer.Click += new System.EventHandler(this.btnBrwsComputer_Click);
            // 
            // btnBrwsUser
            // 
            this.btnBrwsUser.Location = new System.Drawing.Point(158, 36);
            this.btnBrwsUser.Name = "btnBrwsUser";
            this.btnBrwsUser.Size = new System.Drawing.Size(24, 23);
            this.btnBrwsUser.TabIndex = 1;
            this.btnBrwsUser.Text = "...";
            this.btnBrwsUser.UseVisualStyleBackColor = true;
            this.btnBrwsUser.Click += new System.EventHandler(this.btnBrwsUser_Click);
            // 
            // exclusionBindingSource
            // 
            this.exclusionBindingSource.DataSource = typeof(Exclusion);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(966, 669);
            this.Controls.Add(this.grpBxFilterSelect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExclusions);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnGenRpt);
            this.Controls.Add(this.btnPurgeDB);
            this.Controls.Add(this.lblNumShowing);
            this.Controls.Add(this.lblShowing);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.lblOf);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBxTotalEvents);
            this.Controls.Add(this.lblPgTxt);
            this.Controls.Add(this.lblPgNum);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnUpdateDB);
            this.Controls.Add(this.lblMaxEvents);
            this.Controls.Add(this.numUpDwnMaxEvents);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelNumEvents);
            this.Controls.Add(this.textBoxNumEvents);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.comboBoxSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PowerBroker Desktops Reporting Console";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnMaxEvents)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpBxFilterSelect.ResumeLayout(false);
            this.grpBxFilterSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Diagnostics.EventLog eventLog;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ComboBox comboBoxSource;
        private System.Windows.Forms.ComboBox comboBoxEventId;
        private System.Windows.Forms.Label labelEventId;
        private System.Windows.Forms.Label labelComputer;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.ComboBox comboBoxComputer;
        private System.Windows.Forms.ComboBox comboBoxUser;
        private System.Windows.Forms.Label labelNumEvents;
        private System.Windows.Forms.TextBox textBoxNumEvents;
        private System.Windows.Forms.Label labelApplication;
        private System.Windows.Forms.ComboBox comboBoxApplication;
        private System.Windows.Forms.DateTimePicker dateFromPicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker timeToPicker;
        private System.Windows.Forms.DateTimePicker dateToPicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker timeFromPicker;
        private System.Windows.Forms.Button buttonFilterDT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxFilterDateTime;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelRuleType;
        private System.Windows.Forms.ComboBox comboBoxRuleType;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.CheckBox checkBoxUseLocalTime;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Label lblMaxEvents;
        private System.Windows.Forms.NumericUpDown numUpDwnMaxEvents;
        private System.Windows.Forms.Button btnUpdateDB;
        private System.Windows.Forms.CheckBox chkBoxReqPrivileges;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblPgNum;
        private System.Windows.Forms.Label lblPgTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBxTotalEvents;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.Label lblOf;
        private System.Windows.Forms.Label lblNumShowing;
        private System.Windows.Forms.Label lblShowing;
        private System.Windows.Forms.Button btnPurgeDB;
        private System.Windows.Forms.CheckBox chkBxMultiARG;
        private System.Windows.Forms.BindingSource exclusionBindingSource;
        private System.Windows.Forms.Button btnGenRpt;
        private System.Windows.Forms.ComboBox cmboBxLaunchTimes;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.ComboBox cmboBxMultiArg;
        private System.Windows.Forms.Button btnExclusions;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkBxFlagged;
        private System.Windows.Forms.Label lblPublisher;
        private System.Windows.Forms.ComboBox comboBoxPublisher;
        private System.Windows.Forms.GroupBox grpBxFilterSelect;
        private System.Windows.Forms.Button btnBrwsUser;
        private System.Windows.Forms.Button btnBrwsComputer;
        private System.Windows.Forms.TextBox txtBxGrp;
        private System.Windows.Forms.Button btnBrwsGroup;
        private System.Windows.Forms.Label lblGrp;
    }
}
