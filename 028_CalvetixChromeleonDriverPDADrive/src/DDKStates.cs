namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    /// <summary>
    /// Connection state of the detector as the driver sees it.
    /// </summary>
    public enum DDKConnectionState
    {
        Offline,
        Connecting,
        Online,
        Disconnecting,
    }

    /// <summary>
    /// Run state of the detector as the driver sees it.
    /// </summary>
    public enum DDKRunState
    {
        Idle,
        RunTriggered,
        Running,
    }
}
