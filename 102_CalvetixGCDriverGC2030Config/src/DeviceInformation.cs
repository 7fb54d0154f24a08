/*
 * Describes one attached device, such as its unit type, serial number, ROM version and names, as a
 * structured data entry. The device type is generic, and one chosen value of it stands for "no
 * device". The constructor stores its arguments and then builds the child entries, which start out
 * at that null type. The UpdateBy overloads load every field from either of two device-config
 * records. CreateNCBMData and CreateGCZNCBMData build those records back, and CreateModuleInfo
 * turns the key fields into a system-check report. UpdateMetaData makes the whole entry available
 * only when the unit type differs from the null type.
 */
using Calvetix.GCGenericData;
using System;
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;

using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;

using DALTENIX = Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Config
{
    public class DeviceInformation<TDevcieType> : StructDataBase<DeviceInformation<TDevcieType>>
        where TDevcieType : struct
    {
        /// <summary>
        /// Supplies the enum resources that the UnitType entry uses to turn enum values into
        /// display text.
        /// </summary>
        private GCZEnumResourceProvider _resourceProvider = new GCZEnumResourceProvider();
        /// <summary>
        /// The device-type value that means no device is fitted. Both the starting unit type and
        /// the availability test in UpdateMetaData use it.
        /// </summary>
        private TDevcieType _nullDeviceType;
        /// <summary>
        /// This default is always replaced by the constructor argument before Initialize reads it
        /// to size SerialNumber.
        /// </summary>
        private int _serialNoLength = 15;


        /// <summary>
        /// The fields must be assigned before Initialize runs, because it reads _serialNoLength and
        /// _nullDeviceType. CreateChanged passes these same arguments back to rebuild a copy.
        /// </summary>
        public DeviceInformation(string id, bool isReadOnly,
                                 TDevcieType nullDeviceType,
                                 int serialNoLength) :
            base(id, ConfigResource.DeviceInformation, true, isReadOnly)
        {
            _nullDeviceType = nullDeviceType;
            _serialNoLength = serialNoLength;

            Initialize();
            InitializeInternalData();
        }
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, GetID(), IsReadonly(), _nullDeviceType, _serialNoLength);
        }

        #region Data

        public EnumDataSimple<TDevcieType> UnitType { get; private set; }
        public IntData Attrib { get; private set; }
        public IntData PortNo { get; private set; }
        public AsciiStringData SerialNumber { get; private set; }
        public StringData RomVersion { get; private set; }
        public StringData UserNo { get; private set; }
        public StringData DeviceName { get; private set; }
        public StringData EditableName { get; private set; }
        public IntData WUnitID { get; private set; }
        public BoolData UseFlag { get; private set; }
        #endregion Data

        #region Privates

        #region Initialize

        /// <summary>
        /// Creates the entries whose display names come from resources. Each child ID is built by a
        /// creator seeded with this container's ID and the property picked by the lambda.
        /// EditableName is the only child whose read-only flag follows the container; the rest are
        /// fixed as read-only.
        /// </summary>
        private void Initialize()
        {
            var revisionID = new EntryIDCreator(GetID());

            UnitType = new EnumDataSimple<TDevcieType>(revisionID.Create(() => UnitType), ConfigResource.UnitType,
                                                       _resourceProvider, true, true);

            RomVersion = new StringData(revisionID.Create(() => RomVersion),
                                        ConfigResource.GCRomVersion,
                                        string.Empty, true, true);

            SerialNumber = new AsciiStringData(revisionID.Create(() => SerialNumber),
                                               ConfigResource.GCSerialNumber,
                                               _serialNoLength,
                                               string.Empty, true, true);

            EditableName = new StringData(revisionID.Create(() => EditableName),
                                          ConfigResource.GCUnitID,
                                          15, string.Empty, true, IsReadonly());

            // Starting at the null type means UpdateMetaData reports no device until an UpdateBy
            // call sets a real type.
            UnitType.UpdateByEnum(_nullDeviceType);
        }

        /// <summary>
        /// Creates the entries that use plain-text names. The ranges match the casts in
        /// CreateNCBMData: Attrib spans Int16 for the cast to short, WUnitID spans 0 to 65535 for
        /// the cast to ushort, and PortNo is limited to 0 to 255.
        /// </summary>
        private void InitializeInternalData()
        {
            var revisionID = new EntryIDCreator(GetID());

            Attrib = new IntData(revisionID.Create(() => Attrib), "Attrib", 0,
                                 string.Empty, Int16.MinValue, Int16.MaxValue, 1,
                                 true, true);

            PortNo = new IntData(revisionID.Create(() => PortNo), "PortNo", 0,
                                 string.Empty, 0, byte.MaxValue, 1,
                                 true, true);

            UserNo = new StringData(revisionID.Create(() => UserNo), "UserNo", string.Empty, true, true);

            DeviceName = new StringData(revisionID.Create(() => DeviceName), "DeviceName", string.Empty, true, true);

            WUnitID = new IntData(revisionID.Create(() => WUnitID), "wUnitID", 0, string.Empty,
                                  ushort.MinValue, ushort.MaxValue, 1, true, true);

            UseFlag = new BoolData(revisionID.Create(() => UseFlag), "Use flag", false, true, true);

        }
        #endregion Initialize

        #region MetaData

        /// <summary>
        /// Because TDevcieType is only constrained to struct, == is not available, so the values
        /// are compared by their ToString() text. A unit type whose name matches the null type's
        /// name therefore makes the entry unavailable.
        /// </summary>
        internal void UpdateMetaData()
        {
            bool hasDevice = UnitType.GetEnumValue().ToString() != _nullDeviceType.ToString();
            SetAvailable(hasDevice);
        }
        #endregion MetaData

        #region NCBM

        /// <summary>
        /// The unit type comes from the parameter, not from the record, and every other field is
        /// copied from the record. PortNo is not touched here.
        /// </summary>
        internal void UpdateBy(TDevcieType deviceType,
                               DALTENIX.DataClass.DeviceConfig deviceConfig)
        {
            UnitType.UpdateByEnum(deviceType);
            RomVersion.UpdateByStringValue(deviceConfig.ROMVersion);
            ((StringData)SerialNumber).UpdateByStringValue(deviceConfig.SerialNo);
            EditableName.UpdateByStringValue(deviceConfig.EditableName);
            Attrib.UpdateByIntValue(deviceConfig.Attrib);
            UserNo.UpdateByStringValue(deviceConfig.UserNo);
            DeviceName.UpdateByStringValue(deviceConfig.DeviceName);
            WUnitID.UpdateByIntValue(deviceConfig.wUnitID);
            UseFlag.UpdateByBoolValue(deviceConfig.UseFlag);
        }

        /// <summary>
        /// Same field mapping as the DeviceConfig overload, applied to the GCZ record. Any change
        /// to one overload needs to be made in the other as well.
        /// </summary>
        internal void UpdateBy(TDevcieType deviceType,
                               DALTENIX.DataClass.GCZDeviceConfig gcZDeviceConfig)
        {
            UnitType.UpdateByEnum(deviceType);
            RomVersion.UpdateByStringValue(gcZDeviceConfig.ROMVersion);
            ((StringData)SerialNumber).UpdateByStringValue(gcZDeviceConfig.SerialNo);
            EditableName.UpdateByStringValue(gcZDeviceConfig.EditableName);
            Attrib.UpdateByIntValue(gcZDeviceConfig.Attrib);
            UserNo.UpdateByStringValue(gcZDeviceConfig.UserNo);
            DeviceName.UpdateByStringValue(gcZDeviceConfig.DeviceName);
            WUnitID.UpdateByIntValue(gcZDeviceConfig.wUnitID);
            UseFlag.UpdateByBoolValue(gcZDeviceConfig.UseFlag);
        }
        /// <summary>
        /// The reverse of UpdateBy. The unit type and PortNo are not written to the record. The
        /// short and ushort casts stay in range because of the limits set in
        /// InitializeInternalData.
        /// </summary>
        public DALTENIX.DataClass.DeviceConfig CreateNCBMData()
        {
            return new DALTENIX.DataClass.DeviceConfig
                {
                    ROMVersion = RomVersion.GetStringValue(),
                    Attrib = (short)Attrib.GetIntValue(),
                    DeviceName = DeviceName.GetStringValue(),
                    EditableName = EditableName.GetStringValue(),
                    SerialNo = ((StringData)SerialNumber).GetStringValue(),
                    wUnitID = (ushort)WUnitID.GetIntValue(),
                    UseFlag = UseFlag.GetBoolValue(),
                    UserNo = UserNo.GetStringValue(),
                };
        }

        /// <summary>
        /// Same mapping as CreateNCBMData, but filling a GCZDeviceConfig instead.
        /// </summary>
        public DALTENIX.DataClass.GCZDeviceConfig CreateGCZNCBMData()
        {
            return new DALTENIX.DataClass.GCZDeviceConfig
            {
                ROMVersion = RomVersion.GetStringValue(),
                Attrib = (short)Attrib.GetIntValue(),
                DeviceName = DeviceName.GetStringValue(),
                EditableName = EditableName.GetStringValue(),
                SerialNo = ((StringData)SerialNumber).GetStringValue(),
                wUnitID = (ushort)WUnitID.GetIntValue(),
                UseFlag = UseFlag.GetBoolValue(),
                UserNo = UserNo.GetStringValue(),
            };
        }
        
        #endregion NCBM

        #region SystemAbendCheck情報
        /// <summary>
        /// Places three items in one module named "System": Model (the unit type's display text),
        /// SerialNo and ROMVersion. That module is then wrapped in a unified module info that is
        /// also named "System".
        /// </summary>
        public GCDriverExtension.ExtSysCheckReportUnifiedModuleInfo
                    CreateModuleInfo()
        {
            List<KeyValuePair<string, string>> targetItems =
                new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("Model", UnitType.GetDisplayValue()),
                new KeyValuePair<string, string>("SerialNo", ((StringData)SerialNumber).GetStringValue()),
                new KeyValuePair<string, string>("ROMVersion", RomVersion.GetStringValue()),
            };
            GCDriverExtension.ExtSysCheckReportModuleInfo systemModuleInfo = new GCDriverExtension.ExtSysCheckReportModuleInfo("System", targetItems);
            return new GCDriverExtension.ExtSysCheckReportUnifiedModuleInfo("System", new List<GCDriverExtension.ExtSysCheckReportModuleInfo>() { systemModuleInfo });
        }

        #endregion
        #endregion Privates
    }

}
