namespace TfsHelper.WinFrontEnd
{
    partial class frmDetails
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
            this.dtpFrom = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.gridTimes = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.timeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.workitemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meetingIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startDataGridViewDateTimePickerColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewDateTimePickerColumn();
            this.finishDataGridViewDateTimePickerColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewDateTimePickerColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TFSTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnFilter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.btnSaveChanges = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpFrom
            // 
            this.dtpFrom.CalendarTodayDate = new System.DateTime(2013, 11, 20, 0, 0, 0, 0);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(53, 39);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(105, 21);
            this.dtpFrom.TabIndex = 2;
            // 
            // gridTimes
            // 
            this.gridTimes.AllowUserToAddRows = false;
            this.gridTimes.AllowUserToDeleteRows = false;
            this.gridTimes.AutoGenerateColumns = false;
            this.gridTimes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTimes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeIdDataGridViewTextBoxColumn,
            this.workitemIdDataGridViewTextBoxColumn,
            this.meetingIdDataGridViewTextBoxColumn,
            this.startDataGridViewDateTimePickerColumn,
            this.finishDataGridViewDateTimePickerColumn,
            this.Time,
            this.TFSTime});
            this.gridTimes.DataSource = this.timeBindingSource;
            this.gridTimes.Location = new System.Drawing.Point(12, 70);
            this.gridTimes.Name = "gridTimes";
            this.gridTimes.Size = new System.Drawing.Size(586, 235);
            this.gridTimes.TabIndex = 6;
            this.gridTimes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTimes_CellEndEdit);
            this.gridTimes.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridTimes_DataBindingComplete);
            // 
            // timeIdDataGridViewTextBoxColumn
            // 
            this.timeIdDataGridViewTextBoxColumn.DataPropertyName = "TimeId";
            this.timeIdDataGridViewTextBoxColumn.HeaderText = "TimeId";
            this.timeIdDataGridViewTextBoxColumn.Name = "timeIdDataGridViewTextBoxColumn";
            this.timeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // workitemIdDataGridViewTextBoxColumn
            // 
            this.workitemIdDataGridViewTextBoxColumn.DataPropertyName = "WorkitemId";
            this.workitemIdDataGridViewTextBoxColumn.HeaderText = "WorkitemId";
            this.workitemIdDataGridViewTextBoxColumn.Name = "workitemIdDataGridViewTextBoxColumn";
            this.workitemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // meetingIdDataGridViewTextBoxColumn
            // 
            this.meetingIdDataGridViewTextBoxColumn.DataPropertyName = "MeetingId";
            this.meetingIdDataGridViewTextBoxColumn.HeaderText = "MeetingId";
            this.meetingIdDataGridViewTextBoxColumn.Name = "meetingIdDataGridViewTextBoxColumn";
            this.meetingIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // startDataGridViewDateTimePickerColumn
            // 
            this.startDataGridViewDateTimePickerColumn.CalendarTodayDate = new System.DateTime(2013, 11, 20, 0, 0, 0, 0);
            this.startDataGridViewDateTimePickerColumn.Checked = false;
            this.startDataGridViewDateTimePickerColumn.CustomFormat = "MM/dd/yyyy hh:mm tt";
            this.startDataGridViewDateTimePickerColumn.DataPropertyName = "Start";
            this.startDataGridViewDateTimePickerColumn.FillWeight = 150F;
            this.startDataGridViewDateTimePickerColumn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDataGridViewDateTimePickerColumn.HeaderText = "Start";
            this.startDataGridViewDateTimePickerColumn.Name = "startDataGridViewDateTimePickerColumn";
            this.startDataGridViewDateTimePickerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.startDataGridViewDateTimePickerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.startDataGridViewDateTimePickerColumn.Width = 178;
            // 
            // finishDataGridViewDateTimePickerColumn
            // 
            this.finishDataGridViewDateTimePickerColumn.CalendarTodayDate = new System.DateTime(2013, 11, 20, 0, 0, 0, 0);
            this.finishDataGridViewDateTimePickerColumn.Checked = false;
            this.finishDataGridViewDateTimePickerColumn.CustomFormat = "MM/dd/yyyy hh:mm tt";
            this.finishDataGridViewDateTimePickerColumn.DataPropertyName = "Finish";
            this.finishDataGridViewDateTimePickerColumn.FillWeight = 150F;
            this.finishDataGridViewDateTimePickerColumn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.finishDataGridViewDateTimePickerColumn.HeaderText = "Finish";
            this.finishDataGridViewDateTimePickerColumn.Name = "finishDataGridViewDateTimePickerColumn";
            this.finishDataGridViewDateTimePickerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.finishDataGridViewDateTimePickerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.finishDataGridViewDateTimePickerColumn.Width = 177;
            // 
            // Time
            // 
            this.Time.FillWeight = 80F;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            // 
            // TFSTime
            // 
            this.TFSTime.FillWeight = 80F;
            this.TFSTime.HeaderText = "TFS Time";
            this.TFSTime.Name = "TFSTime";
            // 
            // timeBindingSource
            // 
            this.timeBindingSource.DataSource = typeof(Model.Time);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(586, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "label1";
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(311, 32);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 32);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.Values.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.AutoSize = true;
            this.lblTotalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTime.Location = new System.Drawing.Point(481, 317);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(58, 17);
            this.lblTotalTime.TabIndex = 7;
            this.lblTotalTime.Text = "TOTAL:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 43);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(169, 42);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 13);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.CalendarTodayDate = new System.DateTime(2013, 11, 20, 0, 0, 0, 0);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(198, 39);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(107, 21);
            this.dtpTo.TabIndex = 4;
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Enabled = false;
            this.btnSaveChanges.Location = new System.Drawing.Point(509, 32);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(89, 32);
            this.btnSaveChanges.TabIndex = 5;
            this.btnSaveChanges.Values.Text = "Save Changes";
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // frmDetails
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 343);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblTotalTime);
            this.Controls.Add(this.btnSaveChanges);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.gridTimes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Workitem Tracking Details";
            this.Load += new System.EventHandler(this.frmDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpFrom;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridTimes;
        private System.Windows.Forms.Label lblTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFilter;
        private System.Windows.Forms.BindingSource timeBindingSource;
        private System.Windows.Forms.Label lblTotalTime;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn workitemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn meetingIdDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewDateTimePickerColumn startDataGridViewDateTimePickerColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewDateTimePickerColumn finishDataGridViewDateTimePickerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn TFSTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSaveChanges;
    }
}
