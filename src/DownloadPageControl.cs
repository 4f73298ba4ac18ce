/*
 * Builds a fixed download dashboard page in a single table-layout panel with a title row, five
 * metric cards, progress and action cards, and an activity log. The controls are exposed as
 * internal fields so that other code in the assembly can update their texts and attach handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed class DownloadPageControl : UserControl
{
    public DownloadPageControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent never assigns this field, so it stays null and the Dispose check skips
    /// it.
    /// </summary>
    private IContainer components;
    internal TableLayoutPanel tableLayoutPanel1;
    internal CardPanel cardMetricSize;
    internal Label lblMetricSize;
    internal Label lblMetricSizeValue;
    internal Label lblMetricSizeDetail;
    internal CardPanel cardMetricStatus;
    internal Label lblMetricStatus;
    internal Label lblMetricStatusValue;
    internal Label lblMetricStatusDetail;
    internal Label lblDownload;
    internal CardPanel cardMetricMessages;
    internal Label lblMetricMessages;
    internal Label lblMetricMessagesValue;
    internal Label lblMetricMessagesDetail;
    internal Label lblDownloadTitle;
    internal CardPanel cardMetricAttachments;
    internal Label lblMetricAttachments;
    internal Label lblMetricAttachmentsValue;
    internal Label lblMetricAttachmentsDetail;
    internal CardPanel cardActivity;
    internal Label lblActivityTitle;
    internal AppTextBox txtActivityLog;
    internal CardPanel cardDownloadActions;
    internal Label lblDownloadActionsTitle;
    internal AppButton btnStartDownload;
    internal AppButton btnStopDownload;
    internal AppButton btnOpenStorage;
    internal AppButton btnDeleteLocalMessages;
    internal CardPanel cardProgress;
    internal Label lblProgressTitle;
    internal Label lblCurrentFolder;
    internal AppProgressBar progressDownload;
    internal Label lblProgressDescription;
    internal CardPanel cardMetricErrors;
    internal Label lblMetricErrors;
    internal Label lblMetricErrorsValue;
    internal Label lblMetricErrorsDetail;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The ten columns are 10% each, so each two-column metric card fills a fifth of row 1. The
    /// progress and action cards take five columns each in row 2. The rows are 45, 120 and 190
    /// pixels high, and the activity row takes the remaining height. Layout is suspended on the
    /// parent containers while their properties are set and resumed afterwards, so layout runs
    /// once.
    /// </summary>
    private void InitializeComponent()
    {
            tableLayoutPanel1 = new TableLayoutPanel();
            cardMetricSize = new CardPanel();
            lblMetricSize = new Label();
            lblMetricSizeValue = new Label();
            lblMetricSizeDetail = new Label();
            cardMetricStatus = new CardPanel();
            lblMetricStatus = new Label();
            lblMetricStatusValue = new Label();
            lblMetricStatusDetail = new Label();
            lblDownload = new Label();
            cardMetricMessages = new CardPanel();
            lblMetricMessages = new Label();
            lblMetricMessagesValue = new Label();
            lblMetricMessagesDetail = new Label();
            lblDownloadTitle = new Label();
            cardMetricAttachments = new CardPanel();
            lblMetricAttachments = new Label();
            lblMetricAttachmentsValue = new Label();
            lblMetricAttachmentsDetail = new Label();
            cardActivity = new CardPanel();
            lblActivityTitle = new Label();
            txtActivityLog = new AppTextBox();
            cardDownloadActions = new CardPanel();
            lblDownloadActionsTitle = new Label();
            btnStartDownload = new AppButton();
            btnStopDownload = new AppButton();
            btnOpenStorage = new AppButton();
            btnDeleteLocalMessages = new AppButton();
            cardProgress = new CardPanel();
            lblProgressTitle = new Label();
            lblCurrentFolder = new Label();
            progressDownload = new AppProgressBar();
            lblProgressDescription = new Label();
            cardMetricErrors = new CardPanel();
            lblMetricErrors = new Label();
            lblMetricErrorsValue = new Label();
            lblMetricErrorsDetail = new Label();
            tableLayoutPanel1.SuspendLayout();
            cardMetricSize.SuspendLayout();
            cardMetricStatus.SuspendLayout();
            cardMetricMessages.SuspendLayout();
            cardMetricAttachments.SuspendLayout();
            cardActivity.SuspendLayout();
            cardDownloadActions.SuspendLayout();
            cardProgress.SuspendLayout();
            cardMetricErrors.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 10;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.Controls.Add(cardMetricSize, 8, 1);
            tableLayoutPanel1.Controls.Add(cardMetricStatus, 0, 1);
            tableLayoutPanel1.Controls.Add(lblDownload, 2, 0);
            tableLayoutPanel1.Controls.Add(cardMetricMessages, 2, 1);
            tableLayoutPanel1.Controls.Add(lblDownloadTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(cardMetricAttachments, 4, 1);
            tableLayoutPanel1.Controls.Add(cardActivity, 0, 3);
            tableLayoutPanel1.Controls.Add(cardDownloadActions, 5, 2);
            tableLayoutPanel1.Controls.Add(cardProgress, 0, 2);
            tableLayoutPanel1.Controls.Add(cardMetricErrors, 6, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(8);
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 190F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(960, 620);
            tableLayoutPanel1.TabIndex = 10;
            // 
            // cardMetricSize
            // 
            cardMetricSize.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardMetricSize, 2);
            cardMetricSize.Controls.Add(lblMetricSize);
            cardMetricSize.Controls.Add(lblMetricSizeValue);
            cardMetricSize.Controls.Add(lblMetricSizeDetail);
            cardMetricSize.Dock = DockStyle.Fill;
            cardMetricSize.Location = new Point(763, 56);
            cardMetricSize.Name = "cardMetricSize";
            cardMetricSize.Padding = new Padding(18);
            cardMetricSize.Size = new Size(186, 114);
            cardMetricSize.TabIndex = 11;
            // 
            // lblMetricSize
            // 
            lblMetricSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricSize.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricSize.Location = new Point(18, 16);
            lblMetricSize.Name = "lblMetricSize";
            lblMetricSize.Size = new Size(136, 22);
            lblMetricSize.TabIndex = 0;
            lblMetricSize.Text = "Velikost";
            // 
            // lblMetricSizeValue
            // 
            lblMetricSizeValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricSizeValue.Font = new Font("Segoe UI Semibold", 17F);
            lblMetricSizeValue.ForeColor = Color.FromArgb(22, 33, 55);
            lblMetricSizeValue.Location = new Point(18, 42);
            lblMetricSizeValue.Name = "lblMetricSizeValue";
            lblMetricSizeValue.Size = new Size(136, 34);
            lblMetricSizeValue.TabIndex = 1;
            lblMetricSizeValue.Text = "0 B";
            // 
            // lblMetricSizeDetail
            // 
            lblMetricSizeDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricSizeDetail.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricSizeDetail.Location = new Point(18, 76);
            lblMetricSizeDetail.Name = "lblMetricSizeDetail";
            lblMetricSizeDetail.Size = new Size(136, 22);
            lblMetricSizeDetail.TabIndex = 2;
            lblMetricSizeDetail.Text = "celkem";
            // 
            // cardMetricStatus
            // 
            cardMetricStatus.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardMetricStatus, 2);
            cardMetricStatus.Controls.Add(lblMetricStatus);
            cardMetricStatus.Controls.Add(lblMetricStatusValue);
            cardMetricStatus.Controls.Add(lblMetricStatusDetail);
            cardMetricStatus.Dock = DockStyle.Fill;
            cardMetricStatus.Location = new Point(11, 56);
            cardMetricStatus.Name = "cardMetricStatus";
            cardMetricStatus.Padding = new Padding(18);
            cardMetricStatus.Size = new Size(182, 114);
            cardMetricStatus.TabIndex = 2;
            // 
            // lblMetricStatus
            // 
            lblMetricStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricStatus.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricStatus.Location = new Point(18, 16);
            lblMetricStatus.Name = "lblMetricStatus";
            lblMetricStatus.Size = new Size(139, 22);
            lblMetricStatus.TabIndex = 0;
            lblMetricStatus.Text = "Stav připojení";
            // 
            // lblMetricStatusValue
            // 
            lblMetricStatusValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricStatusValue.Font = new Font("Segoe UI Semibold", 17F);
            lblMetricStatusValue.ForeColor = Color.FromArgb(22, 33, 55);
            lblMetricStatusValue.Location = new Point(18, 42);
            lblMetricStatusValue.Name = "lblMetricStatusValue";
            lblMetricStatusValue.Size = new Size(139, 34);
            lblMetricStatusValue.TabIndex = 1;
            lblMetricStatusValue.Text = "-";
            // 
            // lblMetricStatusDetail
            // 
            lblMetricStatusDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricStatusDetail.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricStatusDetail.Location = new Point(18, 76);
            lblMetricStatusDetail.Name = "lblMetricStatusDetail";
            lblMetricStatusDetail.Size = new Size(139, 22);
            lblMetricStatusDetail.TabIndex = 2;
            lblMetricStatusDetail.Text = "server";
            // 
            // lblDownload
            // 
            tableLayoutPanel1.SetColumnSpan(lblDownload, 8);
            lblDownload.Dock = DockStyle.Fill;
            lblDownload.ForeColor = Color.FromArgb(91, 105, 129);
            lblDownload.Location = new Point(204, 16);
            lblDownload.Margin = new Padding(8);
            lblDownload.Name = "lblDownload";
            lblDownload.Size = new Size(740, 29);
            lblDownload.TabIndex = 0;
            lblDownload.Text = "Stav připojení, průběh synchronizace a rychlé akce.";
            // 
            // cardMetricMessages
            // 
            cardMetricMessages.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardMetricMessages, 2);
            cardMetricMessages.Controls.Add(lblMetricMessages);
            cardMetricMessages.Controls.Add(lblMetricMessagesValue);
            cardMetricMessages.Controls.Add(lblMetricMessagesDetail);
            cardMetricMessages.Dock = DockStyle.Fill;
            cardMetricMessages.Location = new Point(199, 56);
            cardMetricMessages.Name = "cardMetricMessages";
            cardMetricMessages.Padding = new Padding(18);
            cardMetricMessages.Size = new Size(182, 114);
            cardMetricMessages.TabIndex = 3;
            // 
            // lblMetricMessages
            // 
            lblMetricMessages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricMessages.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricMessages.Location = new Point(18, 16);
            lblMetricMessages.Name = "lblMetricMessages";
            lblMetricMessages.Size = new Size(139, 22);
            lblMetricMessages.TabIndex = 0;
            lblMetricMessages.Text = "Staženo";
            // 
            // lblMetricMessagesValue
            // 
            lblMetricMessagesValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricMessagesValue.Font = new Font("Segoe UI Semibold", 17F);
            lblMetricMessagesValue.ForeColor = Color.FromArgb(22, 33, 55);
            lblMetricMessagesValue.Location = new Point(18, 42);
            lblMetricMessagesValue.Name = "lblMetricMessagesValue";
            lblMetricMessagesValue.Size = new Size(139, 34);
            lblMetricMessagesValue.TabIndex = 1;
            lblMetricMessagesValue.Text = "0";
            // 
            // lblMetricMessagesDetail
            // 
            lblMetricMessagesDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricMessagesDetail.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricMessagesDetail.Location = new Point(18, 76);
            lblMetricMessagesDetail.Name = "lblMetricMessagesDetail";
            lblMetricMessagesDetail.Size = new Size(139, 22);
            lblMetricMessagesDetail.TabIndex = 2;
            lblMetricMessagesDetail.Text = "zpráv v indexu";
            // 
            // lblDownloadTitle
            // 
            tableLayoutPanel1.SetColumnSpan(lblDownloadTitle, 2);
            lblDownloadTitle.Font = new Font("Segoe UI Semibold", 15F);
            lblDownloadTitle.ForeColor = Color.FromArgb(22, 33, 55);
            lblDownloadTitle.Location = new Point(16, 10);
            lblDownloadTitle.Margin = new Padding(8, 2, 0, 0);
            lblDownloadTitle.Name = "lblDownloadTitle";
            lblDownloadTitle.Size = new Size(168, 28);
            lblDownloadTitle.TabIndex = 1;
            lblDownloadTitle.Text = "Přehled stahování";
            // 
            // cardMetricAttachments
            // 
            cardMetricAttachments.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardMetricAttachments, 2);
            cardMetricAttachments.Controls.Add(lblMetricAttachments);
            cardMetricAttachments.Controls.Add(lblMetricAttachmentsValue);
            cardMetricAttachments.Controls.Add(lblMetricAttachmentsDetail);
            cardMetricAttachments.Dock = DockStyle.Fill;
            cardMetricAttachments.Location = new Point(387, 56);
            cardMetricAttachments.Name = "cardMetricAttachments";
            cardMetricAttachments.Padding = new Padding(18);
            cardMetricAttachments.Size = new Size(182, 114);
            cardMetricAttachments.TabIndex = 4;
            // 
            // lblMetricAttachments
            // 
            lblMetricAttachments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricAttachments.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricAttachments.Location = new Point(18, 16);
            lblMetricAttachments.Name = "lblMetricAttachments";
            lblMetricAttachments.Size = new Size(139, 22);
            lblMetricAttachments.TabIndex = 0;
            lblMetricAttachments.Text = "Přílohy";
            // 
            // lblMetricAttachmentsValue
            // 
            lblMetricAttachmentsValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricAttachmentsValue.Font = new Font("Segoe UI Semibold", 17F);
            lblMetricAttachmentsValue.ForeColor = Color.FromArgb(22, 33, 55);
            lblMetricAttachmentsValue.Location = new Point(18, 42);
            lblMetricAttachmentsValue.Name = "lblMetricAttachmentsValue";
            lblMetricAttachmentsValue.Size = new Size(139, 34);
            lblMetricAttachmentsValue.TabIndex = 1;
            lblMetricAttachmentsValue.Text = "0";
            // 
            // lblMetricAttachmentsDetail
            // 
            lblMetricAttachmentsDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricAttachmentsDetail.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricAttachmentsDetail.Location = new Point(18, 76);
            lblMetricAttachmentsDetail.Name = "lblMetricAttachmentsDetail";
            lblMetricAttachmentsDetail.Size = new Size(139, 22);
            lblMetricAttachmentsDetail.TabIndex = 2;
            lblMetricAttachmentsDetail.Text = "uložených souborů";
            // 
            // cardActivity
            // 
            cardActivity.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardActivity, 10);
            cardActivity.Controls.Add(lblActivityTitle);
            cardActivity.Controls.Add(txtActivityLog);
            cardActivity.Dock = DockStyle.Fill;
            cardActivity.Location = new Point(11, 366);
            cardActivity.Name = "cardActivity";
            cardActivity.Padding = new Padding(18);
            cardActivity.Size = new Size(938, 243);
            cardActivity.TabIndex = 9;
            // 
            // lblActivityTitle
            // 
            lblActivityTitle.Font = new Font("Segoe UI Semibold", 10.5F);
            lblActivityTitle.ForeColor = Color.FromArgb(22, 33, 55);
            lblActivityTitle.Location = new Point(18, 16);
            lblActivityTitle.Name = "lblActivityTitle";
            lblActivityTitle.Size = new Size(360, 24);
            lblActivityTitle.TabIndex = 0;
            lblActivityTitle.Text = "Poslední aktivita";
            // 
            // txtActivityLog
            // 
            txtActivityLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtActivityLog.BorderStyle = BorderStyle.FixedSingle;
            txtActivityLog.Font = new Font("Segoe UI", 9.5F);
            txtActivityLog.Location = new Point(22, 52);
            txtActivityLog.Multiline = true;
            txtActivityLog.Name = "txtActivityLog";
            txtActivityLog.ReadOnly = true;
            txtActivityLog.ScrollBars = ScrollBars.Vertical;
            txtActivityLog.Size = new Size(894, 167);
            txtActivityLog.TabIndex = 1;
            // 
            // cardDownloadActions
            // 
            cardDownloadActions.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardDownloadActions, 5);
            cardDownloadActions.Controls.Add(lblDownloadActionsTitle);
            cardDownloadActions.Controls.Add(btnStartDownload);
            cardDownloadActions.Controls.Add(btnStopDownload);
            cardDownloadActions.Controls.Add(btnOpenStorage);
            cardDownloadActions.Controls.Add(btnDeleteLocalMessages);
            cardDownloadActions.Dock = DockStyle.Fill;
            cardDownloadActions.Location = new Point(481, 176);
            cardDownloadActions.Name = "cardDownloadActions";
            cardDownloadActions.Padding = new Padding(18);
            cardDownloadActions.Size = new Size(468, 184);
            cardDownloadActions.TabIndex = 8;
            // 
            // lblDownloadActionsTitle
            // 
            lblDownloadActionsTitle.Font = new Font("Segoe UI Semibold", 10.5F);
            lblDownloadActionsTitle.ForeColor = Color.FromArgb(22, 33, 55);
            lblDownloadActionsTitle.Location = new Point(18, 16);
            lblDownloadActionsTitle.Name = "lblDownloadActionsTitle";
            lblDownloadActionsTitle.Size = new Size(360, 24);
            lblDownloadActionsTitle.TabIndex = 0;
            lblDownloadActionsTitle.Text = "Rychlé akce";
            // 
            // btnStartDownload
            // 
            btnStartDownload.BackColor = Color.FromArgb(19, 105, 235);
            btnStartDownload.Cursor = Cursors.Hand;
            btnStartDownload.FlatAppearance.BorderSize = 0;
            btnStartDownload.FlatStyle = FlatStyle.Flat;
            btnStartDownload.Font = new Font("Segoe UI", 9.5F);
            btnStartDownload.ForeColor = Color.White;
            btnStartDownload.Location = new Point(22, 58);
            btnStartDownload.Name = "btnStartDownload";
            btnStartDownload.Size = new Size(180, 42);
            btnStartDownload.TabIndex = 1;
            btnStartDownload.Text = "Spustit stahování";
            btnStartDownload.UseVisualStyleBackColor = false;
            // 
            // btnStopDownload
            // 
            btnStopDownload.BackColor = Color.White;
            btnStopDownload.Cursor = Cursors.Hand;
            btnStopDownload.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
            btnStopDownload.FlatStyle = FlatStyle.Flat;
            btnStopDownload.Font = new Font("Segoe UI", 9.5F);
            btnStopDownload.ForeColor = Color.FromArgb(22, 33, 55);
            btnStopDownload.Location = new Point(214, 58);
            btnStopDownload.Name = "btnStopDownload";
            btnStopDownload.Size = new Size(190, 42);
            btnStopDownload.TabIndex = 2;
            btnStopDownload.Text = "Zastavit";
            btnStopDownload.UseVisualStyleBackColor = false;
            // 
            // btnOpenStorage
            // 
            btnOpenStorage.BackColor = Color.White;
            btnOpenStorage.Cursor = Cursors.Hand;
            btnOpenStorage.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
            btnOpenStorage.FlatStyle = FlatStyle.Flat;
            btnOpenStorage.Font = new Font("Segoe UI", 9.5F);
            btnOpenStorage.ForeColor = Color.FromArgb(22, 33, 55);
            btnOpenStorage.Location = new Point(22, 116);
            btnOpenStorage.Name = "btnOpenStorage";
            btnOpenStorage.Size = new Size(180, 42);
            btnOpenStorage.TabIndex = 3;
            btnOpenStorage.Text = "Otevřít úložiště";
            btnOpenStorage.UseVisualStyleBackColor = false;
            // 
            // btnDeleteLocalMessages
            // 
            btnDeleteLocalMessages.BackColor = Color.White;
            btnDeleteLocalMessages.Cursor = Cursors.Hand;
            btnDeleteLocalMessages.FlatAppearance.BorderColor = Color.FromArgb(223, 229, 239);
            btnDeleteLocalMessages.FlatStyle = FlatStyle.Flat;
            btnDeleteLocalMessages.Font = new Font("Segoe UI", 9.5F);
            btnDeleteLocalMessages.ForeColor = Color.FromArgb(185, 28, 28);
            btnDeleteLocalMessages.Location = new Point(214, 116);
            btnDeleteLocalMessages.Name = "btnDeleteLocalMessages";
            btnDeleteLocalMessages.Size = new Size(190, 42);
            btnDeleteLocalMessages.TabIndex = 4;
            btnDeleteLocalMessages.Text = "Smazat lokální zprávy";
            btnDeleteLocalMessages.UseVisualStyleBackColor = false;
            // 
            // cardProgress
            // 
            cardProgress.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardProgress, 5);
            cardProgress.Controls.Add(lblProgressTitle);
            cardProgress.Controls.Add(lblCurrentFolder);
            cardProgress.Controls.Add(progressDownload);
            cardProgress.Controls.Add(lblProgressDescription);
            cardProgress.Dock = DockStyle.Fill;
            cardProgress.Location = new Point(11, 176);
            cardProgress.Name = "cardProgress";
            cardProgress.Padding = new Padding(18);
            cardProgress.Size = new Size(464, 184);
            cardProgress.TabIndex = 7;
            // 
            // lblProgressTitle
            // 
            lblProgressTitle.Font = new Font("Segoe UI Semibold", 10.5F);
            lblProgressTitle.ForeColor = Color.FromArgb(22, 33, 55);
            lblProgressTitle.Location = new Point(18, 16);
            lblProgressTitle.Name = "lblProgressTitle";
            lblProgressTitle.Size = new Size(360, 24);
            lblProgressTitle.TabIndex = 0;
            lblProgressTitle.Text = "Aktuální schránka";
            // 
            // lblCurrentFolder
            // 
            lblCurrentFolder.Font = new Font("Segoe UI Semibold", 12F);
            lblCurrentFolder.ForeColor = Color.FromArgb(22, 33, 55);
            lblCurrentFolder.Location = new Point(22, 56);
            lblCurrentFolder.Name = "lblCurrentFolder";
            lblCurrentFolder.Size = new Size(380, 30);
            lblCurrentFolder.TabIndex = 1;
            lblCurrentFolder.Text = "Připraveno";
            // 
            // progressDownload
            // 
            progressDownload.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressDownload.BackColor = Color.White;
            progressDownload.ForeColor = Color.FromArgb(19, 105, 235);
            progressDownload.Location = new Point(22, 98);
            progressDownload.Name = "progressDownload";
            progressDownload.Size = new Size(420, 24);
            progressDownload.Style = ProgressBarStyle.Continuous;
            progressDownload.TabIndex = 2;
            // 
            // lblProgressDescription
            // 
            lblProgressDescription.ForeColor = Color.FromArgb(91, 105, 129);
            lblProgressDescription.Location = new Point(22, 132);
            lblProgressDescription.Name = "lblProgressDescription";
            lblProgressDescription.Size = new Size(380, 38);
            lblProgressDescription.TabIndex = 3;
            lblProgressDescription.Text = "Stahování neběží.";
            // 
            // cardMetricErrors
            // 
            cardMetricErrors.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(cardMetricErrors, 2);
            cardMetricErrors.Controls.Add(lblMetricErrors);
            cardMetricErrors.Controls.Add(lblMetricErrorsValue);
            cardMetricErrors.Controls.Add(lblMetricErrorsDetail);
            cardMetricErrors.Dock = DockStyle.Fill;
            cardMetricErrors.Location = new Point(575, 56);
            cardMetricErrors.Name = "cardMetricErrors";
            cardMetricErrors.Padding = new Padding(18);
            cardMetricErrors.Size = new Size(182, 114);
            cardMetricErrors.TabIndex = 5;
            // 
            // lblMetricErrors
            // 
            lblMetricErrors.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricErrors.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricErrors.Location = new Point(18, 16);
            lblMetricErrors.Name = "lblMetricErrors";
            lblMetricErrors.Size = new Size(139, 22);
            lblMetricErrors.TabIndex = 0;
            lblMetricErrors.Text = "Chyby";
            // 
            // lblMetricErrorsValue
            // 
            lblMetricErrorsValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricErrorsValue.Font = new Font("Segoe UI Semibold", 17F);
            lblMetricErrorsValue.ForeColor = Color.FromArgb(22, 33, 55);
            lblMetricErrorsValue.Location = new Point(18, 42);
            lblMetricErrorsValue.Name = "lblMetricErrorsValue";
            lblMetricErrorsValue.Size = new Size(139, 34);
            lblMetricErrorsValue.TabIndex = 1;
            lblMetricErrorsValue.Text = "0";
            // 
            // lblMetricErrorsDetail
            // 
            lblMetricErrorsDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMetricErrorsDetail.ForeColor = Color.FromArgb(91, 105, 129);
            lblMetricErrorsDetail.Location = new Point(18, 76);
            lblMetricErrorsDetail.Name = "lblMetricErrorsDetail";
            lblMetricErrorsDetail.Size = new Size(139, 22);
            lblMetricErrorsDetail.TabIndex = 2;
            lblMetricErrorsDetail.Text = "v aktuální relaci";
            // 
            // DownloadPageControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            BackColor = Color.FromArgb(247, 249, 252);
            Controls.Add(tableLayoutPanel1);
            Name = "DownloadPageControl";
            Size = new Size(960, 620);
            tableLayoutPanel1.ResumeLayout(false);
            cardMetricSize.ResumeLayout(false);
            cardMetricStatus.ResumeLayout(false);
            cardMetricMessages.ResumeLayout(false);
            cardMetricAttachments.ResumeLayout(false);
            cardActivity.ResumeLayout(false);
            cardActivity.PerformLayout();
            cardDownloadActions.ResumeLayout(false);
            cardProgress.ResumeLayout(false);
            cardMetricErrors.ResumeLayout(false);
            ResumeLayout(false);
    }

}
