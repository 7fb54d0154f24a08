/*
 * Data contract carrying a module ID, a method XML string and two lists of IDs; all four members
 * are DataMembers, so DataContractSerializer writes each of them, and the lists start as null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    [DataContract]
    public class ThirdPartyDataContents
    {
        [DataMember]
        public string ModuleIDNo
        {
            get;
            set;
        }

        [DataMember]
        public string MethodXML
        {
            get;
            set;
        }

        [DataMember]
        public List<string> FaileIDs
        {
            get;
            set;
        }

        [DataMember]
        public List<string> NotFoundIDs
        {
            get;
            set;
        }

    }
}
