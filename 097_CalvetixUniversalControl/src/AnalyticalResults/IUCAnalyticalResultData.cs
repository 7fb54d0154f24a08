namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Base of the analytical result data a device returns (data file, run diagnostic).
    /// </summary>
    public interface IUCAnalyticalResultData
    {
    }
}
