using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace MailDeskHelper;

/// <summary>
/// Every IMAP operation of the program: connection test, folder list, download into SavePath and
/// the index, and moving or deleting one message on the server.
/// </summary>
public static class ImapService
{
    public static async Task<ImapClient> ConnectAsync(ImapAccountSettings account, CancellationToken cancellationToken)
    {
        var client = new ImapClient { CheckCertificateRevocation = account.CheckCertificateRevocation };
        try
        {
            await client.ConnectAsync(account.Host, account.Port,
                account.UseSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None, cancellationToken);
            await client.AuthenticateAsync(account.Email, account.Password, cancellationToken);
            return client;
        }
        catch
        {
            client.Dispose();
            throw;
        }
    }

    public static async Task TestConnectionAsync(ImapAccountSettings account, CancellationToken cancellationToken)
    {
        using var client = await ConnectAsync(account, cancellationToken);
        await client.DisconnectAsync(true, cancellationToken);
    }

    public static async Task<List<string>> ListFoldersAsync(ImapAccountSettings account, CancellationToken cancellationToken)
    {
        using var client = await ConnectAsync(account, cancellationToken);
        var folders = await client.GetFoldersAsync(client.PersonalNamespaces[0], cancellationToken: cancellationToken);
        await client.DisconnectAsync(true, cancellationToken);
        return folders.Select(folder => folder.FullName).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList();
    }

    /// <summary>
    /// Downloads every configured account's folders into SavePath and the index. A message that
    /// fails is logged and counted, and the run goes on; the index is saved after each folder and
    /// when the run ends or is cancelled.
    /// </summary>
    public static async Task DownloadAsync(
        AppSettings settings,
        List<EmailRecord> index,
        DownloadStats stats,
        Action progress,
        LogService log,
        CancellationToken cancellationToken)
    {
        try
        {
            foreach (var account in settings.GetConfiguredAccounts().ToList())
            {
                using var client = await ConnectAsync(account, cancellationToken);
                log.Info($"Připojeno k účtu {account.DisplayName} ({account.Host}).");
                foreach (var folderName in account.Folders)
                {
                    stats.CurrentFolder = $"{account.DisplayName}: {folderName}";
                    progress();
                    await DownloadFolderAsync(client, account, folderName, settings, index, stats, progress, log, cancellationToken);
                    JsonStore.Save(AppPaths.IndexFile, index);
                }

                await client.DisconnectAsync(true, cancellationToken);
            }
        }
        finally
        {
            JsonStore.Save(AppPaths.IndexFile, index);
        }
    }

    private static async Task DownloadFolderAsync(
        ImapClient client,
        ImapAccountSettings account,
        string folderName,
        AppSettings settings,
        List<EmailRecord> index,
        DownloadStats stats,
        Action progress,
        LogService log,
        CancellationToken cancellationToken)
    {
        var folder = await client.GetFolderAsync(folderName, cancellationToken);
        await folder.OpenAsync(FolderAccess.ReadOnly, cancellationToken);
        SearchQuery query = SearchQuery.All;
        if (settings.FromDate is { } from)
        {
            query = query.And(SearchQuery.SentSince(from.Date));
        }

        if (settings.ToDate is { } to)
        {
            // SENTBEFORE excludes its day, so the day after makes ToDate inclusive.
            query = query.And(SearchQuery.SentBefore(to.Date.AddDays(1)));
        }

        var uids = await folder.SearchAsync(query, cancellationToken);
        var summaries = uids.Count == 0
            ? new List<IMessageSummary>()
            : (await folder.FetchAsync(uids, MessageSummaryItems.UniqueId | MessageSummaryItems.Flags, cancellationToken)).ToList();
        stats.Total += uids.Count;
        log.Info($"{account.DisplayName}: složka {folderName} – {uids.Count} zpráv v období.");
        progress();

        var targetDirectory = Path.Combine(settings.SavePath, ToSafeFileName(account.DisplayName), ToSafeFileName(folderName));
        foreach (var summary in summaries)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var uid = summary.UniqueId.Id;
            var existing = index.FirstOrDefault(record =>
                string.Equals(record.AccountId, account.Id, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(record.Folder, folderName, StringComparison.OrdinalIgnoreCase) &&
                record.Uid == uid);
            if (settings.SkipDuplicates && existing != null &&
                LocalMessageFileService.HasRequiredFiles(existing, settings.DownloadAttachments))
            {
                stats.Skipped++;
                progress();
                continue;
            }

            try
            {
                var message = await folder.GetMessageAsync(summary.UniqueId, cancellationToken);
                stats.CurrentMessage = message.Subject ?? string.Empty;
                var record = SaveMessage(message, account, folderName, uid, targetDirectory, settings.DownloadAttachments, stats);
                record.IsRead = summary.Flags?.HasFlag(MessageFlags.Seen) == true;
                if (existing != null)
                {
                    index.Remove(existing);
                }

                index.Add(record);
                stats.Downloaded++;
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                stats.Errors++;
                log.Error($"{account.DisplayName}: zprávu {uid} ve složce {folderName} se nepodařilo stáhnout: {ex.Message}");
            }

            progress();
        }
    }

