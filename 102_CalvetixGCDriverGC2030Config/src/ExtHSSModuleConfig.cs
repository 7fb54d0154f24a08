/*
 * Holds the settings of one external module: serial number, extension ID, line number, two APC
 * port selections, needle check settings and transfer line type. Each setting is a child entry
 * whose ID is derived from this object's ID. The module counts as present only when its line
 * number is not NotInLine, and only then does IsUsingPort report a match against either APC entry.
 * SetAPCNo converts an external port to an internal one and stores it in the APC entry chosen by
 * purpose.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
    public class ExtHSSModuleConfig : StructDataRefValidateBase<ExtHSSModuleConfig>, ILineModuleConfigExtInjector
    {
        public StringData HSSSerialNo { get; private set; }
        public EnumDataSimple<EDllID> ExtensionID { get; private set; }
        public LineNoData LineNo { get; private set; }
        public HSSAPC VialAPC { get; private set; }
        public HSSAPC DryPurgeAPC { get; private set; }

        public BoolData EnableNeedleCheck { get; private set; }
        public DoubleData NeedleCheckPressure { get; private set; }

        public EnumDataSimple<EHSSTransferLineType> TransferLineType { get; private set; }

        /// <summary>
        /// Both IDs are passed into the LineNo and APC entries and are kept so that CreateChanged
        /// can build a copy with the same links.
        /// </summary>
        private string _maxNumberOflinesID = string.Empty;
        private string _apcsConfigID = string.Empty;

        public ExtHSSModuleConfig(bool isReadonly, string maxNumberOfLinesID, string apcsConfigID) :
            base("ExtHSS", "ExtHSS", true, isReadonly)
        {
            _maxNumberOflinesID = maxNumberOfLinesID;
            _apcsConfigID = apcsConfigID;
            // Initialize must run after both fields are set, because LineNoData and both HSSAPC
            // entries receive these IDs when they are created.
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, this.IsReadonly(), _maxNumberOflinesID, _apcsConfigID);
        }

        private void Initialize()
        {
            GCZEnumResourceProvider resources = new GCZEnumResourceProvider();
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());
            HSSSerialNo = new StringData(idCreator.Create(() => this.HSSSerialNo), "SerialNo", string.Empty, true, this.IsReadonly());
            ExtensionID = new EnumDataSimple<EDllID>(idCreator.Create(() => this.ExtensionID), "Extension ID", EDllID.HS20, resources, true, this.IsReadonly());
            LineNo = new LineNoData(idCreator.Create(() => this.LineNo), ConfigResource.LineNo, resources, true, this.IsReadonly(), _maxNumberOflinesID);
            // Both APC entries receive LineNo's ID, so LineNo has to be created before them.
            VialAPC = new HSSAPC(idCreator.Create(() => this.VialAPC), "Vial APC", resources, true, this.IsReadonly(), this.LineNo.GetID(), _apcsConfigID);
            DryPurgeAPC = new HSSAPC(idCreator.Create(() => this.DryPurgeAPC), "Dry purge APC", resources, true, this.IsReadonly(), this.LineNo.GetID(), _apcsConfigID);
            EnableNeedleCheck = new BoolData(idCreator.Create(() => this.EnableNeedleCheck), "Enable needle check", false, true, this.IsReadonly());
            NeedleCheckPressure = new DoubleData(idCreator.Create(() => this.NeedleCheckPressure), "Needle check pressure", 
                0, "kPa", 0, double.MaxValue, 0.1, true, this.IsReadonly());
            TransferLineType = new EnumDataSimple<EHSSTransferLineType>(idCreator.Create(() => this.TransferLineType), "Transfer line type", resources, true, this.IsReadonly());
        }

        public void SetAPCNo(EExtAPCPort apcPort, EExtAPCPurpose apcPurpose)
        {
            // convert external APC Port EExtAPCPort to internal FlowPort_General (DALTENIX.GC2Def)
            var converter = new APCPortNoConverter();
            FlowPort_General flowPort = converter.ToInternal(apcPort);
            // Any purpose other than HSS_Vial or HSS_DryPurge leaves both APC entries unchanged,
            // although the port conversion has already run.
            if (apcPurpose == EExtAPCPurpose.HSS_Vial)
            {
                this.VialAPC.UpdateByEnum(flowPort);
            }
            else if (apcPurpose == EExtAPCPurpose.HSS_DryPurge)
            {
                this.DryPurgeAPC.UpdateByEnum(flowPort);
            }
        }

        public bool IsAvailableModule()
        {
            return  (this.LineNo.GetEnumValue() != ELineNo.NotInLine);
        }

        public ELineNo GetLineNo()
        {
            return this.LineNo.GetEnumValue();
        }

        public bool IsUsingPort(FlowPort_General portNo)
        {
            // A module that is not in a line never claims a port, even if an APC entry holds the
            // same value.
            if (!IsAvailableModule())
            {
                return false;
            }
            // For example, if the vial APC holds a port and that port is passed in, the result is
            // true whatever the dry purge APC holds.
            if (portNo == this.DryPurgeAPC.GetEnumValue() || portNo == this.VialAPC.GetEnumValue())
            {
                return true;
            }
            return false;
        }

        public string GetDeviceName()
        {
            // The name is looked up from the extension ID's current value, so it changes when
            // ExtensionID changes.
            var displayNameProvider = new DllIDDisplayNameProvider();
            var id = this.ExtensionID.GetEnumValue();
            var name = displayNameProvider.GetDisplayName(id);
            return name;
        }
    }
}
