/*
 * Declares auto-configuration data that is read back as XML and a package ID, and changed through
 * a table of IDs to auto-configuration XML.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;

namespace Calvetix.GCUCDriverDomain
{
    public interface ICombinedAutoConfigData
    {
        ICombinedAutoConfigData CreateChanged(Dictionary<string, string> idAutoConfigXmlTable);
        string GetXML();
        string GetPackageID();
    }
}
