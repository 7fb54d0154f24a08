/*
 * Serves method properties to the generic property framework and adds per-channel wavelength
 * settings on top of the simple properties the base class handles. Simple descriptions come from
 * resource tables chosen by model, stand-alone mode and installed options. Complex ones are built
 * as one collection description per 2D or analog channel, assembled from shared item descriptions.
 * GetSetting maps channel IDs such as WavelengthSetting2D_Ch3 to an entry of the method's channel
 * lists. GetItems and SetItems move values between those entries and collections by reflection on
 * property names. Most overrides try that mapping first and hand any other ID to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// メソッドのプロパティマネージャ。単純型は ValDat の記述から、2D/アナログ出力のチャンネル設定は
    /// 項目記述 (PdaMethod_WavelengthSettingItems) を束ねたコレクションとして扱う。
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>
        /// Channel IDs are these prefixes plus a 1-based channel number. GetSetting parses them
        /// back, and their display names are looked up as DESC_ plus the ID.
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        private static readonly string IDWavelengthSettingAnalogPrifix = "WavelengthSettingAnalog_Ch";
        private static readonly string DESC_NAMEID_PRIFIX = "DESC_";
        private static readonly string ID_FromWavelength3D = "FromWavelength3D";
        private static readonly string ID_ToWavelength3D = "ToWavelength3D";
        /// <summary>チャンネル設定の項目 (この順でコレクションに並ぶ)</summary>
        private static readonly string[] Items2D = { "Acquire", "ChromatogramType", "FromWavelength", "ToWavelength", "Wavelength", "Bandwidth", "UseReference" };
        /// <summary>
        /// Analog channels carry no Acquire flag, and OutputRange takes the place of UseReference.
        /// Each name must be both a key in the item descriptions and a property name of the setting
        /// type, because GetItems and SetItems look it up by reflection.
        /// </summary>
        private static readonly string[] ItemsAnalog = { "ChromatogramType", "FromWavelength", "ToWavelength", "Wavelength", "Bandwidth", "OutputRange" };
        /// <summary>オプション装備がないときに外すプロパティ</summary>
        private static readonly string[] IDList_UVCutFilter = { "UseUVCutFilter" };
        private static readonly string[] IDList_CellTemperature = { "UseTemperatureControl", "CellTemperature" };

        /// <summary>
        /// These two dictionaries are filled per channel by CreateWavelengthSettings and keyed by
        /// channel ID. The third holds the shared per-item descriptions the channels are assembled
        /// from and that CheckItems validates against.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingsAnalog = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();

        /// <summary>装置モデル</summary>
        public EnumPDAType Model { get; set; }
        /// <summary>スタンドアロンで動作させるかどうか</summary>
        public bool IsStandAlone { get; set; }
        /// <summary>UVカットフィルター取付状態</summary>
        public bool UVCutFilterInstalled { get; set; }
        /// <summary>セル恒温槽の実装有無</summary>
        public bool CellTemperatureControlInstalled { get; set; }

        public MethodPropertyManager()
        {
            // Model defaults to SPDM30A, so the SPDM20A descriptions load only if Model is set
            // before loading.
            this.Model = EnumPDAType.SPDM30A;
        }

        /// <summary>
        /// 共通の記述の後に M20A 固有の記述を読み、装備のないオプションの記述を外す。
        /// スタンドアロンでは取り込み停止時間を既定で使う (システムコントローラの停止時間がないため)。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(Resources.NamedStrings.ResourceManager);
            LoadDescriptions(ValDat.PdaMethod.ResourceManager);
            if (this.Model == EnumPDAType.SPDM20A)
            {
                LoadDescriptions(ValDat.M20A_Method.ResourceManager);
            }
            if (this.IsStandAlone)
            {
                LoadDescriptions(ValDat.PdaMethod_StandAlone.ResourceManager);
            }
            if (!this.UVCutFilterInstalled)
            {
                // Removal runs after every load, so no later table can bring the option's
                // descriptions back.
                Array.ForEach(IDList_UVCutFilter, id => _descDict.Remove(id));
            }
            if (!this.CellTemperatureControlInstalled)
            {
                Array.ForEach(IDList_CellTemperature, id => _descDict.Remove(id));
            }
        }

        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            _descWavelengthSettingItems.Clear();
            // Item descriptions must be loaded before the channel collections are built, because
            // those collections index into them by name.
            LoadDescriptions(ValDat.PdaMethod_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);

            CreateWavelengthSettings(_descWavelengthSettings2D, IDWavelengthSetting2DPrifix, MethodData.Max2DChannel, Items2D);
            CreateWavelengthSettings(_descWavelengthSettingsAnalog, IDWavelengthSettingAnalogPrifix, MethodData.MaxAnalogChannel, ItemsAnalog);
        }

        /// <summary>
        /// チャンネルごとのコレクション記述 (ID は接頭辞 + 1 から始まるチャンネル番号) を作る。
        /// 2D の 1ch だけは既定で取り込みを ON にする。
        /// </summary>
        private void CreateWavelengthSettings(Dictionary<string, IUCKeyIdentification> dict, string prefix, int channels, string[] items)
        {
            dict.Clear();
            // Indexing throws KeyNotFoundException if an item name has no loaded description. The
            // entries keep the order of the item array.
            IUCKeyIdentification[] entries = items.Select(item => _descWavelengthSettingItems[item]).ToArray();
            for (int ch = 1; ch <= channels; ch++)
            {
                string id = prefix + ch;
                // Each channel gets its own default collection, so channels share descriptions but
                // not values.
                IUCKeyValueCollection defaultValue = UCProperties.CreateCollection();
                defaultValue.ID = id;
                foreach (IUCKeyIdentification entry in entries)
                {
                    IUCKeyValue entryValue = ((IUCKeyIdentificationDefault)entry).CreateDefaultValue();
                    if (ch == 1 && entryValue.ID == "Acquire")
                    {
                        ((IUCKeyValueBool)entryValue).Value = true;
                    }
                    defaultValue.Add(entryValue);
                }
                // For example, 2D channel 2 has the ID WavelengthSetting2D_Ch2 and takes its
                // display name from the named string DESC_WavelengthSetting2D_Ch2. That string
                // must already be loaded, or the indexer throws.
                dict[id] = UCPropertyDescription.CreateCollection(id, this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue,
                    entries, defaultValue, eKeyIdentificationAccessModeTypes.ReadWrite);
            }
        }

        /// <summary>
        /// 既定値を設定する。チャンネル設定は記述の既定値からチャンネル数分作り直す。
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            dst.Model = this.Model;

            // The lists are replaced rather than cleared. Each setting is numbered by its
            // position: the first description read gets channel 1, the next gets 2, in the order
            // the dictionary yields them.
            dst.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            foreach (IUCKeyIdentification desc in _descWavelengthSettings2D.Values)
            {
                MethodWavelengthSetting2D setting = new MethodWavelengthSetting2D();
                setting.ChannelNumber = dst.WavelengthSetting2DList.Count + 1;
                SetItems(setting, ((IUCKeyIdentificationDefault)desc).CreateDefaultValue() as IUCKeyValueCollection);
                dst.WavelengthSetting2DList.Add(setting);
            }
            dst.AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            foreach (IUCKeyIdentification desc in _descWavelengthSettingsAnalog.Values)
            {
                MethodWavelengthSettingAnalog setting = new MethodWavelengthSettingAnalog();
                setting.ChannelNumber = dst.AnalogSettingList.Count + 1;
                SetItems(setting, ((IUCKeyIdentificationDefault)desc).CreateDefaultValue() as IUCKeyValueCollection);
                dst.AnalogSettingList.Add(setting);
            }
        }

        /// <summary>
        /// 値を別のデータへ設定する。チャンネル設定は番号を残して項目だけ写す。
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // The loops run to the maximum channel counts, so the lists of both dst and src must
            // already be that long or an ArgumentOutOfRangeException is thrown.
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                SetItems(dst.WavelengthSetting2DList[i], GetItems(src.WavelengthSetting2DList[i], Items2D));
            }
            for (int i = 0; i < MethodData.MaxAnalogChannel; i++)
            {
                SetItems(dst.AnalogSettingList[i], GetItems(src.AnalogSettingList[i], ItemsAnalog));
            }
        }

        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            IUCKeyIdentification desc;
            // Channel IDs are checked first, so a base description with the same ID would never be
            // returned.
            if (_descWavelengthSettings2D.TryGetValue(id, out desc) || _descWavelengthSettingsAnalog.TryGetValue(id, out desc))
            {
                return desc;
            }
            return base.GetDescription(id);
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The channel descriptions are appended whatever category is requested.
            return base.GetDescriptions(category)
                .Concat(_descWavelengthSettings2D.Values)
                .Concat(_descWavelengthSettingsAnalog.Values)
                .ToArray();
        }

        public override IUCResourceResult CheckResource(string id)
        {
            if (_descWavelengthSettings2D.ContainsKey(id) || _descWavelengthSettingsAnalog.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            MethodWavelengthSettingBase setting = GetSetting(src, ID);
            if (setting == null)
            {
                return base.GetValue(src, ID, out value);
            }
            // A new collection is built on every call, so changing the returned value does not
            // touch the method until SetValue is called. The ID is set here because GetItems
            // leaves it unset.
            IUCKeyValueCollection collection = GetItems(setting, setting is MethodWavelengthSetting2D ? Items2D : ItemsAnalog);
            collection.ID = ID;
            value = collection;
            return UCResourceResult.OK;
        }

        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            MethodWavelengthSettingBase setting = GetSetting(dst, value.ID);
            if (setting == null)
            {
                return base.SetValue(dst, value);
            }
            // Only per-item ranges are checked here; the wavelength and bandwidth cross-check runs
            // in CheckSetValue.
            IUCResourceResult result = CheckItems(value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }
            SetItems(setting, (IUCKeyValueCollection)value);
            // The notification names the whole channel ID, not the single item that changed.
            NotifyPropertyChanged(dst, value.ID);
            return UCResourceResult.OK;
        }

        /// <summary>
        /// 3D 波長範囲の上下限は同じ組で送られてきた相手と、組にない場合は保存済みの値と比べる。
        /// </summary>
        public override bool CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // Checks run on a clone, so dst never changes. For example, with a stored range of
            // 200-400 and a batch setting From to 450 and To to 600, From 450 checked alone would
            // fail against the stored To of 400. With both values applied to the clone, 450 to 600
            // passes.
            MethodData checkData = (MethodData)dst.Clone();
            foreach (IUCKeyValueDouble value in values.OfType<IUCKeyValueDouble>())
            {
                if (value.ID == ID_FromWavelength3D) checkData.FromWavelength3D = value.Value;
                if (value.ID == ID_ToWavelength3D) checkData.ToWavelength3D = value.Value;
            }
            // Every value is checked, even after a failure, so each value gets its own result.
            results = values.Select(value => CheckSetValue(checkData, value)).ToArray();
            return results.All(result => result.ResourceResult == EResourceResult.OK);
        }

        /// <summary>
        /// チャンネル設定は項目ごとの範囲の後に波長とバンド幅の相関 (ValidateData) を調べる。
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            MethodWavelengthSettingBase setting = GetSetting(dst, value.ID);
            if (setting != null)
            {
                IUCResourceResult result = CheckItems(value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    return result;
                }
                // The clone takes only the items that were sent, so a partial collection is
                // validated together with the channel's current values for everything else.
                MethodWavelengthSettingBase checkSetting = (MethodWavelengthSettingBase)setting.Clone();
                SetItems(checkSetting, (IUCKeyValueCollection)value);
                string reason;
                if (!checkSetting.ValidateData(out reason))
                {
                    return UCResourceResult.Create(EResourceResult.InvalidValue, reason);
                }
                return UCResourceResult.OK;
            }
            if (value.ID == ID_FromWavelength3D || value.ID == ID_ToWavelength3D)
            {
                IUCKeyValueDouble wavelength = value as IUCKeyValueDouble;
                if (wavelength == null)
                {
                    return UCResourceResult.InvalidType;
                }
                double from = value.ID == ID_FromWavelength3D ? wavelength.Value : dst.FromWavelength3D;
                double to = value.ID == ID_ToWavelength3D ? wavelength.Value : dst.ToWavelength3D;
                // Equal bounds pass; only a reversed range is rejected, and this happens before
                // the base checks run.
                if (to < from)
                {
                    return UCResourceResult.InvalidValue;
                }
            }
            return base.CheckSetValue(dst, value);
        }

        /// <summary>チャンネル設定のIDなら該当チャンネルの設定を返す (それ以外は null)</summary>
        private static MethodWavelengthSettingBase GetSetting(MethodData data, string id)
        {
            int ch;
            // For example, WavelengthSetting2D_Ch3 parses to 3 and returns list index 2. A number
            // of 0, a number above the channel count, or a non-numeric suffix gives null, and the
            // ID then goes to the base class.
            if (id != null && id.StartsWith(IDWavelengthSetting2DPrifix) && int.TryParse(id.Substring(IDWavelengthSetting2DPrifix.Length), out ch)
                && 1 <= ch && ch <= MethodData.Max2DChannel)
            {
                return data.WavelengthSetting2DList[ch - 1];
            }
            if (id != null && id.StartsWith(IDWavelengthSettingAnalogPrifix) && int.TryParse(id.Substring(IDWavelengthSettingAnalogPrifix.Length), out ch)
                && 1 <= ch && ch <= MethodData.MaxAnalogChannel)
            {
                return data.AnalogSettingList[ch - 1];
            }
            return null;
        }

        /// <summary>コレクションの各項目を項目記述で検査する (最初の不合格で止める)</summary>
        private IUCResourceResult CheckItems(IUCKeyValue value)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                return UCResourceResult.InvalidType;
            }
            foreach (IUCKeyValue entry in collection.Entries)
            {
                IUCKeyIdentification desc;
                // Any entry whose ID is not among the loaded item descriptions fails with
                // UnknownID.
                if (!_descWavelengthSettingItems.TryGetValue(entry.ID, out desc))
                {
                    return UCResourceResult.UnknownID;
                }
                EResourceResult result;
                if (!UCPropertyDescription.CheckSetValue(desc, entry, out result))
                {
                    return UCResourceResult.Create(result);
                }
            }
            return UCResourceResult.OK;
        }

        /// <summary>コレクションの項目を同名のプロパティへ書く (列挙型は値で変換)</summary>
        private static void SetItems(MethodWavelengthSettingBase setting, IUCKeyValueCollection collection)
        {
            foreach (IUCKeyValue entry in collection.Entries)
            {
                // Each entry ID must name a public property of the setting's runtime type. Entries
                // of any other value kind are skipped.
                System.Reflection.PropertyInfo pi = setting.GetType().GetProperty(entry.ID);
                if (entry is IUCKeyValueBool) pi.SetValue(setting, ((IUCKeyValueBool)entry).Value, null);
                else if (entry is IUCKeyValueDouble) pi.SetValue(setting, ((IUCKeyValueDouble)entry).Value, null);
                else if (entry is IUCKeyValueInt) pi.SetValue(setting, pi.PropertyType.IsEnum ? Enum.ToObject(pi.PropertyType, ((IUCKeyValueInt)entry).Value) : (object)((IUCKeyValueInt)entry).Value, null);
            }
        }

        /// <summary>設定の項目をコレクションにする (SetItems の逆)</summary>
        private IUCKeyValueCollection GetItems(MethodWavelengthSettingBase setting, string[] items)
        {
            IUCKeyValueCollection collection = UCProperties.CreateCollection();
            foreach (string item in items)
            {
                // Each entry starts as the item's default value, so it carries the item's ID and
                // value kind, and then takes the property's current value. Convert.ToInt32 turns
                // enum properties into their underlying integers.
                IUCKeyValue entry = ((IUCKeyIdentificationDefault)_descWavelengthSettingItems[item]).CreateDefaultValue();
                object itemValue = setting.GetType().GetProperty(item).GetValue(setting, null);
                if (entry is IUCKeyValueBool) ((IUCKeyValueBool)entry).Value = (bool)itemValue;
                else if (entry is IUCKeyValueInt) ((IUCKeyValueInt)entry).Value = Convert.ToInt32(itemValue);
                else if (entry is IUCKeyValueDouble) ((IUCKeyValueDouble)entry).Value = (double)itemValue;
                collection.Add(entry);
            }
            return collection;
        }
    }
}
