/*
 * Key-value resource data for the system check, exposed under the single identifier "SystemCheck".
 * It holds a system-check argument and a string result. When asked for that identifier, it hands
 * itself out wrapped in a UCResources with a default value converter.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class HS10SystemCheckResourceData : StructDataBase<HS10SystemCheckResourceData>, IKeyValueResourceProvider
    {
        public static readonly string ID = "SystemCheck";

        public SystemCheckArgData SystemCheckArgument { get; private set; }

        public StringData SystemCheckResult { get; private set; }


        /// <summary>
        /// The base constructor gets ID as both of its first two arguments. Initialize then creates
        /// the two members, so both are set once construction finishes.
        /// </summary>
        public HS10SystemCheckResourceData() : base(ID, ID, true, false)
        {
            Initialize();
        }

        private void Initialize()
        {
            SystemCheckArgument = new SystemCheckArgData("SystemCheckArg");
            SystemCheckResult = new StringData("Result", "Result", string.Empty, true, false);
        }


        public List<string> GetIdentifiers()
        {
            List<string> retList = new List<string>();

            retList.Add(ID);

            return retList;
        }

        public IUCResources GetResources(string identifer)
        {
            // Any identifier other than "SystemCheck", including null, returns null. Each matching
            // call wraps this same instance in a new UCResources.
            if (identifer == ID)
            {

                return new UCResources(new DefaultValueConverter(), this);

            }
            return null;
        }

    }
}
