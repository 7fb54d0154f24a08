/*
 * Exposes one shared XmlSerializer for this type, created by the static constructor before first
 * use, and holds the audit trail entries that the serializer reads and writes.
 */
namespace Calvetix.LCDriver.DataHelper {
    using System.Xml.Serialization;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.DataInterfaces;

    [System.Serializable()]
    public class ArrayOfAuditTrailEntryType
    {
        private static XmlSerializer _xmlSerializer;                
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ArrayOfAuditTrailEntryType()
        {            
            _xmlSerializer = new Serializers.ArrayOfAuditTrailEntryType.ArrayOfAuditTrailEntryTypeSerializer();
        }

        /// <summary>
        /// Without a wrapper element, each array item is written as its own unqualified
        /// AuditTrailEntryType element directly inside the parent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailEntryType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuditTrailEntryType[] AuditTrailEntryType
        {
            get;
            set;
        }
    }
}
