// Stand-in for MailDeskHelper.Updater.exe, the product's real updater, which is not part of this
// repository. It finds no update and exits with code 0, as the real one does when the installed
// version is current; the build puts it beside MailDeskHelper.exe (never on Windows).
internal static class Program
{
    private static int Main()
    {
        System.Console.WriteLine("MailDesk Helper: žádná aktualizace není k dispozici.");
        return 0;
    }
}
