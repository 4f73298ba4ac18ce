using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MailDeskHelper;

/// <summary>
/// Imports the public certificates of the running exe's signature, and the .cer/.crt files of a
/// Certificates folder beside it, into the current user's stores: the signer to Trusted
/// Publishers, a root (or self-signed) CA to Trusted Root, other CAs to Intermediate.
/// </summary>
public static class CertificateTrustService
{
    public static CertificateTrustImportResult ImportTrustedCertificatesToCurrentUser()
    {
        var messages = new List<string>();
        int imported = 0, skipped = 0, failed = 0;

        void Import(X509Certificate2 certificate, StoreName storeName)
        {
            var name = certificate.GetNameInfo(X509NameType.SimpleName, false);
            try
            {
                using var store = new X509Store(storeName, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                if (store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0)
                {
                    skipped++;
                    messages.Add($"{name}: již existuje ({storeName}).");
                    return;
                }

                store.Add(certificate);
                imported++;
                messages.Add($"{name}: přidán ({storeName}).");
            }
            catch (Exception ex)
            {
                failed++;
                messages.Add($"{name}: chyba – {ex.Message}");
            }
        }

        try
        {
            var signer = new X509Certificate2(X509Certificate.CreateFromSignedFile(AppPaths.CurrentExecutablePath));
            Import(signer, StoreName.TrustedPublisher);
            using var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.Build(signer);
            foreach (var element in chain.ChainElements.Cast<X509ChainElement>().Skip(1))
            {
                Import(element.Certificate, GetCaStore(element.Certificate));
            }
        }
        catch (CryptographicException)
        {
            messages.Add("Spuštěný EXE není digitálně podepsaný.");
        }

        var folder = Path.Combine(AppPaths.CurrentExecutableDirectory, "Certificates");
        if (Directory.Exists(folder))
        {
            foreach (var file in Directory.GetFiles(folder)
                         .Where(x => x.EndsWith(".cer", StringComparison.OrdinalIgnoreCase) || x.EndsWith(".crt", StringComparison.OrdinalIgnoreCase))
                         .OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                try
                {
                    var certificate = new X509Certificate2(file);
                    Import(certificate, IsCertificateAuthority(certificate) ? GetCaStore(certificate) : StoreName.TrustedPublisher);
                }
                catch (CryptographicException ex)
                {
                    failed++;
                    messages.Add($"{Path.GetFileName(file)}: nelze načíst – {ex.Message}");
                }
            }
        }

        var result = new CertificateTrustImportResult { ImportedCount = imported, SkippedCount = skipped, FailedCount = failed };
        result.Messages.AddRange(messages);
        return result;
    }

    private static bool IsCertificateAuthority(X509Certificate2 certificate) =>
        certificate.Extensions.OfType<X509BasicConstraintsExtension>().Any(x => x.CertificateAuthority) ||
        certificate.SubjectName.RawData.SequenceEqual(certificate.IssuerName.RawData);

    private static StoreName GetCaStore(X509Certificate2 certificate) =>
        certificate.SubjectName.RawData.SequenceEqual(certificate.IssuerName.RawData)
            ? StoreName.Root
            : StoreName.CertificateAuthority;
}
