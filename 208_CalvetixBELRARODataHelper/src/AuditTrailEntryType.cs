using System;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// <remarks>Class created from the AuditTrailEntryType of Schema Structure Diagram.</remarks>
    /// </summary>
    public class AuditTrailEntryType
    {
        /// <summary>
        /// <remarks>Get or set the value of Operation element.</remarks>
        /// </summary>
        public OperationEnum Operation { get; set; }

        /// <summary>
        /// <remarks>Get or set the value of AuditTrailText element.</remarks>
        /// </summary>
        public string AuditTrailText { get; set; }
    }

    /// <summary>
    /// <remarks>Class created from the ArrayOfAuditTrailEntryType of Schema Structure Diagram.</remarks>
    /// </summary>
    [System.SerializableAttribute()]
    public class ArrayOfAuditTrailEntryType
    {
        /// <summary>
        /// Stays null until assigned, so a fresh instance serializes with no entry elements.
        /// </summary>
        private AuditTrailEntryType[] auditTrailEntryTypeField = null;

        /// <summary>
        /// <remarks>Get or set AuditTrailEntryType element.</remarks>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailEntryType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuditTrailEntryType[] AuditTrailEntryType
        {
            get
            {
                return this.auditTrailEntryTypeField;
            }
            set
            {
                this.auditTrailEntryTypeField = value;
            }
        }

        #region ArrayOfAuditTrailEntryType Serializer singleton.
        /// <summary>
        /// <remarks>Serializer singleton of ArrayOfAuditTrailEntryType class.</remarks>
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer = null;

        /// <summary>
        /// The serializer is built once per AppDomain and shared by every call to ToXML.
        /// </summary>
        static ArrayOfAuditTrailEntryType(){
            _xmlSerializer = new global::Calvetix.BELRARO.DataHelper.Serializers.ArrayOfAuditTrailEntryType.ArrayOfAuditTrailEntryTypeSerializer();
        }

        /// <summary>
        /// One shared instance is handed out, so callers must not replace or reconfigure it.
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
        #endregion
    }
}
