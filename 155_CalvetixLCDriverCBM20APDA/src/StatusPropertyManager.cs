/*
 * Exposes detector status (StatusData) as key/value properties and supplies the property
 * descriptions that go with them. The description load steps read Model and IsStandAlone and fill
 * three local dictionaries alongside the base class's named strings and descriptions.
 * GetDescription, GetDescriptions and GetValue then route each ID in a fixed order: the eight
 * signal IDs, then the per-channel 2D wavelength settings, then system-check IDs (only when
 * stand-alone), and finally the base class. Changing Model or IsStandAlone after loading does not
 * rebuild the cached dictionaries, but the IsStandAlone checks in lookups still apply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using static Calvetix.LCDriver.DataHelper.DataFactory;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        #region 定数

        /// <summary>
        /// Builds channel IDs and is stripped back off them to recover the channel number, e.g.
        /// "WavelengthSetting2D_Ch3" gives 3.
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        private static readonly string IDFormatWavelengthSetting2D = IDWavelengthSetting2DPrifix + "{0}";
        /// <summary>
        /// Prepended to a channel ID to find its display name, e.g. "DESC_WavelengthSetting2D_Ch1".
        /// </summary>
        private static readonly string DESC_NAMEID_PRIFIX = "DESC_";

        /// <summary>
        /// IDs routed to GetSignalValue; the digits after "Signal" are the 1-based position in
        /// StatusData.Signal2DList.
        /// </summary>
        private static readonly List<string> SignalIDs = new List<string>()
        {
            "Signal1",
            "Signal2",
            "Signal3",
            "Signal4",
            "Signal5",
            "Signal6",
            "Signal7",
            "Signal8",
        };

        /// <summary>
        /// These two system-check IDs are returned as single-line XML strings instead of going
        /// through the base value lookup.
        /// </summary>
        private static readonly string PROPERTYID_SC_TIMETABLE = "SystemCheckTimeTable";
        private static readonly string PROPERTYID_SC_PROGRESS = "SystemCheckProgress";

        #endregion

        #region フィールド

        /// <summary>
        /// One collection description per 2D channel, keyed by channel ID and rebuilt on every
        /// complex-type load.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D;

        /// <summary>
        /// Item descriptions shared by every channel; filled only when Model is SPDM30A, otherwise
        /// left empty.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems;

        /// <summary>
        /// Filled only if IsStandAlone was true at load time; every lookup also rechecks
        /// IsStandAlone before using it.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descSystemcCheck;

        #endregion

        /// <summary>
        /// 検出器モデルを取得または設定します。
        /// </summary>
        public EnumPDAType Model
        {
            get;
            set;
        }

        /// <summary>
        /// シングルドライバかどうかを取得または設定します。
        /// </summary>
        public bool IsStandAlone
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusPropertyManager()
        {
            // BELRARO and non-standalone are the defaults; both are read only when the descriptions
            // are loaded, so set them before loading.
            this.Model = EnumPDAType.SPDM30A;
            this.IsStandAlone = false;
            this._descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
            this._descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();
            this._descSystemcCheck = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// Named strings are loaded before any descriptions: driver-local first, then common. The
        /// common PDA descriptions come next, then the model-specific set. System-check
        /// descriptions go last, into their own dictionary.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            var namedStrings = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            var descriptions = ValDat.PdaStatus.ResourceManager;
            var namedStrings2 = Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager descriptions2 = null;

            switch (this.Model)
            {
                case EnumPDAType.SPDM20A:
                case EnumPDAType.SPDM30A:
                    descriptions2 = ValDat.BELRARO_Status.ResourceManager;
                    break;
            }

            this.LoadNamedStrings(namedStrings2);
            this.LoadNamedStrings(namedStrings);
            this.LoadDescriptions(descriptions);
            // Only M20A and BELRARO have a model-specific description set; other models load the
            // common PDA descriptions only.
            if (descriptions2 != null) {
                this.LoadDescriptions(descriptions2);
            }
            if (IsStandAlone)
            {
                // Kept out of the base dictionaries, so GetDescription, GetDescriptions and
                // GetValue each have to look here explicitly.
                this.LoadDescriptions(ValDat.PdaStatus_SystemCheck.ResourceManager, _descSystemcCheck);
            }
        }

        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // With SPDM20A no 2D channel descriptions are built, so channel IDs fall through to
            // the base lookups.
            if (this.Model == EnumPDAType.SPDM20A) return;

            this.LoadWavelengthSettingItems();
            this.CreateWavelengthSettings2D();
        }

        private void LoadWavelengthSettingItems()
        {
            // Cleared first so a reload after a model change cannot keep items from the previous
            // model.
            this._descWavelengthSettingItems.Clear();

            if (this.Model != EnumPDAType.SPDM30A) return;

            var descriptions = ValDat.BELRARO_Status_WavelengthSettingItems.ResourceManager;
            this.LoadDescriptions(descriptions, this._descWavelengthSettingItems);
        }

        private void CreateWavelengthSettings2D()
        {
            this._descWavelengthSettings2D.Clear();

            // Builds channels 1 through Max2DChannel inclusive. The indexer assignment replaces
            // any entry with the same ID instead of throwing.
            for (int channel = 1; channel <= MethodData.Max2DChannel; channel++) {
                var description = CreateWavelengthSettingDescricption2D(channel);
                this._descWavelengthSettings2D[description.ID] = description;
            }
        }

        private IUCKeyIdentification CreateWavelengthSettingDescricption2D(int channel)
        {
            var id = string.Format(IDFormatWavelengthSetting2D, channel);
            // Needs a loaded named string for each channel's "DESC_" ID, so named strings must be
            // loaded before this runs.
            var displayName = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;
            // Every channel gets the same item descriptions; for M20A
            // LoadPropertyDescriptionComplexType returns early and only BELRARO loads items, so any
            // other model produces channels with no items.
            var defaultValue = CreateDefaultValueWavelengthSetting(id, this._descWavelengthSettingItems.Values.ToList());

            return UCPropertyDescription.CreateCollection(
                id,
                displayName,
                this._descWavelengthSettingItems.Values.ToArray(),
                defaultValue,
                eKeyIdentificationAccessModeTypes.ReadWrite);
        }

        private IUCKeyValueCollection CreateDefaultValueWavelengthSetting(string id, List<IUCKeyIdentification> entries)
        {
            // One default value per item description, in the dictionary's enumeration order. Cast
            // throws InvalidCastException if any item lacks IUCKeyIdentificationDefault.
            IUCKeyValueCollection defaultValue = UCProperties.CreateCollection();
            defaultValue.ID = id;
            entries.Cast<IUCKeyIdentificationDefault>().ToList().ForEach(entry => defaultValue.Add(entry.CreateDefaultValue()));

            return defaultValue;
        }

        /// <summary>
        /// Null or empty IDs return null before any lookup. A channel ID wins over a system-check
        /// ID, and both win over the base.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;

            if (_descWavelengthSettings2D.ContainsKey(id))
            {
                return _descWavelengthSettings2D[id];
            }
            else if (IsStandAlone && _descSystemcCheck.ContainsKey(id))
            {
                return _descSystemcCheck[id];
            }
            else
            {
                return base.GetDescription(id);
            }
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Channel and system-check descriptions are appended whatever the category, so callers
            // get them for every category they ask about.
            var descriptions = base.GetDescriptions(category).Concat(this._descWavelengthSettings2D.Values);

            if (IsStandAlone)
            {
                descriptions = descriptions.Concat(this._descSystemcCheck.Values);
            }

            return descriptions.ToArray();
        }

        /// <summary>
        /// Signal IDs are tested first, so no channel or system-check description can take them
        /// over.
        /// </summary>
        public override IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // Signal1、Signal2、…、Signal8の場合
            if (SignalIDs.Exists(signalID => signalID == ID))
            {
                return GetSignalValue(src, ID, out value);
            }
            else if (_descWavelengthSettings2D.ContainsKey(ID))
            {
                return GetValueWavelengthSettings2D(src, ID, out value);
            }
            else if (IsStandAlone && _descSystemcCheck.ContainsKey(ID))
            {
                return GetSystemCheckValue(src, ID, out value);
            }

            return base.GetValue(src, ID, out value);
        }

        private IUCResourceResult GetSignalValue(StatusData src, string ID, out IUCKeyValue value)
        {
            int index = 1;
            // For the fixed IDs this always parses, e.g. "Signal3" gives 3.
            if (!int.TryParse(ID.Replace("Signal", ""), out index))
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // The signal descriptions must come from the base descriptions; the _descDict indexer
            // is used without a key check.
            var desc = _descDict[ID] as IUCKeyIdentificationDefault;
            if (desc == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // Guards the 1-based index against the list length, e.g. two signals make Signal3
            // Unavailable.
            if (src.Signal2DList == null || src.Signal2DList.Count < index)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            var v = desc.CreateDefaultValue() as IUCKeyValueDouble;
            // The 1-based number becomes a 0-based list position: Signal1 reads element 0.
            v.Value = src.Signal2DList[index - 1];
            value = v;
            return UCResourceResult.OK;
        }

        private IUCResourceResult GetValueWavelengthSettings2D(StatusData src, string ID, out IUCKeyValue value)
        {
            var desc = _descWavelengthSettings2D[ID] as IUCKeyIdentificationDefault;
            if (desc == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // The ID came from the channel dictionary, so its suffix is a number. Ch1 gives index
            // 0, and the check below is the same as Count <= index.
            var index = int.Parse(ID.Replace(IDWavelengthSetting2DPrifix, "")) - 1;
            if (src.WavelengthSetting2DList == null || src.WavelengthSetting2DList.Count - 1 < index)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // Each of the seven entry IDs must exist in the default collection, since First throws
            // InvalidOperationException when one is missing; this depends on the loaded item
            // descriptions.
            var v = desc.CreateDefaultValue() as IUCKeyValueCollection;

            var acquire = v.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            var chromatogramType = v.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            var fromWavelength = v.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            var toWavelength = v.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            var wavelength = v.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            var bandwidth = v.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            var useReference = v.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;

            acquire.Value = src.WavelengthSetting2DList[index].Acquire;
            // The chromatogram type is stored as its integer enum value.
            chromatogramType.Value = (int)src.WavelengthSetting2DList[index].ChromatogramType;
            fromWavelength.Value = src.WavelengthSetting2DList[index].FromWavelength;
            toWavelength.Value = src.WavelengthSetting2DList[index].ToWavelength;
            wavelength.Value = src.WavelengthSetting2DList[index].Wavelength;
            bandwidth.Value = src.WavelengthSetting2DList[index].Bandwidth;
            useReference.Value = src.WavelengthSetting2DList[index].UseReference;

            value = v;
            return UCResourceResult.OK;
        }

        /// <summary>
        /// The timetable and progress are serialized here; any other system-check ID goes to the
        /// base overload that takes an explicit description.
        /// </summary>
        private IUCResourceResult GetSystemCheckValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // タイムテーブル
            if (ID == PROPERTYID_SC_TIMETABLE)
            {
                value = GetSystemCheckTimeTableValue(src);
                return UCResourceResult.OK;
            }
            else if (ID == PROPERTYID_SC_PROGRESS)
            {
                value = GetSystemCheckProgressValue(src);
                return UCResourceResult.OK;
            }

            return base.GetValue(this._descSystemcCheck[ID], src, out value);
        }

        /// <summary>
        /// A null timetable and a serialization failure both produce an empty string with OK, so
        /// callers cannot tell them apart.
        /// </summary>
        private IUCKeyValue GetSystemCheckTimeTableValue(StatusData src)
        {
            IUCKeyValue value = CreateKeyValueString();
            value.ID = PROPERTYID_SC_TIMETABLE;

            if (src.SystemCheckTimeTable == null)
            {
                ((IUCKeyValueString)value).Value = string.Empty;
                return value;
            }

            XmlSerializer xmlSerializer = SystemCheckTimeTable.Serializer;
            // Turning off indentation and clearing the newline characters keeps the whole XML
            // document on one line.
            var ss = new XmlWriterSettings();
            ss.Indent = false;
            ss.NewLineChars = string.Empty;
            using (var sw = new StringWriter()) {
                using (var writer = XmlWriter.Create(sw, ss)) {
                    try {
                        xmlSerializer.Serialize(writer, src.SystemCheckTimeTable);
                        ((IUCKeyValueString)value).Value = sw.ToString();
                    } catch (Exception) {
                        ((IUCKeyValueString)value).Value = string.Empty;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Same scheme as the timetable: empty string on null or on a serialization exception,
        /// otherwise single-line XML.
        /// </summary>
        private IUCKeyValue GetSystemCheckProgressValue(StatusData src)
        {
            IUCKeyValue value = CreateKeyValueString();
            value.ID = PROPERTYID_SC_PROGRESS;

            if (src.SystemCheckProgress == null)
            {
                ((IUCKeyValueString)value).Value = string.Empty;
                return value;
            }

            XmlSerializer xmlSerializer = SystemCheckProgress.Serializer;
            var ss = new XmlWriterSettings();
            ss.Indent = false;
            ss.NewLineChars = string.Empty;
            using (var sw = new StringWriter()) {
                using (var writer = XmlWriter.Create(sw, ss)) {
                    try {
                        xmlSerializer.Serialize(writer, src.SystemCheckProgress);
                        ((IUCKeyValueString)value).Value = sw.ToString();
                    } catch (Exception) {
                        ((IUCKeyValueString)value).Value = string.Empty;
                    }
                }
            }

            return value;
        }
    }
}
