/*
 * Holds one patient record as init-only values and derives display values from them: a joined
 * name, a formatted visit date, a status label and a numeric rank for ordering by status.
 */
using System;
using System.Linq;

namespace MailDeskHelper;

public sealed class DentistPlusPatientRow
{
    public int Id { get; init; }

    public Guid Guid { get; init; }

    public string InsuranceNumber { get; init; } = string.Empty;

    public string FirstName { get; init; } = string.Empty;

    public string LastName { get; init; } = string.Empty;

    /// <summary>
    /// Last name comes first, and blank parts are dropped so no stray space appears; for example,
    /// an empty FirstName leaves just the last name.
    /// </summary>
    public string DisplayName =>
        string.Join(" ", new[] { LastName, FirstName }.Where(x => !string.IsNullOrWhiteSpace(x)));

    public Guid? ExaminationGuid { get; init; }

    public DateTime? LastVisitDate { get; init; }

    /// <summary>
    /// Gives a two-digit day and month and a four-digit year separated by dots, or an empty string
    /// when there is no date.
    /// </summary>
    public string LastVisitDateText =>
        LastVisitDate?.ToString("dd.MM.yyyy") ?? string.Empty;

    public DentistPlusPatientStatus Status { get; init; }

    /// <summary>
    /// Any status other than the three named ones gets an empty label.
    /// </summary>
    public string StatusText =>
        Status switch
        {
            DentistPlusPatientStatus.StillOpen => "Stále otevření",
            DentistPlusPatientStatus.OpenedToday => "Dnes otevření",
            DentistPlusPatientStatus.ClosedToday => "Dnes zavření",
            _ => string.Empty
        };

    /// <summary>
    /// Other statuses get 99, so an ascending sort places them after the three known ones.
    /// </summary>
    public int StatusSortOrder =>
        Status switch
        {
            DentistPlusPatientStatus.StillOpen => 0,
            DentistPlusPatientStatus.OpenedToday => 1,
            DentistPlusPatientStatus.ClosedToday => 2,
            _ => 99
        };
}
