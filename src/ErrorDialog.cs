/*
 * Shows an error in a resizable dialog with a red heading, a read-only message box and a
 * scrollable details box that does not wrap lines. Its buttons either close the dialog or copy all
 * three texts to the clipboard as one block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed class ErrorDialog : Form
{
    private System.ComponentModel.IContainer? components = null;
    internal TableLayoutPanel tableLayoutPanel1 = null!;
    internal Label lblTitle = null!;
    internal TextBox txtMessage = null!;
    internal TextBox txtDetails = null!;
    internal FlowLayoutPanel buttonPanel = null!;
    internal Button btnClose = null!;
    internal Button btnCopy = null!;

    public ErrorDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Chains to the parameterless constructor so the controls exist before their texts are set. A
    /// blank or whitespace title falls back to the default caption, and that caption is also used
    /// as the heading.
    /// </summary>
    public ErrorDialog(string title, string message, string details)
        : this()
    {
        Text = string.IsNullOrWhiteSpace(title) ? "Chyba aplikace" : title;
        lblTitle.Text = Text;
        txtMessage.Text = message;
        txtDetails.Text = details;
    }

    private void btnCopy_Click(object? sender, EventArgs e)
    {
        try
        {
            // Blank lines separate the heading, message and details, so the copied text is never
            // empty even when all three are.
            var text = $"{lblTitle.Text}\r\n\r\n{txtMessage.Text}\r\n\r\n{txtDetails.Text}";
            Clipboard.SetText(text);
        }
        catch
        {
            // Kopírování není kritické.
        }
    }

    private void btnClose_Click(object? sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        lblTitle = new Label();
        txtMessage = new TextBox();
        txtDetails = new TextBox();
        buttonPanel = new FlowLayoutPanel();
        btnClose = new Button();
        btnCopy = new Button();
        tableLayoutPanel1.SuspendLayout();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutPanel1
        //
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(lblTitle, 0, 0);
        tableLayoutPanel1.Controls.Add(txtMessage, 0, 1);
        tableLayoutPanel1.Controls.Add(txtDetails, 0, 2);
        tableLayoutPanel1.Controls.Add(buttonPanel, 0, 3);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.Padding = new Padding(16);
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 92F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
        tableLayoutPanel1.Size = new Size(720, 480);
        tableLayoutPanel1.TabIndex = 0;
        //
        // lblTitle
        //
        lblTitle.Dock = DockStyle.Fill;
        lblTitle.Font = new Font("Segoe UI Semibold", 14F);
        lblTitle.ForeColor = Color.FromArgb(185, 28, 28);
        lblTitle.Location = new Point(19, 16);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(682, 42);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "Chyba aplikace";
        lblTitle.TextAlign = ContentAlignment.MiddleLeft;
        //
        // txtMessage
        //
        txtMessage.BackColor = SystemColors.Window;
        txtMessage.BorderStyle = BorderStyle.FixedSingle;
        txtMessage.Dock = DockStyle.Fill;
        txtMessage.Font = new Font("Segoe UI", 10F);
        txtMessage.Location = new Point(19, 61);
        txtMessage.Multiline = true;
        txtMessage.Name = "txtMessage";
        txtMessage.ReadOnly = true;
        txtMessage.ScrollBars = ScrollBars.Vertical;
        txtMessage.Size = new Size(682, 86);
        txtMessage.TabIndex = 1;
        //
        // txtDetails
        //
        txtDetails.BackColor = SystemColors.Window;
        txtDetails.BorderStyle = BorderStyle.FixedSingle;
        txtDetails.Dock = DockStyle.Fill;
        txtDetails.Font = new Font("Consolas", 9F);
        txtDetails.Location = new Point(19, 153);
        txtDetails.Multiline = true;
        txtDetails.Name = "txtDetails";
        txtDetails.ReadOnly = true;
        txtDetails.ScrollBars = ScrollBars.Both;
        txtDetails.Size = new Size(682, 260);
        txtDetails.TabIndex = 2;
        txtDetails.WordWrap = false;
        //
        // buttonPanel
        //
        buttonPanel.Controls.Add(btnClose);
        buttonPanel.Controls.Add(btnCopy);
        buttonPanel.Dock = DockStyle.Fill;
        buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonPanel.Location = new Point(19, 419);
        buttonPanel.Name = "buttonPanel";
        buttonPanel.Size = new Size(682, 42);
        buttonPanel.TabIndex = 3;
        //
        // btnClose
        //
        btnClose.Location = new Point(579, 3);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(100, 34);
        btnClose.TabIndex = 0;
        btnClose.Text = "Zavřít";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += btnClose_Click;
        //
        // btnCopy
        //
        btnCopy.Location = new Point(443, 3);
        btnCopy.Name = "btnCopy";
        btnCopy.Size = new Size(130, 34);
        btnCopy.TabIndex = 1;
        btnCopy.Text = "Kopírovat detail";
        btnCopy.UseVisualStyleBackColor = true;
        btnCopy.Click += btnCopy_Click;
        //
        // ErrorDialog
        //
        AcceptButton = btnClose;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(720, 480);
        Controls.Add(tableLayoutPanel1);
        MinimizeBox = false;
        MinimumSize = new Size(560, 360);
        Name = "ErrorDialog";
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Chyba aplikace";
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        buttonPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
