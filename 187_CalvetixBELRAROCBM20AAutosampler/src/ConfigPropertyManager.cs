/*
 * Supplies property descriptions, default values and current values for an autosampler's
 * ConfigData. It picks its resource tables from the Model and UseRackChanger settings, and it
 * builds needle-stroke-table descriptions that those tables do not hold. The simple load reads
 * named strings, then the shared sampler configuration, then a table for the model. The complex
 * load reads the complex descriptions first and then builds the plain table and, if a rack changer
 * is fitted, four stack tables, keeping them in _descDictEx. GetDescription, GetDescriptions,
 * GetValue and CheckResource check those built descriptions before falling back to the base class.
 * SetDefaultPropertyValue turns them into row lists on ConfigData, so Model and UseRackChanger
 * must be set before the complex load runs and must not change afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// オートサンプラのコンフィグ用プロパティマネージャ
    /// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// サンプラ機種
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;
        /// <summary>
        /// ラックチェンジャ搭載有無
        /// </summary>
        private bool _rackChangerInstalled = false;

        /// <summary>
        /// private変数_descDict(デバイスのプロパティ記述)にない
        /// 特殊なプロパティ記述の辞書 キー：プロパティID 値：プロパティ
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descDictEx = new Dictionary<string, IUCKeyIdentification>();

        /// <summary>
        /// ニードルストローク表
        /// </summary>
        private IUCKeyIdentification _needleStrokeTableDesc;
        /// <summary>
        /// スタック付きのニードルストローク表
        /// </summary>
        private IUCKeyIdentification[] _stackNeedleStrokeTableDesc;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManager()
            :
            base()
        {
        }

        /// <summary>
        /// デフォルトプロパティ生成直後に初期化する
        /// </summary>
        protected override void OnInitializeConfigData()
        {
            // Drops both built table descriptions; only LoadPropertyDescriptionComplexType assigns
            // them again.
            _needleStrokeTableDesc = null;
            _stackNeedleStrokeTableDesc = null;
        }
        /// <summary>
        /// デバイスのプロパティ記述をVS.NET内の各リソースから読み込む
        /// ※「プロパティの種類は単一の値（セルに記述）」
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            // Three resource sets are read in a fixed order: named strings, the configuration
            // shared by all models, then the one for the current model.
            System.Resources.ResourceManager rmNamedString = Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager rmConfig = ValDat.SamplerConfig.ResourceManager;
            System.Resources.ResourceManager rm;
            // The default branch also covers every enum value that is not listed, so an unlisted
            // model gets the table of the last branch.
            switch (_model)
            {
                case EnumSamplerType.SIL30ACMP:
                    rm = ValDat.SIL30ACMP_Config.ResourceManager;
                    break;
                case EnumSamplerType.SIL20A:
                    rm = ValDat.SIL20A_Config.ResourceManager;
                    break;
                case EnumSamplerType.SIL20AC:
                    rm = ValDat.SIL20AC_Config.ResourceManager;
                    break;
                case EnumSamplerType.SIL30AC:
                default:
                    rm = ValDat.SIL30AC_Config.ResourceManager;
                    break;
            }
            this.LoadNamedStrings(rmNamedString);
            this.LoadDescriptions(rmConfig);
            this.LoadDescriptions(rm);
        }
        /// <summary>
        /// デバイスのプロパティ記述をVS.NET内の各リソースから読み込む
        /// ※「プロパティの種類は複数の値から成るツリー構造（プロパティグリッドに記述）」
        /// </summary>
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // Starting from an empty dictionary and null fields makes each load a fresh rebuild.
            // Otherwise stack descriptions from an earlier load with the rack changer on would
            // stay in _descDictEx and still be reported by GetDescriptions and CheckResource.
            _descDictEx.Clear();
            _needleStrokeTableDesc = null;
            _stackNeedleStrokeTableDesc = null;

            System.Resources.ResourceManager rm;
            // Only the model in the first case has its own complex table. All other models,
            // including ones not listed here, share the default one.
            switch (_model)
            {
                case EnumSamplerType.SIL30ACMP:
                    rm = ValDat.SIL30ACMP_Config_Complex.ResourceManager;
                    break;
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20AC:
                default:
                    rm = ValDat.SIL30AC_Config_Complex.ResourceManager;
                    break;
            }
            // The Create methods below read _complexTypeDict by key, so the complex descriptions
            // have to be loaded before they run.
            this.LoadComplexTypeDescriptions(rm);

            // Needle-stroke tables are built for three models only. For any other model
            // _needleStrokeTableDesc stays null, and GetDescription then returns null for the
            // table ID.
            switch (_model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    // ニードルストローク表のプロパティ記述は特殊
                    this.CreateNeedleStrokeTable();
                    // Without a rack changer _stackNeedleStrokeTableDesc stays null, which
                    // GetDescription reports as a null description for each stack ID.
                    if (_rackChangerInstalled)
                    {
                        this.CreateStackNeedleStrokeTable();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// デフォルトプロパティにデフォルト値を書き込む
        /// </summary>
        /// <param name="dst">デフォルト値を書き込むデフォルトプロパティ</param>
        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            // The base defaults are written first. For the listed models the table row lists are
            // then replaced below.
            base.SetDefaultPropertyValue(dst);
            switch (_model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    // ニードルストローク表はデフォルト値の更新のみ
                    this.SetNeedleStrokeTable(dst, ((IUCKeyIdentificationDefault)_needleStrokeTableDesc).CreateDefaultValue());
                    // If UseRackChanger was switched on after the last complex load, the stack
                    // array is still null and reading its Length fails. The flag and the load have
                    // to agree.
                    if (_rackChangerInstalled)
                    {
                        // Index i selects stacks A to D in SetStackNeedleStrokeTable, in the same
                        // order as the descriptions were built.
                        for (int i = 0; i < this._stackNeedleStrokeTableDesc.Length; i++)
                        {
                            this.SetStackNeedleStrokeTable(dst, i, ((IUCKeyIdentificationDefault)_stackNeedleStrokeTableDesc[i]).CreateDefaultValue());
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        #region IUCPropertyDictionary<ConfigData> メンバ

        /// <summary>
        /// 指定されたIdに対応したデバイスのプロパティ記述を返す
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <returns>※指定したIdにプロパティ記述がなければnullを返す</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty ID returns null at once without asking the base class.
            if (string.IsNullOrEmpty(id)) return null;
            // An exact match returns the field even when it is null, so the plain table ID never
            // falls through to the base lookup.
            if (id.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
            {
                // ラックチェンジャなしのニードルストローク表の特殊プロパティ記述
                return this._needleStrokeTableDesc;
            }
            else
            {
                // スタック付きのニードルストローク表の特殊プロパティ記述
                string base_id = Properties.Resources.PropertyID_NeedleStrokeTable;
                // The four stack IDs are a prefix plus the plain table ID. Their order must match
                // the order used in CreateStackNeedleStrokeTable, because position i here picks
                // _stackNeedleStrokeTableDesc[i].
                string[] idArray = new string[]
                    {
                        Properties.Resources.PropertyID_StackA_Prefix + base_id,
                        Properties.Resources.PropertyID_StackB_Prefix + base_id,
                        Properties.Resources.PropertyID_StackC_Prefix + base_id,
                        Properties.Resources.PropertyID_StackD_Prefix + base_id,
                    };
                for (int i = 0; i < idArray.Length; i++)
                {
                    if (id.Equals(idArray[i]))
                    {
                        // A stack ID with no stack descriptions built gives null rather than a
                        // base lookup.
                        if (this._stackNeedleStrokeTableDesc != null)
                        {
                            return this._stackNeedleStrokeTableDesc[i];
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            // Every other ID is answered by the base class.
            return base.GetDescription(id);
        }

        /// <summary>
        /// 指定されたカテゴリに属するデバイスのプロパティ記述を返す
        /// ※「プロパティグリッド」で使用
        /// </summary>
        /// <param name="category">記述を取得する対象のカテゴリ</param>
        /// <returns>※再定義して使用</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The category only filters the base descriptions. Every entry of _descDictEx is
            // appended whatever category is asked for.
            IUCKeyIdentification[] descriptions = base.GetDescriptions(category);
            // Dictionary values are copied in enumeration order. Nothing here sorts them.
            IUCKeyIdentification[] extDescriptions = new IUCKeyIdentification[this._descDictEx.Count];
            int i = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
            {
                extDescriptions[i] = pair.Value;
                i++;
            }

            // 全ての記述
            IUCKeyIdentification[] allDescriptions = new IUCKeyIdentification[descriptions.Length + extDescriptions.Length];
            descriptions.CopyTo(allDescriptions, 0);
            extDescriptions.CopyTo(allDescriptions, descriptions.Length);
            return allDescriptions;
        }
        /// <summary>
        /// 指定されたIDに対応したデバイスのプロパティ値を返す
        /// </summary>
        /// <param name="src">プロパティ値を取得するデバイスのプロパティ</param>
        /// <param name="ID">プロパティ値を取得するプロパティのID</param>
        /// <param name="value">指定されたIDに対応したデバイスのプロパティ値</param>
        /// <returns>※取得結果</returns>
        public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
        {
            // Only built IDs are handled here. Dictionary.ContainsKey throws on a null key, so ID
            // must not be null.
            if (this._descDictEx.ContainsKey(ID))
            {
                // The exact plain ID is tested first. Each stack ID contains the plain ID as a
                // substring, so the Contains test below would also match the plain ID if it came
                // first.
                if (ID.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    // プロパティグリッドのセッティングのコールバック「コンボボックスの内容を更新」時に呼ばれる
                    // ラックチェンジャなしのニードルストローク表の特殊プロパティ記述
                    value = GetNeedleStrokeTableValue(src, ID);
                    // A null value from the getter means the description could not be cast to
                    // IUCKeyIdentificationDefault. The caller then gets Unavailable with a null
                    // out value.
                    if (value == null) return RCResourceResult.Unavailable;
                    return RCResourceResult.OK;
                }
                // 特殊プロパティ記述
                if (ID.Contains(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    // プロパティグリッドのセッティングのコールバック「コンボボックスの内容を更新」時に呼ばれる
                    // スタック付きのニードルストローク表の特殊プロパティ記述
                    value = GetStackNeedleStrokeTableValue(src, ID);
                    if (value == null) return RCResourceResult.Unavailable;
                    return RCResourceResult.OK;
                }
            }
            // A built ID that matched neither test, and every other ID, is answered by the base
            // class.
            return base.GetValue(src, ID, out value);
        }
        /// <summary>
        /// プロパティ記述があるかチェックする
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <returns>※プロパティ記述があるかどうか</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // Built descriptions count as present without asking the base class.
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        #endregion

        #region 特殊プロパティ記述作成関連メソッド

        /// <summary>
        /// ニードルストローク表のプロパティ記述を作って
        /// プロパティマネージャの使用するプロパティ記述辞書に設定を読み込む
        /// </summary>
        private void CreateNeedleStrokeTable()
        {
            // ラックコードはデバイスに記述されている最初の箇所を使う
            string id_RackCode = Properties.Resources.PropertyID_RackCode + "_0";
            string id_NeedleStroke = Properties.Resources.PropertyID_NeedleStroke + "_0";
            // The plain table uses the rack-code and needle-stroke descriptions whose keys end in
            // "_0". The same two objects are shared by the row template and by every default row.
            IUCKeyIdentification desc_RackCode = _complexTypeDict[id_RackCode];
            IUCKeyIdentification desc_NeedleStroke = _complexTypeDict[id_NeedleStroke];

            // ラックコードとニードルストロークから成るツリーの「1つの値」のプロパティ記述を作る
            // ラックコードＸニードルストローク
            IUCKeyIdentification[] inner = new IUCKeyIdentification[]
            {
                desc_RackCode,
                desc_NeedleStroke
            };
            // The row template is a two-child collection, rack code then needle stroke, with no
            // default value of its own. Here both its ID and its name come from the ID resource.
            IUCKeyIdentification rackNeedlePair = RCPropertyDescription.CreateCollection(
                    Properties.Resources.PropertyID_NeedleStrokeData,
                    Properties.Resources.PropertyID_NeedleStrokeData,
                    inner,
                    null,
                    eKeyIdentificationAccessModeTypes.ReadWrite);

            // ニードルストローク表（ラックコードとニードルストロークから成るツリーの配列）のプロパティ記述を作る
            IUCKeyIdentification[] rackNeedlePairs = new IUCKeyIdentification[]
            {
                rackNeedlePair
            };
            // The table's default value holds one row for each possible rack code, in the order
            // those codes are listed.
            IUCKeyValueCollection rackNeedlePairsValue = RCProperties.CreateCollection();
            rackNeedlePairsValue.ID = Properties.Resources.PropertyID_NeedleStrokeTable;
            // Both casts use as, so the rack-code description must implement both interfaces.
            // Otherwise the loop dereferences null.
            IUCKeyIdentificationPossibleValuesInt rackCodeDesc0 = desc_RackCode as IUCKeyIdentificationPossibleValuesInt;
            IUCKeyIdentificationDefault rackCodeDesc1 = desc_RackCode as IUCKeyIdentificationDefault;
            // For example, possible codes {1, 2, 26} give three rows. Their default strokes come
            // from the needle-stroke ID plus "_0_1", "_0_2" and "_0_1A", because
            // CreateNeedleStrokeData formats the code in hexadecimal.
            for (int i = 0; i < rackCodeDesc0.PossibleValues.Length; i++)
            {
                int rackCode = rackCodeDesc0.PossibleValues[i];
                // A fresh default int value is made for each row and then given the rack code, so
                // rows do not share a value object.
                IUCKeyValueInt value = rackCodeDesc1.CreateDefaultValue() as IUCKeyValueInt;
                value.Value = rackCode;
                IUCKeyValue rackNeedlePairValue = this.CreateNeedleStrokeData(id_NeedleStroke, value);
                rackNeedlePairsValue.Add(rackNeedlePairValue);
            }

            // The table description has one child, the row template, and uses the prebuilt rows as
            // its default value, so CreateDefaultValue later yields the full table.
            IUCKeyIdentification desc = RCPropertyDescription.CreateCollection(
                    Properties.Resources.PropertyID_NeedleStrokeTable,
                    Properties.Resources.PropertyName_NeedleStrokeTable,
                    rackNeedlePairs,
                    rackNeedlePairsValue,
                    eKeyIdentificationAccessModeTypes.ReadWrite);
            // The description is kept in the field for GetDescription and SetDefaultPropertyValue,
            // and in _descDictEx under its ID for GetValue, CheckResource and GetDescriptions.
            _needleStrokeTableDesc = desc;
            // 独自に作ったプロパティ記述は辞書に保持しておく
            _descDictEx[_needleStrokeTableDesc.ID] = _needleStrokeTableDesc;
        }
        /// <summary>
        /// スタック付きのニードルストローク表のプロパティ記述を作って
        /// プロパティマネージャの使用するプロパティ記述辞書に設定を読み込む
        /// </summary>
        private void CreateStackNeedleStrokeTable()
        {
            // ラックコードはデバイスに記述されている２箇所目の尐ないインデックスの箇所を使う
            string id_RackCode = Properties.Resources.PropertyID_RackCode + "_1";
            string id_NeedleStroke = Properties.Resources.PropertyID_NeedleStroke + "_1";
            // Stacks use the "_1" descriptions. All four stacks share these two descriptions, so
            // their default tables are identical and only their IDs and names differ.
            IUCKeyIdentification desc_RackCode = _complexTypeDict[id_RackCode];
            IUCKeyIdentification desc_NeedleStroke = _complexTypeDict[id_NeedleStroke];
            string base_id = Properties.Resources.PropertyID_NeedleStrokeTable;
            // The order A to D has to match the ID array in GetDescription and the index switch in
            // SetStackNeedleStrokeTable.
            string[] idArray = new string[]
                {
                    Properties.Resources.PropertyID_StackA_Prefix + base_id,
                    Properties.Resources.PropertyID_StackB_Prefix + base_id,
                    Properties.Resources.PropertyID_StackC_Prefix + base_id,
                    Properties.Resources.PropertyID_StackD_Prefix + base_id,
                };
            // Display names are built the same way as the IDs, a stack prefix plus the plain table
            // name.
            string base_name = Properties.Resources.PropertyName_NeedleStrokeTable;
            string[] nameArray = new string[]
                {
                    Properties.Resources.PropertyName_StackA_Prefix + base_name,
                    Properties.Resources.PropertyName_StackB_Prefix + base_name,
                    Properties.Resources.PropertyName_StackC_Prefix + base_name,
                    Properties.Resources.PropertyName_StackD_Prefix + base_name,
                };
            // There is one slot for each stack ID, so four in all.
            this._stackNeedleStrokeTableDesc = new IUCKeyIdentification[idArray.Length];

            for (int j = 0; j < idArray.Length; j++)
            {
                // ラックコードとニードルストロークから成るツリーの「1つの値」のプロパティ記述を作る
                // ラックコードＸニードルストローク
                IUCKeyIdentification[] inner = new IUCKeyIdentification[]
                {
                    desc_RackCode,
                    desc_NeedleStroke
                };
                IUCKeyIdentification rackNeedlePair = RCPropertyDescription.CreateCollection(
                        Properties.Resources.PropertyID_NeedleStrokeData,
                        Properties.Resources.PropertyName_NeedleStrokeData,
                        inner,
                        null,
                        eKeyIdentificationAccessModeTypes.ReadWrite);

                // ニードルストローク表（ラックコードとニードルストロークから成るツリーの配列）のプロパティ記述を作る
                IUCKeyIdentification[] rackNeedlePairs = new IUCKeyIdentification[]
                {
                    rackNeedlePair
                };
                IUCKeyValueCollection rackNeedlePairsValue = RCProperties.CreateCollection();
                // Each stack's row collection is given the plain table ID. The stack-specific ID
                // goes only on the description built below.
                rackNeedlePairsValue.ID = Properties.Resources.PropertyID_NeedleStrokeTable;
                IUCKeyIdentificationPossibleValuesInt rackCodeDesc0 = desc_RackCode as IUCKeyIdentificationPossibleValuesInt;
                IUCKeyIdentificationDefault rackCodeDesc1 = desc_RackCode as IUCKeyIdentificationDefault;
                // Rows are built as in the plain table, but the default strokes are looked up
                // under the needle-stroke ID plus "_1_" and the code in hexadecimal.
                for (int i = 0; i < rackCodeDesc0.PossibleValues.Length; i++)
                {
                    int rackCode = rackCodeDesc0.PossibleValues[i];
                    IUCKeyValueInt value = rackCodeDesc1.CreateDefaultValue() as IUCKeyValueInt;
                    value.Value = rackCode;
                    IUCKeyValue rackNeedlePairValue = this.CreateNeedleStrokeData(id_NeedleStroke, value);
                    rackNeedlePairsValue.Add(rackNeedlePairValue);
                }

                IUCKeyIdentification desc = RCPropertyDescription.CreateCollection(
                        idArray[j],
                        nameArray[j],
                        rackNeedlePairs,
                        rackNeedlePairsValue,
                        eKeyIdentificationAccessModeTypes.ReadWrite);
                // Slot j and the _descDictEx entry keyed by idArray[j] refer to the same
                // description.
                this._stackNeedleStrokeTableDesc[j] = desc;
                // 独自に作ったプロパティ記述は辞書に保持しておく
                _descDictEx[this._stackNeedleStrokeTableDesc[j].ID] = this._stackNeedleStrokeTableDesc[j];
            }
        }
        /// <summary>
        /// ニードルストローク表参照用の複合記述(ラックコードとニードルストロークで一意に決まる
        /// ニードルストロークの値)をデフォルト値で作成して返す
        /// </summary>
        /// <param name="key">ニードルストローク表参照用の複合キー(key + "_" + rackCodeを指定する)</param>
        /// <param name="rackCode">ラックコード</param>
        /// <returns>ニードルストローク表参照用の複合記述</returns>
        private IUCKeyValue CreateNeedleStrokeData(string key, IUCKeyValueInt rackCode)
        {
            // Each row is a collection of exactly two entries, the rack code at index 0 and the
            // needle stroke at index 1. The setters and getters below read them by those
            // positions.
            IUCKeyValueCollection needleStrokeData = RCProperties.CreateCollection();
            needleStrokeData.ID = Properties.Resources.PropertyID_NeedleStrokeData;

            // The row gets its own copy of the rack-code value. The cast requires the value to
            // implement ICloneable.
            IUCKeyValue value0 = (IUCKeyValue)((ICloneable)rackCode).Clone();

            // The key is the caller's key, "_" and the rack code in upper-case hexadecimal. For
            // example, code 26 with key "S_0" gives "S_0_1A". The lookup needs a complex
            // description under that exact key.
            string complexInnerKey0 = key + "_" + rackCode.Value.ToString("X");
            IUCKeyIdentificationDefault innerDesc =
                this._complexTypeDict[complexInnerKey0] as IUCKeyIdentificationDefault;
            // The stroke entry starts from the default of the description for that rack code.
            IUCKeyValue value1 = innerDesc.CreateDefaultValue();

            needleStrokeData.Add(value0);
            needleStrokeData.Add(value1);
            return needleStrokeData;
        }
        /// <summary>
        /// マニュアルリンク(ラックコードオートチェック)画面で選択した
        /// ニードルストローク表の値を、コンフィグデバイスのプロパティに適用する
        /// </summary>
        /// <param name="dst">コンフィグデバイスのプロパティ</param>
        /// <param name="kvTable">ニードルストローク表の値</param>
        private void SetNeedleStrokeTable(ConfigData dst, IUCKeyValue kvTable)
        {
            // Each row's entries 0 and 1 are read as ints, rack code then stroke, in the order
            // CreateNeedleStrokeData puts them.
            IUCKeyValueCollection kvCollection = kvTable as IUCKeyValueCollection;
            List<NeedleStrokeRackData.RackNeedleStroke> dataList =
                new List<NeedleStrokeRackData.RackNeedleStroke>();
            foreach (IUCKeyValue entry in kvCollection.Entries)
            {
                IUCKeyValueCollection pairCollection = entry as IUCKeyValueCollection;
                int rackCode =
                    ((IUCKeyValueInt)pairCollection.Entries[0]).Value;
                int needleStroke =
                    ((IUCKeyValueInt)pairCollection.Entries[1]).Value;
                NeedleStrokeRackData.RackNeedleStroke data =
                    new NeedleStrokeRackData.RackNeedleStroke();
                data.RackCode = rackCode;
                data.NeedleStroke = needleStroke;
                dataList.Add(data);
            }
            // The new list replaces the whole previous one. dst.NeedleStrokeTable must already
            // exist.
            dst.NeedleStrokeTable.NeedleStrokeData = dataList;
        }
        /// <summary>
        /// マニュアルリンク(ラックコードオートチェック)画面で選択した
        /// ニードルストローク(スタック付き)表の値を、コンフィグデバイスのプロパティに適用する
        /// </summary>
        /// <param name="dst">コンフィグデバイスのプロパティ</param>
        /// <param name="index">スタックのインデックス</param>
        /// <param name="kvTable">ニードルストローク(スタック付き)表の値</param>
        private void SetStackNeedleStrokeTable(ConfigData dst, int index, IUCKeyValue kvTable)
        {
            IUCKeyValueCollection kvCollection = kvTable as IUCKeyValueCollection;
            List<NeedleStrokeStackData.StackNeedleStroke> dataList =
                new List<NeedleStrokeStackData.StackNeedleStroke>();
            foreach (IUCKeyValue entry in kvCollection.Entries)
            {
                IUCKeyValueCollection pairCollection = entry as IUCKeyValueCollection;
                int rackCode =
                    ((IUCKeyValueInt)pairCollection.Entries[0]).Value;
                int needleStroke =
                    ((IUCKeyValueInt)pairCollection.Entries[1]).Value;
                NeedleStrokeStackData.StackNeedleStroke data =
                    new NeedleStrokeStackData.StackNeedleStroke();
                data.RackCode = rackCode;
                data.NeedleStroke = needleStroke;
                dataList.Add(data);
            }
            // Indices 0 to 3 go to stacks A to D. Any other index builds the list and leaves dst
            // unchanged.
            switch (index)
            {
                case 0:
                    dst.StackA_NeedleStrokeTable.NeedleStrokeData = dataList;
                    break;
                case 1:
                    dst.StackB_NeedleStrokeTable.NeedleStrokeData = dataList;
                    break;
                case 2:
                    dst.StackC_NeedleStrokeTable.NeedleStrokeData = dataList;
                    break;
                case 3:
                    dst.StackD_NeedleStrokeTable.NeedleStrokeData = dataList;
                    break;
            }
        }
        
        /// <summary>
        /// コンフィグデバイスのプロパティからニードルストローク表のプロパティ値を作って返す
        /// </summary>
        /// <param name="src">コンフィグデバイスのプロパティ</param>
        /// <param name="id">プロパティのID</param>
        /// <returns>コンフィグデバイスのプロパティから生成したニードルストローク表のプロパティ値</returns>
        private IUCKeyValue GetNeedleStrokeTableValue(ConfigData src, string id)
        {
            // The indexer assumes the ID is in _descDictEx, which GetValue checks before calling.
            IUCKeyIdentificationDefault keyDesc = this._descDictEx[id] as IUCKeyIdentificationDefault;
            if (keyDesc == null) return null;

            // デフォルト値のプロパティ値を作る
            IUCKeyValueCollection result = keyDesc.CreateDefaultValue() as IUCKeyValueCollection;

            // コンフィグデバイスの中から現在の表情報を取得する
            NeedleStrokeRackData data = null;

            // Reflection looks for a ConfigData property named exactly like the ID. If there is
            // none, or it does not hold NeedleStrokeRackData, the defaults are returned unchanged.
            PropertyInfo info = src.GetType().GetProperty(id);
            if (info != null)
            {
                data = info.GetValue(src, null) as NeedleStrokeRackData;
            }

            // 表情報がコンフィグデバイスの中にあるならそこから情報を取得する。
            if (data != null
                && data.NeedleStrokeData != null
                && data.NeedleStrokeData.Count == result.Entries.Length)
            {
                // Stored values are used only when the stored row count equals the default row
                // count. For example, three stored rows against four possible codes gives all
                // defaults. Rows are paired by position, and a stroke is copied only if the stored
                // rack code equals the default row's code, so a mismatched row keeps its default.
                int count = data.NeedleStrokeData.Count;
                for (int i = 0; i < count; i++)
                {
                    IUCKeyValueCollection valueRackNeedlePair = result.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeRackData.RackNeedleStroke rackNeedlePair = data.NeedleStrokeData[i];
                    if (rackNeedlePair.RackCode == ((IUCKeyValueInt)valueRackNeedlePair.Entries[0]).Value)
                    {
                        ((IUCKeyValueInt)valueRackNeedlePair.Entries[1]).Value = rackNeedlePair.NeedleStroke;
                    }
                }
            }
            // The result is built fresh on every call, so the caller can change it without
            // touching the description.
            return result;
        }
        /// <summary>
        /// コンフィグデバイスのプロパティからスタック付きの
        /// ニードルストローク表のプロパティ値を作って返す
        /// </summary>
        /// <param name="src">コンフィグデバイスのプロパティ</param>
        /// <param name="id">プロパティのID</param>
        /// <returns>コンフィグデバイスのプロパティから生成したスタック付きのニードルストローク表のプロパティ値</returns>
        private IUCKeyValue GetStackNeedleStrokeTableValue(ConfigData src, string id)
        {
            IUCKeyIdentificationDefault keyDesc = this._descDictEx[id] as IUCKeyIdentificationDefault;
            if (keyDesc == null) return null;

            // デフォルト値のプロパティ値を作る
            IUCKeyValueCollection result = keyDesc.CreateDefaultValue() as IUCKeyValueCollection;

            // コンフィグデバイスの中から現在の表情報を取得する
            NeedleStrokeStackData data = null;

            // Each stack ID must name a ConfigData property holding NeedleStrokeStackData for its
            // stored rows to be seen. Otherwise the defaults are returned.
            PropertyInfo info = src.GetType().GetProperty(id);
            if (info != null)
            {
                data = info.GetValue(src, null) as NeedleStrokeStackData;
            }

            // 表情報がコンフィグデバイスの中にあるならそこから情報を取得する。
            if (data != null
                && data.NeedleStrokeData != null
                && data.NeedleStrokeData.Count == result.Entries.Length)
            {
                // The same rules as for the plain table apply: the counts must be equal, rows are
                // paired by position, and only rows with the same rack code are copied.
                int count = data.NeedleStrokeData.Count;
                for (int i = 0; i < count; i++)
                {
                    IUCKeyValueCollection valueRackNeedlePair = result.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeStackData.StackNeedleStroke rackNeedlePair = data.NeedleStrokeData[i];
                    if (rackNeedlePair.RackCode == ((IUCKeyValueInt)valueRackNeedlePair.Entries[0]).Value)
                    {
                        ((IUCKeyValueInt)valueRackNeedlePair.Entries[1]).Value = rackNeedlePair.NeedleStroke;
                    }
                }
            }
            return result;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// サンプラ機種
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                // The model chooses the resource tables and decides whether needle-stroke tables
                // are built.
                return _model;
            }
            set
            {
                // Setting the model only stores it. Loaded descriptions keep the model of the last
                // load until the load methods run again.
                _model = value;
            }
        }
        /// <summary>
        /// ラックチェンジャ搭載有無
        /// </summary>
        public Boolean UseRackChanger
        {
            get
            {
                // The flag decides whether the four stack tables are built and whether
                // SetDefaultPropertyValue writes stack defaults.
                return _rackChangerInstalled;
            }
            set
            {
                // Setting the flag only stores it. It has to match the flag at the last complex
                // load, or SetDefaultPropertyValue reads a stack array that does not exist.
                _rackChangerInstalled = value;
            }
        }
        #endregion
    }
}
