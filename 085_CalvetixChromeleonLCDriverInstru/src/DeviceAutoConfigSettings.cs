using System;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// This class gives a combination of auto configuration id and auto configuration Xml in uniform units.
    /// </summary>
    public class DeviceAutoConfigSettings
    {
        /// <summary>
        /// Gets auto configuration id.
        /// </summary>
        public string AutoConfigID { get; private set; }

        /// <summary>
        /// Gets auto configuration Xml.
        /// </summary>
        public string AutoConfigXml { get; private set; }

        public DeviceAutoConfigSettings(string autoConfigID, string autoConfigXml)
        {
            this.AutoConfigID = autoConfigID;
            this.AutoConfigXml = autoConfigXml;
        }
        
        /// <summary>
        ///  Create an instance of IDeviceSettings.
        /// </summary>
        /// <param name="packageKey">For member PackageKey of IDeviceSettings.</param>
        /// <param name="deviceOrder">For member DeviceOrder of IDeviceSettings.</param>
        /// <param name="unitOrder">For member UnitOrder of IDeviceSettings.</param>
        /// <param name="systemDeviceName">For member DeviceName of IDeviceSettings.</param>
        /// <returns>Instance of the IDeviceSettings.</returns>
        public IDeviceSettings CreateDeviceSettings(
            string packageKey,
            int deviceOrder,
            int unitOrder,
            string systemDeviceName,
            IDeviceSettingsFactory factory)
        {
            string moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(packageKey, this.AutoConfigID);
            UCCreator creator = new UCCreator(packageKey);
            // The cast yields null when the interface is not an IUCConfigIFAutoCFGBase, and the
            // next line then throws; there is no fallback here.
            IUCConfigIFAutoCFGBase autoCfg = creator.CreateConfigIForCombinedConfigIFByAutoConfigID(this.AutoConfigID) as IUCConfigIFAutoCFGBase;
            autoCfg.SetAutoConfigSettings(this.AutoConfigXml);
            string xml;
            autoCfg.GetConfigSettings(out xml);
            if (autoCfg is IUCConfigIFCombinedConfig)
            {
                return factory.CreateCombinedDeviceSettings(packageKey, moduleID, xml, systemDeviceName, deviceOrder, unitOrder);
            }
            else
            {
                return factory.CreateDeviceSettings(packageKey, moduleID, xml, systemDeviceName, deviceOrder, unitOrder);
            }
        }

        /// <summary>
        /// Gets the connection type and address given by the auto configuration XML.
        /// </summary>
        /// <param name="packageKey">The package key.</param>
        public void GetConnectionInfo(string packageKey, out string connectionType, out string address)
        {
            connectionType = "";
            address = "";
            // moduleID is computed but not used in this method.
            string moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(packageKey,this.AutoConfigID);
            UCCreator creator = new UCCreator(packageKey);
            IUCConfigIFAutoCFGBase autoCfg = creator.CreateConfigIForCombinedConfigIFByAutoConfigID(this.AutoConfigID) as IUCConfigIFAutoCFGBase;
            autoCfg.SetAutoConfigSettings(this.AutoConfigXml);

            IUCConfigIFBase config = autoCfg as IUCConfigIFBase;
            if (config == null)
            {
                return;
            }

            IUCConnectionInfo conn;
            config.GetConnectionInfo(out conn);
            if (conn == null)
            {
                return;
            }

            connectionType = conn.Type;
            address = conn.Address;
        }

        public XElement ToXElement()
        {
            return new XElement(
                "DeviceAutoConfigSettings",
                new XElement("AutoConfigID", this.AutoConfigID),
                new XElement("AutoConfigXml", this.AutoConfigXml));
        }

        /// <summary>
        /// Throws when either AutoConfigID or AutoConfigXml child is missing; it reads the shape
        /// that ToXElement writes.
        /// </summary>
        internal static DeviceAutoConfigSettings Parse(XElement x)
        {
            return new DeviceAutoConfigSettings(x.Element("AutoConfigID").Value, x.Element("AutoConfigXml").Value);
        }
    }
}
