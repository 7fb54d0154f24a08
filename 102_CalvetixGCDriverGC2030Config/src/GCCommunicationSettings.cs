/*
 * Holds the instrument's connection settings as generic data items: system ID, demo mode, USB or
 * TCP/IP link, IP address, serial number and an association key. The constructor calls Initialize,
 * which reads the optional settings to set the read-only state and to decide whether USB can be
 * chosen. It also ties the IP address and serial number to on/off conditions on the demo and
 * communication-type items. UpdateBy copies values from an auto-configuration record and issues a
 * fresh key. The two GetNCBM methods map the chosen communication type to a hardware connection
 * type and a target string.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.GC2Def;
using System;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCCommunicationSettings : GCGenericData.StructDataBase<GCCommunicationSettings>
    {
        public static readonly string DATA_ID = "CommunicationSettings";

        public GCGenericData.StringData SystemID { get; private set; }
        public GCGenericData.BoolData Demo { get; private set; }
        public GCGenericData.OnOffEnumData<EGCCommunicationType> CommunicationType { get; private set; }
        public GCGenericData.IPAddressData IPAddress { get; private set; }
        public GCGenericData.OnOffStringData IdentifySerialNo { get; private set; }
        public GCGenericData.StringData AssociationKey { get; private set; }

        public GCCommunicationSettings()
            : base(DATA_ID, ConfigResource.CommunicationSettings, true, true)
        {
            // Every property stays null until Initialize runs, so the constructor must call it
            // before the object is used.
            this.Initialize();
        }

        public void Initialize()
        {
            var optional = new GC2030OptionalSettings();
            var enumProvider = new GCZEnumResourceProvider();
            var nameGetter = new PropertyNameGetter();
            var optionalSettings = new GC2030OptionalSettings();

            // One read of DisableConfigConnectionInfo sets the read-only state of the struct and
            // is passed to most child items, so they stay in step.
            var readonlyFlag = optionalSettings.DisableConfigConnectionInfo;
            base.SetReadonly(readonlyFlag);

            this.SystemID = new GCGenericData.StringData(
                nameGetter.GetName<GCGenericData.StringData>(() => this.SystemID),
                ConfigResource.SystemID, string.Empty, true, readonlyFlag);

            // DemoMode時は接続情報を無効とする
            this.Demo = new GCGenericData.BoolData(
                nameGetter.GetName<GCGenericData.BoolData>(() => this.Demo),
                ConfigResource.Demomode, false, true, readonlyFlag,
                ConfigResource.BoolState_DisplayTrue,
                ConfigResource.BoolState_DisplayFalse);

            // USBが禁止の場合はTCPIPを選択する
            var enumDataDefault = optional.HideUSB ?
                EGCCommunicationType.TCPIP : EGCCommunicationType.USB;
            // Worked case: with HideUSB true, the default type is TCPIP and availableDefault is
            // true. With HideUSB false and no read-only flag, the default is USB and
            // availableDefault is false.
            var availableDefault = readonlyFlag || optional.HideUSB ? true : false;
            // The condition refers to Demo by its ID, so Demo must be built before this line.
            var conditionDefault = new GCGenericData.BoolOnOffCondition(this.Demo.GetID(), false);
            this.CommunicationType = new GCGenericData.OnOffEnumData<EGCCommunicationType>(
                nameGetter.GetName<GCGenericData.OnOffEnumData<EGCCommunicationType>>(() => this.CommunicationType),
                ConfigResource.CommunicationType,
                enumDataDefault,
                enumProvider,
                true, availableDefault,
                conditionDefault);

            // The IP address condition uses both the Demo and CommunicationType IDs, so both items
            // must exist before it is created.
            var isTCPIP = new ConnectionInfoCondition(this.Demo.GetID(), this.CommunicationType.GetID(), EGCCommunicationType.TCPIP);
            this.IPAddress = new GCGenericData.IPAddressData(
                nameGetter.GetName<GCGenericData.IPAddressData>(() => this.IPAddress),
                ConfigResource.IPAddress, string.Empty, true, readonlyFlag,
                isTCPIP);

            var onUSB = optional.HideUSB ? false : true;
            GCGenericData.IOnOffCondition onCondition;
            // When USB is hidden, the serial number gets a condition that never turns on, and
            // onUSB is false. Otherwise the serial number follows the USB choice together with the
            // demo flag.
            if (optional.HideUSB)
            {
                onCondition = new GCGenericData.AlwaysOffcondition();
            }
            else
            {
                onCondition = new ConnectionInfoCondition(this.Demo.GetID(), this.CommunicationType.GetID(), EGCCommunicationType.USB);
            }

            this.IdentifySerialNo = new GCGenericData.OnOffStringData(
                nameGetter.GetName<GCGenericData.OnOffStringData>(() => this.IdentifySerialNo),
                ConfigResource.IdentifySerialNo,
                19, string.Empty, onUSB, readonlyFlag, onCondition);

            var key = nameGetter.GetName<GCGenericData.StringData>(() => this.AssociationKey);
            // The key's name is used for both the ID and the display argument. It starts empty
            // until UpdateBy fills it.
            this.AssociationKey = new GCGenericData.StringData(key, key, string.Empty, true, true);
        }

        public void UpdateBy(GCZAutoConfigInfo autoConfigInfo)
        {
            this.SystemID.UpdateByStringValue(autoConfigInfo.SystemID.GetStringValue());
            this.Demo.UpdateByBoolValue(autoConfigInfo.IsDemoMode.GetBoolValue());
            this.CommunicationType.UpdateByEnum(autoConfigInfo.CommunicationType.GetEnumValue());
            this.IPAddress.UpdateByStringValue(autoConfigInfo.IPAddress.GetStringValue());
            this.IdentifySerialNo.UpdateByStringValue(autoConfigInfo.SerialNo.GetStringValue());
            // Each UpdateBy call replaces the key with a new GUID in "N" format: 32 hex digits
            // with no hyphens. Calling it twice gives two different keys.
            System.Guid associationKey = Guid.NewGuid();
            this.AssociationKey.UpdateByStringValue(associationKey.ToString("N"));
        }

        public HWConnectType GetNCBMConnectionType()
        {
            // Every type other than TCPIP, USB included, maps to the USB connection. Only TCPIP
            // selects Ethernet.
            if (this.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
            {
                return HWConnectType.HwUSB;
            }
            return HWConnectType.HwEthernet;
        }

        public string GetNCBMTarget()
        {
            // Pairs with GetNCBMConnectionType: the serial number is the target for USB and the IP
            // address is the target for Ethernet.
            if (this.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
            {
                return this.IdentifySerialNo.GetStringValue();
            }
            return this.IPAddress.GetStringValue();
        }
    }

}
