namespace MailDeskHelper;

/// <summary>
/// What the .NET 6+ Windows Forms generator writes; net48 generates none.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
