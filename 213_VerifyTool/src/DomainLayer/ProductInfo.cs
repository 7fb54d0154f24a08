/*
 * Holds product name and version read by XML serialization, plus a serial-number flag that starts
 * true and can only be turned off. GetReportEntry reports the name and version.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// ProductInfo class
    /// </summary>   
    public class ProductInfo
    {
        //プロパティ
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        /// <summary>
        /// ProductNumber is neither read from nor written to the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string ProductNumber { get; set; }
        /// <summary>
        /// A private field, so XmlSerializer ignores it; every instance starts with the flag on.
        /// </summary>
        private bool _useSerianNo = true;

        public void SetNoUseSerianNo()
        {
            _useSerianNo = false;
        }

        public bool IsUseSerialNo()
        {
            return _useSerianNo;
        }

        /// <summary>
        /// GetReportEntry method
        /// </summary>
        /// <returns>ReportEntry</returns>
        public ReportEntry GetReportEntry()
        {
            ReportEntry reportEntry = new ReportEntry(ReportEntry.DataType.ProductInformation, Resource.ReportItem.ProductInformation);
            reportEntry.AddItem(ReportValueID.ProductName, new ReportValue(ProductName, String.Empty));
            reportEntry.AddItem(ReportValueID.ProductVer , new ReportValue(ProductVersion, String.Empty));

            return reportEntry;
        }
    }
}
