namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Marks a program table (rows of rate, value and hold time) so that views can tell it from
    /// other collections.
    /// </summary>
    public interface IGCProgramData
    {
    }
}
