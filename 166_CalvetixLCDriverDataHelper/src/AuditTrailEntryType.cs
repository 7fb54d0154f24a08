/*
 * Holds one audit trail entry: an operation value paired with its text.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.DataHelper
{
    public class AuditTrailEntryType
    {        
        public OperationEnum Operation { get; set; }

        public string AuditTrailText { get; set; }       
    }
}
