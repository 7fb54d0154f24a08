/*
 * A data contract with a module ID, a method XML and two lists of IDs, all marked as members for
 * data contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Calvetix.ChromeleonLCDriver.DataHelper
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
        /// <summary>
        /// The lists are not initialized, so they are null until set or deserialized.
        /// </summary>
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
