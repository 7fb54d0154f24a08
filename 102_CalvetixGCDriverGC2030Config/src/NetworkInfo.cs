/*
 * A read-only structure holding a single string entry, MACAddress, which is empty by default. The
 * structure exposes itself as a key-value resource under the identifier "networkinfo".
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System.Collections.Generic;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCGenericData;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.GCUCDriverDomain;
    using Calvetix.GCUCKeyValue;
    using Calvetix.UniversalControl.ResourceInterfaces;

    public class NetworkInfo : StructDataBase<NetworkInfo>, IKeyValueResourceProvider
    {
        public static readonly string DATA_ID = "NetworkInfo";

        public static readonly string RESOURCE_ID = "networkinfo";

        /// <summary>IPv4通信時のMACアドレスの取得先</summary>
        public StringData MACAddress { get; private set; }

        /// <summary>ネットワーク設定情報</summary>
        public NetworkInfo() : base(DATA_ID, DATA_ID, true, true)
        {
            // The property's name is used as both the ID and the display name of the entry.
            var nameGetter = new PropertyNameGetter();
            var macAddressName = nameGetter.GetName(() => this.MACAddress);
            MACAddress = new StringData(macAddressName, macAddressName, string.Empty, true, true);
        }

        //--- IKeyValueResourceProvider ---
        public List<string> GetIdentifiers()
        {
            return new List<string>() { NetworkInfo.RESOURCE_ID };
        }

        /// <summary>
        /// Only the identifier listed by GetIdentifiers yields resources, which wrap this instance
        /// with a DefaultValueConverter. Any other identifier returns null.
        /// </summary>
        public IUCResources GetResources(string identifer)
        {
            if (identifer == NetworkInfo.RESOURCE_ID)
            {
                return new UCResources(new DefaultValueConverter(), this); ;
            }

            return null;
        }
    }
}
