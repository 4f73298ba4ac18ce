/*
 * Lists the ways a message body can be shown in the preview.
 */
namespace MailDeskHelper;

public enum MessagePreviewMode
{
    PlainText,
    RichTextBox,
    WebView2
}
