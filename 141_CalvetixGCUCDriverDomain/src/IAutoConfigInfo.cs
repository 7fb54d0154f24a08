/*
 * Extends IIDDataStruct and IIDData with the creation of an IUCConnectionInfo.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public interface IAutoConfigInfo : IIDDataStruct, IIDData
    {
        IUCConnectionInfo CreateConnectionInfo();
    }
}
