/*
 * Exposes a StatusData as identified key-value properties for the UniversalControl interfaces.
 * Descriptions come from resource managers chosen by Model, plus one collection description per 2D
 * channel built from the wavelength-setting item descriptions. System-check descriptions are added
 * only when IsStandAlone is true. GetDescription and GetValue check special IDs first (Signal1 to
 * Signal8, the 2D channel collections, then the system-check entries) and pass everything else to
 * the base class. The system-check time table and progress are returned as single-line XML
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.PDA.ValDat;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        /// <summary>
        /// A channel ID is this prefix plus the one-based channel number, for example
        /// "WavelengthSetting2D_Ch3". GetValueWavelengthSettings2D strips the prefix to recover the
        /// number, so both places must stay in step.
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        private static readonly string IDFormatWavelengthSetting2D = IDWavelengthSetting2DPrifix + "{0}";
        /// <summary>
        /// Prefix for the named-string key that holds a channel's display name, for example
        /// "DESC_WavelengthSetting2D_Ch3".
        /// </summary>
        private static readonly string DESC_NAMEID_PRIFIX = "DESC_";
        /// <summary>
        /// Exact IDs, compared case-sensitively, that GetValue routes to GetSignalValue; the digit
        /// after "Signal" is the one-based channel.
        /// </summary>
        private static readonly List<string> SignalIDs = new List<string>(new string[] { "Signal1", "Signal2", "Signal3", "Signal4", "Signal5", "Signal6", "Signal7", "Signal8" });

        /// <summary>
        /// Chooses the resource sets in both load methods. Only SPDM30A, which is also the default,
        /// gets model-specific descriptions and wavelength-setting items.
        /// </summary>
        public EnumPDAType Model { get; set; }
        /// <summary>
        /// When true, system-check descriptions are loaded and answered by GetDescription,
        /// GetDescriptions and GetValue. When false, those IDs fall through to the base class.
        /// </summary>
        public bool IsStandAlone { get; set; }

        /// <summary>
        /// Channel collection descriptions keyed by ID, rebuilt in full by
        /// CreateWavelengthSettings2D.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D;
        /// <summary>
        /// Item descriptions shared by every channel collection; each channel's entries and default
        /// value are built from this one set.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems;

        private Dictionary<string, IUCKeyIdentification> _descSystemcCheck;
        private static readonly string PROPERTYID_SC_TIMETABLE = "SystemCheckTimeTable";
        private static readonly string PROPERTYID_SC_PROGRESS = "SystemCheckProgress";

        public StatusPropertyManager()
        {
            this.Model = EnumPDAType.SPDM30A;
            this.IsStandAlone = false;
            _descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
            _descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();

            _descSystemcCheck = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// Model-dependent named strings load before the common ones, and the general PDA status
        /// descriptions load before the model-specific ones. For any model other than SPDM30A,
        /// resourceManagerModelDepended stays null and only the common sets load. System-check
        /// descriptions go into _descSystemcCheck, which the overrides below consult only while
        /// IsStandAlone is true.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedStringResourceManager = NamedStrings.ResourceManager;
            ResourceManager resourceManager = PdaStatus.ResourceManager;
            ResourceManager rmMachineDepended = Calvetix.BELRARO.CBM20A.PDA.Resources.NamedStrings.ResourceManager;
            ResourceManager resourceManagerModelDepended = null;

            switch (this.Model)
            {
                case EnumPDAType.SPDM30A:
                    resourceManagerModelDepended = BELRARO_Status.ResourceManager;
                    break;
            }

            this.LoadNamedStrings(rmMachineDepended); //モデル依存の名称データを読み込みます。
            this.LoadNamedStrings(namedStringResourceManager);
            this.LoadDescriptions(resourceManager);
            if (resourceManagerModelDepended != null)
            {
                this.LoadDescriptions(resourceManagerModelDepended); //モデル依存の説明を読み込みます。
            }

            if (this.IsStandAlone == true)
            {
                this.LoadDescriptions(PdaStatus_SystemCheck.ResourceManager, _descSystemcCheck);
            }
        }

        /// <summary>
        /// The item descriptions must load first, because every channel description takes them as
        /// its entries and builds its default from them. Reversing the two calls would give
        /// channels with no entries.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            LoadWavelengthSettingItems();

            CreateWavelengthSettings2D();
        }

        #region 2Dウィンドウ情報

        /// <summary>
        /// Clearing first makes a reload replace the items instead of adding to them. For models
        /// other than SPDM30A the set stays empty.
        /// </summary>
        private void LoadWavelengthSettingItems()
        {
            _descWavelengthSettingItems.Clear();

            //ウィンドウ情報のML_WavelengthSetting2D_Ch項目の型情報
            if (this.Model == EnumPDAType.SPDM30A)
            {
                this.LoadDescriptions(BELRARO_Status_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);
            }
        }

        /// <summary>
        /// Builds channels 1 to MethodData.Max2DChannel; a maximum of 8 yields
        /// WavelengthSetting2D_Ch1 through WavelengthSetting2D_Ch8. Assigning by key rather than
        /// calling Add means a repeated ID overwrites the earlier entry instead of throwing.
        /// </summary>
        private void CreateWavelengthSettings2D()
        {
            _descWavelengthSettings2D.Clear();

            for (int i = 1; i <= MethodData.Max2DChannel; i++)
            {
                IUCKeyIdentification descSeting2D = this.CreateWavelengthSettingDescricption2D(i);
                _descWavelengthSettings2D[descSeting2D.ID] = descSeting2D;
            }
        }

        /// <summary>
        /// The display name is looked up under the DESC_ key, so that named string must already be
        /// loaded; a missing key makes the dictionary indexer throw KeyNotFoundException. The
        /// collection is ReadWrite and takes the current item descriptions as its entries.
        /// </summary>
        private IUCKeyIdentification CreateWavelengthSettingDescricption2D(int channel)
        {
            string id = string.Format(IDFormatWavelengthSetting2D, channel);
            string name = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;
            IUCKeyValueCollection defaultValue = CreateDefaultValueWavelengthSetting(id, _descWavelengthSettingItems.Values.ToList());
            return RCPropertyDescription.CreateCollection(id, name, _descWavelengthSettingItems.Values.ToArray(), defaultValue, eKeyIdentificationAccessModeTypes.ReadWrite);
        }

        /// <summary>
        /// Every entry must implement IUCKeyIdentificationDefault, or Cast throws
        /// InvalidCastException. The result holds one default value per item, under the channel's
        /// ID.
        /// </summary>
        private IUCKeyValueCollection CreateDefaultValueWavelengthSetting(string id, List<IUCKeyIdentification> entries)
        {
            IUCKeyValueCollection ret = RCProperties.CreateCollection();
            ret.ID = id;
            entries.Cast<IUCKeyIdentificationDefault>().ToList()
                .ForEach(entry => ret.Add(entry.CreateDefaultValue()));
            return ret;
        }

        /// <summary>
        /// <para>値の型情報を取得します。</para>
        /// <para>キーが存在しない場合はnullを返します。</para>
        /// </summary>
        /// <param name="id">キー。</param>
        /// <returns>キーに対応する値の型情報。</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // The order of checks decides which description wins. A null or empty id returns null;
            // after that come channel collections, then system-check entries (only while
            // IsStandAlone), then the base class.
            if (string.IsNullOrEmpty(id) == true)
            {
                return null;
            }
            if (this._descWavelengthSettings2D.ContainsKey(id) == true)
            {
                return this._descWavelengthSettings2D[id];
            }
            if (this.IsStandAlone == true)
            {
                if (_descSystemcCheck.ContainsKey(id))
                {
                    return _descSystemcCheck[id];
                }
            }
            return base.GetDescription(id);
        }

        /// <summary>カテゴリに属する値の説明を扱うプロパティを取得します。</summary>
        /// <param name="category">カテゴリ名。</param>
        /// <returns>カテゴリに属する値の説明を扱うプロパティの配列。</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The channel collections, and the system-check entries while IsStandAlone, are
            // appended after the base results whatever category is asked for.
            IUCKeyIdentification[] descs = base.GetDescriptions(category);
            IEnumerable<IUCKeyIdentification> tempDescs = descs.Concat(this._descWavelengthSettings2D.Values);
            if (this.IsStandAlone == true)
            {
                tempDescs = tempDescs.Concat(_descSystemcCheck.Values);
            }
            return tempDescs.ToArray();
        }

        /// <summary>
        /// 指定されたオブジェクトから指定されたキーの値情報を取得します。
        /// </summary>
        /// <param name="src">値情報を取得するオブジェクト。</param>
        /// <param name="ID">ID。</param>
        /// <param name="value">取得した値情報を返します。</param>
        /// <returns>取得結果の情報が入ったオブジェクト。</returns>
        public override IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // Signal IDs are checked first, then channel collections, then system-check entries;
            // any other ID is read by the base class.
            if (SignalIDs.Exists(signalID => signalID == ID) == true)
            {
                return GetSignalValue(src, ID, out value);
            }
            if (this._descWavelengthSettings2D.ContainsKey(ID) == true)
            {
                return this.GetValueWavelengthSettings2D(src, ID, out value);
            }
            if (this.IsStandAlone == true)
            {
                if (_descSystemcCheck.ContainsKey(ID))
                {
                    return this.GetSystemCheckValue(src, ID, out value);
                }
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// 信号値情報オブジェクトの送信値設定。
        /// </summary>
        /// <param name="src">値情報を取得するオブジェクト。</param>
        /// <param name="ID">ID。</param>
        /// <param name="value">信号値情報を返します。</param>
        /// <returns>取得結果の情報が入ったオブジェクト。</returns>
        private IUCResourceResult GetSignalValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // "Signal3" parses to 3 and reads Signal2DList[2]. The value object is created from
            // the description's default and then given the reading. The result is Unavailable when
            // the description does not implement IUCKeyIdentificationDefault, or when the list is
            // null or shorter than the channel number (for example Count 2 for "Signal3").
            int signalChNo = 1;
            if (int.TryParse(ID.Replace("Signal", ""), out signalChNo) == false)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }
            IUCKeyIdentificationDefault descSignal = this._descDict[ID] as IUCKeyIdentificationDefault;
            if (descSignal == null)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            if (src.Signal2DList == null || src.Signal2DList.Count < signalChNo)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCKeyValueDouble ret = descSignal.CreateDefaultValue() as IUCKeyValueDouble;
            ret.Value = src.Signal2DList[signalChNo - 1];

            value = ret;
            return RCResourceResult.OK;
        }

        private IUCResourceResult GetValueWavelengthSettings2D(StatusData src, string ID, out IUCKeyValue value)
        {
            IUCKeyIdentificationDefault descWavelengthSeting2D = this._descWavelengthSettings2D[ID] as IUCKeyIdentificationDefault;
            if (descWavelengthSeting2D == null)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }
            // "WavelengthSetting2D_Ch3" gives 3 and then index 2. The check below returns
            // Unavailable when the list has no item at that index, for example when Count is 2.
            int channel = int.Parse(ID.Replace(IDWavelengthSetting2DPrifix, "")) - 1;
            if (src.WavelengthSetting2DList == null || src.WavelengthSetting2DList.Count - 1 < channel)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCKeyValueCollection ret = descWavelengthSeting2D.CreateDefaultValue() as IUCKeyValueCollection;
            // First throws InvalidOperationException when an entry ID is absent, so the loaded
            // item descriptions must include all seven of these IDs.
            IUCKeyValueBool acquire = ret.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            IUCKeyValueInt chromatogramType = ret.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyValueDouble fromWavelength = ret.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble toWavelength = ret.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble wavelength = ret.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble bandwidth = ret.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueBool useReference = ret.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;

            // Each field of the channel's setting is copied into the entry with the same name;
            // ChromatogramType is cast to int for its integer entry.
            acquire.Value = src.WavelengthSetting2DList[channel].Acquire;
            chromatogramType.Value = (int)src.WavelengthSetting2DList[channel].ChromatogramType;
            fromWavelength.Value = src.WavelengthSetting2DList[channel].FromWavelength;
            toWavelength.Value = src.WavelengthSetting2DList[channel].ToWavelength;
            wavelength.Value = src.WavelengthSetting2DList[channel].Wavelength;
            bandwidth.Value = src.WavelengthSetting2DList[channel].Bandwidth;
            useReference.Value = src.WavelengthSetting2DList[channel].UseReference;

            value = ret;
            return RCResourceResult.OK;
        }

        #endregion

        private IUCResourceResult GetSystemCheckValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // Only the time table and progress need custom handling as XML strings. Every other
            // system-check ID goes to the base GetValue overload together with its description.
            if (ID == PROPERTYID_SC_TIMETABLE)
            {
                value = this.GetSystemCheckTimeTableValue(src);
                return RCResourceResult.OK;
            }
            else if (ID == PROPERTYID_SC_PROGRESS)
            {
                value = this.GetSystemCheckProgressValue(src);
                return RCResourceResult.OK;
            }
            return GetValue(_descSystemcCheck[ID], src, out value);
        }

        private IUCKeyValue GetSystemCheckTimeTableValue(StatusData src)
        {
            // A null table yields an empty string rather than null, so readers always get a string
            // value.
            IUCKeyValue ret = DataFactory.CreateKeyValueString();
            ret.ID = PROPERTYID_SC_TIMETABLE;
            if (src.SystemCheckTimeTable == null)
            {
                ((IUCKeyValueString)ret).Value = string.Empty;
                return ret;
            }
            XmlSerializer serializer = SystemCheckTimeTable.Serializer;
            // No indentation and empty NewLineChars keep the XML on one line, so it fits a single
            // string value.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw, settings))
                {
                    try
                    {
                        // Any exception during serialization leaves the value as an empty string.
                        // An empty value can therefore mean either no table or a failed
                        // serialization.
                        serializer.Serialize(writer, src.SystemCheckTimeTable);
                        ((IUCKeyValueString)ret).Value = sw.ToString();
                    }
                    catch (Exception ) //エラーは、握りつぶす
                    {
                        ((IUCKeyValueString)ret).Value = string.Empty;
                    }
                }
            }

            return ret;
        }

        private IUCKeyValue GetSystemCheckProgressValue(StatusData src)
        {
            // Follows the same steps as the time table but uses the SystemCheckProgress type's own
            // serializer. A null object or a failed serialization gives an empty string.
            IUCKeyValue ret = DataFactory.CreateKeyValueString();
            ret.ID = PROPERTYID_SC_PROGRESS;
            if (src.SystemCheckProgress == null)
            {
                ((IUCKeyValueString)ret).Value = string.Empty;
                return ret;
            }
            XmlSerializer serializer = Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress.Serializer;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw, settings))
                {
                    try
                    {
                        serializer.Serialize(writer, src.SystemCheckProgress);
                        ((IUCKeyValueString)ret).Value = sw.ToString();
                    }
                    catch (Exception ) //エラーは、握りつぶす
                    {
                        ((IUCKeyValueString)ret).Value = string.Empty;
                    }
                }
            }
            
            return ret;
        }
    }
}
