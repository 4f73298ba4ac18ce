/*
 * Checks the connection card and the send buttons. The tests work only on connection-string
 * parsing, the labels and dialogs.
 */
namespace MailDeskHelper.Tests;

/// <summary>
/// No test opens a SqlConnection: Microsoft.Data.SqlClient cannot under Mono, and there is no SQL
/// Server here.
/// </summary>
public class DentistPlusTests
{
    [Fact]
    public void CardDescribesSqlLoginAndIntegratedSecurity()
    {
        // A connection string with User ID and Password should appear on the card as SQL
        // authentication with that user.
        using var form = Ui.OpenMainForm(settings: new AppSettings { DentistPlusConnectionString = @"Server=ordinace\SQL;Database=DENTIST;User ID=lekar;Password=tajne" });
        var page = form.connectionPage;
        Assert.Equal((@"ordinace\SQL", "DENTIST", "SQL", "lekar"), (page.lblDentistPlusServer.Text, page.lblDentistPlusDatabase.Text, page.lblDentistPlusAuth.Text, page.lblDentistPlusUser.Text));

        // With Integrated Security, the user shown is the current Windows account as domain\name.
        Assert.True(form.DescribeDentistPlusConnection("Data Source=srv;Initial Catalog=D2;Integrated Security=true"));
        Assert.Equal(("srv", "D2", "Windows", Environment.UserDomainName + "\\" + Environment.UserName),
            (page.lblDentistPlusServer.Text, page.lblDentistPlusDatabase.Text, page.lblDentistPlusAuth.Text, page.lblDentistPlusUser.Text));
    }

    [Fact]
    public void EmptyConnectionStringSaysWhereToSetIt()
    {
        using var form = Ui.OpenMainForm(settings: new AppSettings { DentistPlusConnectionString = "Server=x;Database=y;User ID=z" });
        // The form starts with a non-empty string and only the file is emptied afterwards. Because
        // the card then reports no string, the refresh must read settings.json again rather than
        // use the settings in memory.
        File.WriteAllText(AppPaths.SettingsFile, "{ \"DentistPlusConnectionString\": \"\" }");

        Ui.Await(form.RefreshDentistPlusConnectionAsync());
        var page = form.connectionPage;
        Assert.Equal("-", page.lblDentistPlusServer.Text);
        Assert.Equal("!", page.lblDentistPlusStatusIcon.Text);
        // The message names the missing setting and the path of the file where it is set.
        Assert.Contains("ConnectionString není nastaven", page.lblDentistPlusStatus.Text);
        Assert.Contains(AppPaths.SettingsFile, page.lblDentistPlusStatus.Text);
    }

    [Fact]
    public void BadValueInTheConnectionStringIsReportedOnTheCard()
    {
        const string connectionString = "Server=127.0.0.1;Database=Ordinace;Connect Timeout=abc";
        using var form = Ui.OpenMainForm(settings: new AppSettings { DentistPlusConnectionString = connectionString });
        var page = form.connectionPage;
        // The expected text is taken from SqlConnectionStringBuilder itself, so the card must show
        // the library's own FormatException message unchanged.
        var error = Assert.Throws<FormatException>(() => new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connectionString));
        Assert.Equal(("-", "!", error.Message), (page.lblDentistPlusServer.Text, page.lblDentistPlusStatusIcon.Text, page.lblDentistPlusStatus.Text));
    }

    [Fact]
    public void SendButtonsTellTheUserWhenThereIsNothingToSend()
    {
        var user = ImapTestServer.NewUser();
        ImapTestServer.Append(user, "INBOX", false, ImapTestServer.Message("Snímek", new DateTime(2025, 4, 1), attachmentName: "rtg.jpg"));
        // Downloads one message with the attachment rtg.jpg, so the messages page has something to
        // select.
        using var form = Ui.OpenMainForm(settings: ImapTestServer.Settings(user, "INBOX"));
        Ui.Await(form.StartDownloadAsync());
        form.btnNavMessages.PerformClick();
        var page = form.messagesPage;
        page.lvMessages.Items[0].Selected = true;
        Ui.Await(form.ShowSelectedMessageAsync());

        // Answers every message box with OK and records its caption, so a dialog cannot block the
        // test.
        using var watcher = new DialogWatcher(DialogResult.OK);
        page.btnSendToDentistPlus.PerformClick();
        // With no attachment checked, the first click only shows a message box.
        Ui.PumpUntil(() => watcher.Captions.Count == 1);
        Assert.False(page.btnSendSelectedTextToDentistPlus.Enabled);

        // A checked attachment without a connection string is refused before the patient form.
        page.lvAttachments.Items.Cast<ListViewItem>().Single(x => x.Text == "rtg.jpg").Checked = true;
        // The second click must stop at the missing connection string: a second message box, the
        // status on the card, and no patient selection form.
        page.btnSendToDentistPlus.PerformClick();
        Ui.PumpUntil(() => watcher.Captions.Count == 2);
        Assert.Equal(new[] { "Do DENTIST+", "Do DENTIST+" }, watcher.Captions);
        Assert.Contains("ConnectionString není nastaven", form.connectionPage.lblDentistPlusStatus.Text);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x is DentistPlusPatientSelectForm);
    }
}
