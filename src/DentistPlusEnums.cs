namespace MailDeskHelper;

public enum DentistPlusPatientSelectionMode
{
    TodayActions,
    PatientCardIndex
}

public enum DentistPlusPatientFilter
{
    All,
    StillOpen,
    OpenedToday,
    ClosedToday
}

public enum DentistPlusPatientStatus
{
    StillOpen,
    OpenedToday,
    ClosedToday
}
