using System.Text.Json;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Search;
using MimeKit;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Data.SqlClient;
using System.Net.Http.Headers;
using MimeKit.Cryptography;
using System.Security.Cryptography;

namespace MailDeskHelper
{
    public sealed partial class LogPageControl : UserControl
    {
        /// <summary>
        /// Page only displays the log; text reaches txtLog through the internal fields, since this
        /// constructor wires no handlers.
        /// </summary>
        public LogPageControl()
        {
            // Must run first, because the designer fields stay null until it returns.
            InitializeComponent();
        }
    }
}
