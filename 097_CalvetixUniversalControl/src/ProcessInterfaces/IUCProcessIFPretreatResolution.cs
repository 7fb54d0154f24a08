namespace Calvetix.UniversalControl.ProcessInterfaces
{
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.PretreatInterfaces;

    /// <summary>
    /// Resolution for Pretreat
    /// </summary>
    public interface IUCProcessIFPretreatResolution : IUCProcessIFBase
    {
        /// <summary>
        /// Is Consistent Pretreat
        /// </summary>
        /// <param name="xmlPretreatSettings">Pretreat Settings XML</param>
        /// <param name="inconsistencies">if consistent, is null.</param>
        /// <returns>Consistent Pretreat</returns>
        EConsistentPretreat IsConsistentPretreat(string xmlPretreatSettings, out string inconsistencies);

        /// <summary>
        /// Automatically Resolve Pretreat
        /// </summary>
        /// <param name="xmlOldPretreat">Old Pretreat</param>
        /// <param name="xmlResolvedPretreat">Resolved Pretreat</param>
        void AutomaticallyResolvePretreat(string xmlOldPretreat, out string xmlResolvedPretreat);
    }
}
