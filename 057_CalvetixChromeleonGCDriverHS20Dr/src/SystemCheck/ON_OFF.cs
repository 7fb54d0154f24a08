namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    /// <summary>
    /// Values of the boolean system-check option properties (false label first: OFF = 0, ON = 1).
    /// </summary>
    internal enum ON_OFF
    {
        OFF = 0,
        ON = 1,
    }
}
