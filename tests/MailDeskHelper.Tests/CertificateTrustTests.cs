/*
 * Checks that the certificate import adds a CA from the Certificates folder beside the executable
 * to the current user's Root store once, and then reports it as already present. The finally block
 * deletes the folder and removes the certificate, so every run starts without it.
 */
using System.Security.Cryptography.X509Certificates;

namespace MailDeskHelper.Tests;

public class CertificateTrustTests
{
    [Fact]
    public void CertificatesFolderIsImportedOnceThenSkipped()
    {
        var folder = Path.Combine(AppPaths.CurrentExecutableDirectory, "Certificates");
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppPaths.CurrentExecutableDirectory, "Data", "TestCa.crt"), Path.Combine(folder, "TestCa.crt"), true);
        var certificate = new X509Certificate2(Path.Combine(folder, "TestCa.crt"));
        try
        {
            var first = CertificateTrustService.ImportTrustedCertificatesToCurrentUser();
            Assert.Contains("MailDesk Helper Test CA: přidán (Root).", first.Messages);

            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                // Exactly one certificate with this thumbprint must be present after the first
                // import.
                Assert.Single(store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false));
            }

            var second = CertificateTrustService.ImportTrustedCertificatesToCurrentUser();
            Assert.Contains("MailDesk Helper Test CA: již existuje (Root).", second.Messages);
            // Every certificate the first run handled, whether imported or skipped, must now be
            // skipped.
            Assert.Equal(first.ImportedCount + first.SkippedCount, second.SkippedCount);
            Assert.Equal(0, second.ImportedCount);
        }
        finally
        {
            Directory.Delete(folder, true);
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(certificate);
        }
    }
}
