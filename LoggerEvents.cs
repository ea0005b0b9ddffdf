namespace wssDigiDoc
{
    /// <summary>
    /// Event ids that Logger.LogError writes to the event log.
    /// </summary>
    public enum LoggerEvents
    {
        Configuration,
        Installation,
        MoveFileError,
        CreateNewVersionError,
        CopyFileError,
        DigiDocServiceError,
        UnhandledExceptionEncountered
    }
}
