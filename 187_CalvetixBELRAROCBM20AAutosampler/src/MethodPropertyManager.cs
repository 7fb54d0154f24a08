/*
 * Keeps the property descriptions and values of an autosampler method for
 * RCPropertiyManager<MethodData>. Simple items come from resource sets picked by model, injection
 * type and options, while a needle stroke table, optional stacked-rack tables and a time program
 * live in a second dictionary handled here. Model, InjectionType, UseRackChanger and
 * RinsePumpOption must be set before the loaders run, because both loaders read them and the
 * complex loader rebuilds all table state. Reads, writes and checks try the time program handler
 * first, then the tables, then the base class. Written tables are checked against rack codes and
 * per-code stroke descriptions captured at load time.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// オートサンプラのメソッドプロパティを管理するクラス
    /// </summary>
    public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        #region Private constant fields

        /// <summary>
        /// SetValue and CheckSetValue switch on these literals, while the table descriptions are
        /// keyed by resource strings, so each literal has to equal the matching resource ID or
        /// writes to that table are not routed to the table parsers.
        /// </summary>
        private const string PROPERTYID_NEEDLESTROKETABLE = "NeedleStrokeTable";
        private const string PROPERTYID_STACKA_NEEDLESTROKETABLE = "StackA_NeedleStrokeTable";
        private const string PROPERTYID_STACKB_NEEDLESTROKETABLE = "StackB_NeedleStrokeTable";
        private const string PROPERTYID_STACKC_NEEDLESTROKETABLE = "StackC_NeedleStrokeTable";
        private const string PROPERTYID_STACKD_NEEDLESTROKETABLE = "StackD_NeedleStrokeTable";

        // ＰＴオーバーラップ
        private const string PROPERTYID_PRETREATMENTOVERLAPMODE = "PretreatmentOverlapMode";
        /// <summary>
        /// When the pretreatment optimization option is off, the simple loader removes both overlap
        /// keys from _descDict after every resource set has been loaded.
        /// </summary>
        private const string PROPERTYID_PRETREATMENTOVERLAPTIME = "PretreatmentOverlapTime";
        #endregion

        #region Private fields

        private EnumSamplerType _model;                                     // 機種
        private ConfigData.EnumInjectionType _injectionType;                // 注入方式（直注、ループ）
        private bool _rackChangerInstalled;                                 // オートサンプラー搭載（DualRackドアオプション）
        private bool _rinsePumpOption;                                      // リンスポンプオプション

        private double _maximumInjectionVolume;                             // 最大注入量
        private double _needleLoopVolume;                                   // ニードルループ容量
        /// <summary>
        /// Complex descriptions kept apart from the base class's _descDict: the needle stroke
        /// table, the four stack tables when a rack changer is installed, and the time program.
        /// GetDescription, GetValue, CheckSetValue and CheckResource consult it before the base.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;      // キーと設定値情報
        private IUCKeyIdentification _needleStrokeTableDesc;               // ニードルストロークテーブル設定値情報
        private IUCKeyIdentification[] _stackNeedleStrokeTableDesc;        // スタックニードルストロークテーブル設定値情報
        /// <summary>
        /// Parallel to _needleStrokeDataValues: index i holds a rack code and the same index there
        /// holds the stroke description for that code, both in the order of the rack code's
        /// possible values. The parsers use this pairing to check a written table, and both arrays
        /// stay null when the model is SIL30ACMP.
        /// </summary>
        private int[] _needleStrokeDataIDs;                                 // ニードルストロークテーブルデータのID
        /// <summary>
        /// The same pairing for the stack tables, shared by all four stacks; it stays null unless a
        /// rack changer is installed.
        /// </summary>
        private int[] _stackNeedleStrokeDataIDs;                            // スタックニードルストロークテーブルデータのID
        private IUCKeyIdentification[] _needleStrokeDataValues;            // ニードルストロークテーブルデータの値（InOut）
        private IUCKeyIdentification[] _stackNeedleStrokeDataValues;       // スタックニードルストロークテーブルデータの値（InOut）
        /// <summary>
        /// Created once in the constructor and reused. It decides which IDs belong to the time
        /// program and converts between its key value form and the list held on MethodData.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;                    // タイムプログラムの規定値プロパティハンドラ
        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodPropertyManager()
        {
            // Defaults until the owner sets the public properties: SIL30AC with direct injection
            // and no options, which selects the SIL30AC direct resource set if the loaders run
            // unchanged.
            _model = EnumSamplerType.SIL30AC;
            _injectionType = ConfigData.EnumInjectionType.Direct;
            _rackChangerInstalled = false;
            _rinsePumpOption = false;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();

            // モデルによって項目表示を切替えるためタイムプログラムの規定値プロパティハンドラを作成しておく
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateSamplerTimeProgramDataHandler();
        }
        #endregion

        #region Public virtual methods

        /// <summary>
        /// 設定情報を更新します
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>コンフィグ情報を更新したかどうか。更新した場合はtrue。</returns>
        protected override bool UpdateConfigProperty(string id)
        {
            // オートサンプラのメソッド情報では設定に依存する大項目はないためfalseを返す
            return false;
        }
        #endregion

        #region Protected override methods

        /// <summary>
        /// プロパティの説明リソースをリストに読み込みます（単純値型）
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Simple descriptions come from up to seven resource sets: named strings, the common
            // sampler method set, and five optional sets that stay null unless the switch selects
            // them. A model not listed in the switch therefore gets only the first two.
            ResourceManager namedStrings = NamedStrings.ResourceManager;
            ResourceManager dataManager = ValDat.SamplerMethod.ResourceManager;
            ResourceManager dataManager2 = null;
            ResourceManager dataManager3 = null;
            ResourceManager dataManager4 = null;    // リンスポンプ項目
            ResourceManager dataManager5 = null;    // ラックチェンジャー項目
            ResourceManager dataManager6 = null;    // ＰＴ項目

            // 機種により読み込むデータが異なる
            switch (_model)
            {
                // SIL30AC is the only model that loads an injection-type set and the pretreatment
                // set. With an injection type other than Direct or Loop, the injection set stays
                // null and is skipped. Its rinse pump set is loaded regardless of RinsePumpOption.
                case EnumSamplerType.SIL30AC:
                    dataManager2 = ValDat.SIL30AC_Method.ResourceManager;

                    // 注入方式によりニードルの設定項目が異なる
                    if (InjectionType == ConfigData.EnumInjectionType.Direct)
                        dataManager3 = ValDat.SIL30AC_Direct_Method.ResourceManager;
                    else if (InjectionType == ConfigData.EnumInjectionType.Loop)
                        dataManager3 = ValDat.SIL30AC_Loop_Method.ResourceManager;

                    // ラックチェンジャー構成の場合、バイアルラックテーブルのスタック項目を使用する
                    if (UseRackChanger)
                        dataManager5 = ValDat.SIL30AC_RC_Method.ResourceManager;

                    // リンスポンプ
                    dataManager4 = ValDat.RinsePump.ResourceManager;

                    // ＰＴ
                    dataManager6 = ValDat.PretreatMethod.ResourceManager;
                    break;
                // SIL30ACMP always loads the rinse pump set and never the rack changer set,
                // matching the complex loader, which builds no needle stroke tables for this
                // model.
                case EnumSamplerType.SIL30ACMP:
                    dataManager2 = ValDat.SIL30ACMP_Method.ResourceManager;
                    dataManager4 = ValDat.RinsePump.ResourceManager;
                    break;
                // SIL20A and SIL20AC differ only in their model set. The rinse pump set depends on
                // RinsePumpOption, and with a rack changer they reuse the SIL30AC rack changer
                // set.
                case EnumSamplerType.SIL20A:
                    dataManager2 = ValDat.SIL20A_Method.ResourceManager;

                    // リンスポンプはハーフラックならあり、ドア下はオプション
                    if (RinsePumpOption) dataManager4 = ValDat.RinsePump.ResourceManager;

                    // ラックチェンジャー構成の場合、バイアルラックテーブルのスタック項目を使用する
                    if (UseRackChanger)
                        dataManager5 = ValDat.SIL30AC_RC_Method.ResourceManager;
                    break;
                case EnumSamplerType.SIL20AC:
                    dataManager2 = ValDat.SIL20AC_Method.ResourceManager;

                    // リンスポンプはハーフラックならあり、ドア下はオプション
                    if (RinsePumpOption) dataManager4 = ValDat.RinsePump.ResourceManager;
                    
                    // ラックチェンジャー構成の場合、バイアルラックテーブルのスタック項目を使用する
                    if (UseRackChanger)
                        dataManager5 = ValDat.SIL30AC_RC_Method.ResourceManager;
                    break;
            }

            // Load order is fixed: named strings first, then the common set, then the model,
            // injection, rinse pump, rack changer and pretreatment sets, each only if it was
            // selected above.
            LoadNamedStrings(namedStrings);
            LoadDescriptions(dataManager);
            if (dataManager2 != null)
                LoadDescriptions(dataManager2);
            if (dataManager3 != null)
                LoadDescriptions(dataManager3);
            if (dataManager4 != null)
                LoadDescriptions(dataManager4);
            if (dataManager5 != null)
                LoadDescriptions(dataManager5);
            if (dataManager6 != null)
                LoadDescriptions(dataManager6);

            // オプション機能判定により、メソッドのＰＴオーバーラップパラメータ表示を切り替える
            if (!OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                // Runs after all sets are loaded, so the keys are removed whichever set supplied
                // them.
                _descDict.Remove(PROPERTYID_PRETREATMENTOVERLAPMODE);
                _descDict.Remove(PROPERTYID_PRETREATMENTOVERLAPTIME);
            }
        }

        /// <summary>
        /// プロパティの説明リソースをリストに読み込みます（複合値型）
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Every table field is reset before rebuilding. A reload after switching to SIL30ACMP
            // or clearing the rack changer flag therefore leaves no stale table descriptions, rack
            // codes or stroke descriptions behind.
            _descDictEx.Clear();
            _needleStrokeTableDesc = null;
            _needleStrokeDataIDs = null;
            _needleStrokeDataValues = null;
            _stackNeedleStrokeTableDesc = null;
            _stackNeedleStrokeDataIDs = null;
            _stackNeedleStrokeDataValues = null;

            // Needle stroke tables exist for every model except SIL30ACMP, and all of those models
            // use the SIL30AC complex set. Stack tables also need the rack changer flag. Both
            // builders look up _complexTypeDict entries by key, so the complex set is loaded
            // before them.
            if (_model != EnumSamplerType.SIL30ACMP)
            {
                // バイアルラックコード毎のニードルストローク設定値
                LoadComplexTypeDescriptions(ValDat.SIL30AC_Method_Complex.ResourceManager);
                CreateNeedleStrokeTableDesc();

                // ラックチェンジャー搭載（DualRackドアオプションインストール）の場合
                if (_rackChangerInstalled)
                {
                    CreateStackNeedleStrokeTableDesc();
                }
            }

            // タイムプログラム
            IUCKeyIdentification timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();
            // The time program description is added for every model under its own ID. Assigning
            // through the indexer replaces an existing entry on reload instead of adding a
            // duplicate.
            _descDictEx[timeProgramDesc.ID] = timeProgramDesc;
        }

        /// <summary>
        /// 規定値プロパティを設定します
        /// </summary>
        /// <param name="dst">規定値設定先規定値情報</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // The base fills the simple defaults first. Model is then stamped onto the method, so
            // the data records the sampler type this manager is set to when the call is made.
            base.SetDefaultPropertyValue(dst);
            dst.Model = Model;
        }

        /// <summary>
        /// プロパティを設定します
        /// </summary>
        /// <param name="dst">設定先規定値情報</param>
        /// <param name="src">設定元規定値情報</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            // After the base copies the simple values, each table is copied only when the source
            // list is non-null, so a null source leaves the destination's table untouched. Tables
            // are skipped for SIL30ACMP, and stack tables are skipped unless a rack changer is
            // installed.
            base.SetPropertyValue(dst, src);

            // ニードルストロークテーブルの個別設定
            if (_model != EnumSamplerType.SIL30ACMP)
            {
                if (src.NeedleStrokeTable.NeedleStrokeData != null)
                    dst.NeedleStrokeTable.NeedleStrokeData = src.NeedleStrokeTable.NeedleStrokeData;

                // ラックチェンジャー搭載（DualRackドアオプションインストール）の場合
                if (_rackChangerInstalled)
                {
                    if (src.StackA_NeedleStrokeTable.NeedleStrokeData != null)
                        dst.StackA_NeedleStrokeTable.NeedleStrokeData = src.StackA_NeedleStrokeTable.NeedleStrokeData;
                    if (src.StackB_NeedleStrokeTable.NeedleStrokeData != null)
                        dst.StackB_NeedleStrokeTable.NeedleStrokeData = src.StackB_NeedleStrokeTable.NeedleStrokeData;
                    if (src.StackC_NeedleStrokeTable.NeedleStrokeData != null)
                        dst.StackC_NeedleStrokeTable.NeedleStrokeData = src.StackC_NeedleStrokeTable.NeedleStrokeData;
                    if (src.StackD_NeedleStrokeTable.NeedleStrokeData != null)
                        dst.StackD_NeedleStrokeTable.NeedleStrokeData = src.StackD_NeedleStrokeTable.NeedleStrokeData;
                }
            }

            // タイムプログラムの個別設定
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// プロパティの説明を取得します
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>プロパティの説明</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // Null or empty IDs return null before either dictionary is touched;
            // Dictionary.TryGetValue throws on a null key.
            if (string.IsNullOrEmpty(id)) return null;

            // 複雑な型のプロパティをチェック
            IUCKeyIdentification desc;
            // A complex description wins over a base entry with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
                return desc;

            return base.GetDescription(id);
        }

        /// <summary>
        /// プロパティ説明の配列を取得します
        /// </summary>
        /// <param name="category">プロパティのカテゴリーで複数指定する場合はコンマ区切り</param>
        /// <returns>プロパティ説明の配列</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The category filter applies only to the base descriptions. All complex descriptions
            // are appended whatever category is asked for: base entries come first, then complex
            // ones in dictionary enumeration order.
            IUCKeyIdentification[] result1 = base.GetDescriptions(category);

            IUCKeyIdentification[] result2 = new IUCKeyIdentification[_descDictEx.Count];
            int i = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> item in _descDictEx)
            {
                result2[i] = item.Value;
                i++;
            }

            IUCKeyIdentification[] desc = new IUCKeyIdentification[result1.Length + result2.Length];
            result1.CopyTo(desc, 0);
            result2.CopyTo(desc, result1.Length);
            return desc;
        }

        /// <summary>
        /// プロパティ値を取得します
        /// </summary>
        /// <param name="src">規定値情報</param>
        /// <param name="ID">プロパティID</param>
        /// <param name="value">プロパティ値を格納するための変数</param>
        /// <returns>処理結果</returns>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // タイムプログラム情報判定
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                // A null time program value is reported as Unavailable rather than OK.
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                return value == null ? RCResourceResult.Unavailable : RCResourceResult.OK;
            }

            // ニードルストロークテーブルデータのチェック(IDが配列になっているため個別にチェック)
            if (_descDictEx.ContainsKey(ID))
            {
                // The main table ID must match exactly. Any other complex ID that contains the
                // table ID, as the stack IDs do because they are built as a prefix plus the table
                // ID, goes to the stack reader. IDs matching neither fall through to the base.
                if (ID.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    value = GetNeedleStrokeTableValue(src, ID);
                    return value == null ? RCResourceResult.Unavailable : RCResourceResult.OK;
                }
                else if (ID.Contains(Properties.Resources.PropertyID_NeedleStrokeTable))
                {
                    value = GetStackNeedleStrokeTableValue(src, ID);
                    return value == null ? RCResourceResult.Unavailable : RCResourceResult.OK;
                }
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// プロパティ値を設定します
        /// </summary>
        /// <param name="dst">設定先規定値情報</param>
        /// <param name="value">プロパティ値</param>
        /// <returns>処理結果</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // タイムプログラム情報判定
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result;
                // The handler parses and validates in one step. The method's time program is
                // replaced and a change is notified only when a list comes back. The handler's
                // result is returned either way, so a failed write leaves dst unchanged.
                List<TimeProgramData> newTimeProgram = _timeProgramHandler.CreateTimeProgram(value, out result);
                if (newTimeProgram != null)
                {
                    dst.TimeProgram = newTimeProgram;
                    NotifyPropertyChanged(dst, value.ID);
                }
                return RCResourceResult.Create(result);
            }
            
            // ニードルストロークテーブル
            switch (value.ID)
            {
                // Each table case parses the collection, replaces the matching table's list only
                // on success, and notifies with the written ID. All four stack cases validate
                // against the same shared stack rack codes and stroke descriptions, so only the
                // destination property differs between them.
                case PROPERTYID_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        List<NeedleStrokeRackData.RackNeedleStroke> newTable = CreateRackNeedleStrokeTable(value, out result);
                        if (newTable != null)
                        {
                            dst.NeedleStrokeTable.NeedleStrokeData = newTable;
                            // プロパティ通知
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return RCResourceResult.Create(result);
                    }
                case PROPERTYID_STACKA_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        List<NeedleStrokeStackData.StackNeedleStroke> newTable = CreateStackNeedleStrokeTable(value, out result);
                        if (newTable != null)
                        {
                            dst.StackA_NeedleStrokeTable.NeedleStrokeData = newTable;
                            // プロパティ通知
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return RCResourceResult.Create(result);
                    }
                case PROPERTYID_STACKB_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        List<NeedleStrokeStackData.StackNeedleStroke> newTable = CreateStackNeedleStrokeTable(value, out result);
                        if (newTable != null)
                        {
                            dst.StackB_NeedleStrokeTable.NeedleStrokeData = newTable;
                            // プロパティ通知
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return RCResourceResult.Create(result);
                    }
                case PROPERTYID_STACKC_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        List<NeedleStrokeStackData.StackNeedleStroke> newTable = CreateStackNeedleStrokeTable(value, out result);
                        if (newTable != null)
                        {
                            dst.StackC_NeedleStrokeTable.NeedleStrokeData = newTable;
                            // プロパティ通知
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return RCResourceResult.Create(result);
                    }
                case PROPERTYID_STACKD_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        List<NeedleStrokeStackData.StackNeedleStroke> newTable = CreateStackNeedleStrokeTable(value, out result);
                        if (newTable != null)
                        {
                            dst.StackD_NeedleStrokeTable.NeedleStrokeData = newTable;
                            // プロパティ通知
                            NotifyPropertyChanged(dst, value.ID);
                        }
                        return RCResourceResult.Create(result);
                    }
            }

            // Any other ID, including complex IDs not handled above, is written by the base class.
            return base.SetValue(dst, value);
        }

        /// <summary>
        /// 設定値情報を設定できるかチェックを行ないます
        /// </summary>
        /// <param name="dst">規定値情報</param>
        /// <param name="value">設定値情報</param>
        /// <returns>設定できるかどうか</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            // タイムプログラム情報判定
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result;
                // The check reuses the parsers that SetValue uses and discards the built list, so
                // a check and a write of the same value apply identical rules.
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return RCResourceResult.Create(result);
            }

            switch (value.ID)
            {
                case PROPERTYID_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        CreateRackNeedleStrokeTable(value, out result);
                        return RCResourceResult.Create(result);
                    }
                // The four stack IDs share one parser, since all stacks accept the same rack codes
                // and stroke ranges.
                case PROPERTYID_STACKA_NEEDLESTROKETABLE:
                case PROPERTYID_STACKB_NEEDLESTROKETABLE:
                case PROPERTYID_STACKC_NEEDLESTROKETABLE:
                case PROPERTYID_STACKD_NEEDLESTROKETABLE:
                    {
                        EResourceResult result;
                        CreateStackNeedleStrokeTable(value, out result);
                        return RCResourceResult.Create(result);
                    }
                default:
                    // Complex IDs without a dedicated parser are checked against their description
                    // alone, without looking at dst.
                    if (_descDictEx.ContainsKey(value.ID))
                    {
                        return RCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
                    }
                    break;
            }

            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// プロパティ項目のみチェックを行います。
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>処理結果</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // Complex IDs are accepted here without consulting the base.
            if (_descDictEx.ContainsKey(id))
                return RCResourceResult.OK;

            return base.CheckResource(id);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// バイアルラック毎のニードルストローク設定値情報を作成
        /// </summary>
        private void CreateNeedleStrokeTableDesc()
        {
            // 各項目情報
            string rackCodeKey = Properties.Resources.PropertyID_RackCode + "_0";
            // The main table uses the _0 variants of the rack code and needle stroke descriptions;
            // the stack tables use the _1 variants. The rack code description's possible values
            // define the rows, and each code has its own stroke description under the stroke key
            // plus "_" and the code in upper-case hex. For example, code 10 gives suffix _A and
            // code 26 gives _1A.
            string needleStrokeKey = Properties.Resources.PropertyID_NeedleStroke + "_0";
            IUCKeyIdentification rackCodeDesc = _complexTypeDict[rackCodeKey];
            IUCKeyIdentification needleStrokeDesc = _complexTypeDict[needleStrokeKey];

            // The default table value gets one row per possible rack code, in the same order as
            // the possible values. Each row pairs the code with that code's default stroke.
            IUCKeyValueCollection needleStrokeTableDefault = RCProperties.CreateCollection();
            needleStrokeTableDefault.ID = Properties.Resources.PropertyID_NeedleStrokeTable;

            // バイアルラックコード位置毎に項目を作成
            IUCKeyIdentificationPossibleValuesInt rackCodeDescT = rackCodeDesc as IUCKeyIdentificationPossibleValuesInt;
            IUCKeyIdentificationDefault rackCodeDescTD = rackCodeDesc as IUCKeyIdentificationDefault;
            List<int> needleStrokeDataIDs = new List<int>();
            List<IUCKeyIdentification> needleStrokeDataValues = new List<IUCKeyIdentification>();
            // The loop fills _needleStrokeDataIDs and _needleStrokeDataValues index for index, so
            // position i of both arrays refers to the same rack code; the row parser depends on
            // this pairing.
            int count = rackCodeDescT.PossibleValues.Length;
            for (int i = 0; i < count; ++i)
            {
                int rackCode = rackCodeDescT.PossibleValues[i];
                string needleStrokeIndexKey = needleStrokeKey + "_" + rackCode.ToString("X");

                // バイアルラックコード
                needleStrokeDataIDs.Add(rackCode);

                needleStrokeDataValues.Add(_complexTypeDict[needleStrokeIndexKey]);

                // 規定値設定
                IUCKeyValueInt rackCodeDefaultValue = rackCodeDescTD.CreateDefaultValue() as IUCKeyValueInt;
                // The rack code description's default value is overwritten with the current code,
                // so every row starts from the same default and differs only in its code.
                rackCodeDefaultValue.Value = rackCode;
                IUCKeyValue rackCodeDataDefaultValue = CreateNeedleStrokeDataDefaultValue(needleStrokeKey, rackCodeDefaultValue);
                needleStrokeTableDefault.Add(rackCodeDataDefaultValue);
            }

            _needleStrokeDataIDs = needleStrokeDataIDs.ToArray();
            _needleStrokeDataValues = needleStrokeDataValues.ToArray();

            // ニードルストロークデータ項目を作成
            IUCKeyIdentification[] needleStrokeData = new IUCKeyIdentification[2];
            needleStrokeData[0] = rackCodeDesc;
            needleStrokeData[1] = needleStrokeDesc;
            IUCKeyIdentification needleStrokeDataColl = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_NeedleStrokeData, Properties.Resources.PropertyName_NeedleStrokeData,
                needleStrokeData, null, eKeyIdentificationAccessModeTypes.ReadWrite);

            // 項目全体を作成
            IUCKeyIdentification[] needleStrokeTable = new IUCKeyIdentification[1];
            needleStrokeTable[0] = needleStrokeDataColl;
            _needleStrokeTableDesc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_NeedleStrokeTable, Properties.Resources.PropertyName_NeedleStrokeTable,
                needleStrokeTable, needleStrokeTableDefault, eKeyIdentificationAccessModeTypes.ReadWrite);

            // Registered under the table's ID, so lookups, reads and checks in this class find it.
            _descDictEx[_needleStrokeTableDesc.ID] = _needleStrokeTableDesc;
        }

        /// <summary>
        /// スタックバイアルラック毎のニードルストローク設定値情報を作成
        /// </summary>
        private void CreateStackNeedleStrokeTableDesc()
        {
            // 各項目情報
            string rackCodeKey = Properties.Resources.PropertyID_RackCode + "_1";
            // Mirrors the main table but uses the _1 descriptions. One rack code list, one stroke
            // description array and one default collection are built once and shared by all four
            // stacks, which therefore accept the same codes and stroke limits.
            string needleStrokeKey = Properties.Resources.PropertyID_NeedleStroke + "_1";
            IUCKeyIdentification rackCodeDesc = _complexTypeDict[rackCodeKey];
            IUCKeyIdentification needleStrokeDesc = _complexTypeDict[needleStrokeKey];

            // 各ラックのＩＤ
            string needleStrokeStackPref = Properties.Resources.PropertyID_NeedleStrokeTable;
            // Each stack ID and name is a stack prefix followed by the main table ID or name.
            // GetValue relies on this containment to route reads to the stack reader, and that
            // reader looks up a MethodData property with the same name as the ID.
            string[] stackIDList = new string[] {
                Properties.Resources.PropertyID_StackA_Prefix + needleStrokeStackPref,
                Properties.Resources.PropertyID_StackB_Prefix + needleStrokeStackPref,
                Properties.Resources.PropertyID_StackC_Prefix + needleStrokeStackPref,
                Properties.Resources.PropertyID_StackD_Prefix + needleStrokeStackPref};

            // 各ラックの名称
            string needleStrokeNamePref = Properties.Resources.PropertyName_NeedleStrokeTable;
            string[] stackNameList = new string[] {
                Properties.Resources.PropertyName_StackA_Prefix + needleStrokeNamePref,
                Properties.Resources.PropertyName_StackB_Prefix + needleStrokeNamePref,
                Properties.Resources.PropertyName_StackC_Prefix + needleStrokeNamePref,
                Properties.Resources.PropertyName_StackD_Prefix + needleStrokeNamePref};

            IUCKeyValueCollection needleStrokeTableDefault = RCProperties.CreateCollection();
            // The default collection carries the main table ID here too, and this single instance
            // is passed to all four stack descriptions.
            needleStrokeTableDefault.ID = Properties.Resources.PropertyID_NeedleStrokeTable;

            // バイアルラックコード位置毎に項目を作成
            IUCKeyIdentificationPossibleValuesInt rackCodeProp = rackCodeDesc as IUCKeyIdentificationPossibleValuesInt;
            IUCKeyIdentificationDefault rackCodeDefault = rackCodeDesc as IUCKeyIdentificationDefault;
            List<int> needleStrokeDataIDs = new List<int>();
            List<IUCKeyIdentification> needleStrokeDataValues = new List<IUCKeyIdentification>();
            int count = rackCodeProp.PossibleValues.Length;
            for (int i = 0; i < count; ++i)
            {
                int rackCode = rackCodeProp.PossibleValues[i];
                string needleStrokeKeyIndex = needleStrokeKey + "_" + rackCode.ToString("X");

                // バイアルラックコード
                needleStrokeDataIDs.Add(rackCode);
                needleStrokeDataValues.Add(_complexTypeDict[needleStrokeKeyIndex]);

                // 規定値設定
                IUCKeyValueInt rackCodeDefaultValue = rackCodeDefault.CreateDefaultValue() as IUCKeyValueInt;
                rackCodeDefaultValue.Value = rackCode;

                IUCKeyValue rackCodeDataDefaultValue = CreateNeedleStrokeDataDefaultValue(needleStrokeKey, rackCodeDefaultValue);
                needleStrokeTableDefault.Add(rackCodeDataDefaultValue);
            }
            _stackNeedleStrokeDataIDs = needleStrokeDataIDs.ToArray();
            _stackNeedleStrokeDataValues = needleStrokeDataValues.ToArray();

            // One description per stack, in order A to D, each registered in _descDictEx under its
            // stack ID.
            _stackNeedleStrokeTableDesc = new IUCKeyIdentification[stackIDList.Length];
            for (int stackIndex = 0; stackIndex < stackIDList.Length; ++stackIndex)
            {
                // ニードルストロークデータ項目を作成
                IUCKeyIdentification[] needleStrokeData = new IUCKeyIdentification[2];
                needleStrokeData[0] = rackCodeDesc;
                needleStrokeData[1] = needleStrokeDesc;
                IUCKeyIdentification needleStrokeDataColl = RCPropertyDescription.CreateCollection(
                    Properties.Resources.PropertyID_NeedleStrokeData, Properties.Resources.PropertyID_NeedleStrokeData,
                    needleStrokeData, null, eKeyIdentificationAccessModeTypes.ReadWrite);

                // スタック毎の項目を作成
                IUCKeyIdentification[] espStackNeedleStrokeTable = new IUCKeyIdentification[1];
                espStackNeedleStrokeTable[0] = needleStrokeDataColl;
                _stackNeedleStrokeTableDesc[stackIndex] = RCPropertyDescription.CreateCollection(
                    stackIDList[stackIndex], stackNameList[stackIndex],
                    espStackNeedleStrokeTable,
                    needleStrokeTableDefault,
                    eKeyIdentificationAccessModeTypes.ReadWrite
                );

                _descDictEx[_stackNeedleStrokeTableDesc[stackIndex].ID] = _stackNeedleStrokeTableDesc[stackIndex];
            }
        }

        /// <summary>
        /// ニードルストロークデータの規定値を作成する
        /// </summary>
        /// <param name="key">Identをかねた項目名</param>
        /// <param name="rackCode">値</param>
        /// <returns>規定値</returns>
        private IUCKeyValue CreateNeedleStrokeDataDefaultValue(string key, IUCKeyValueInt rackCode)
        {
            // ニードルストロークデータ
            IUCKeyValueCollection needleStrokeData = RCProperties.CreateCollection();
            needleStrokeData.ID = Properties.Resources.PropertyID_NeedleStrokeData;
            IUCKeyValue rackCodeWork = (IUCKeyValue)((ICloneable)rackCode).Clone();

            // ニードルストローク
            string needleStrokeKeyIndex = key + "_" + rackCode.Value.ToString("X");
            IUCKeyIdentificationDefault needleStrokeDesc =
                _complexTypeDict[needleStrokeKeyIndex] as IUCKeyIdentificationDefault;
            IUCKeyValue needleStrokeWork = needleStrokeDesc.CreateDefaultValue();

            needleStrokeData.Add(rackCodeWork);
            needleStrokeData.Add(needleStrokeWork);

            return needleStrokeData;
        }
        #endregion

        #region Private property methods

        /// <summary>
        /// ニードルストロークテーブルの値を取得します
        /// </summary>
        /// <param name="src">規定値情報</param>
        /// <param name="id">プロパティＩＤ</param>
        /// <returns>ニードルストロークテーブルの値</returns>
        private IUCKeyValue GetNeedleStrokeTableValue(MethodData src, string id)
        {
            // 取得した情報との比較用に初期値を生成
            IUCKeyIdentificationDefault desc = _descDictEx[id] as IUCKeyIdentificationDefault;
            if (desc == null) return null;

            IUCKeyValueCollection defValue = desc.CreateDefaultValue() as IUCKeyValueCollection;

            // ニードルストローク情報取得
            NeedleStrokeRackData needleStrokeInfo = null;
            // The property ID doubles as the name of the MethodData property read by reflection.
            // If no property has that name, or its value is not a NeedleStrokeRackData, the
            // defaults are returned unchanged.
            PropertyInfo needleStroke = src.GetType().GetProperty(id);
            if (needleStroke != null)
                needleStrokeInfo = needleStroke.GetValue(src, null) as NeedleStrokeRackData;

            // ニードルストロークテーブル情報をニードルストローク値プロパティに反映する
            if (needleStrokeInfo != null && needleStrokeInfo.NeedleStrokeData != null
                && needleStrokeInfo.NeedleStrokeData.Count == defValue.Entries.Length)
            {
                // Stored values are merged only when the stored list has exactly as many rows as
                // the default, and then only where the rack codes at the same position agree. With
                // defaults for codes 1, 2, 3 and stored rows 1, 3, 2, only row 0 takes the stored
                // stroke; rows 1 and 2 keep their defaults.
                int count = needleStrokeInfo.NeedleStrokeData.Count;
                for (int i = 0; i < count; ++i)
                {
                    IUCKeyValueCollection data = defValue.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeRackData.RackNeedleStroke stroke = needleStrokeInfo.NeedleStrokeData[i];

                    if (stroke.RackCode == (data.Entries[0] as IUCKeyValueInt).Value)
                    {
                        (data.Entries[1] as IUCKeyValueInt).Value = stroke.NeedleStroke;
                    }
                }
            }

            return defValue;
        }

        /// <summary>
        /// スタックラック用ニードルストロークテーブルの値を取得します
        /// </summary>
        /// <param name="src">規定値情報</param>
        /// <param name="id">プロパティＩＤ</param>
        /// <returns>ニードルストロークテーブルの値</returns>
        private IUCKeyValue GetStackNeedleStrokeTableValue(MethodData src, string id)
        {
            // 取得した情報との比較用に初期値を生成
            IUCKeyIdentificationDefault desc = _descDictEx[id] as IUCKeyIdentificationDefault;
            if (desc == null) return null;

            IUCKeyValueCollection defValue = desc.CreateDefaultValue() as IUCKeyValueCollection;

            // ニードルストローク情報取得
            NeedleStrokeStackData needleStrokeInfo = null;
            // Same merge as GetNeedleStrokeTableValue, but it reads the property named by the
            // stack ID as NeedleStrokeStackData.
            PropertyInfo needleStroke = src.GetType().GetProperty(id);
            if (needleStroke != null)
                needleStrokeInfo = needleStroke.GetValue(src, null) as NeedleStrokeStackData;

            // ニードルストロークテーブル情報をニードルストローク値プロパティに反映する
            if (needleStrokeInfo != null && needleStrokeInfo.NeedleStrokeData != null
                && needleStrokeInfo.NeedleStrokeData.Count == defValue.Entries.Length)
            {
                int count = needleStrokeInfo.NeedleStrokeData.Count;
                for (int i = 0; i < count; ++i)
                {
                    IUCKeyValueCollection data = defValue.Entries[i] as IUCKeyValueCollection;
                    NeedleStrokeStackData.StackNeedleStroke stroke = needleStrokeInfo.NeedleStrokeData[i];

                    if (stroke.RackCode == (data.Entries[0] as IUCKeyValueInt).Value)
                    {
                        (data.Entries[1] as IUCKeyValueInt).Value = stroke.NeedleStroke;
                    }
                }
            }

            return defValue;
        }

        /// <summary>
        /// ニードルストロークテーブルの値からニードルストロークテーブル情報を作成する
        /// </summary>
        /// <param name="value">ニードルストロークテーブルの値</param>
        /// <param name="result">処理結果</param>
        /// <returns>ニードルストロークテーブル情報</returns>
        private List<NeedleStrokeRackData.RackNeedleStroke> CreateRackNeedleStrokeTable(IUCKeyValue value, out EResourceResult result)
        {
            // RCKeyValueCollection型かどうか判定
            IUCKeyValueCollection col = value as IUCKeyValueCollection;
            // A value that is not a collection is rejected before any row is read.
            if (col == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // Phase 1 parses each row and stops at the first bad one, keeping that row's error.
            // Phase 2 requires exactly one row per registered rack code. Phase 3 requires every
            // registered code to appear. Together they reject missing, extra or repeated codes,
            // and any failure returns null with a non-OK result.
            bool error = false;
            EResourceResult errorResult = EResourceResult.InvalidValue;
            List<NeedleStrokeRackData.RackNeedleStroke> needleStrokeTable = new List<NeedleStrokeRackData.RackNeedleStroke>();

            // フェーズ１：値を順番にチェックして内部配列に格納
            IUCKeyValue[] row = col.Entries;
            // Null entries yield an empty list, which passes phase 2 only if no rack codes are
            // registered.
            if (row != null)
            {
                int len = row.Length;
                for (int i = 0; i < len; ++i)
                {
                    // "NeedleStrokeData"でなければ不正
                    if (row[i] == null || row[i].ID != Properties.Resources.PropertyID_NeedleStrokeData)
                    {
                        error = true;
                        errorResult = EResourceResult.InvalidValue;
                        break;
                    }

                    // The row parser sets errorResult itself, so a failure there returns its own
                    // result instead of the InvalidValue set for a wrong row ID.
                    NeedleStrokeRackData.RackNeedleStroke stroke = CreateRackNeedleStrokeData(row[i], out errorResult);
                    if (stroke == null)
                    {
                        error = true;
                        break;
                    }

                    needleStrokeTable.Add(stroke);
                }
            }

            if (error)
            {
                result = errorResult;
                return null;
            }

            // フェーズ２：登録されている個数チェック
            int cnt = _needleStrokeDataIDs.Length;
            // The count is compared with the rack codes captured when the description was built.
            // With codes {1, 2, 3}, a two-row or four-row table fails here.
            if (needleStrokeTable.Count != cnt)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // フェーズ３：登録されている値を順にリストに反映
            int n = 0;
            // n counts registered codes found in the table. For each code in order, the first
            // matching row sets its flag; when a code has no row, n stays at i and the loop stops.
            // For codes {1, 2, 3} and rows {1, 1, 3}: i=0 finds 1 and n becomes 1; i=1 finds no 2,
            // so i >= n and the loop ends; n=1 differs from 3, so the table is rejected.
            bool[] flgList = new bool[cnt];
            for (int i = 0; i < cnt; ++i)
            {
                foreach (NeedleStrokeRackData.RackNeedleStroke stroke in needleStrokeTable)
                {
                    if (stroke.RackCode == _needleStrokeDataIDs[i])
                    {
                        if (flgList[i]) break;  // 重複データ

                        flgList[i] = true;
                        n++;
                        break;
                    }
                }

                if (i >= n) break;   // 重複データ
            }
            if (n != cnt)
            {
                // 重複データ
                result = EResourceResult.InvalidValue;
                return null;
            }

            // 結果が正常であることを格納
            result = EResourceResult.OK;

            // On success the rows keep the order in which they were written, not the order of the
            // registered codes. GetNeedleStrokeTableValue matches by position, so rows written in
            // another order read back as defaults wherever the codes differ.
            return needleStrokeTable;
        }

        /// <summary>
        /// ニードルストロークテーブルの値からニードルストロークテーブル情報を作成する
        /// </summary>
        /// <param name="value">ニードルストロークテーブルの値</param>
        /// <param name="result">処理結果</param>
        /// <returns>ニードルストロークテーブル情報</returns>
        private List<NeedleStrokeStackData.StackNeedleStroke> CreateStackNeedleStrokeTable(IUCKeyValue value, out EResourceResult result)
        {
            // RCKeyValueCollection型かどうか判定
            IUCKeyValueCollection col = value as IUCKeyValueCollection;
            // Same three phases as CreateRackNeedleStrokeTable, but checked against the stack rack
            // codes and stroke descriptions shared by all four stacks.
            if (col == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            bool error = false;
            EResourceResult errorResult = EResourceResult.InvalidValue;
            List<NeedleStrokeStackData.StackNeedleStroke> needleStrokeTable = new List<NeedleStrokeStackData.StackNeedleStroke>();

            // フェーズ１：値を順番にチェックして内部配列に格納
            IUCKeyValue[] row = col.Entries;
            if (row != null)
            {
                int len = row.Length;
                for (int i = 0; i < len; ++i)
                {
                    // "NeedleStrokeData"でなければ不正
                    if (row[i] == null || row[i].ID != Properties.Resources.PropertyID_NeedleStrokeData)
                    {
                        error = true;
                        errorResult = EResourceResult.InvalidValue;
                        break;
                    }

                    NeedleStrokeStackData.StackNeedleStroke stroke = CreateStackNeedleStrokeData(row[i], out errorResult);
                    if (stroke == null)
                    {
                        error = true;
                        break;
                    }

                    needleStrokeTable.Add(stroke);
                }
            }

            if (error)
            {
                result = errorResult;
                return null;
            }

            // フェーズ２：登録されている個数チェック
            int cnt = _stackNeedleStrokeDataIDs.Length;
            if (needleStrokeTable.Count != cnt)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // フェーズ３：登録されている値を順にリストに反映
            int n = 0;
            bool[] flgList = new bool[cnt];
            for (int i = 0; i < cnt; ++i)
            {
                foreach (NeedleStrokeStackData.StackNeedleStroke stroke in needleStrokeTable)
                {
                    if (stroke.RackCode == _stackNeedleStrokeDataIDs[i])
                    {
                        if (flgList[i]) break;  // 重複データ

                        flgList[i] = true;
                        n++;
                        break;
                    }
                }

                if (i >= n) break;   // 重複データ
            }
            if (n != cnt)
            {
                // 重複データ
                result = EResourceResult.InvalidValue;
                return null;
            }

            // 結果が正常であることを格納
            result = EResourceResult.OK;

            return needleStrokeTable;
        }

        /// <summary>
        /// ニードルストロークデータの値からニードルストロークデータ情報を作成する
        /// </summary>
        /// <param name="value">ニードルストロークデータの値</param>
        /// <param name="result">処理結果</param>
        /// <returns>ニードルストロークデータ情報</returns>
        private NeedleStrokeRackData.RackNeedleStroke CreateRackNeedleStrokeData(IUCKeyValue value, out EResourceResult result)
        {
            // The result starts as InvalidValue, so every early return reports that unless
            // CheckSetValue below overwrites it.
            result = EResourceResult.InvalidValue;

            // RCKeyValueCollection型かどうか判定
            IUCKeyValueCollection col = value as IUCKeyValueCollection;
            if (col == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // データ数は２、どちらかがnullなら不正
            IUCKeyValue[] cols = col.Entries;
            // A row must hold exactly two non-null entries, rack code first and stroke second, and
            // both must be integer values.
            if (cols == null || cols.Length != 2 || cols[0] == null || cols[1] == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // バイアルラックコード
            IUCKeyValueInt rackCodeValue = cols[0] as IUCKeyValueInt;
            // ニードルストローク
            IUCKeyValueInt inDelayTimeValue = cols[1] as IUCKeyValueInt;

            // IRCKeyValueIntであることを見て、不正なら不正
            if (rackCodeValue == null || inDelayTimeValue == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // バイアルラック位置判定
            int rackIndex = -1;
            // The rack code must be one captured from the description. Its index selects the
            // per-code stroke description, so each code's stroke is checked against that code's
            // own limits. With codes {1, 2, 3} and a row for code 2, index 1 is used.
            for (int i = 0; i < _needleStrokeDataIDs.Length; ++i)
            {
                if (rackCodeValue.Value == _needleStrokeDataIDs[i])
                {
                    rackIndex = i;
                    break;
                }
            }
            if (rackIndex < 0)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // 最終チェック
            if (!RCPropertyDescription.CheckSetValue(
                        _needleStrokeDataValues[rackIndex],         // IUCKeyIdentificationInt
                        inDelayTimeValue,                           // IUCKeyValueInt
                        out result))
            {
                // On failure, the check's own result is passed back unchanged.
                return null;    // resultは格納済み
            }

            // Only fully validated rows become table entries, holding the rack code and stroke as
            // plain integers.
            NeedleStrokeRackData.RackNeedleStroke needleStroke = new NeedleStrokeRackData.RackNeedleStroke();
            needleStroke.RackCode = rackCodeValue.Value;
            needleStroke.NeedleStroke = inDelayTimeValue.Value;
            result = EResourceResult.OK;

            return needleStroke;
        }

        /// <summary>
        /// ニードルストロークデータの値からニードルストロークデータ情報を作成する
        /// </summary>
        /// <param name="value">ニードルストロークデータの値</param>
        /// <param name="result">処理結果</param>
        /// <returns>ニードルストロークデータ情報</returns>
        private NeedleStrokeStackData.StackNeedleStroke CreateStackNeedleStrokeData(IUCKeyValue value, out EResourceResult result)
        {
            // Stack counterpart of CreateRackNeedleStrokeData; it differs only in using the stack
            // rack codes and stroke descriptions.
            result = EResourceResult.InvalidValue;

            // RCKeyValueCollection型かどうか判定
            IUCKeyValueCollection col = value as IUCKeyValueCollection;
            if (col == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // データ数は２、どちらかがnullなら不正
            IUCKeyValue[] cols = col.Entries;
            if (cols == null || cols.Length != 2 || cols[0] == null || cols[1] == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // バイアルラックコード
            IUCKeyValueInt rackCodeValue = cols[0] as IUCKeyValueInt;
            // ニードルストローク
            IUCKeyValueInt inDelayTimeValue = cols[1] as IUCKeyValueInt;

            // IRCKeyValueIntであることを見て、不正なら不正
            if (rackCodeValue == null || inDelayTimeValue == null)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // バイアルラック位置判定
            int rackIndex = -1;
            for (int i = 0; i < _stackNeedleStrokeDataIDs.Length; ++i)
            {
                if (rackCodeValue.Value == _stackNeedleStrokeDataIDs[i])
                {
                    rackIndex = i;
                    break;
                }
            }
            if (rackIndex < 0)
            {
                result = EResourceResult.InvalidValue;
                return null;
            }

            // 最終チェック
            if (!RCPropertyDescription.CheckSetValue(
                        _stackNeedleStrokeDataValues[rackIndex],    // IUCKeyIdentificationInt
                        inDelayTimeValue,                           // IUCKeyValueInt
                        out result))
            {
                return null;    // resultは格納済み
            }

            NeedleStrokeStackData.StackNeedleStroke needleStroke = new NeedleStrokeStackData.StackNeedleStroke();
            needleStroke.RackCode = rackCodeValue.Value;
            needleStroke.NeedleStroke = inDelayTimeValue.Value;
            result = EResourceResult.OK;

            return needleStroke;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// 機種
        /// </summary>
        public EnumSamplerType Model
        {
            // Read at call time by both description loaders, SetDefaultPropertyValue and
            // SetPropertyValue. Descriptions already built do not change until the loaders run
            // again.
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// 注入方式（直注、ループ）
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            // Read only by the simple description loader, and only for SIL30AC.
            get { return _injectionType; }
            set { _injectionType = value; }
        }

        /// <summary>
        /// オートサンプラー搭載（DualRackドアオプション）
        /// </summary>
        public bool UseRackChanger
        {
            // Selects the rack changer resource set and the stack table descriptions, and gates
            // the copying of stack tables in SetPropertyValue.
            get { return _rackChangerInstalled; }
            set { _rackChangerInstalled = value; }
        }

        /// <summary>
        /// 最大注入量
        /// </summary>
        public double MaximumInjectionVolume
        {
            get { return _maximumInjectionVolume; }
            set { _maximumInjectionVolume = value; }
        }

        /// <summary>
        /// ニードルループ容量
        /// </summary>
        public double NeedleLoopVolume
        {
            get { return _needleLoopVolume; }
            set { _needleLoopVolume = value; }
        }

        /// <summary>
        /// リンスポンプオプション
        /// </summary>
        public bool RinsePumpOption
        {
            // Consulted only for SIL20A and SIL20AC; SIL30AC and SIL30ACMP load the rinse pump set
            // without it.
            get { return _rinsePumpOption; }
            set { _rinsePumpOption = value; }
        }
        #endregion
    }
}
