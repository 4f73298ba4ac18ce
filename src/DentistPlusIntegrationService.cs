using Microsoft.Data.SqlClient;

namespace MailDeskHelper;

/// <summary>
/// All SQL that reaches DENTIST+; values always go in as parameters. The tables and columns it
/// assumes are listed in the README.
/// </summary>
public static class DentistPlusIntegrationService
{
    public const int MaxCardIndexRows = 300;

    /// <summary>
    /// Patients with an examination of this user that is still open, or was opened or closed
    /// today, narrowed by the filter and ordered by status, then name.
    /// </summary>
    public static async Task<List<DentistPlusPatientRow>> LoadPatientsAsync(
        string connectionString,
        string userName,
        DentistPlusPatientFilter filter,
        CancellationToken cancellationToken)
    {
        const string sql = """
            SELECT p.Id, p.Guid, p.InsuranceNumber, p.FirstName, p.LastName, e.Guid, e.OpenedAt,
                   CASE WHEN e.ClosedAt >= @today THEN 2 WHEN e.OpenedAt >= @today THEN 1 ELSE 0 END
            FROM dbo.Examinations e
            JOIN dbo.Patients p ON p.Id = e.PatientId
            WHERE e.UserName = @userName AND (e.ClosedAt IS NULL OR e.ClosedAt >= @today)
            """;
        var rows = await QueryPatientsAsync(connectionString, sql, cancellationToken,
            new SqlParameter("@today", DateTime.Today),
            new SqlParameter("@userName", userName));
        // The filter lists the statuses in their order, one place later (All comes first).
        return rows
            .Where(row => filter == DentistPlusPatientFilter.All || (int)row.Status == (int)filter - 1)
            .OrderBy(row => row.StatusSortOrder)
            .ThenBy(row => row.LastName, StringComparer.CurrentCultureIgnoreCase)
            .ThenBy(row => row.FirstName, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
    }

    /// <summary>
    /// At most 300 patients of the whole card index; every word of the search must match the
    /// insurance number, first name or last name.
    /// </summary>
    public static Task<List<DentistPlusPatientRow>> SearchPatientCardIndexAsync(
        string connectionString,
        string searchText,
        CancellationToken cancellationToken)
    {
        var tokens = (searchText ?? string.Empty).Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
        var parameters = tokens.Select((token, i) => new SqlParameter("@t" + i, "%" + token + "%")).ToArray();
        var conditions = string.Concat(tokens.Select((_, i) =>
            $" AND (p.InsuranceNumber LIKE @t{i} OR p.FirstName LIKE @t{i} OR p.LastName LIKE @t{i})"));
        var sql = $"""
            SELECT TOP ({MaxCardIndexRows}) p.Id, p.Guid, p.InsuranceNumber, p.FirstName, p.LastName, NULL,
                   (SELECT MAX(e.OpenedAt) FROM dbo.Examinations e WHERE e.PatientId = p.Id), 0
            FROM dbo.Patients p
            WHERE 1 = 1{conditions}
            ORDER BY p.LastName, p.FirstName
            """;
        return QueryPatientsAsync(connectionString, sql, cancellationToken, parameters);
    }

    public static async Task TestConnectionAsync(string connectionString, CancellationToken cancellationToken)
    {
        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);
        using var command = new SqlCommand("SELECT COUNT(*) FROM dbo.Patients", connection);
        await command.ExecuteScalarAsync(cancellationToken);
    }

    /// <summary>
    /// One document row per file, all in one transaction.
    /// </summary>
    public static async Task InsertDocumentsAsync(
        string connectionString,
        DentistPlusPatientRow patient,
        IReadOnlyList<AttachmentRecord> attachments,
        string description,
        string userName,
        CancellationToken cancellationToken)
    {
        const string sql = """
            INSERT INTO dbo.PatientDocuments (PatientId, FileName, ContentType, Content, Description, CreatedAt, CreatedBy)
            VALUES (@patientId, @fileName, @contentType, @content, @description, @createdAt, @createdBy)
            """;
        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);
        using var transaction = connection.BeginTransaction();
        foreach (var attachment in attachments)
        {
            using var command = new SqlCommand(sql, connection, transaction);
            command.Parameters.AddWithValue("@patientId", patient.Id);
            command.Parameters.AddWithValue("@fileName", attachment.FileName);
            command.Parameters.AddWithValue("@contentType", attachment.ContentType);
            command.Parameters.Add("@content", System.Data.SqlDbType.VarBinary, -1).Value = File.ReadAllBytes(attachment.FilePath);
            command.Parameters.AddWithValue("@description", description);
            command.Parameters.AddWithValue("@createdAt", DateTime.Now);
            command.Parameters.AddWithValue("@createdBy", userName);
            await command.ExecuteNonQueryAsync(cancellationToken);
        }

        transaction.Commit();
    }

    /// <summary>
    /// One note row; ExaminationGuid is set when the patient came from today's list.
    /// </summary>
    public static async Task InsertNoteAsync(
        string connectionString,
        DentistPlusPatientRow patient,
        string text,
        string userName,
        CancellationToken cancellationToken)
    {
        const string sql = """
            INSERT INTO dbo.PatientNotes (PatientId, ExaminationGuid, Text, CreatedAt, CreatedBy)
            VALUES (@patientId, @examinationGuid, @text, @createdAt, @createdBy)
            """;
        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);
        using var command = new SqlCommand(sql, connection);
        command.Parameters.AddWithValue("@patientId", patient.Id);
        command.Parameters.AddWithValue("@examinationGuid", (object?)patient.ExaminationGuid ?? DBNull.Value);
        command.Parameters.AddWithValue("@text", text);
        command.Parameters.AddWithValue("@createdAt", DateTime.Now);
        command.Parameters.AddWithValue("@createdBy", userName);
        await command.ExecuteNonQueryAsync(cancellationToken);
    }

    private static async Task<List<DentistPlusPatientRow>> QueryPatientsAsync(
        string connectionString,
        string sql,
        CancellationToken cancellationToken,
        params SqlParameter[] parameters)
    {
        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);
        using var command = new SqlCommand(sql, connection);
        command.Parameters.AddRange(parameters);
        using var reader = await command.ExecuteReaderAsync(cancellationToken);
        var rows = new List<DentistPlusPatientRow>();
        while (await reader.ReadAsync(cancellationToken))
        {
            rows.Add(new DentistPlusPatientRow
            {
                Id = reader.GetInt32(0),
                Guid = reader.GetGuid(1),
                InsuranceNumber = reader.IsDBNull(2) ? string.Empty : reader.GetString(2),
                FirstName = reader.IsDBNull(3) ? string.Empty : reader.GetString(3),
                LastName = reader.IsDBNull(4) ? string.Empty : reader.GetString(4),
                ExaminationGuid = reader.IsDBNull(5) ? null : reader.GetGuid(5),
                LastVisitDate = reader.IsDBNull(6) ? null : reader.GetDateTime(6),
                Status = (DentistPlusPatientStatus)reader.GetInt32(7)
            });
        }

        return rows;
    }
}
