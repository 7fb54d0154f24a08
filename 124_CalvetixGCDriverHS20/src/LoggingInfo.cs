/*
 * Holds five logging fields as structured data and exposes itself as a key-value resource under
 * "logginginfo". GetSystemName picks the explicit system name over the default name.
 */
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using System.Linq.Expressions;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    public class LoggingInfo : StructDataBase<LoggingInfo>, IKeyValueResourceProvider
    {
        public static readonly string DATA_ID = "LoggingInfo";
        public static readonly string RESOURCE_ID = "logginginfo";

        public StringData SystemName { get; private set; }
        public BoolData LogSystemName { get; private set; }
        public StringData DefaultSystemName { get; private set; }

        public StringData InstName { get; private set; }
        public StringData InstNameInvariant { get; private set; }

        /// <summary>
        /// Each block gets the field's id from getter.GetName applied to a lambda that selects that
        /// property. It passes the id as both of the first two constructor arguments. The strings
        /// start empty and LogSystemName starts false.
        /// </summary>
        public LoggingInfo() : base(DATA_ID, DATA_ID, true, false)
        {
            PropertyNameGetter getter = new PropertyNameGetter();

            {
                string id = getter.GetName<StringData>(() => this.SystemName);
                this.SystemName = new StringData(id, id, string.Empty, true, false);
            }
            {
                string id = getter.GetName<BoolData>(() => this.LogSystemName);
                this.LogSystemName = new BoolData(id, id, false, true, false);
            }
            {
                string id = getter.GetName<StringData>(() => this.DefaultSystemName);
                this.DefaultSystemName = new StringData(id, id, string.Empty, true, false);
            }
            {
                string id = getter.GetName<StringData>(() => this.InstName);
                this.InstName = new StringData(id, id, string.Empty, true, false);
            }
            {
                string id = getter.GetName<StringData>(() => this.InstNameInvariant);
                this.InstNameInvariant = new StringData(id, id, string.Empty, true, false);
            }
        }

        /// <summary>
        /// Worked example: SystemName "GC-1" returns "GC-1". SystemName "" with DefaultSystemName
        /// "Lab" returns "Lab". If both are null or empty, the result is an empty string.
        /// </summary>
        public string GetSystemName()
        {
            string systemName = this.SystemName.GetStringValue();
            string defaultName = this.DefaultSystemName.GetStringValue();
            // A null default is turned into an empty string, so the method never returns null,
            // even when both values are missing.
            if (string.IsNullOrEmpty(defaultName))
            {
                defaultName = string.Empty;
            }

            if (string.IsNullOrEmpty(systemName))
            {
                return defaultName;
            }

            return systemName;
        }

        public List<string> GetIdentifiers()
        {
            return new List<string>(){RESOURCE_ID};
        }

        public IUCResources GetResources(string identifer)
        {
            if (identifer == RESOURCE_ID)
            {
                // The resource wraps this instance, so it exposes this object's own fields rather
                // than a copy made here.
                return new UCResources(new DefaultValueConverter(), this);
            }
            return null;
        }
    }
}
