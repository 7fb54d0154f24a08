/*
 * Shows one solvent port's capacity for a pump, read from the status XML rather than from the
 * settings string that the capacity action writes. Update takes the ModuleStatus children of the
 * status root and picks one by the one-based pump order. It reads a Solvent..._Capacity value and
 * scales it back down by 1000.
 */
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Collections.Generic;
using Calvetix.UniversalControl;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public class DoDirectControlSolventCapacityUpdator
        : IDoDirectControlUpdator
    {
        private int _pumpOrder;
        private int _portOrder;

        public DoDirectControlSolventCapacityUpdator(
            int pumpNum
            , int portNum
        )
        {
            _pumpOrder = pumpNum;
            _portOrder = portNum;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            if (null == intProperty || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }

            System.Collections.Generic.IEnumerable<XElement> mdStatusElement = XElement.Parse(statusXml).Elements("ModuleStatus");
            if (mdStatusElement == null) return false;

            // A ModuleStatus element without children makes Update return false and leaves the
            // property unchanged.
            if (!mdStatusElement.ElementAt(_pumpOrder-1).HasElements)
            {
                return false;
            }

            var solvElement = mdStatusElement.ElementAt(_pumpOrder-1);

            var alpha = AlphaNumConverter.NumToAlpha(_portOrder);
            // The key joins the port order, as converted by AlphaNumConverter.NumToAlpha, with the
            // fixed Solvent and _Capacity parts.
            var solvKey = string.Format("Solvent{0}_Capacity", alpha);
            var solvCapacity = CMParseXmlProperty.GetElementValue(solvElement, solvKey);

            int iCapacity = 0;
            if (!int.TryParse(solvCapacity, out iCapacity))
            {
                return false;
            }
            // Integer division undoes the times-1000 scaling of the capacity action and truncates:
            // 5000 shows as 5, and 5999 also shows as 5.
            iCapacity = iCapacity / 1000;
            intProperty.Update(iCapacity);
            return true;
        }

        public string CheckDoDirectControl
        {
            get
            {
                return "";
            }
        }
    }
}