    private static EmailRecord SaveMessage(
        MimeMessage message,
        ImapAccountSettings account,
        string folderName,
        uint uid,
        string targetDirectory,
        bool downloadAttachments,
        DownloadStats stats)
    {
        Directory.CreateDirectory(targetDirectory);
        var emlPath = Path.Combine(targetDirectory, uid + ".eml");
        message.WriteTo(emlPath);
        stats.Bytes += new FileInfo(emlPath).Length;

        var record = new EmailRecord
        {
            Id = $"{account.Id}:{folderName}:{uid}",
            AccountId = account.Id,
            AccountName = account.DisplayName,
            Uid = uid,
            Folder = folderName,
            Subject = message.Subject ?? string.Empty,
            From = message.From.ToString(),
            To = message.To.ToString(),
            Date = message.Date,
            TextBody = message.TextBody ?? string.Empty,
            HtmlBody = message.HtmlBody ?? string.Empty,
            EmlPath = emlPath
        };

        var attachmentDirectory = Path.Combine(targetDirectory, uid + "_prilohy");
        var parts = message.BodyParts.OfType<MimePart>()
            .Where(part => part.IsAttachment || (!string.IsNullOrEmpty(part.ContentId) && part is not TextPart));
        foreach (var part in parts)
        {
            var fileName = ToSafeFileName(part.FileName ?? part.ContentId ?? "priloha");
            var attachment = new AttachmentRecord
            {
                FileName = fileName,
                ContentType = part.ContentType.MimeType,
                IsInline = !part.IsAttachment,
                ContentId = part.ContentId ?? string.Empty
            };

            if (downloadAttachments)
            {
                Directory.CreateDirectory(attachmentDirectory);
                attachment.FilePath = GetFreePath(Path.Combine(attachmentDirectory, fileName));
                using (var stream = File.Create(attachment.FilePath))
                {
                    part.Content.DecodeTo(stream);
                }

                attachment.SizeBytes = new FileInfo(attachment.FilePath).Length;
                stats.Bytes += attachment.SizeBytes;
            }

            record.Attachments.Add(attachment);
        }

        return record;
    }

    /// <summary>
    /// Moves the message on the server and returns its UID in the target folder (null when the
    /// server does not report it).
    /// </summary>
    public static async Task<uint?> MoveMessageAsync(ImapAccountSettings account, EmailRecord email, string targetFolder, CancellationToken cancellationToken)
    {
        using var client = await ConnectAsync(account, cancellationToken);
        var source = await client.GetFolderAsync(email.Folder, cancellationToken);
        var target = await client.GetFolderAsync(targetFolder, cancellationToken);
        await source.OpenAsync(FolderAccess.ReadWrite, cancellationToken);
        var newUid = await source.MoveToAsync(new UniqueId(email.Uid), target, cancellationToken);
        await client.DisconnectAsync(true, cancellationToken);
        return newUid?.Id;
    }

    public static async Task DeleteMessageAsync(ImapAccountSettings account, EmailRecord email, CancellationToken cancellationToken)
    {
        using var client = await ConnectAsync(account, cancellationToken);
        var folder = await client.GetFolderAsync(email.Folder, cancellationToken);
        await folder.OpenAsync(FolderAccess.ReadWrite, cancellationToken);
        var uid = new UniqueId(email.Uid);
        await folder.AddFlagsAsync(uid, MessageFlags.Deleted, true, cancellationToken);
        await folder.ExpungeAsync(new[] { uid }, cancellationToken);
        await client.DisconnectAsync(true, cancellationToken);
    }

    private static string ToSafeFileName(string name)
    {
        var safe = string.Concat(name.Select(ch => Path.GetInvalidFileNameChars().Contains(ch) || ch == '/' || ch == '\\' ? '_' : ch)).Trim();
        return safe.Length == 0 ? "_" : safe;
    }

    private static string GetFreePath(string path)
    {
        var candidate = path;
        for (var i = 2; File.Exists(candidate); i++)
        {
            candidate = Path.Combine(Path.GetDirectoryName(path)!, $"{Path.GetFileNameWithoutExtension(path)} ({i}){Path.GetExtension(path)}");
        }

        return candidate;
    }
}
