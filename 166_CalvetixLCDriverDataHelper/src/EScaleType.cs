namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Scale type of an expected trace, passed to the host as int (0: absolute scale in the trace's own unit).
    /// </summary>
    public enum EScaleType
    {
        Fix = 0
    }
}
