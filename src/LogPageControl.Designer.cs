namespace MailDeskHelper
{
    partial class LogPageControl
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel_pageLog;
        internal System.Windows.Forms.Label lblLogTitle;
        internal System.Windows.Forms.Label lblLogSubtitle;
        internal CardPanel cardLog;
        internal System.Windows.Forms.Label lblLogCardTitle;
        internal AppTextBox txtLog;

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
            this.tableLayoutPanel_pageLog = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogTitle = new System.Windows.Forms.Label();
            this.lblLogSubtitle = new System.Windows.Forms.Label();
            this.cardLog = new MailDeskHelper.CardPanel();
            this.lblLogCardTitle = new System.Windows.Forms.Label();
            this.txtLog = new MailDeskHelper.AppTextBox();
            this.tableLayoutPanel_pageLog.SuspendLayout();
            this.cardLog.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel_pageLog
            //
            this.tableLayoutPanel_pageLog.ColumnCount = 10;
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_pageLog.Controls.Add(this.lblLogTitle, 0, 0);
            this.tableLayoutPanel_pageLog.Controls.Add(this.lblLogSubtitle, 1, 0);
            this.tableLayoutPanel_pageLog.Controls.Add(this.cardLog, 0, 1);
            this.tableLayoutPanel_pageLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_pageLog.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_pageLog.Name = "tableLayoutPanel_pageLog";
            this.tableLayoutPanel_pageLog.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel_pageLog.RowCount = 2;
            this.tableLayoutPanel_pageLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_pageLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_pageLog.Size = new System.Drawing.Size(960, 620);
            this.tableLayoutPanel_pageLog.TabIndex = 10;
            //
            // lblLogTitle
            //
            this.lblLogTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15F);
            this.lblLogTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            this.lblLogTitle.Location = new System.Drawing.Point(16, 10);
            this.lblLogTitle.Margin = new System.Windows.Forms.Padding(8, 2, 8, 8);
            this.lblLogTitle.Name = "lblLogTitle";
            this.lblLogTitle.Size = new System.Drawing.Size(78, 28);
            this.lblLogTitle.TabIndex = 1;
            this.lblLogTitle.Text = "Log";
            //
            // lblLogSubtitle
            //
            this.tableLayoutPanel_pageLog.SetColumnSpan(this.lblLogSubtitle, 9);
            this.lblLogSubtitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogSubtitle.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            this.lblLogSubtitle.Location = new System.Drawing.Point(110, 16);
            this.lblLogSubtitle.Margin = new System.Windows.Forms.Padding(8);
            this.lblLogSubtitle.Name = "lblLogSubtitle";
            this.lblLogSubtitle.Size = new System.Drawing.Size(834, 29);
            this.lblLogSubtitle.TabIndex = 0;
            this.lblLogSubtitle.Text = "Technický průběh připojení a stahování.";
            //
            // cardLog
            //
            this.cardLog.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel_pageLog.SetColumnSpan(this.cardLog, 10);
            this.cardLog.Controls.Add(this.lblLogCardTitle);
            this.cardLog.Controls.Add(this.txtLog);
            this.cardLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardLog.Location = new System.Drawing.Point(11, 56);
            this.cardLog.Name = "cardLog";
            this.cardLog.Padding = new System.Windows.Forms.Padding(18);
            this.cardLog.Size = new System.Drawing.Size(938, 553);
            this.cardLog.TabIndex = 2;
            //
            // lblLogCardTitle
            //
            this.lblLogCardTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            this.lblLogCardTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            this.lblLogCardTitle.Location = new System.Drawing.Point(18, 16);
            this.lblLogCardTitle.Name = "lblLogCardTitle";
            this.lblLogCardTitle.Size = new System.Drawing.Size(360, 24);
            this.lblLogCardTitle.TabIndex = 0;
            this.lblLogCardTitle.Text = "Události";
            //
            // txtLog
            //
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLog.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.txtLog.Location = new System.Drawing.Point(22, 52);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(895, 480);
            this.txtLog.TabIndex = 1;
            //
            // LogPageControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            this.Controls.Add(this.tableLayoutPanel_pageLog);
            this.Name = "LogPageControl";
            this.Size = new System.Drawing.Size(960, 620);
            this.tableLayoutPanel_pageLog.ResumeLayout(false);
            this.cardLog.ResumeLayout(false);
            this.cardLog.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
