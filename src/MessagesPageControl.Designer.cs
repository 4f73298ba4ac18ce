using System.Drawing;
using System.Windows.Forms;

namespace MailDeskHelper;

partial class MessagesPageControl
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel_pageMessages = new TableLayoutPanel();
        cardPanel1 = new CardPanel();
        webPreview = new Microsoft.Web.WebView2.WinForms.WebView2();
        rtbSafePreview = new RichTextBox();
        txtFallbackPreview = new TextBox();
        detailFooter = new Panel();
        btnSendSelectedTextToDentistPlus = new AppButton();
        lblDetailMessagePreviewMode = new Label();
        cmbDetailMessagePreviewMode = new ComboBox();
        detailHeader = new Panel();
        lblDetailTitle = new Label();
        btnMoveServerMessage = new AppButton();
        btnDeleteServerMessage = new AppButton();
        lblMessagesTitle = new Label();
        cardMessageList = new CardPanel();
        lblMessageListTitle = new Label();
        filtersPanel = new Panel();
        lblMessagesFrom = new Label();
        dtMessagesFrom = new AppDateTimePicker();
        lblDisplayedFolders = new Label();
        lblMessagesTo = new Label();
        dtMessagesTo = new AppDateTimePicker();
        txtSearchMessages = new AppTextBox();
        btnRefreshMessages = new AppButton();
        lvMessages = new ListView();
        colAttachment = new ColumnHeader();
        colDate = new ColumnHeader();
        colFrom = new ColumnHeader();
        colSubject = new ColumnHeader();
        cardAttachments = new CardPanel();
        lblAttachmentsTitle = new Label();
        lvAttachments = new ListView();
        colAttachmentName = new ColumnHeader();
        colAttachmentSize = new ColumnHeader();
        btnOpenAttachment = new AppButton();
        btnCopyAttachments = new AppButton();
        btnSendToDentistPlus = new AppButton();
        lblMessages = new Label();
        tableLayoutPanel_pageMessages.SuspendLayout();
        cardPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)webPreview).BeginInit();
        detailFooter.SuspendLayout();
        detailHeader.SuspendLayout();
        cardMessageList.SuspendLayout();
        filtersPanel.SuspendLayout();
        cardAttachments.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel_pageMessages
        // 
        tableLayoutPanel_pageMessages.ColumnCount = 10;
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        tableLayoutPanel_pageMessages.Controls.Add(lblMessages, 2, 0);
        tableLayoutPanel_pageMessages.Controls.Add(cardPanel1, 5, 1);
        tableLayoutPanel_pageMessages.Controls.Add(lblMessagesTitle, 0, 0);
        tableLayoutPanel_pageMessages.Controls.Add(cardMessageList, 0, 1);
        tableLayoutPanel_pageMessages.Controls.Add(cardAttachments, 5, 2);
        tableLayoutPanel_pageMessages.Dock = DockStyle.Fill;
        tableLayoutPanel_pageMessages.Location = new Point(0, 0);
        tableLayoutPanel_pageMessages.Name = "tableLayoutPanel_pageMessages";
        tableLayoutPanel_pageMessages.Padding = new Padding(8);
        tableLayoutPanel_pageMessages.RowCount = 3;
        tableLayoutPanel_pageMessages.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
        tableLayoutPanel_pageMessages.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
        tableLayoutPanel_pageMessages.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
        tableLayoutPanel_pageMessages.Size = new Size(960, 620);
        tableLayoutPanel_pageMessages.TabIndex = 9;
        // 
        // cardPanel1
        // 
        cardPanel1.BackColor = Color.White;
        tableLayoutPanel_pageMessages.SetColumnSpan(cardPanel1, 5);
        cardPanel1.Controls.Add(txtFallbackPreview);
        cardPanel1.Controls.Add(rtbSafePreview);
        cardPanel1.Controls.Add(webPreview);
        cardPanel1.Controls.Add(detailFooter);
        cardPanel1.Controls.Add(detailHeader);
        cardPanel1.Dock = DockStyle.Fill;
        cardPanel1.Location = new Point(481, 56);
        cardPanel1.MinimumSize = new Size(400, 150);
        cardPanel1.Name = "cardPanel1";
        cardPanel1.Padding = new Padding(8);
        cardPanel1.Size = new Size(468, 385);
        cardPanel1.TabIndex = 6;
        // 
        // webPreview
        // 
        webPreview.AllowExternalDrop = false;
        webPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        webPreview.CreationProperties = null;
        webPreview.DefaultBackgroundColor = Color.White;
        webPreview.Location = new Point(8, 56);
        webPreview.ZoomFactor = 1D;
        webPreview.Name = "webPreview";
        webPreview.Size = new Size(452, 280);
        webPreview.TabIndex = 17;
        // 
        // rtbSafePreview
        // 
        rtbSafePreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        rtbSafePreview.BorderStyle = BorderStyle.None;
        rtbSafePreview.DetectUrls = true;
        rtbSafePreview.Location = new Point(8, 56);
        rtbSafePreview.Name = "rtbSafePreview";
        rtbSafePreview.ReadOnly = true;
        rtbSafePreview.ScrollBars = RichTextBoxScrollBars.Vertical;
        rtbSafePreview.Size = new Size(452, 280);
        rtbSafePreview.TabIndex = 21;
        rtbSafePreview.Text = "";
        rtbSafePreview.Visible = false;
        // 
        // txtFallbackPreview
        // 
        txtFallbackPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        txtFallbackPreview.BorderStyle = BorderStyle.None;
        txtFallbackPreview.Location = new Point(8, 56);
        txtFallbackPreview.Multiline = true;
        txtFallbackPreview.Name = "txtFallbackPreview";
        txtFallbackPreview.ReadOnly = true;
        txtFallbackPreview.ScrollBars = ScrollBars.Vertical;
        txtFallbackPreview.Size = new Size(452, 280);
        txtFallbackPreview.TabIndex = 20;
        txtFallbackPreview.Visible = false;
        // 
        // detailFooter
        // 
        detailFooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        detailFooter.BackColor = Color.White;
        detailFooter.Controls.Add(lblDetailMessagePreviewMode);
        detailFooter.Controls.Add(cmbDetailMessagePreviewMode);
        detailFooter.Controls.Add(btnSendSelectedTextToDentistPlus);
        detailFooter.Location = new Point(8, 336);
        detailFooter.Name = "detailFooter";
        detailFooter.Size = new Size(452, 41);
        detailFooter.TabIndex = 19;
        // 
        // lblDetailMessagePreviewMode
        // 
        lblDetailMessagePreviewMode.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        lblDetailMessagePreviewMode.ForeColor = Color.FromArgb(91, 105, 129);
        lblDetailMessagePreviewMode.Location = new Point(0, 10);
        lblDetailMessagePreviewMode.Name = "lblDetailMessagePreviewMode";
        lblDetailMessagePreviewMode.Size = new Size(92, 21);
        lblDetailMessagePreviewMode.TabIndex = 0;
        lblDetailMessagePreviewMode.Text = "Režim náhledu:";
        // 
        // cmbDetailMessagePreviewMode
        // 
        cmbDetailMessagePreviewMode.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        cmbDetailMessagePreviewMode.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbDetailMessagePreviewMode.Font = new Font("Segoe UI", 9.5F);
        cmbDetailMessagePreviewMode.FormattingEnabled = true;
        cmbDetailMessagePreviewMode.Location = new Point(98, 7);
        cmbDetailMessagePreviewMode.Name = "cmbDetailMessagePreviewMode";
        cmbDetailMessagePreviewMode.Size = new Size(170, 25);
        cmbDetailMessagePreviewMode.TabIndex = 0;
        // 
        // btnSendSelectedTextToDentistPlus
        // 
        btnSendSelectedTextToDentistPlus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSendSelectedTextToDentistPlus.BackColor = Color.FromArgb(19, 105, 235);
        btnSendSelectedTextToDentistPlus.Cursor = Cursors.Hand;
        btnSendSelectedTextToDentistPlus.Enabled = false;
        btnSendSelectedTextToDentistPlus.FlatAppearance.BorderSize = 0;
        btnSendSelectedTextToDentistPlus.FlatStyle = FlatStyle.Flat;
        btnSendSelectedTextToDentistPlus.Font = new Font("Segoe UI", 9.5F);
        btnSendSelectedTextToDentistPlus.ForeColor = Color.White;
        btnSendSelectedTextToDentistPlus.Location = new Point(322, 3);
        btnSendSelectedTextToDentistPlus.Name = "btnSendSelectedTextToDentistPlus";
        btnSendSelectedTextToDentistPlus.Size = new Size(130, 34);
        btnSendSelectedTextToDentistPlus.TabIndex = 1;
        btnSendSelectedTextToDentistPlus.Text = "Do DENTIST+";
        btnSendSelectedTextToDentistPlus.UseVisualStyleBackColor = false;
        // 
        // detailHeader
        // 
        detailHeader.BackColor = Color.White;
        detailHeader.Controls.Add(lblDetailTitle);
        detailHeader.Controls.Add(btnMoveServerMessage);
        detailHeader.Controls.Add(btnDeleteServerMessage);
        detailHeader.Dock = DockStyle.Top;
        detailHeader.Location = new Point(8, 8);
        detailHeader.Name = "detailHeader";
        detailHeader.Size = new Size(452, 48);
        detailHeader.TabIndex = 18;
        // 
        // lblDetailTitle
        // 
        lblDetailTitle.Font = new Font("Segoe UI Semibold", 10.5F);
        lblDetailTitle.ForeColor = Color.FromArgb(22, 33, 55);
        lblDetailTitle.Location = new Point(3, 14);
        lblDetailTitle.Name = "lblDetailTitle";
        lblDetailTitle.Size = new Size(180, 24);
        lblDetailTitle.TabIndex = 0;
        lblDetailTitle.Text = "Detail zprávy";
        // 
        // btnMoveServerMessage
        // 
        btnMoveServerMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnMoveServerMessage.BackColor = Color.White;
        btnMoveServerMessage.Cursor = Cursors.Hand;
        btnMoveServerMessage.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
        btnMoveServerMessage.FlatStyle = FlatStyle.Flat;
        btnMoveServerMessage.Font = new Font("Segoe UI", 9.5F);
        btnMoveServerMessage.ForeColor = Color.FromArgb(22, 33, 55);
        btnMoveServerMessage.Location = new Point(205, 6);
        btnMoveServerMessage.Name = "btnMoveServerMessage";
        btnMoveServerMessage.Size = new Size(112, 34);
        btnMoveServerMessage.TabIndex = 1;
        btnMoveServerMessage.Text = "Přesunout";
        btnMoveServerMessage.UseVisualStyleBackColor = false;
        // 
        // btnDeleteServerMessage
        // 
        btnDeleteServerMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnDeleteServerMessage.BackColor = Color.White;
        btnDeleteServerMessage.Cursor = Cursors.Hand;
        btnDeleteServerMessage.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
        btnDeleteServerMessage.FlatStyle = FlatStyle.Flat;
        btnDeleteServerMessage.Font = new Font("Segoe UI", 9.5F);
        btnDeleteServerMessage.ForeColor = Color.FromArgb(185, 28, 28);
        btnDeleteServerMessage.Location = new Point(323, 6);
        btnDeleteServerMessage.Name = "btnDeleteServerMessage";
        btnDeleteServerMessage.Size = new Size(126, 34);
        btnDeleteServerMessage.TabIndex = 2;
        btnDeleteServerMessage.Text = "Smazat ze serveru";
        btnDeleteServerMessage.UseVisualStyleBackColor = false;
        // 
        // lblMessagesTitle
        // 
        tableLayoutPanel_pageMessages.SetColumnSpan(lblMessagesTitle, 2);
        lblMessagesTitle.Font = new Font("Segoe UI Semibold", 15F);
        lblMessagesTitle.ForeColor = Color.FromArgb(22, 33, 55);
        lblMessagesTitle.Location = new Point(16, 10);
        lblMessagesTitle.Margin = new Padding(8, 2, 8, 8);
        lblMessagesTitle.Name = "lblMessagesTitle";
        lblMessagesTitle.Size = new Size(172, 28);
        lblMessagesTitle.TabIndex = 1;
        lblMessagesTitle.Text = "Zprávy";
        // 
        // cardMessageList
        // 
        cardMessageList.BackColor = Color.White;
        tableLayoutPanel_pageMessages.SetColumnSpan(cardMessageList, 5);
        cardMessageList.Controls.Add(lblMessageListTitle);
        cardMessageList.Controls.Add(filtersPanel);
        cardMessageList.Controls.Add(lvMessages);
        cardMessageList.Dock = DockStyle.Fill;
        cardMessageList.Location = new Point(11, 56);
        cardMessageList.Name = "cardMessageList";
        cardMessageList.Padding = new Padding(8);
        tableLayoutPanel_pageMessages.SetRowSpan(cardMessageList, 2);
        cardMessageList.Size = new Size(464, 553);
        cardMessageList.TabIndex = 6;
        // 
        // lblMessageListTitle
        // 
        lblMessageListTitle.Font = new Font("Segoe UI Semibold", 10.5F);
        lblMessageListTitle.ForeColor = Color.FromArgb(22, 33, 55);
        lblMessageListTitle.Location = new Point(8, 7);
        lblMessageListTitle.Name = "lblMessageListTitle";
        lblMessageListTitle.Size = new Size(106, 24);
        lblMessageListTitle.TabIndex = 0;
        lblMessageListTitle.Text = "Stažené zprávy";
        // 
        // filtersPanel
        // 
        filtersPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        filtersPanel.BackColor = Color.FromArgb(232, 241, 255);
        filtersPanel.Controls.Add(lblMessagesFrom);
        filtersPanel.Controls.Add(dtMessagesFrom);
        filtersPanel.Controls.Add(lblDisplayedFolders);
        filtersPanel.Controls.Add(lblMessagesTo);
        filtersPanel.Controls.Add(dtMessagesTo);
        filtersPanel.Controls.Add(txtSearchMessages);
        filtersPanel.Controls.Add(btnRefreshMessages);
        filtersPanel.Location = new Point(2, 34);
        filtersPanel.Name = "filtersPanel";
        filtersPanel.Size = new Size(451, 94);
        filtersPanel.TabIndex = 8;
        // 
        // lblMessagesFrom
        // 
        lblMessagesFrom.ForeColor = Color.FromArgb(91, 105, 129);
        lblMessagesFrom.Location = new Point(12, 12);
        lblMessagesFrom.Name = "lblMessagesFrom";
        lblMessagesFrom.Size = new Size(26, 24);
        lblMessagesFrom.TabIndex = 2;
        lblMessagesFrom.Text = "Od";
        // 
        // dtMessagesFrom
        // 
        dtMessagesFrom.CalendarFont = new Font("Segoe UI", 9.5F);
        dtMessagesFrom.Font = new Font("Segoe UI", 9.5F);
        dtMessagesFrom.Format = DateTimePickerFormat.Short;
        dtMessagesFrom.Location = new Point(44, 8);
        dtMessagesFrom.Name = "dtMessagesFrom";
        dtMessagesFrom.Size = new Size(110, 24);
        dtMessagesFrom.TabIndex = 3;
        // 
        // lblDisplayedFolders
        // 
        lblDisplayedFolders.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        lblDisplayedFolders.AutoEllipsis = true;
        lblDisplayedFolders.ForeColor = Color.FromArgb(91, 105, 129);
        lblDisplayedFolders.Location = new Point(6, 63);
        lblDisplayedFolders.Name = "lblDisplayedFolders";
        lblDisplayedFolders.Size = new Size(436, 22);
        lblDisplayedFolders.TabIndex = 9;
        // 
        // lblMessagesTo
        // 
        lblMessagesTo.ForeColor = Color.FromArgb(91, 105, 129);
        lblMessagesTo.Location = new Point(166, 12);
        lblMessagesTo.Name = "lblMessagesTo";
        lblMessagesTo.Size = new Size(26, 24);
        lblMessagesTo.TabIndex = 4;
        lblMessagesTo.Text = "Do";
        // 
        // dtMessagesTo
        // 
        dtMessagesTo.CalendarFont = new Font("Segoe UI", 9.5F);
        dtMessagesTo.Font = new Font("Segoe UI", 9.5F);
        dtMessagesTo.Format = DateTimePickerFormat.Short;
        dtMessagesTo.Location = new Point(198, 8);
        dtMessagesTo.Name = "dtMessagesTo";
        dtMessagesTo.Size = new Size(110, 24);
        dtMessagesTo.TabIndex = 5;
        // 
        // txtSearchMessages
        // 
        txtSearchMessages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtSearchMessages.BorderStyle = BorderStyle.FixedSingle;
        txtSearchMessages.Font = new Font("Segoe UI", 9.5F);
        txtSearchMessages.Location = new Point(6, 37);
        txtSearchMessages.Name = "txtSearchMessages";
        txtSearchMessages.PlaceholderText = "Hledat zprávu…";
        txtSearchMessages.Size = new Size(302, 24);
        txtSearchMessages.TabIndex = 1;
        // 
        // btnRefreshMessages
        // 
        btnRefreshMessages.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnRefreshMessages.BackColor = Color.FromArgb(19, 105, 235);
        btnRefreshMessages.Cursor = Cursors.Hand;
        btnRefreshMessages.FlatAppearance.BorderSize = 0;
        btnRefreshMessages.FlatStyle = FlatStyle.Flat;
        btnRefreshMessages.Font = new Font("Segoe UI", 9.5F);
        btnRefreshMessages.ForeColor = Color.White;
        btnRefreshMessages.Location = new Point(314, 30);
        btnRefreshMessages.Name = "btnRefreshMessages";
        btnRefreshMessages.Size = new Size(128, 34);
        btnRefreshMessages.TabIndex = 2;
        btnRefreshMessages.Text = "⟳ Stáhnout nové";
        btnRefreshMessages.UseVisualStyleBackColor = false;
        // 
        // lvMessages
        // 
        lvMessages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvMessages.Columns.AddRange(new ColumnHeader[] { colAttachment, colDate, colFrom, colSubject });
        lvMessages.FullRowSelect = true;
        lvMessages.Location = new Point(2, 134);
        lvMessages.Name = "lvMessages";
        lvMessages.Size = new Size(451, 408);
        lvMessages.TabIndex = 3;
        lvMessages.UseCompatibleStateImageBehavior = false;
        lvMessages.View = View.Details;
        // 
        // colAttachment
        // 
        colAttachment.Text = "";
        colAttachment.Width = 24;
        // 
        // colDate
        // 
        colDate.Text = "Datum";
        colDate.Width = 112;
        // 
        // colFrom
        // 
        colFrom.Text = "Od";
        colFrom.Width = 170;
        // 
        // colSubject
        // 
        colSubject.Text = "Předmět";
        colSubject.Width = 250;
        // 
        // cardAttachments
        // 
        cardAttachments.BackColor = Color.White;
        tableLayoutPanel_pageMessages.SetColumnSpan(cardAttachments, 5);
        cardAttachments.Controls.Add(lblAttachmentsTitle);
        cardAttachments.Controls.Add(lvAttachments);
        cardAttachments.Controls.Add(btnOpenAttachment);
        cardAttachments.Controls.Add(btnCopyAttachments);
        cardAttachments.Controls.Add(btnSendToDentistPlus);
        cardAttachments.Dock = DockStyle.Fill;
        cardAttachments.Location = new Point(481, 447);
        cardAttachments.MinimumSize = new Size(400, 150);
        cardAttachments.Name = "cardAttachments";
        cardAttachments.Padding = new Padding(8);
        cardAttachments.Size = new Size(468, 162);
        cardAttachments.TabIndex = 14;
        // 
        // lblAttachmentsTitle
        // 
        lblAttachmentsTitle.Font = new Font("Segoe UI Semibold", 10.5F);
        lblAttachmentsTitle.ForeColor = Color.FromArgb(22, 33, 55);
        lblAttachmentsTitle.Location = new Point(11, 16);
        lblAttachmentsTitle.Name = "lblAttachmentsTitle";
        lblAttachmentsTitle.Size = new Size(310, 24);
        lblAttachmentsTitle.TabIndex = 0;
        lblAttachmentsTitle.Text = "Přílohy";
        // 
        // lvAttachments
        // 
        lvAttachments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvAttachments.CheckBoxes = true;
        lvAttachments.Columns.AddRange(new ColumnHeader[] { colAttachmentName, colAttachmentSize });
        lvAttachments.FullRowSelect = true;
        lvAttachments.Location = new Point(8, 43);
        lvAttachments.Name = "lvAttachments";
        lvAttachments.Size = new Size(313, 108);
        lvAttachments.TabIndex = 1;
        lvAttachments.UseCompatibleStateImageBehavior = false;
        lvAttachments.View = View.Details;
        // 
        // colAttachmentName
        // 
        colAttachmentName.Text = "Soubor";
        colAttachmentName.Width = 250;
        // 
        // colAttachmentSize
        // 
        colAttachmentSize.Text = "Velikost";
        colAttachmentSize.Width = 90;
        // 
        // btnOpenAttachment
        // 
        btnOpenAttachment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOpenAttachment.BackColor = Color.White;
        btnOpenAttachment.Cursor = Cursors.Hand;
        btnOpenAttachment.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
        btnOpenAttachment.FlatStyle = FlatStyle.Flat;
        btnOpenAttachment.Font = new Font("Segoe UI", 9.5F);
        btnOpenAttachment.ForeColor = Color.FromArgb(22, 33, 55);
        btnOpenAttachment.Location = new Point(327, 43);
        btnOpenAttachment.MinimumSize = new Size(130, 34);
        btnOpenAttachment.Name = "btnOpenAttachment";
        btnOpenAttachment.Size = new Size(130, 34);
        btnOpenAttachment.TabIndex = 2;
        btnOpenAttachment.Text = "Otevřít";
        btnOpenAttachment.UseVisualStyleBackColor = false;
        // 
        // btnCopyAttachments
        // 
        btnCopyAttachments.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnCopyAttachments.BackColor = Color.FromArgb(19, 105, 235);
        btnCopyAttachments.Cursor = Cursors.Hand;
        btnCopyAttachments.FlatAppearance.BorderSize = 0;
        btnCopyAttachments.FlatStyle = FlatStyle.Flat;
        btnCopyAttachments.Font = new Font("Segoe UI", 9.5F);
        btnCopyAttachments.ForeColor = Color.White;
        btnCopyAttachments.Location = new Point(327, 82);
        btnCopyAttachments.Name = "btnCopyAttachments";
        btnCopyAttachments.Size = new Size(130, 34);
        btnCopyAttachments.TabIndex = 3;
        btnCopyAttachments.Text = "Do schránky";
        btnCopyAttachments.UseVisualStyleBackColor = false;
        // 
        // btnSendToDentistPlus
        // 
        btnSendToDentistPlus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSendToDentistPlus.BackColor = Color.FromArgb(19, 105, 235);
        btnSendToDentistPlus.Cursor = Cursors.Hand;
        btnSendToDentistPlus.FlatAppearance.BorderSize = 0;
        btnSendToDentistPlus.FlatStyle = FlatStyle.Flat;
        btnSendToDentistPlus.Font = new Font("Segoe UI", 9.5F);
        btnSendToDentistPlus.ForeColor = Color.White;
        btnSendToDentistPlus.Location = new Point(327, 121);
        btnSendToDentistPlus.Name = "btnSendToDentistPlus";
        btnSendToDentistPlus.Size = new Size(130, 34);
        btnSendToDentistPlus.TabIndex = 4;
        btnSendToDentistPlus.Text = "Do DENTIST+";
        btnSendToDentistPlus.UseVisualStyleBackColor = false;
        // 
        // lblMessages
        // 
        tableLayoutPanel_pageMessages.SetColumnSpan(lblMessages, 8);
        lblMessages.Dock = DockStyle.Fill;
        lblMessages.ForeColor = Color.FromArgb(91, 105, 129);
        lblMessages.Location = new Point(204, 16);
        lblMessages.Margin = new Padding(8);
        lblMessages.Name = "lblMessages";
        lblMessages.Size = new Size(740, 29);
        lblMessages.TabIndex = 17;
        lblMessages.Text = "Procházení stažených zpráv, příloh a kopírování příloh do Windows schránky.";
        // 
        // MessagesPageControl
        // 
        AutoScaleMode = AutoScaleMode.None;
        AutoScroll = true;
        BackColor = Color.FromArgb(247, 249, 252);
        Controls.Add(tableLayoutPanel_pageMessages);
        Name = "MessagesPageControl";
        Size = new Size(960, 620);
        tableLayoutPanel_pageMessages.ResumeLayout(false);
        cardPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)webPreview).EndInit();
        detailFooter.ResumeLayout(false);
        detailHeader.ResumeLayout(false);
        cardMessageList.ResumeLayout(false);
        filtersPanel.ResumeLayout(false);
        filtersPanel.PerformLayout();
        cardAttachments.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    internal TableLayoutPanel tableLayoutPanel_pageMessages;
    internal CardPanel cardPanel1;
    internal Microsoft.Web.WebView2.WinForms.WebView2 webPreview;
    internal RichTextBox rtbSafePreview;
    internal TextBox txtFallbackPreview;
    internal Panel detailFooter;
    internal AppButton btnSendSelectedTextToDentistPlus;
    internal Label lblDetailMessagePreviewMode;
    internal ComboBox cmbDetailMessagePreviewMode;
    internal Label lblMessagesTitle;
    internal CardPanel cardMessageList;
    internal Label lblMessageListTitle;
    internal Panel filtersPanel;
    internal Label lblDisplayedFolders;
    internal AppTextBox txtSearchMessages;
    internal AppDateTimePicker dtMessagesTo;
    internal Label lblMessagesTo;
    internal Label lblMessagesFrom;
    internal AppButton btnRefreshMessages;
    internal AppDateTimePicker dtMessagesFrom;
    internal ListView lvMessages;
    internal ColumnHeader colAttachment;
    internal ColumnHeader colDate;
    internal ColumnHeader colFrom;
    internal ColumnHeader colSubject;
    internal CardPanel cardAttachments;
    internal Label lblAttachmentsTitle;
    internal ListView lvAttachments;
    internal ColumnHeader colAttachmentName;
    internal ColumnHeader colAttachmentSize;
    internal AppButton btnOpenAttachment;
    internal AppButton btnCopyAttachments;
    internal AppButton btnSendToDentistPlus;
    internal Panel detailHeader;
    internal Label lblDetailTitle;
    internal AppButton btnMoveServerMessage;
    internal AppButton btnDeleteServerMessage;
    internal Label lblMessages;
}
