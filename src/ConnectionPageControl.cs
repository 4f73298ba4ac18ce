/*
 * Settings page control whose whole layout comes from the designer part.
 */
using System.Windows.Forms;

namespace MailDeskHelper
{
    public sealed partial class ConnectionPageControl : UserControl
    {
        public ConnectionPageControl()
        {
            // Creates every field's control; these stay null until this runs.
            InitializeComponent();
        }
    }
}
