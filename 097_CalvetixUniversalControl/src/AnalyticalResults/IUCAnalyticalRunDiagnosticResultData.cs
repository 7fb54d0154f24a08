using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Defines an analytical result of X &lt;--&gt; Y type.
    /// </summary>
    public interface IUCAnalyticalRunDiagnosticResultData : IUCAnalyticalResultData
    {
        /// <summary>
        /// These are the X-to-Y pairs of the result, and no order is imposed on them.
        /// </summary>
        IUCKeyValue[] Values { get; }
    }
}
