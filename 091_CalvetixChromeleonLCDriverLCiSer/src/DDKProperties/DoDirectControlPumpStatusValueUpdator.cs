using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
    /// <summary>
    /// A pump updator that is told which solenoid valve (1-based, 0 = none) each mobile phase
    /// port is connected to.
    /// </summary>
    public interface IDoDirectControlPumpValvePositionUpdator
    {
        void SetValveConfiguration(Dictionary<string, int> connectionPort);
    }

    /// <summary>
    /// Base of the pump updators that read one value of the pump status XML.
    /// </summary>
    public abstract class DoDirectControlPumpStatusValueUpdator : IDoDirectControlUpdator
    {
        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            if (intProperty == null || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }
            XElement element;
            try
            {
                element = XElement.Parse(statusXml);
            }
            catch (XmlException)
            {
                return false;
            }
            int value;
            if (!GetValue(element, logger, out value))
            {
                return false;
            }
            intProperty.Update(value);
            return true;
        }

        protected abstract bool GetValue(XElement status, DriverLogger logger, out int value);

        public string CheckDoDirectControl
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// The mobile phase port in use: status Port is 1-based (1 = A ... 4 = D), the DDK value 0-based.
    /// </summary>
    public class DoDirectControlPumpPortUpdator : DoDirectControlPumpStatusValueUpdator
    {
        protected override bool GetValue(XElement status, DriverLogger logger, out int value)
        {
            if (!CMParseXmlProperty.ParseStatusXmlNode(status, "Port", logger, out value) || value < 1)
            {
                return false;
            }
            value -= 1;
            return true;
        }
    }

    /// <summary>
    /// The pump's operation mode (status Mode, by EnumPumpMode name or number).
    /// </summary>
    public class DoDirectControlPumpModeUpdator : DoDirectControlPumpStatusValueUpdator
    {
        protected override bool GetValue(XElement status, DriverLogger logger, out int value)
        {
            string text = CMParseXmlProperty.GetElementValue(status, "Mode");
            EnumPumpMode mode;
            if (string.IsNullOrEmpty(text) || !Enum.TryParse(text, out mode))
            {
                value = 0;
                return false;
            }
            value = (int)mode;
            return true;
        }
    }

    /// <summary>
    /// The bottle of one port: 1 (second bottle) while the digits of status ValvePosition name the
    /// valve the port is connected to, else 0. A port without a valve is left as it is.
    /// </summary>
    public class DoDirectControlPumpValvePositionUpdator : DoDirectControlPumpStatusValueUpdator, IDoDirectControlPumpValvePositionUpdator
    {
        private readonly string _port;
        private int _valveNumber;

        public DoDirectControlPumpValvePositionUpdator(string port)
        {
            _port = port;
        }

        public void SetValveConfiguration(Dictionary<string, int> connectionPort)
        {
            int valveNumber;
            _valveNumber = (connectionPort != null && connectionPort.TryGetValue(_port, out valveNumber)) ? valveNumber : 0;
        }

        protected override bool GetValue(XElement status, DriverLogger logger, out int value)
        {
            value = 0;
            string position = CMParseXmlProperty.GetElementValue(status, "ValvePosition");
            if (_valveNumber <= 0 || string.IsNullOrEmpty(position))
            {
                return false;
            }
            value = position.Contains(_valveNumber.ToString()) ? 1 : 0;
            return true;
        }
    }
}
