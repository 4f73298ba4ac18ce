namespace MailDeskHelper;

public enum InstallMode
{
    /// <summary>
    /// Any location outside Program Files and the per-user install root.
    /// </summary>
    PortableOrDevelopment,

    /// <summary>
    /// Instalace v adresáři Program Files.
    /// </summary>
    MachineWide,

    PerUser
}
