/*
 * Sets the XML shape of StatusData: it is written as a CombinedSysconStatus root element with no
 * namespace, and this part of the class adds two SysconStatusData children, a local status and an
 * integrated status.
 */
using System.Xml.Serialization;
using System.Xml;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Type;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.PreTreatment;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.LP;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.HP;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.RapidGradientB;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.AnalogInputExtensions;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.ContactOut;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.CtoExtensions;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.Common;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.CommonData.CPFileData;
using Calvetix.LCDriver.LC2030.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    [System.Xml.Serialization.XmlRootAttribute("CombinedSysconStatus", Namespace = "", IsNullable = false)]
    public partial class StatusData
    {
        /// <summary>
        /// Order 5 and 6 put LocalSysconStatus directly ahead of IntegratedSysconStatus; once Order
        /// is set, XmlSerializer expects every other serialized member of the class to carry an
        /// Order as well.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LocalSysconStatus", Order = 5)]
        public Calvetix.LCDriver.LC2030.IntegratedBaseData.SysconStatusData LocalSysconStatus
        {
            get
            {
                return this.localSysconStatusField;
            }
            set
            {
                this.localSysconStatusField = value;
            }
        }
        /// <summary>
        /// When this is null, the serializer leaves the LocalSysconStatus element out instead of
        /// writing an empty one.
        /// </summary>
        private Calvetix.LCDriver.LC2030.IntegratedBaseData.SysconStatusData localSysconStatusField;

        [System.Xml.Serialization.XmlElement("IntegratedSysconStatus", Order= 6)]
        public Calvetix.LCDriver.LC2030.IntegratedBaseData.SysconStatusData IntegratedSysconStatus
        {
            get
            {
                return this.integratedSysconStatusField;
            }
            set
            {
                this.integratedSysconStatusField = value;
            }
        }
        /// <summary>
        /// The same rule applies here: a null value means no IntegratedSysconStatus element is
        /// written.
        /// </summary>
        private Calvetix.LCDriver.LC2030.IntegratedBaseData.SysconStatusData integratedSysconStatusField;

    }
}
