namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// Position a valve takes when its text box holds no number: the first position of a
    /// two-position valve (0) and the first port of a six-position valve (1), the same starting
    /// positions as the time program's valve commands.
    /// </summary>
    internal enum EnumValveType
    {
        ValvePositionL = 0,
        ValvePositionOff = 1,
    }
}
