using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.UniversalControl.ProcessInterfaces
{
    /// <summary>
    /// Audit Trial for Method
    /// </summary>
    public interface IUCProcessIFMethodSettingsAuditTrail : IUCProcessIFBase
    {
        /// <summary>
        /// Audit Trail for Method Setting.
        /// This method is used when in Run-Time.
        /// </summary>
        /// <param name="oldSettings">Method Settings before</param>
        /// <param name="newSettings">Method Settings after</param>
        /// <returns>Different part between Before and After</returns>
        string GetMethodSettingsAuditTrail(string oldSettings, string newSettings);
    }

    /// <summary>
    /// Audit Trial for Method in XML
    /// </summary>
    public interface IUCProcessIFMethodSettingsAuditTrailXML : IUCProcessIFBase
    {
        /// <summary>
        /// Audit Trail for Method Setting.
        /// This method is used when in Run-Time.
        /// </summary>
        /// <param name="xmlOldSettings">Method Settings before</param>
        /// <param name="xmlNewSettings">Method Settings after</param>
        /// <returns>Different part between Before and After</returns>
        string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings);
    }
}
