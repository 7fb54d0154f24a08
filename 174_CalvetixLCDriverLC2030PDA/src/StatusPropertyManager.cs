/*
 * Serves property descriptions and values for PDA status data. Plain properties come from the
 * resource tables handed to the base class. Complex properties are eight per-channel
 * wavelength-setting collections, all built from one shared set of item descriptions.
 * LoadPropertyDescriptionComplexType must load the items before it builds the channel collections,
 * because each channel's description and default value are made from those items. GetValue sends
 * Signal1–Signal8 and the channel IDs to their own readers, and every other ID goes to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.PDA.ValDat;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using NamedStrings = Calvetix.LCDriver.CommonData.Resources.NamedStrings;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// データ情報表示リソース情報管理クラス
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        #region Define

        /// <summary>複数要素タイプのPropertyIDのプリフィックス(2次元)</summary>
        static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        /// <summary>
        /// Formatted with a 1-based channel number, so channel 3 becomes "WavelengthSetting2D_Ch3";
        /// the value readers later strip the prefix to get the number back.
        /// </summary>
        static readonly string IDFormatWavelengthSetting2D = IDWavelengthSetting2DPrifix + "{0}";
        /// <summary>説明リソース名IDのプリフィックス */</summary>
        static readonly string DESC_NAMEID_PRIFIX = "DESC_";
        /// <summary>信号IDリスト</summary>
        private static readonly List<string> SignalIDs = new List<string>() {"Signal1", "Signal2", "Signal3", "Signal4", "Signal5", "Signal6", "Signal7", "Signal8" };

        #endregion Define

        #region Variable

        /// <summary>
        /// Keyed by channel ID such as "WavelengthSetting2D_Ch1"; it is filled by
        /// CreateWavelengthSettings2D and consulted before the base class in GetDescription and
        /// GetValue.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D;             // 2次元の波長設定説明情報(Wavelength2D_ChXX)
        /// <summary>
        /// Item descriptions shared by all eight channel collections; each channel's default value
        /// is built from these entries.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems;           // 2次元の波長設定の要素説明情報(Wavelength2D_ChXX内の要素)
        #endregion Variable

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusPropertyManager()
            : base()
        {
            // The model defaults to LC2030 but stays settable through the public property.
            Model = EnumIntegratedLCModel.LC2030;

            // Both dictionaries exist from construction on, so lookups made before loading find
            // nothing instead of throwing.
            _descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
            _descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();
        }
        #endregion Constractor

        #region Propety
        /// <summary>
        /// 制御対象の機種
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }
        #endregion Propety

        #region Method Override

        /// <summary>
        /// 単一項目の属性情報を読み込む
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Three tables are used: common named strings, PDA-local named strings, and the PDA
            // status descriptions.
            ResourceManager nsManager = global::Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager strManager = PdaStatus.ResourceManager;
            ResourceManager nsLocal = global::Calvetix.LCDriver.LC2030.PDA.Resources.NamedStrings.ResourceManager;

            // 名前リソースの読込
            base.LoadNamedStrings(nsLocal);             // ローカルリソース
            // Local names are loaded before the common set; how a key present in both is resolved
            // depends on LoadNamedStrings.
            base.LoadNamedStrings(nsManager);           // 共通リソース

            // 属性リソースの読込
            base.LoadDescriptions(strManager);
        }

        /// <summary>
        /// 複合項目の属性情報を作成する
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // 2次元(3次元)の波長の設定要素リソースを読み込む
            this.LoadWavelengthSettingItems();

            // 2次元(3次元)の波長の設定リソースを作成する
            this.CreateWavelengthSettings2D();
        }

        /// <summary>
        /// 2次元の波長設定要素属性情報を読み込みます
        /// </summary>
        private void LoadWavelengthSettingItems()
        {
            // 要素情報の作り直し
            this._descWavelengthSettingItems.Clear();

            // 波長設定の要素リソースを読み込む
            base.LoadDescriptions(PdaStatus_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);
        }

        /// <summary>
        /// 2次元・3次元の波長設定リソースを作成します
        /// </summary>
        private void CreateWavelengthSettings2D()
        {
            // 情報クリア
            _descWavelengthSettings2D.Clear();
            // Builds channels 1 through 8, the same count as the Signal1–Signal8 IDs.
            for (int i = 1; i <= 8; i++)
            {
                // Each channel gets its own description object, but they all reference the same
                // item descriptions.
                var desc = CreateWavelengthSettingDescricption2D(i);
                // The indexer overwrites on a repeated ID instead of throwing, and the dictionary
                // is cleared above, so a reload replaces all eight entries.
                _descWavelengthSettings2D[desc.ID] = desc;
            }   
        }
        /// <summary>
        /// 1チャンネル分の2次元・3次元の波長設定要素属性を作成します
        /// </summary>
        /// <param name="channel">チャンネル</param>
        /// <returns>ChannelのWavelengthSetting属性</returns>
        private IUCKeyIdentification CreateWavelengthSettingDescricption2D(int channel)
        {
            // 波長設定
            var id = string.Format(IDFormatWavelengthSetting2D, channel);
            // For channel 2 the key looked up is "DESC_WavelengthSetting2D_Ch2".
            var nameId = DESC_NAMEID_PRIFIX + id;
            // Indexed with no presence check, so a name entry is needed for every channel from 1
            // to 8.
            var displayName = _namedStringDict[nameId].DisplayValue;
            // The default collection holds one default value per item, in the item dictionary's
            // enumeration order.
            var defaultValueType = CreateDefaultValueWavelengthSetting(id, _descWavelengthSettingItems.Values.ToList());

            // Channel collections are created read-only; their values come from the device status,
            // not from user input.
            return UCPropertyDescription.CreateCollection(id,
                                                              displayName,
                                                              _descWavelengthSettingItems.Values.ToArray<IUCKeyIdentification>(),
                                                              defaultValueType,
                                                              eKeyIdentificationAccessModeTypes.ReadOnly);
        }

        /// <summary>
        /// 2次元・3次元の波長設定要素リストのデフォルト値を作成します
        /// </summary>
        /// <param name="id">要素ID</param>
        /// <param name="entries">要素情報</param>
        /// <returns>デフォルト値</returns>
        private IUCKeyValueCollection CreateDefaultValueWavelengthSetting(string id, List<IUCKeyIdentification> entries)
        {
            // A new collection is made on every call, so channels do not share default value
            // instances.
            IUCKeyValueCollection defValue = UCProperties.CreateCollection();
            // The collection carries the channel ID, matching the description it belongs to.
            defValue.ID = id;
            // Cast throws InvalidCastException if any item description does not implement
            // IUCKeyIdentificationDefault.
            entries.Cast<IUCKeyIdentificationDefault>().ToList().ForEach(entry => defValue.Add(entry.CreateDefaultValue()));
            return defValue;
        }

        /// <summary>
        /// ID指定で属性情報を取得する
        /// </summary>
        /// <param name="id">PropertyのID</param>
        /// <returns>UCLCPropertyDescription</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                // A null or empty ID returns null without asking the base class.
                return null;
            }

            // 複数要素タイプ
            if (_descWavelengthSettings2D.ContainsKey(id))
            {
                // Channel IDs are resolved here before the base lookup.
                return _descWavelengthSettings2D[id];
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// カテゴリ指定で属性情報を取得する
        /// </summary>
        /// <param name="category">対象カテゴリ</param>
        /// <returns>UCLCPropertyDescriptionの配列</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // All eight channel descriptions are appended whatever the requested category.
            return base.GetDescriptions(category).Concat(_descWavelengthSettings2D.Values).ToArray();
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="id">値を取得するプロパティリソースのID</param>
        /// <param name="value">返却するVal</param>
        /// <returns>値取得の結果</returns>
        public override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // An exact, case-sensitive match against Signal1–Signal8, checked before the channel
            // and base lookups.
            if (SignalIDs.Exists(signalID => signalID == ID))
            {
                return GetSignalValue(src, ID, out value);
            }
            // 複数要素タイプ
            if (_descWavelengthSettings2D.ContainsKey(ID))
            {
                return GetValueWavelengthSettings2D(src, ID, out value);
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// シグナル情報取得
        /// </summary>
        /// <param name="src">リソースから取得した値の格納先</param>
        /// <param name="ID">値を取得するプロパティのResoutceID</param>
        /// <param name="value"></param>
        /// <returns></returns>
        private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetSignalValue(StatusData src, string ID, out IUCKeyValue value)
        {
            int signalCh = 1;
            // "Signal3" becomes "3", which parses to 3; the starting value 1 is overwritten by
            // TryParse.
            if (!Int32.TryParse(ID.Replace("Signal", ""), out signalCh))
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // The description comes from the base dictionary; the as-cast gives null when it
            // cannot make default values.
            var desc = _descDict[ID] as IUCKeyIdentificationDefault;
            if (desc == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // The list must reach the requested channel: Signal3 needs at least three entries.
            if (src.Signal2DList == null || src.Signal2DList.Count < signalCh)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // The description must produce a double value; the 1-based channel number maps to
            // index signalCh - 1.
            IUCKeyValueDouble val = desc.CreateDefaultValue() as IUCKeyValueDouble;
            val.Value = src.Signal2DList[signalCh - 1];
            value = val;
            return UCResourceResult.OK;
        }

        private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetValueWavelengthSettings2D(StatusData src, string ID, out IUCKeyValue value)
        {
            // A channel description that cannot make default values is reported as Unavailable.
            var desc = _descWavelengthSettings2D[ID] as IUCKeyIdentificationDefault;
            if (desc == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }
            // "WavelengthSetting2D_Ch3" leaves "3", giving zero-based index 2.
            int channel = int.Parse(ID.Replace(IDWavelengthSetting2DPrifix, "")) - 1;
            // Count - 1 < channel means the index is out of range; channel 3 needs at least three
            // entries.
            if (src.WavelengthSetting2DList == null || (src.WavelengthSetting2DList.Count - 1) < channel)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }
            // A fresh default collection per call, so the returned value is never shared with
            // earlier results.
            IUCKeyValueCollection defValue = desc.CreateDefaultValue() as IUCKeyValueCollection;
            // First throws InvalidOperationException if no item has this ID, so the item resources
            // must define all seven entry IDs used below.
            IUCKeyValueBool acquire = defValue.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            IUCKeyValueInt chromatogramType = defValue.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyValueDouble fromWavelength = defValue.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble toWavelength = defValue.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble wavelength = defValue.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble bandwidth = defValue.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueBool useReference = defValue.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;
            acquire.Value = src.WavelengthSetting2DList[channel].Acquire;
            // The chromatogram type is stored in the collection as its integer value.
            chromatogramType.Value = (int)src.WavelengthSetting2DList[channel].ChromatogramType;
            fromWavelength.Value = src.WavelengthSetting2DList[channel].FromWavelength;
            toWavelength.Value = src.WavelengthSetting2DList[channel].ToWavelength;
            wavelength.Value = src.WavelengthSetting2DList[channel].Wavelength;
            bandwidth.Value = src.WavelengthSetting2DList[channel].Bandwidth;
            useReference.Value = src.WavelengthSetting2DList[channel].UseReference;
            // The filled collection becomes the returned value.
            value = defValue; ;
            return UCResourceResult.OK;
        }

        #endregion Override
    }
}
