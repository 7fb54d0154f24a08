namespace Calvetix.UniversalControl.ProcessInterfaces
{
    using System.Xml.Serialization;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.UI.PretreatInterfaces;

    /// <summary>
    /// Audit Trail for Pretreat
    /// </summary>
    public interface IUCProcessIFPretreatSettingsAuditTrail : IUCProcessIFBase
    {
        /// <summary>
        /// Audit Trail for Pretreat Setting.
        /// This method is used when in Run-Time.
        /// </summary>
        /// <param name="oldPretreatSettings">Pretreat Settings before</param>
        /// <param name="newPretreatSettings">Pretreat Settings after</param>
        /// <returns>Different part between Before and After</returns>
        string GetPretreatSettingsAuditTrail(string oldPretreatSettings, string newPretreatSettings);
    }

    /// <summary>
    /// Audit Trail for Pretreat in XML
    /// </summary>
    public interface IUCProcessIFPretreatSettingsAuditTrailXML : IUCProcessIFBase
    {
        /// <summary>
        /// Audit Trail for Pretreat Setting.
        /// This method is used when in Run-Time.
        /// </summary>
        /// <param name="xmlOldPretreatSettings">Pretreat Settings before</param>
        /// <param name="xmlNewPretreatSettings">Pretreat Settings after</param>
        /// <returns>Different part between Before and After</returns>
        string GetPretreatSettingsAuditTrailXML(string xmlOldPretreatSettings, string xmlNewPretreatSettings);
    }
}
