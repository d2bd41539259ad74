namespace ReportRuby
{
    partial class fMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelStart = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelEnd = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.buttonEvents = new System.Windows.Forms.Button();
            this.buttonList = new System.Windows.Forms.Button();
            this.buttonSumm = new System.Windows.Forms.Button();
            this.checkedListBoxLifts = new System.Windows.Forms.CheckedListBox();
            this.listViewEvents = new System.Windows.Forms.ListView();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUMS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPKL = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEvent = new System.Windows.Forms.ColumnHeader();
            this.listViewSumm = new System.Windows.Forms.ListView();
            this.columnHeaderSummUMS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSummPKL = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSummAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBreak = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 15);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(13, 13);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "С";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(35, 12);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(175, 15);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(21, 13);
            this.labelEnd.TabIndex = 2;
            this.labelEnd.Text = "по";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(205, 12);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // buttonEvents
            // 
            this.buttonEvents.Location = new System.Drawing.Point(350, 10);
            this.buttonEvents.Name = "buttonEvents";
            this.buttonEvents.Size = new System.Drawing.Size(106, 23);
            this.buttonEvents.TabIndex = 4;
            this.buttonEvents.Text = "События...";
            this.buttonEvents.UseVisualStyleBackColor = true;
            this.buttonEvents.Click += new System.EventHandler(this.buttonEvents_Click);
            // 
            // buttonList
            // 
            this.buttonList.Location = new System.Drawing.Point(462, 10);
            this.buttonList.Name = "buttonList";
            this.buttonList.Size = new System.Drawing.Size(106, 23);
            this.buttonList.TabIndex = 5;
            this.buttonList.Text = "Список событий";
            this.buttonList.UseVisualStyleBackColor = true;
            this.buttonList.Click += new System.EventHandler(this.buttonList_Click);
            // 
            // buttonSumm
            // 
            this.buttonSumm.Location = new System.Drawing.Point(574, 10);
            this.buttonSumm.Name = "buttonSumm";
            this.buttonSumm.Size = new System.Drawing.Size(106, 23);
            this.buttonSumm.TabIndex = 6;
            this.buttonSumm.Text = "Простои";
            this.buttonSumm.UseVisualStyleBackColor = true;
            this.buttonSumm.Click += new System.EventHandler(this.buttonSumm_Click);
            // 
            // checkedListBoxLifts
            // 
            this.checkedListBoxLifts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxLifts.CheckOnClick = true;
            this.checkedListBoxLifts.FormattingEnabled = true;
            this.checkedListBoxLifts.Location = new System.Drawing.Point(12, 42);
            this.checkedListBoxLifts.Name = "checkedListBoxLifts";
            this.checkedListBoxLifts.Size = new System.Drawing.Size(250, 499);
            this.checkedListBoxLifts.TabIndex = 7;
            // 
            // listViewEvents
            // 
            this.listViewEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderUMS,
            this.columnHeaderPKL,
            this.columnHeaderAddress,
            this.columnHeaderEvent});
            this.listViewEvents.FullRowSelect = true;
            this.listViewEvents.Location = new System.Drawing.Point(268, 42);
            this.listViewEvents.Name = "listViewEvents";
            this.listViewEvents.Size = new System.Drawing.Size(604, 330);
            this.listViewEvents.TabIndex = 8;
            this.listViewEvents.UseCompatibleStateImageBehavior = false;
            this.listViewEvents.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Время";
            this.columnHeaderTime.Width = 120;
            // 
            // columnHeaderUMS
            // 
            this.columnHeaderUMS.Text = "УМС";
            this.columnHeaderUMS.Width = 40;
            // 
            // columnHeaderPKL
            // 
            this.columnHeaderPKL.Text = "ПКЛ";
            this.columnHeaderPKL.Width = 40;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Адрес";
            this.columnHeaderAddress.Width = 150;
            // 
            // columnHeaderEvent
            // 
            this.columnHeaderEvent.Text = "Событие";
            this.columnHeaderEvent.Width = 250;
            // 
            // listViewSumm
            // 
            this.listViewSumm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSumm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSummUMS,
            this.columnHeaderSummPKL,
            this.columnHeaderSummAddress,
            this.columnHeaderBreak});
            this.listViewSumm.FullRowSelect = true;
            this.listViewSumm.Location = new System.Drawing.Point(268, 378);
            this.listViewSumm.Name = "listViewSumm";
            this.listViewSumm.Size = new System.Drawing.Size(604, 163);
            this.listViewSumm.TabIndex = 9;
            this.listViewSumm.UseCompatibleStateImageBehavior = false;
            this.listViewSumm.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSummUMS
            // 
            this.columnHeaderSummUMS.Text = "УМС";
            this.columnHeaderSummUMS.Width = 40;
            // 
            // columnHeaderSummPKL
            // 
            this.columnHeaderSummPKL.Text = "ПКЛ";
            this.columnHeaderSummPKL.Width = 40;
            // 
            // columnHeaderSummAddress
            // 
            this.columnHeaderSummAddress.Text = "Адрес";
            this.columnHeaderSummAddress.Width = 150;
            // 
            // columnHeaderBreak
            // 
            this.columnHeaderBreak.Text = "Простой";
            this.columnHeaderBreak.Width = 120;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 553);
            this.Controls.Add(this.listViewSumm);
            this.Controls.Add(this.listViewEvents);
            this.Controls.Add(this.checkedListBoxLifts);
            this.Controls.Add(this.buttonSumm);
            this.Controls.Add(this.buttonList);
            this.Controls.Add(this.buttonEvents);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.labelStart);
            this.Name = "fMain";
            this.Text = "Отчет по журналу Рубин";
            this.Load += new System.EventHandler(this.fMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Button buttonEvents;
        private System.Windows.Forms.Button buttonList;
        private System.Windows.Forms.Button buttonSumm;
        private System.Windows.Forms.CheckedListBox checkedListBoxLifts;
        private System.Windows.Forms.ListView listViewEvents;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderUMS;
        private System.Windows.Forms.ColumnHeader columnHeaderPKL;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderEvent;
        private System.Windows.Forms.ListView listViewSumm;
        private System.Windows.Forms.ColumnHeader columnHeaderSummUMS;
        private System.Windows.Forms.ColumnHeader columnHeaderSummPKL;
        private System.Windows.Forms.ColumnHeader columnHeaderSummAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderBreak;
    }
}
