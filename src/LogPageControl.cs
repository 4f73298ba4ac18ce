/*
 * User control whose whole layout is built by InitializeComponent.
 */
using System.Windows.Forms;

namespace MailDeskHelper
{
    public sealed partial class LogPageControl : UserControl
    {
        public LogPageControl()
        {
            // Creates the title labels and the read-only, multiline log text box.
            InitializeComponent();
        }
    }
}
