/*
 * Declares combined configuration data that is read as XML, as default XML, as per-module info and
 * as per-ID config XML. It is changed through CreateChanged overloads taking whole XML,
 * auto-configuration XML or an ID-to-XML table, each returning ICombinedConfigData. It is
 * validated with a message out parameter and turned into config options and connection info.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public interface ICombinedConfigData
    {
        string GetXml();
        string GetDefaultXml();
        ICombinedConfigData CreateChanged( string combinedConfigXML );
        ICombinedConfigData CreateChangedByAutoConfigXML(string autoConfigXML );
        List<IUCCombinedConfigModuleInfo> GetCombinedConfigModuleInfoList();
        ICombinedConfigData CreateChanged(Dictionary<string, string> idXMLTable);
        string GetConfigXML(string id);
        bool Validate(out string message);
        IUCConfigOptions CreateConfigOptions();
        IUCConnectionInfo CreateConnectionInfo();
    }
}
