namespace MailDeskHelper;

/// <summary>
/// Zprávy page: the message list, preview, attachments and the server actions.
/// </summary>
public sealed partial class MainForm
{
    internal void RefreshMessageList()
    {
    }
}
