/*
 * Key-value resource for the system check screen. It holds a system check argument and a result
 * string, both created anew by the constructor. It exposes itself under the single identifier
 * "SystemCheck": GetResources wraps this instance with a default value converter for that
 * identifier and returns null for any other.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    class SystemCheckResourceData : StructDataBase<SystemCheckResourceData>, IKeyValueResourceProvider
    {
        public static readonly string ID = "SystemCheck";

        public SystemCheckArgData SystemCheckArgument { get; private set; }

        public StringData SystemCheckResult { get; private set; }


        public SystemCheckResourceData()
            : base(ID, ID, true, false)
        {
            Initialize();
        }

        private void Initialize()
        {
            // The member IDs "SystemCheckArg" and "Result" are local to this struct, and both
            // start from their defaults.
            this.SystemCheckArgument = new SystemCheckArgData("SystemCheckArg");
            this.SystemCheckResult = new StringData("Result", "Result", string.Empty, true, false);
        }

        public List<string> GetIdentifiers()
        {
            return new List<string>() { ID };
        }

        public IUCResources GetResources(string identifer)
        {
            if (identifer == ID)
            {
                return new UCResources(new DefaultValueConverter(), this);
            }
            return null;
        }
    }
}
