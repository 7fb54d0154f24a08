/*
 * Pairs a UC name with the updator that refreshes that property's value from the device through
 * direct control.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using static Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties.DoDirectControlData;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    public class CmCustomPropertyData
    {
        public string UCName
        {
            get;
            private set;
        }

        public IDoDirectControlUpdator Updator
        {
            get;
            private set;
        }

        public CmCustomPropertyData(string ucName)
        {
            this.UCName = ucName;
            this.Updator = new DoDirectControlUpdator(ucName, "", EnumSetPropertyType.Normal, false);
        }

        /// <summary>
        /// Unlike the single-argument form, the updator here is keyed by statusXmlNode rather than
        /// ucName, and the caller can choose the set type.
        /// </summary>
        public CmCustomPropertyData(string ucName, string statusXmlNode, EnumSetPropertyType setType = EnumSetPropertyType.Normal)
        {
            this.UCName = ucName;
            this.Updator = new DoDirectControlUpdator(statusXmlNode, "", setType, false);
        }


        public CmCustomPropertyData(string ucName, IDoDirectControlUpdator updator)
        {
            this.UCName = ucName;
            this.Updator = updator;
        }
    }
}
