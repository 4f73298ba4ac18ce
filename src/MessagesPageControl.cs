/*
 * Hosts the designer-built message list, preview and attachment layout.
 */
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed partial class MessagesPageControl : UserControl
{
    public MessagesPageControl()
    {
        // Creates and lays out all designer-defined child controls.
        InitializeComponent();
    }
}
