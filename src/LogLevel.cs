namespace XbmcMediaMove
{
    // The order matters: a message is logged when its level is at least Settings.LogLevel.
    public enum LogLevel
    {
        Low,
        High,
        Critical
    }
}
