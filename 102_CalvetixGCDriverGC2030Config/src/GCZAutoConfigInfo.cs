/*
 * Keeps the GC2030 connection settings: communication type, serial number, IP address, system ID
 * and demo flag. It turns them into a hardware connection type, a target string and an
 * IUCConnectionInfo. The communication type field is bound to a condition on the demo flag. The
 * serial number and IP address fields are each bound to a condition on the demo flag and the
 * chosen communication type. Only TCPIP selects the Ethernet path and the IP address; every other
 * type falls back to USB and the serial number.
 */
using System;
using System.Collections;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCZAutoConfigInfo : StructDataBase<GCZAutoConfigInfo>, IAutoConfigInfo
    {
        public static readonly string DATA_D = "GC2030AutoConfigInfo";
        public OnOffEnumData<EGCCommunicationType> CommunicationType { get; private set; }
        public OnOffStringData SerialNo { get; private set; }
        public IPAddressData IPAddress { get; private set; }
        public StringData SystemID { get; private set; }
        public BoolData IsDemoMode { get; private set; }

        /// <summary>
        /// InitializeInternalData must run first, because Initialize builds its conditions from
        /// IsDemoMode.GetID(), and IsDemoMode is still null until that call.
        /// </summary>
        public GCZAutoConfigInfo()
            : base( DATA_D, ConfigResource.AutoConfigInfo, true, false )
        {
            InitializeInternalData();

            Initialize();
        }

        public Calvetix.TalleDex.GC2Def.HWConnectType GetNCBMConnectionType()
        {
            // Any type other than TCPIP yields HwUSB, not just USB itself.
            if (this.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
            {
                return HWConnectType.HwUSB;
            }
            return HWConnectType.HwEthernet;
        }

        /// <summary>
        /// Returns the serial number for every non-TCPIP type and the IP address for TCPIP,
        /// matching the choice made in GetNCBMConnectionType.
        /// </summary>
        public string GetNCBMTaarget()
        {
            if (this.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
            {
                return this.SerialNo.GetStringValue();
            }
            return this.IPAddress.GetStringValue();
        }

        private void InitializeInternalData()
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            
            IsDemoMode = new BoolData(
                nameGetter.GetName<BoolData>( () => IsDemoMode ),
                "Demo mode",
                false,
                true,
                false );
            
            SystemID = new StringData(
                nameGetter.GetName<StringData>( () => SystemID ),
                "System ID",
                string.Empty,
                true,
                false );
        }

        private void Initialize() 
        {
            GC2030OptionalSettings option = new GC2030OptionalSettings();
            PropertyNameGetter nameGetter = new PropertyNameGetter();

            // When GC2030OptionalSettings.HideUSB is set, the default is TCPIP and
            // canCommunicationSelectable is true. Otherwise the default is USB. serialNoEditable
            // below is always the opposite of HideUSB.
            EGCCommunicationType defalutCommunicationType = ( option.HideUSB == true )
                                                                ? EGCCommunicationType.TCPIP
                                                                : EGCCommunicationType.USB;

            bool canCommunicationSelectable = option.HideUSB;
            
            // Built on IsDemoMode's ID with the value false, and used as the on-condition of the
            // communication type field.
            BoolOnOffCondition demoOnCondition = new BoolOnOffCondition(
                IsDemoMode.GetID(),
                false );
            
            CommunicationType = new OnOffEnumData<EGCCommunicationType>(
                nameGetter.GetName<OnOffEnumData<EGCCommunicationType>>( () => CommunicationType ),
                ConfigResource.CommunicationType,
                defalutCommunicationType,
                new GCZEnumResourceProvider(),
                true,
                canCommunicationSelectable,
                demoOnCondition );

            bool serialNoEditable = !option.HideUSB;
            
            // The serial number field is conditioned on the demo flag together with the
            // communication type being USB; the IP address field below uses the same demo flag but
            // requires TCPIP.
            ConnectionInfoCondition serialNoOnCondition = new ConnectionInfoCondition(
                IsDemoMode.GetID(),
                CommunicationType.GetID(),
                EGCCommunicationType.USB );

            SerialNo = new OnOffStringData(
                nameGetter.GetName<OnOffStringData>( () => SerialNo ),
                ConfigResource.GCSerialNumber,
                19,
                string.Empty,
                serialNoEditable,
                false,
                serialNoOnCondition );

            ConnectionInfoCondition ipAddreassOnCondition = new ConnectionInfoCondition(
                IsDemoMode.GetID(),
                CommunicationType.GetID(),
                EGCCommunicationType.TCPIP );
            
            IPAddress = new IPAddressData(
                nameGetter.GetName<IPAddressData>( () => IPAddress ),
                ConfigResource.IPAddress,
                string.Empty,
                true,
                false,
                ipAddreassOnCondition );
        }

        public IUCConnectionInfo CreateConnectionInfo()
        {
            UCConnectionInfo data = new UCConnectionInfo();
            // Type carries the enum member's name as text, for example "TCPIP".
            data.Type = CommunicationType.GetEnumValue().ToString();

            if ( CommunicationType.GetEnumValue() == EGCCommunicationType.TCPIP )
            {
                data.Address = IPAddress.GetStringValue();
            }
            else
            {
                // For every non-TCPIP type the address is left empty, and the serial number is not
                // copied into the connection info.
                data.Address = string.Empty;
            }
            return data;
        }

        #region IEnumerable<IIDData> メンバ

        public IEnumerator GetEnumerator()
        {
            // The non-generic enumerator simply forwards to the base implementation.
            return base.GetEnumerator();
        }

        #endregion
    }
}
