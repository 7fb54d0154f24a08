/*
 * Converts time programs between typed TimeProgramData records and generic key-value trees for one
 * LC component, and publishes the property description those trees follow. GetBuilder hands out a
 * builder, and its Create...Handler factories each return a new handler with a fixed component ID,
 * port and model settings. On that handler, CreateTimePropramDescription must run before anything
 * else. It clears and refills the per-component key dictionaries from resource sets, and it stores
 * the Time, Comment and top-level descriptions in fields. CreateTimeProgram then parses a value
 * tree into records by looking up command keys in those dictionaries. GetTimeProgramValue turns
 * records back into a tree and leaves out any record whose command it cannot map to a loaded key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase.ValDat;
using Calvetix.LCDriver.LCBase.Properties;
using Calvetix.LCDriver.CommonData;
using System.Resources;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// タイムプログラムデータプロパティハンドラクラスです。
    /// </summary>
    public class TimeProgramHandler : UCPropertiyManager<TimeProgramData>, ITimeProgramHandler, ITimeProgramHandlerBuilder
    {
        /// <summary>
        /// These defaults hold for every handler a factory method does not configure. A plain
        /// builder from GetBuilder keeps SYSCON and port A.
        /// </summary>
        private EnumComponentID _componentID = EnumComponentID.SYSCON;
        private EnumModulePort _port = EnumModulePort.A;
        /// <summary>
        /// Only the SYSCON handler reads this. The CBM20A variant adds a Power command to the
        /// syscon command list.
        /// </summary>
        private EnumSysconType _sysconModel = EnumSysconType.Unknown;
        private bool _pumpInstalled = false;
        /// <summary>
        /// _ovenModel and the two valve models are read only by
        /// LoadTimeProgramPropertyDescription_Oven, and only when the component is OVEN. Only the
        /// oven factory sets them, so other handlers keep Unknown and None here. A valve model of
        /// None matches no case in the valve switches and adds no valve resource set.
        /// </summary>
        private EnumOvenType _ovenModel = EnumOvenType.Unknown;
        private EnumOvenValveModel _ovenValveLModel = EnumOvenValveModel.None;
        private EnumOvenValveModel _ovenValveRModel = EnumOvenValveModel.None;
        /// <summary>
        /// Read only by LoadTimeProgramPropertyDescription_Uvd for a UV handler. SPD20A and SPD20AV
        /// each merge an extra resource set on top of TP_Uvd, while Unknown or any other value adds
        /// nothing.
        /// </summary>
        private EnumUvdType _uvModel = EnumUvdType.Unknown;
        private EnumRidType _ridModel = EnumRidType.Unknown;

        /// <summary>
        /// There is one key dictionary per component family, each keyed by a command key such as
        /// "Event" or "SolenoidValveA". Every load clears all eight and then refills only the one
        /// that belongs to _componentID. The other seven stay empty, so a command aimed at a
        /// different component fails its dictionary lookup with UnknownID.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _tpSysconDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpPumpDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpSamplerDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpOvenDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpUvdDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpFldDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpSubconDict = new Dictionary<string, IUCKeyIdentification>();
        private Dictionary<string, IUCKeyIdentification> _tpRidDict = new Dictionary<string, IUCKeyIdentification>();

        /// <summary>
        /// All three are set by CreateTimePropramDescription and stay null until it runs, so it has
        /// to come first on each handler. _timeProgramDesc supplies the container that
        /// GetTimeProgramValue fills. The Time and Comment descriptions are used both to validate
        /// parsed entries and to build serialized ones.
        /// </summary>
        private IUCKeyIdentification _timeProgramDesc = null;
        private IUCKeyIdentification _timeProgramTimeDesc = null;
        private IUCKeyIdentification _timeProgramCommentDesc = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TimeProgramHandler() { }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]タイムプログラムデータプロパティハンドラビルダを取得します。
        /// </summary>
        /// <returns>タイムプログラムデータプロパティハンドラビルダ</returns>
        public static ITimeProgramHandlerBuilder GetBuilder()
        {
            // The builder is itself a handler with the field defaults above. The factory methods
            // below ignore its state and each return a separate new instance, so one builder can
            // make handlers for several components.
            return new TimeProgramHandler();
        }

        #region ITimeProgramHandlerBuilderメンバ

        /// <summary>
        /// [ITimeProgramHandlerBuilder]Syconタイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="model">機種</param>
        /// <param name="pumpInstalled">送液モジュールが搭載されているかどうか</param>
        /// <returns>Syconタイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateSysconTimeProgramDataHandler(EnumSysconType model, bool pumpInstalled)
        {
            // A syscon handler always uses SYSCON, whatever port the caller has. Port stays at its
            // default A.
            TimeProgramHandler handler = new TimeProgramHandler();
            handler._componentID = EnumComponentID.SYSCON;
            // Only a CBM20A model adds Power to the published syscon command description. The
            // loaded dictionary comes from TP_Syscon whatever the model, so this value shapes the
            // description only.
            handler._sysconModel = model;
            handler._pumpInstalled = pumpInstalled;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]送液ユニットタイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="id">部品ID</param>
        /// <param name="port">拡張先</param>
        /// <returns>送液ユニットタイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreatePumpTimeProgramDataHandler(EnumComponentID id, EnumModulePort port)
        {
            // Unlike the other factories, the pump component ID comes from the caller. Only the
            // ISO, BGE, TGE, BINPUMP and LPGE values match a case in the load and describe switches. Any other ID
            // yields no command description.
            TimeProgramHandler handler = new TimeProgramHandler();
            handler._componentID = id;
            // The port decides which solenoid valve keys the pump description lists. For example,
            // an ISO handler on port C lists only SolenoidValveC, while TGE and BINPUMP ignore the
            // port.
            handler._port = port;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]オートサンプラタイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <returns>オートサンプラタイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateSamplerTimeProgramDataHandler()
        {
            TimeProgramHandler handler = new TimeProgramHandler();
            // The sampler keeps the default port A. No sampler path, in loading, description or
            // parsing, reads _port.
            handler._componentID = EnumComponentID.SAMPLER;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]カラムオーブンタイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="model">オーブンタイプ</param>
        /// <param name="port">拡張先</param>
        /// <param name="valveLModel">左バルブタイプ</param>
        /// <param name="valveRModel">右バルブタイプ</param>
        /// <returns>カラムオーブンタイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateOvenTimeProgramDataHandler(EnumOvenType model, EnumModulePort port, EnumOvenValveModel valveLModel, EnumOvenValveModel valveRModel)
        {
            TimeProgramHandler handler = new TimeProgramHandler();
            // The port picks one of four oven command property IDs, A to D. The oven model and the
            // left and right valve models each add resource sets to the one oven dictionary this
            // handler owns.
            handler._componentID = EnumComponentID.OVEN;
            handler._port = port;
            handler._ovenModel = model;
            handler._ovenValveLModel = valveLModel;
            handler._ovenValveRModel = valveRModel;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]可変波長吸光検出器(旧型)タイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="model">UVタイプ</param>
        /// <param name="port">拡張先</param>
        /// <returns>可変波長吸光検出器(旧型)タイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateUvdTimeProgramDataHandler(EnumUvdType model, EnumModulePort port)
        {
            TimeProgramHandler handler = new TimeProgramHandler();
            // UV command descriptions exist only for ports A and B. With any other port,
            // CreateTimeProgramDataDesc appends no command element.
            handler._componentID = EnumComponentID.UV;
            handler._uvModel = model;
            handler._port = port;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]蛍光検出器タイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <returns>蛍光検出器タイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateFldTimeProgramDataHandler(EnumModulePort port)
        {
            TimeProgramHandler handler = new TimeProgramHandler();
            // Fluorescence handlers follow the same port rule as UV: only A and B produce a
            // command element in the record description.
            handler._componentID = EnumComponentID.RF;
            handler._port = port;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]示差屈折率検出器(旧型)タイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="model">RIDタイプ</param>
        /// <param name="port">拡張先</param>
        /// <returns>示差屈折率検出器(旧型)タイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateRidTimeProgramDataHandler(EnumRidType model, EnumModulePort port)
        {
            TimeProgramHandler handler = new TimeProgramHandler();
            handler._ridModel = model;
            // As with UV and fluorescence, only ports A and B produce a RID command element. With
            // any other port, the record description holds just Time and Comment.
            handler._componentID = EnumComponentID.RID;
            handler._port = port;
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]サブコンタイムプログラムデータプロパティハンドラを生成します。
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <returns>サブコンタイムプログラムデータプロパティハンドラ</returns>
        public ITimeProgramHandler CreateSubconTimeProgramDataHandler(EnumModulePort port)
        {
            // The subcontroller component follows the port. A gives SUBCON and every other
            // port gives SUBCONB. That choice then selects the A command set with 6 entries or
            // the B command set with 4.
            TimeProgramHandler handler = new TimeProgramHandler();
            if (port == EnumModulePort.A)
            {
                handler._componentID = EnumComponentID.SUBCON;
            }
            else
            {
                handler._componentID = EnumComponentID.SUBCONB;
            }
            return handler;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]プロパティ情報を生成します。
        /// </summary>
        /// <returns>プロパティ情報キーIDT</returns>
        public IUCKeyIdentification CreateTimePropramDescription()
        {
            // Loading must come first, because CreateTimeProgramDesc reads Time and Comment from
            // the complex-type dictionary and reads command keys from the per-component dictionary
            // that the load fills. Each call reloads from scratch and replaces _timeProgramDesc,
            // _timeProgramTimeDesc and _timeProgramCommentDesc.
            LoadTimeProgramPropertyDescription();
            CreateTimeProgramDesc();
            return _timeProgramDesc;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]タイムプログラムを作成します。
        /// </summary>
        /// <param name="value">対象値</param>
        /// <param name="result">成否</param>
        /// <returns>タイムプログラム</returns>
        public List<TimeProgramData> CreateTimeProgram(IUCKeyValue value, out EResourceResult result)
        {
            // The top-level value must be a collection. Any other value type is rejected with
            // InvalidType and a null list.
            IUCKeyValueCollection timeProgramValue = value as IUCKeyValueCollection;
            if (timeProgramValue == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            // dataResult keeps the reason from the record that stopped parsing.
            // CreateTimeProgramData overwrites it for every record it parses, so after a
            // successful record it no longer holds its starting value.
            EResourceResult dataResult = EResourceResult.UnknownID;
            List<TimeProgramData> recTimeProgram = new List<TimeProgramData>();
            IUCKeyValue[] timeProgramDataValues = timeProgramValue.Entries;
            bool isOk = true;
            // Null or empty Entries is not an error. The method returns OK with an empty
            // list.
            if (timeProgramDataValues != null)
            {
                // Parsing stops at the first bad entry, and the records already parsed are
                // discarded, because a failure returns null rather than a partial list. Example:
                // entries [good, good, bad] give null and the third entry's result, not a list of
                // two records.
                foreach (IUCKeyValue timeProgramDataValue in timeProgramDataValues)
                {
                    // Every child must be a TimeProgramData entry. A null child or a child with
                    // any other ID rejects the whole program with UnknownID before any of its
                    // fields are read.
                    if ((timeProgramDataValue == null) ||
                        (timeProgramDataValue.ID != "TimeProgramData")
                        )
                    {
                        //自分の子供は無い
                        isOk = false;
                        dataResult = EResourceResult.UnknownID;
                        break;
                    }

                    // On failure CreateTimeProgramData returns null and leaves its reason in
                    // dataResult. That reason becomes this method's result through the isOk check
                    // below.
                    TimeProgramData timePropramData = CreateTimeProgramData(timeProgramDataValue, out dataResult);
                    if (timePropramData == null)
                    {
                        isOk = false;
                        break;
                    }
                    recTimeProgram.Add(timePropramData);
                }
            }
            // The whole-list result is OK, as is the result of a single record.
            if (isOk)
            {
                result = EResourceResult.OK;
                return recTimeProgram;
            }
            // Only reached after a break, so dataResult holds the reason from the entry that ended
            // the loop, such as InvalidType for a non-collection record.
            result = dataResult;
            return null;
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]IDがタイムプログラムプロパティか判定します。
        /// </summary>
        /// <param name="id">判定するID</param>
        /// <returns>True：タイムプログラムプロパティ</returns>
        public bool IsTimeProgramProperty(string id) 
        { 
            // id must not be null, because Equals is called on it. string.Equals(string) compares
            // ordinally and is case-sensitive, so an ID that differs only in letter case is not
            // treated as the time program property.
            return (id.Equals(Properties.Resources.PropertyID_TimeProgram)); 
        }

        /// <summary>
        /// [ITimeProgramHandlerBuilder]タイププログラム情報を取得します。
        /// </summary>
        /// <param name="timeProgram">対象となるタイププログラム</param>
        /// <returns>タイププログラム情報</returns>
        public IUCKeyValue GetTimeProgramValue(List<TimeProgramData> timeProgram)
        {
            // Starts from a fresh default value of the top-level collection description.
            // CreateTimePropramDescription must already have run on this handler, because
            // _timeProgramDesc is null until then and the cast and call need it.
            IUCKeyValue recordValue = (_timeProgramDesc as IUCKeyIdentificationDefault).CreateDefaultValue();
            // A null list gives just the default collection, the same result as an empty list.
            // Neither case is an error.
            if (timeProgram != null)
            {
                foreach (TimeProgramData src in timeProgram)
                {
                    // A record whose command this handler cannot map comes back null and is
                    // skipped, so the output can hold fewer entries than the input. Example: three
                    // records, one of them with a RID command, on an oven handler give two
                    // entries, because the RID dictionary of an oven handler is empty.
                    IUCKeyValue element = GetTimeProgramDataValue(src);
                    if (element != null)
                    {
                        (recordValue as IUCKeyValueCollection).Add(element);
                    }
                }
            }
            return recordValue;
        }
        #endregion

        /// <summary>
        /// タイムプログラム用プロパティ情報をロードします
        /// </summary>
        private void LoadTimeProgramPropertyDescription()
        {
            // Common types are loaded first, from TP_Common into the complex-type dictionary of
            // the base class. CreateTimeProgramDataDesc later takes the Time and Comment
            // descriptions from there.
            LoadComplexTypeDescriptions(TP_Common.ResourceManager);
            // Every dictionary is cleared on every call. A reload therefore never mixes keys from
            // an earlier load, and every dictionary except the current component's stays empty.
            _tpSysconDict.Clear();
            _tpPumpDict.Clear();
            _tpSamplerDict.Clear();
            _tpOvenDict.Clear();
            _tpUvdDict.Clear();
            _tpFldDict.Clear();
            _tpSubconDict.Clear();
            _tpRidDict.Clear();
            ResourceManager resMgr = Resources.NamedStrings.ResourceManager;
            LoadNamedStrings(resMgr);
            // The five pump IDs share one resource set and dictionary, and SUBCON and SUBCONB
            // share another, so their A/B difference is made later from the property ID. A
            // component ID that matches no case loads no command keys at all, and every command
            // then fails lookup with UnknownID.
            switch (_componentID)
            {
                case EnumComponentID.SYSCON:
                    LoadDescriptions(TP_Syscon.ResourceManager, _tpSysconDict);
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.BINPUMP:
                case EnumComponentID.LPGE:
                    LoadDescriptions(TP_Pump.ResourceManager, _tpPumpDict);
                    break;
                case EnumComponentID.SAMPLER:
                    LoadDescriptions(TP_Sampler.ResourceManager, _tpSamplerDict);
                    break;
                case EnumComponentID.OVEN:
                    // Oven and UV go through helpers that merge several resource sets into one
                    // dictionary, chosen by the model values the factory stored.
                    LoadTimeProgramPropertyDescription_Oven(_ovenModel, _ovenValveLModel, _ovenValveRModel, _tpOvenDict);
                    break;
                case EnumComponentID.UV:
                    LoadTimeProgramPropertyDescription_Uvd(_uvModel, _tpUvdDict);
                    break;
                case EnumComponentID.RF:
                    LoadDescriptions(TP_Fld.ResourceManager, _tpFldDict);
                    break;
                case EnumComponentID.RID:
                    LoadDescriptions(TP_Rid.ResourceManager, _tpRidDict);
                    break;
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    LoadDescriptions(TP_Subcon.ResourceManager, _tpSubconDict);
                    break;
            }
        }

        /// <summary>
        /// カラムオーブンを対象としたタイムプログラム用プロパティ情報ロードします。
        /// </summary>
        /// <param name="model">オーブンモデル</param>
        /// <param name="rvL">左バルブモデル</param>
        /// <param name="rvR">右バルブモデル</param>
        /// <param name="dict">登録先辞書</param>
        private void LoadTimeProgramPropertyDescription_Oven(
            EnumOvenType model,
            EnumOvenValveModel rvL,
            EnumOvenValveModel rvR,
            Dictionary<string, IUCKeyIdentification> dict)
        {
            // TP_Oven is the base set, and the model and valve sets are merged on top of it into
            // the same dictionary. The oven command description can therefore only offer keys that
            // one of these loaded sets supplied.
            LoadDescriptions(TP_Oven.ResourceManager, dict);
            // CTO20AC and CTO20A share one extra set, and CTO30A and CTO30AS share another. Any
            // other oven type, including Unknown, gets only the base set.
            switch (model)
            {
                case EnumOvenType.CTO20AC:
                case EnumOvenType.CTO20A:
                    LoadDescriptions(TP_CTO20AC.ResourceManager, dict);
                    break;
                case EnumOvenType.CTO30A:
                case EnumOvenType.CTO30AS:
                    LoadDescriptions(TP_CTO30A.ResourceManager, dict);
                    break;
            }
            // Left and right valves follow the same mapping. FCV12AH, FCV32AH and FCV36AH load the
            // RVL2 or RVR2 set, FCV14AH and FCV34AH load RVL6 or RVR6, and None or any other model
            // loads nothing for that side. The optional ValveL_Position and ValveR_Position keys,
            // checked with ContainsKey later, can therefore depend on these choices.
            switch (rvL)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    LoadDescriptions(TP_RVL2.ResourceManager, dict);
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    LoadDescriptions(TP_RVL6.ResourceManager, dict);
                    break;
            }
            switch (rvR)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    LoadDescriptions(TP_RVR2.ResourceManager, dict);
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    LoadDescriptions(TP_RVR6.ResourceManager, dict);
                    break;
            }
        }

        /// <summary>
        /// 可変波長吸光検出器(旧型)を対象としたタイムプログラム用プロパティ情報ロードします。
        /// </summary>
        /// <param name="model">UVタイプ</param>
        /// <param name="dict">登録先辞書</param>
        private void LoadTimeProgramPropertyDescription_Uvd(
            EnumUvdType model,
            Dictionary<string, IUCKeyIdentification> dict)
        {
            // TP_Uvd is always loaded first. CreateTimeProgramUvdCommandDesc indexes eleven keys
            // directly, so after this load each one must be in the dictionary; otherwise the
            // Dictionary indexer throws KeyNotFoundException for any model.
            LoadDescriptions(TP_Uvd.ResourceManager, dict);
            switch (model)
            {
                case EnumUvdType.SPD20A:
                    LoadDescriptions(TP_SPD20A.ResourceManager, dict);
                    break;
                case EnumUvdType.SPD20AV:
                    LoadDescriptions(TP_SPD20AV.ResourceManager, dict);
                    break;
            }
        }

        /// <summary>
        /// タイムプログラムプロパティをコンポーネントを対象として作成します。
        /// </summary>
        private void CreateTimeProgramDesc()
        {
            // The single record description serves as both the only child description and the
            // source of the top-level default value, which UCProperties.CreateList builds from
            // that same record description.
            IUCKeyIdentification timeProgramData = CreateTimeProgramDataDesc();
            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_TimeProgram,
                Properties.Resources.PropertyName_TimeProgram,
                new IUCKeyIdentification[] { timeProgramData },
                UCProperties.CreateList(timeProgramData),
                eKeyIdentificationAccessModeTypes.ReadOnly
                );
            // Kept for GetTimeProgramValue, which creates a fresh default from it as the container
            // for serialized records.
            _timeProgramDesc = desc;
        }

        /// <summary>
        /// タイムプログラムデータプロパティ情報生成。
        /// </summary>
        /// <returns>タイムプログラムデータプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramDataDesc()
        {
            List<IUCKeyIdentification> elements = null;
            IUCKeyValueCollection defaultValue = null;

            // Time and Comment come from TP_Common through the complex-type dictionary. They are
            // kept in fields because CreateTimeProgramData validates against them and
            // GetTimeProgramDataValue builds values from them.
            _timeProgramTimeDesc = _complexTypeDict["Time"];
            _timeProgramCommentDesc = _complexTypeDict["Comment"];
            elements = new List<IUCKeyIdentification>();
            // The order matters. Time must be element 0 and Comment element 1, because the default
            // value below is built from elements[0] and elements[1].
            elements.Add(_timeProgramTimeDesc);
            elements.Add(_timeProgramCommentDesc);

            // At most one command element is appended per handler. It is chosen by component ID,
            // and for oven, UV, fluorescence and RID also by port. A port without a case appends
            // nothing, which leaves a record description with only Time and Comment.
            switch (_componentID)
            {
                case EnumComponentID.SYSCON:
                    elements.Add(CreateTimeProgramSysconCommandDesc());
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.BINPUMP:
                case EnumComponentID.LPGE:
                    elements.Add(CreateTimeProgramPumpCommandDesc(_tpPumpDict));
                    break;
                case EnumComponentID.SAMPLER:
                    elements.Add(CreateTimeProgramSamplerCommandDesc(_tpSamplerDict));
                    break;
                case EnumComponentID.OVEN:
                    // Each oven port has its own property ID and name, so handlers on ports A to D
                    // publish four distinct command properties. The keys inside always come from
                    // this handler's own oven dictionary.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenA_Command, Properties.Resources.PropertyName_OvenA_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.B:
                            elements.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenB_Command, Properties.Resources.PropertyName_OvenB_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.C:
                            elements.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenC_Command, Properties.Resources.PropertyName_OvenC_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.D:
                            elements.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenD_Command, Properties.Resources.PropertyName_OvenD_Command, _tpOvenDict));
                            break;
                    }
                    break;
                case EnumComponentID.UV:
                    // UV, fluorescence and RID know only ports A and B here. Their command IDs for
                    // A and B are also the only ones CreateTimeProgramData dispatches for these
                    // families.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements.Add(CreateTimeProgramUvdCommandDesc(Properties.Resources.PropertyID_UVA_Command, Properties.Resources.PropertyName_UVA_Command, _tpUvdDict));
                            break;
                        case EnumModulePort.B:
                            elements.Add(CreateTimeProgramUvdCommandDesc(Properties.Resources.PropertyID_UVB_Command, Properties.Resources.PropertyName_UVB_Command, _tpUvdDict));
                            break;
                    }
                    break;
                case EnumComponentID.RF:
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements.Add(CreateTimeProgramFldCommandDesc(Properties.Resources.PropertyID_RFA_Command, Properties.Resources.PropertyName_RFA_Command, _tpFldDict));
                            break;
                        case EnumModulePort.B:
                            elements.Add(CreateTimeProgramFldCommandDesc(Properties.Resources.PropertyID_RFB_Command, Properties.Resources.PropertyName_RFB_Command, _tpFldDict));
                            break;
                    }
                    break;
                case EnumComponentID.RID:
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements.Add(CreateTimeProgramRidCommandDesc(Properties.Resources.PropertyID_RIDA_Command, Properties.Resources.PropertyName_RIDA_Command, _tpRidDict));
                            break;
                        case EnumModulePort.B:
                            elements.Add(CreateTimeProgramRidCommandDesc(Properties.Resources.PropertyID_RIDB_Command, Properties.Resources.PropertyName_RIDB_Command, _tpRidDict));
                            break;
                    }
                    break;
                // SUBCON and SUBCONB pass different property IDs.
                // CreateTimeProgramSubconCommandDesc compares that ID with the SubconA ID to
                // choose between six and four entries.
                case EnumComponentID.SUBCON:
                    elements.Add(CreateTimeProgramSubconCommandDesc(Properties.Resources.PropertyID_SubconA_Command, Properties.Resources.PropertyName_SubconA_Command, _tpSubconDict));
                    break;
                case EnumComponentID.SUBCONB:
                    elements.Add(CreateTimeProgramSubconCommandDesc(Properties.Resources.PropertyID_SubconB_Command, Properties.Resources.PropertyName_SubconB_Command, _tpSubconDict));
                    break;
            }
            // The record default holds only Time and Comment defaults, with no command. A record
            // taken unchanged from this default would therefore be rejected by
            // CreateTimeProgramData, which requires a command.
            defaultValue = UCProperties.CreateCollection();
            defaultValue.Add((elements[0] as IUCKeyIdentificationDefault).CreateDefaultValue());
            defaultValue.Add((elements[1] as IUCKeyIdentificationDefault).CreateDefaultValue());
            // Here the record ID also serves as the display name. The top-level description in
            // CreateTimeProgramDesc uses a separate name resource instead.
            IUCKeyIdentification propDesc = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_TimeProgramData,
                Properties.Resources.PropertyID_TimeProgramData,
                elements.ToArray(),
                defaultValue,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );
            return propDesc;
        }

        /// <summary>
        /// SYSCONタイムプログラムプロパティ情報生成を生成します。
        /// </summary>
        /// <returns>SYSCONタイムプログラムプロパティ情報生成</returns>
        private IUCKeyIdentification CreateTimeProgramSysconCommandDesc()
        {
            IUCKeyIdentification[] elements = null;
            // Only the CBM20A syscon model offers Power. For other models Power is absent from the
            // description, but it is still accepted when parsing if the key exists in the
            // dictionary.
            if (_sysconModel == EnumSysconType.CBM20A)
            {
                // The elements are published in array order. With CBM20A, Power takes slot 0 and
                // pushes Event through Purge down one slot, giving five entries instead of four.
                elements = new IUCKeyIdentification[5];
                elements[0] = _tpSysconDict["Power"];
                elements[1] = _tpSysconDict["Event"];
                elements[2] = _tpSysconDict["Start"];
                elements[3] = _tpSysconDict["Stop"];
                elements[4] = _tpSysconDict["Purge"];
            }
            else
            {
                elements = new IUCKeyIdentification[4];
                elements[0] = _tpSysconDict["Event"];
                elements[1] = _tpSysconDict["Start"];
                elements[2] = _tpSysconDict["Stop"];
                elements[3] = _tpSysconDict["Purge"];
            }
            // Syscon is the only command collection whose property ID is also passed as its name.
            // Like every command collection here, it has no default value.
            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Syscon_Command,
                Properties.Resources.PropertyID_Syscon_Command,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );

            return desc;
        }

        /// <summary>
        /// Pumpタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="dict">Pumpリソース情報</param>
        /// <returns>Pumpタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramPumpCommandDesc(Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;

            // The number of solenoid valves depends on the pump component and the port. For
            // example, BGE on port A offers A and B, while BGE on any other port offers C
            // and D.
            switch (_componentID)
            {
                case EnumComponentID.ISO:
                    // ISO and LPGE map the port one to one to a single valve: port A gives
                    // SolenoidValveA, and so on through port D to SolenoidValveD. All four valve
                    // keys therefore have to be in TP_Pump for these descriptions to be built.
                    elements = new IUCKeyIdentification[1];
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements[0] = dict["SolenoidValveA"];
                            break;
                        case EnumModulePort.B:
                            elements[0] = dict["SolenoidValveB"];
                            break;
                        case EnumModulePort.C:
                            elements[0] = dict["SolenoidValveC"];
                            break;
                        case EnumModulePort.D:
                            elements[0] = dict["SolenoidValveD"];
                            break;
                    }
                    break;
                case EnumComponentID.BGE:
                    elements = new IUCKeyIdentification[2];
                    if (_port == EnumModulePort.A)
                    {
                        elements[0] = dict["SolenoidValveA"];
                        elements[1] = dict["SolenoidValveB"];
                    }
                    else
                    {
                        elements[0] = dict["SolenoidValveC"];
                        elements[1] = dict["SolenoidValveD"];
                    }
                    break;
                case EnumComponentID.TGE:
                    // TGE always offers valves A to C and ignores the port.
                    elements = new IUCKeyIdentification[3];
                    elements[0] = dict["SolenoidValveA"];
                    elements[1] = dict["SolenoidValveB"];
                    elements[2] = dict["SolenoidValveC"];
                    break;
                case EnumComponentID.BINPUMP:
                    // BINPUMP offers only valve A, whatever the port.
                    elements = new IUCKeyIdentification[1];
                    elements[0] = dict["SolenoidValveA"];
                    break;
                case EnumComponentID.LPGE:
                    elements = new IUCKeyIdentification[1];
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            elements[0] = dict["SolenoidValveA"];
                            break;
                        case EnumModulePort.B:
                            elements[0] = dict["SolenoidValveB"];
                            break;
                        case EnumModulePort.C:
                            elements[0] = dict["SolenoidValveC"];
                            break;
                        case EnumModulePort.D:
                            elements[0] = dict["SolenoidValveD"];
                            break;
                    }
                    break;
            }
            // A pump command description holds one to three solenoid valve keys, depending on
            // component and port, and no default value. The caller reaches this method only for
            // the five pump IDs.
            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Pump_Command,
                Properties.Resources.PropertyName_Pump_Command,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );

            return desc;
        }

        /// <summary>
        ///Autosamplerタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="dict">Autosamplerリソース情報</param>
        /// <returns>Autosamplerタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramSamplerCommandDesc(Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;
            // The three sampler keys are fixed and must all be in the sampler dictionary, because
            // the Dictionary indexer throws KeyNotFoundException for a missing key.
            elements = new IUCKeyIdentification[3];
            elements[0] = dict["Rinse"];
            elements[1] = dict["Inject"];
            elements[2] = dict["Spurge"];

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Sampler_Command,
                Properties.Resources.PropertyName_Sampler_Command,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );

            return desc;
        }

        /// <summary>
        ///Ovenタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">プロパティ名</param>
        /// <param name="dict">Ovenリソース情報</param>
        /// <returns>Ovenタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramOvenCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            // Temperature, LinearTemperature and OvenOff are required. If the merged oven sets
            // lack one of them, the indexer throws KeyNotFoundException and no description is
            // built.
            List<IUCKeyIdentification> elements = new List<IUCKeyIdentification>();
            elements.Add(dict["Temperature"]);
            elements.Add(dict["LinearTemperature"]);
            elements.Add(dict["OvenOff"]);

            // Valve keys are optional and are appended after the three base keys, left before
            // right. Example: an oven whose dictionary has both valve keys lists five entries, and
            // one with neither lists three.
            if (dict.ContainsKey("ValveL_Position"))
            {
                elements.Add(dict["ValveL_Position"]);
            }
            if (dict.ContainsKey("ValveR_Position"))
            {
                elements.Add(dict["ValveR_Position"]);
            }

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                id,
                name,
                elements.ToArray(),
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );
            return desc;
        }

        /// <summary>
        /// 可変波長吸光検出器を対象としたタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">プロパティ名</param>
        /// <param name="dict">UV辞書</param>
        /// <returns>可変波長吸光検出器を対象としたタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramUvdCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;
            // Eleven fixed keys are listed in published order, and none is optional, unlike the
            // oven valves. The UV model only changes which resource sets may have supplied them.
            elements = new IUCKeyIdentification[11];
            elements[0] = dict["Wavelength1"];
            elements[1] = dict["Wavelength2"];
            elements[2] = dict["Lamp"];
            elements[3] = dict["Response"];
            elements[4] = dict["Polarity"];
            elements[5] = dict["CellTemperature"];
            elements[6] = dict["Waste"];
            elements[7] = dict["RecorderOutputRange"];
            elements[8] = dict["Plot"];
            elements[9] = dict["Zero"];
            elements[10] = dict["Mark"];

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                id,
                name,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );

            return desc;
        }

        /// <summary>
        /// 蛍光検出器を対象としたタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">プロパティ名</param>
        /// <param name="dict">FLD辞書</param>
        /// <returns>蛍光検出器を対象としたタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramFldCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;
            // The description lists all four excitation keys before the four emission keys, while
            // CreateFldCommand tests them in pairs. The order here affects only the published
            // description, not parsing, which matches by key.
            elements = new IUCKeyIdentification[18];
            elements[0] = dict["ExcitationWavelength1"];
            elements[1] = dict["ExcitationWavelength2"];
            elements[2] = dict["ExcitationWavelength3"];
            elements[3] = dict["ExcitationWavelength4"];
            elements[4] = dict["EmissionWavelength1"];
            elements[5] = dict["EmissionWavelength2"];
            elements[6] = dict["EmissionWavelength3"];
            elements[7] = dict["EmissionWavelength4"];
            elements[8] = dict["Lamp"];
            elements[9] = dict["Response"];
            elements[10] = dict["UseTemperatureControl"];
            elements[11] = dict["Gain"];
            elements[12] = dict["Sensitivity"];
            elements[13] = dict["AnalogOutput1Range"];
            elements[14] = dict["AnalogOutput2Range"];
            elements[15] = dict["Plot"];
            elements[16] = dict["Zero"];
            elements[17] = dict["Mark"];

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                id,
                name,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );
            return desc;
        }

        /// <summary>
        /// 示差屈折率検出器(旧型)を対象としたタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">プロパティ名</param>
        /// <param name="dict">RID辞書</param>
        /// <returns>示差屈折率検出器(旧型)を対象としたタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramRidCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;
            // Ten fixed keys are taken from the dictionary loaded from TP_Rid. Each must be
            // present, or the Dictionary indexer throws KeyNotFoundException.
            elements = new IUCKeyIdentification[10];
            elements[0] = dict["Response"];
            elements[1] = dict["Polarity"];
            elements[2] = dict["ThresholdLevel"];
            elements[3] = dict["CellTemperature"];
            elements[4] = dict["RecorderOutputRange"];
            elements[5] = dict["Balance"];
            elements[6] = dict["PurgeStart"];
            elements[7] = dict["PurgeEnd"];
            elements[8] = dict["Zero"];
            elements[9] = dict["Mark"];

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                id,
                name,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );
            return desc;
        }

        /// <summary>
        /// サブコンを対象としたタイムプログラムプロパティ情報を生成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">プロパティ名</param>
        /// <param name="dict">SUBCON辞書</param>
        /// <returns>サブコンを対象としたタイムプログラムプロパティ情報</returns>
        private IUCKeyIdentification CreateTimeProgramSubconCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification[] elements = null;
            // The A/B choice comes from the property ID, not from _componentID. Passing the
            // SubconA command ID selects six slots, and any other ID selects four.
            bool isSubconAType = id.Equals(Properties.Resources.PropertyID_SubconA_Command);
            if (isSubconAType)
            {
                elements = new IUCKeyIdentification[6];
            }
            else
            {
                elements = new IUCKeyIdentification[4];
            }

            // The four valve position keys fill slots 0 to 3 in both variants, and only the A
            // variant adds SolenoidValve_Position and DegassingUnitMode in slots 4 and 5. Example:
            // a SUBCONB handler publishes ValveA_Position through ValveD_Position only.
            elements[0] = dict["ValveA_Position"];
            elements[1] = dict["ValveB_Position"];
            elements[2] = dict["ValveC_Position"];
            elements[3] = dict["ValveD_Position"];
            if (isSubconAType)
            {
                elements[4] = dict["SolenoidValve_Position"];
                elements[5] = dict["DegassingUnitMode"];
            }

            IUCKeyIdentification desc = UCPropertyDescription.CreateCollection(
                id,
                name,
                elements,
                null,
                eKeyIdentificationAccessModeTypes.ReadOnly
            );

            return desc;
        }

        /// <summary>
        /// タイムプログラムデータ作成
        /// </summary>
        /// <param name="value">対象インスタンス</param>
        /// <param name="result">成否</param>
        /// <returns>タイムプログラムデータ</returns>
        private TimeProgramData CreateTimeProgramData(IUCKeyValue value, out EResourceResult result)
        {
            // UnknownID is the fallback reason for any rejection that does not set a more
            // specific result.
            result = EResourceResult.UnknownID;
            IUCKeyValueCollection propBagFm = value as IUCKeyValueCollection;
            if (propBagFm == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            // Three flags allow at most one Time, one Comment and one command per record. Time and
            // a command are also required, while Comment is optional; when it is absent,
            // data.Comment is not assigned here.
            TimeProgramData data = new TimeProgramData();
            TimeProgramData.CommandBase command = null;
            IUCKeyValue[] values = propBagFm.Entries;
            int count = values.Length;
            bool isOk = true;
            bool existTimeData = false;
            bool existCommentData = false;
            bool existCommand = false;

            // Entries can come in any order. The first duplicate or invalid entry breaks out of
            // the loop with its reason. Example: [Time, Comment, Time] stops at the third entry
            // with UnknownID, and no record is returned.
            for (int i = 0; i < count; i++)
            {
                if (values[i].ID == "Time")
                {
                    if (existTimeData)
                    {
                        isOk = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }
                    // CheckSetValue validates the entry against the stored Time description and
                    // sets result. When it fails, that reason is returned unchanged as this
                    // method's result.
                    isOk = UCPropertyDescription.CheckSetValue(_timeProgramTimeDesc, values[i], out result);
                    if (!isOk)
                    {
                        break;
                    }
                    // The cast depends on the Time description being double-typed and on
                    // CheckSetValue having accepted the entry against it.
                    data.Time = (values[i] as IUCKeyValueDouble).Value;
                    existTimeData = true;
                }
                else if (values[i].ID == "Comment")
                {
                    if (existCommentData)
                    {
                        isOk = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }
                    isOk = UCPropertyDescription.CheckSetValue(_timeProgramCommentDesc, values[i], out result);
                    if (!isOk)
                    {
                        break;
                    }
                    // The Comment value is read through IUCKeyValueString, which depends on the
                    // Comment description from TP_Common being string-typed.
                    data.Comment = (values[i] as IUCKeyValueString).Value;
                    existCommentData = true;
                }
                else
                {
                    // Any ID other than Time and Comment is treated as a command. A second command
                    // of any kind, or an unrecognized ID after a command, therefore ends parsing
                    // with UnknownID.
                    if (existCommand)
                    {
                        isOk = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }
                    // The property ID alone chooses the parser and the port index passed to it;
                    // the handler's own component is not consulted. Each parser looks keys up only
                    // in its own dictionary, which is empty unless this handler loaded that
                    // component.
                    if (values[i].ID == Properties.Resources.PropertyID_Syscon_Command)
                    {
                        command = CreateSysconCommand(values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_Pump_Command)
                    {
                        command = CreatePumpCommand(values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_Sampler_Command)
                    {
                        command = CreateSamplerCommand(values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_OvenA_Command)
                    {
                        command = CreateOvenCommand((int)EnumModulePort.A, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_OvenB_Command)
                    {
                        command = CreateOvenCommand((int)EnumModulePort.B, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_OvenC_Command)
                    {
                        command = CreateOvenCommand((int)EnumModulePort.C, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_OvenD_Command)
                    {
                        command = CreateOvenCommand((int)EnumModulePort.D, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_UVA_Command)
                    {
                        command = CreateUvdCommand((int)EnumModulePort.A, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_UVB_Command)
                    {
                        command = CreateUvdCommand((int)EnumModulePort.B, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_RFA_Command)
                    {
                        command = CreateFldCommand((int)EnumModulePort.A, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_RFB_Command)
                    {
                        command = CreateFldCommand((int)EnumModulePort.B, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_SubconA_Command)
                    {
                        command = CreateSubconCommand((int)EnumModulePort.A, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_SubconB_Command)
                    {
                        command = CreateSubconCommand((int)EnumModulePort.B, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_RIDA_Command)
                    {
                        command = CreateRidCommand((int)EnumModulePort.A, values[i], out result);
                    }
                    else if (values[i].ID == Properties.Resources.PropertyID_RIDB_Command)
                    {
                        command = CreateRidCommand((int)EnumModulePort.B, values[i], out result);
                    }

                    // command is null when the parser rejected the entry, when the ID matched none
                    // of the known command IDs, or when a parser found the key but its switch had
                    // no case for it.
                    if (command == null)
                    {
                        isOk = false;
                        break;
                    }
                    data.Command = command;
                    existCommand = true;
                }
            }
            if (isOk)
            {
                // Example: a record holding only Comment and a pump command passes the loop but
                // fails here with UnknownID, because Time is missing.
                if (!existTimeData || !existCommand)
                {
                    result = EResourceResult.UnknownID;
                    isOk = false;
                }
            }
            if (isOk)
            {
                // OK is assigned only here. Every earlier exit keeps the reason set by the step
                // that failed.
                result = EResourceResult.OK;
                return data;
            }
            return null;
        }

        /// <summary>
        /// Syconタイムプログラムデータコマンド作成
        /// </summary>
        /// <param name="value">対象値</param>
        /// <param name="result">成否</param>
        /// <returns>Syconタイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateSysconCommand(IUCKeyValue value, out EResourceResult result)
        {
            // Every command parser expects a collection whose first entry carries the command key
            // and its value. Entries after the first are not read.
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            // An empty Entries array, a null array or a null first entry gives UnknownID, not
            // InvalidType, because the wrapper itself is a collection.
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // The lookup uses only this handler's loaded keys. A key for a model or valve that was
            // not loaded is rejected with UnknownID.
            if (!_tpSysconDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            // CheckSetValue validates the value against the key's own description and supplies the
            // failure result. The as-casts below depend on that check for the value type.
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // Start and Stop carry no value, so only their presence is recorded, while Power,
            // Event and Purge each copy an int. Example: an element with ID Event and value 3
            // becomes a Syscon_Command_Event with Event = 3.
            switch (key.ID)
            {
                case "Power":
                    comm = new TimeProgramData.Syscon_Command_Power();
                    (comm as TimeProgramData.Syscon_Command_Power).Power = (element as IUCKeyValueInt).Value;
                    break;
                case "Event":
                    comm = new TimeProgramData.Syscon_Command_Event();
                    (comm as TimeProgramData.Syscon_Command_Event).Event = (element as IUCKeyValueInt).Value;
                    break;
                case "Start":
                    comm = new TimeProgramData.Syscon_Command_Start();
                    break;
                case "Stop":
                    comm = new TimeProgramData.Syscon_Command_Stop();
                    break;
                case "Purge":
                    comm = new TimeProgramData.Syscon_Command_Purge();
                    (comm as TimeProgramData.Syscon_Command_Purge).Purge = (element as IUCKeyValueInt).Value;
                    break;
            }
            
            // If the key is in the dictionary but matches no case, comm stays null. The caller
            // then treats the record as failed, even though result says OK.
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// 送液ユニットタイムプログラムデータコマンド作成
        /// </summary>
        /// <param name="value">対象値</param>
        /// <param name="result">成否</param>
        /// <returns>送液ユニットタイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreatePumpCommand(IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // The lookup uses the whole pump dictionary, not the published valves. A
            // SolenoidValveD entry on an ISO port-A handler is therefore accepted, because every
            // pump handler loads the full TP_Pump set with all four valve keys.
            if (!_tpPumpDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // All four valve keys carry a string, and each key builds its own command subclass, so
            // the valve letter survives in the command type.
            switch (key.ID)
            {
                case "SolenoidValveA":
                    comm = new TimeProgramData.Pump_Command_SolenoidValveA();
                    (comm as TimeProgramData.Pump_Command_SolenoidValveA).SolenoidValve
                        = (element as IUCKeyValueString).Value;
                    break;

                case "SolenoidValveB":
                    comm = new TimeProgramData.Pump_Command_SolenoidValveB();
                    (comm as TimeProgramData.Pump_Command_SolenoidValveB).SolenoidValve
                        = (element as IUCKeyValueString).Value;
                    break;

                case "SolenoidValveC":
                    comm = new TimeProgramData.Pump_Command_SolenoidValveC();
                    (comm as TimeProgramData.Pump_Command_SolenoidValveC).SolenoidValve
                        = (element as IUCKeyValueString).Value;
                    break;

                case "SolenoidValveD":
                    comm = new TimeProgramData.Pump_Command_SolenoidValveD();
                    (comm as TimeProgramData.Pump_Command_SolenoidValveD).SolenoidValve
                        = (element as IUCKeyValueString).Value;
                    break;
            }
            
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// Autosamplerタイムプログラムデータコマンド作成
        /// </summary>
        /// <param name="value">対象値</param>
        /// <param name="result">成否</param>
        /// <returns>Autosamplerタイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateSamplerCommand(IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // A sampler key is found only on a SAMPLER handler, because every other handler leaves
            // the sampler dictionary empty.
            if (!_tpSamplerDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase comm = null;

            // Rinse, Inject and Spurge carry no value. CheckSetValue still runs on them, and only
            // the key decides the command type.
            switch (key.ID)
            {
                case "Rinse":
                    comm = new TimeProgramData.Autosampler_Command_Rinse();
                    break;
                case "Inject":
                    comm = new TimeProgramData.Autosampler_Command_Inject();
                    break;
                case "Spurge":
                    comm = new TimeProgramData.Autosampler_Command_Spurge();
                    break;
            }
            result = EResourceResult.OK;

            return comm;
        }

        /// <summary>
        /// カラムオーブンタイムプログラムデータコマンドを作成する
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <param name="value">作成する対象の値</param>
        /// <param name="result">処理結果</param>
        /// <returns>作成されたカラムオーブンタイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateOvenCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // The lookup uses this handler's merged oven dictionary, so a key such as
            // ValveL_Position is accepted exactly when one of the loaded oven resource sets
            // defined it.
            if (!_tpOvenDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // Each Create call gets the port index derived from the property ID, not from _port.
            // An OvenB entry parsed by a port-A oven handler therefore still builds a port-B
            // command.
            switch (key.ID)
            {
                case "Temperature":
                    comm = TimeProgramData.Oven_Command_Temperature.Create(port);
                    (comm as TimeProgramData.Oven_Command_Temperature).Temperature = (element as IUCKeyValueDouble).Value;
                    break;

                case "LinearTemperature":
                    comm = TimeProgramData.Oven_Command_LinearTemp.Create(port);
                    (comm as TimeProgramData.Oven_Command_LinearTemp).LinearTemperature = (element as IUCKeyValueDouble).Value;
                    break;

                case "OvenOff":
                    comm = TimeProgramData.Oven_Command_Off.Create(port);
                    break;

                case "ValveL_Position":
                    comm = TimeProgramData.Oven_Command_ValveL_Position.Create(port);
                    (comm as TimeProgramData.Oven_Command_ValveL_Position).Rvl = (element as IUCKeyValueInt).Value;
                    break;

                case "ValveR_Position":
                    comm = TimeProgramData.Oven_Command_ValveR_Position.Create(port);
                    (comm as TimeProgramData.Oven_Command_ValveR_Position).Rvr = (element as IUCKeyValueInt).Value;
                    break;
            }
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// 可変波長吸光検出器(旧型)タイムプログラムデータコマンドを作成する
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <param name="value">作成する対象の値</param>
        /// <param name="result">作成</param>
        /// <returns>可変波長吸光検出器(旧型)タイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateUvdCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // UV keys are found only on a UV handler, and which ones exist depends on the sets
            // merged for its UV model.
            if (!_tpUvdDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // Wavelengths, cell temperature and recorder range are doubles; lamp, response,
            // polarity and waste are ints; and Plot, Zero and Mark carry no value.
            // GetTimeProgramUvdCommandValue writes the same types back.
            switch (key.ID)
            {
                case "Wavelength1":
                    comm = TimeProgramData.UVD_Command_Wavelength1.Create(port);
                    (comm as TimeProgramData.UVD_Command_Wavelength1).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "Wavelength2":
                    comm = TimeProgramData.UVD_Command_Wavelength2.Create(port);
                    (comm as TimeProgramData.UVD_Command_Wavelength2).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "Lamp":
                    comm = TimeProgramData.UVD_Command_Lamp.Create(port);
                    (comm as TimeProgramData.UVD_Command_Lamp).Lamp = (element as IUCKeyValueInt).Value;
                    break;

                case "Response":
                    comm = TimeProgramData.UVD_Command_Response.Create(port);
                    (comm as TimeProgramData.UVD_Command_Response).Response = (element as IUCKeyValueInt).Value;
                    break;

                case "Polarity":
                    comm = TimeProgramData.UVD_Command_PolarityType.Create(port);
                    (comm as TimeProgramData.UVD_Command_PolarityType).Polarity = (element as IUCKeyValueInt).Value;
                    break;

                case "CellTemperature":
                    comm = TimeProgramData.UVD_Command_CellTemperature.Create(port);
                    (comm as TimeProgramData.UVD_Command_CellTemperature).Temperature = (element as IUCKeyValueDouble).Value;
                    break;

                case "Waste":
                    comm = TimeProgramData.UVD_Command_Waste.Create(port);
                    (comm as TimeProgramData.UVD_Command_Waste).Waste = (element as IUCKeyValueInt).Value;
                    break;

                case "RecorderOutputRange":
                    comm = TimeProgramData.UVD_Command_RecorderOutputRange.Create(port);
                    (comm as TimeProgramData.UVD_Command_RecorderOutputRange).RecorderRange = (element as IUCKeyValueDouble).Value;
                    break;

                case "Plot":
                    comm = TimeProgramData.UVD_Command_SPD_Plot.Create(port);
                    break;

                case "Zero":
                    comm = TimeProgramData.UVD_Command_Zero.Create(port);
                    break;

                case "Mark":
                    comm = TimeProgramData.UVD_Command_Mark.Create(port);
                    break;
            }
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// 蛍光検出器タイムプログラムデータコマンドを作成する
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <param name="value">作成する対象の値</param>
        /// <param name="result">作成</param>
        /// <returns>蛍光検出器タイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateFldCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // The fluorescence dictionary is filled only for an RF handler, from TP_Fld alone.
            if (!_tpFldDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // Temperature control is the only bool value here. The Lamp key fills XeLamp, and both
            // analog ranges fill RecorderRange, each on its own command type, so output 1 and
            // output 2 stay distinct.
            switch (key.ID)
            {
                case "ExcitationWavelength1":
                    comm = TimeProgramData.FLD_Command_ExcitationWavelength1.Create(port);
                    (comm as TimeProgramData.FLD_Command_ExcitationWavelength1).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "EmissionWavelength1":
                    comm = TimeProgramData.FLD_Command_EmissionWavelength1.Create(port);
                    (comm as TimeProgramData.FLD_Command_EmissionWavelength1).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "ExcitationWavelength2":
                    comm = TimeProgramData.FLD_Command_ExcitationWavelength2.Create(port);
                    (comm as TimeProgramData.FLD_Command_ExcitationWavelength2).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "EmissionWavelength2":
                    comm = TimeProgramData.FLD_Command_EmissionWavelength2.Create(port);
                    (comm as TimeProgramData.FLD_Command_EmissionWavelength2).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "ExcitationWavelength3":
                    comm = TimeProgramData.FLD_Command_ExcitationWavelength3.Create(port);
                    (comm as TimeProgramData.FLD_Command_ExcitationWavelength3).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "EmissionWavelength3":
                    comm = TimeProgramData.FLD_Command_EmissionWavelength3.Create(port);
                    (comm as TimeProgramData.FLD_Command_EmissionWavelength3).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "ExcitationWavelength4":
                    comm = TimeProgramData.FLD_Command_ExcitationWavelength4.Create(port);
                    (comm as TimeProgramData.FLD_Command_ExcitationWavelength4).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "EmissionWavelength4":
                    comm = TimeProgramData.FLD_Command_EmissionWavelength4.Create(port);
                    (comm as TimeProgramData.FLD_Command_EmissionWavelength4).Wavelength = (element as IUCKeyValueDouble).Value;
                    break;

                case "Lamp":
                    comm = TimeProgramData.FLD_Command_Lamp.Create(port);
                    (comm as TimeProgramData.FLD_Command_Lamp).XeLamp = (element as IUCKeyValueInt).Value;
                    break;

                case "Response":
                    comm = TimeProgramData.FLD_Command_Response.Create(port);
                    (comm as TimeProgramData.FLD_Command_Response).Response = (element as IUCKeyValueInt).Value;
                    break;

                case "UseTemperatureControl":
                    comm = TimeProgramData.FLD_Command_UseTemperatureControl.Create(port);
                    (comm as TimeProgramData.FLD_Command_UseTemperatureControl).Temperature = (element as IUCKeyValueBool).Value;
                    break;

                case "Gain":
                    comm = TimeProgramData.FLD_Command_Gain.Create(port);
                    (comm as TimeProgramData.FLD_Command_Gain).Gain = (element as IUCKeyValueInt).Value;
                    break;

                case "Sensitivity":
                    comm = TimeProgramData.FLD_Command_Sensitivity.Create(port);
                    (comm as TimeProgramData.FLD_Command_Sensitivity).Sensitivity = (element as IUCKeyValueInt).Value;
                    break;

                case "AnalogOutput1Range":
                    comm = TimeProgramData.FLD_Command_AnalogOutput1Range.Create(port);
                    (comm as TimeProgramData.FLD_Command_AnalogOutput1Range).RecorderRange = (element as IUCKeyValueInt).Value;
                    break;

                case "AnalogOutput2Range":
                    comm = TimeProgramData.FLD_Command_AnalogOutput2Range.Create(port);
                    (comm as TimeProgramData.FLD_Command_AnalogOutput2Range).RecorderRange = (element as IUCKeyValueInt).Value;
                    break;

                case "Plot":
                    comm = TimeProgramData.FLD_Command_RF_Plot.Create(port);
                    break;

                case "Zero":
                    comm = TimeProgramData.FLD_Command_Zero.Create(port);
                    break;
                    
                case "Mark":
                    comm = TimeProgramData.FLD_Command_Mark.Create(port);
                    break;

            }
            result = EResourceResult.OK;
            return comm;

        }
        /// <summary>
        /// 示差屈折率検出器(旧型)タイムプログラムデータコマンドを作成す
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <param name="value">作成する対象の値</param>
        /// <param name="result">成否</param>
        /// <returns>示差屈折率検出器(旧型)タイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateRidCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // RID keys are found only on a RID handler. Both ports share the one dictionary loaded
            // from TP_Rid.
            if (!_tpRidDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // Balance, Mark, PurgeStart, PurgeEnd and Zero carry no value. CellTemperature,
            // RecorderOutputRange and ThresholdLevel are doubles, and Polarity and Response are
            // ints.
            switch (key.ID)
            {
                case "Balance":
                    comm = TimeProgramData.RID_Command_Balance.Create(port);
                    break;

                case "CellTemperature":
                    comm = TimeProgramData.RID_Command_CellTemperature.Create(port);
                    (comm as TimeProgramData.RID_Command_CellTemperature).Temperature = (element as IUCKeyValueDouble).Value;
                    break;

                case "Mark":
                    comm = TimeProgramData.RID_Command_Mark.Create(port);
                    break;

                case "Polarity":
                    comm = TimeProgramData.RID_Command_PolarityType.Create(port);
                    (comm as TimeProgramData.RID_Command_PolarityType).Polarity = (element as IUCKeyValueInt).Value;
                    break;

                case "PurgeStart":
                    comm = TimeProgramData.RID_Command_PurgeStart.Create(port);
                    break;

                case "PurgeEnd":
                    comm = TimeProgramData.RID_Command_PurgeEnd.Create(port);
                    break;

                case "RecorderOutputRange":
                    comm = TimeProgramData.RID_Command_RecorderOutputRange.Create(port);
                    (comm as TimeProgramData.RID_Command_RecorderOutputRange).RecorderRange = (element as IUCKeyValueDouble).Value;
                    break;

                case "Response":
                    comm = TimeProgramData.RID_Command_Response.Create(port);
                    (comm as TimeProgramData.RID_Command_Response).Response = (element as IUCKeyValueInt).Value;
                    break;

                case "ThresholdLevel":
                    comm = TimeProgramData.RID_Command_ThresholdLevel.Create(port);
                    (comm as TimeProgramData.RID_Command_ThresholdLevel).ThresholdLevel = (element as IUCKeyValueDouble).Value;
                    break;

                case "Zero":
                    comm = TimeProgramData.RID_Command_Zero.Create(port);
                    break;
            }
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// サブコンタイムプログラムデータコマンドを作成する
        /// </summary>
        /// <param name="port">拡張先</param>
        /// <param name="value">作成する対象の値</param>
        /// <param name="result">処理結果</param>
        /// <returns>サブコンタイムプログラムデータコマンド</returns>
        private TimeProgramData.CommandBase CreateSubconCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection collection = value as IUCKeyValueCollection;
            if (collection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }
            IUCKeyValue[] values = collection.Entries;
            if ((values == null) || (values.Length < 1) || (values[0] == null))
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue element = values[0];
            IUCKeyIdentification key = null;
            // Both subcontroller variants load TP_Subcon, so a SubconB entry that uses
            // SolenoidValve_Position or DegassingUnitMode passes this lookup, even though the B
            // description does not list those keys.
            if (!_tpSubconDict.TryGetValue(element.ID, out key))
            {
                result = EResourceResult.UnknownID;
                return null; //自分の子供は無い
            }
            if (!UCPropertyDescription.CheckSetValue(key, element, out result))
            {
                return null;
            }
            TimeProgramData.CommandBase comm = null;
            // SolenoidValve_Position is the one string value here. The four valve positions and
            // the degassing mode are ints.
            switch (key.ID)
            {
                case "ValveA_Position":
                    comm = TimeProgramData.Subcon_Command_ValveA_Position.Create(port);
                    (comm as TimeProgramData.Subcon_Command_ValveA_Position).Valve = (element as IUCKeyValueInt).Value;
                    break;

                case "ValveB_Position":
                    comm = TimeProgramData.Subcon_Command_ValveB_Position.Create(port);
                    (comm as TimeProgramData.Subcon_Command_ValveB_Position).Valve = (element as IUCKeyValueInt).Value;
                    break;

                case "ValveC_Position":
                    comm = TimeProgramData.Subcon_Command_ValveC_Position.Create(port);
                    (comm as TimeProgramData.Subcon_Command_ValveC_Position).Valve = (element as IUCKeyValueInt).Value;
                    break;

                case "ValveD_Position":
                    comm = TimeProgramData.Subcon_Command_ValveD_Position.Create(port);
                    (comm as TimeProgramData.Subcon_Command_ValveD_Position).Valve = (element as IUCKeyValueInt).Value;
                    break;

                case "SolenoidValve_Position":
                    comm = TimeProgramData.Subcon_Command_SolenoidValve_Position.Create(port);
                    (comm as TimeProgramData.Subcon_Command_SolenoidValve_Position).SolenoidValve = (element as IUCKeyValueString).Value;
                    break;
                case "DegassingUnitMode":
                    comm = TimeProgramData.Subcon_Command_DegassingUnitMode.Create(port);
                    (comm as TimeProgramData.Subcon_Command_DegassingUnitMode).DegassingUnitState = (element as IUCKeyValueInt).Value;
                    break;
            }
            result = EResourceResult.OK;
            return comm;
        }

        /// <summary>
        /// タイムプログラムデータ情報を取得する。
        /// </summary>
        /// <param name="src">対象となるタイムプログラム</param>
        /// <returns>タイププログラム情報</returns>
        private IUCKeyValue GetTimeProgramDataValue(TimeProgramData src)
        {
            IUCKeyValue recordValue = null;
            // The command is converted first. If it gives null, the whole record is dropped and no
            // Time or Comment values are built for it.
            IUCKeyValue commandValue = GetTimeProgramCommandValue(src.Command);
            if (commandValue != null)
            {
                // Time and Comment values are made from the stored descriptions, so
                // CreateTimePropramDescription must have run first. The Comment is copied as it
                // stands, even when the record never had one set.
                IUCKeyValue timeValue = (_timeProgramTimeDesc as IUCKeyIdentificationDefault).CreateDefaultValue();
                (timeValue as IUCKeyValueDouble).Value = src.Time;
                IUCKeyValue commentValue = (_timeProgramCommentDesc as IUCKeyIdentificationDefault).CreateDefaultValue();
                (commentValue as IUCKeyValueString).Value = src.Comment;
                recordValue = UCProperties.CreateCollection();
                // The record layout is Time, Comment, then command, the same order the record
                // description publishes. CreateTimeProgramData accepts these entries in any order
                // when reading them back.
                recordValue.ID = Properties.Resources.PropertyID_TimeProgramData;
                (recordValue as IUCKeyValueCollection).Add(timeValue);
                (recordValue as IUCKeyValueCollection).Add(commentValue);
                (recordValue as IUCKeyValueCollection).Add(commandValue);
            }
            return recordValue;
        }

        /// <summary>
        /// 作成対象値を作成する
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValue recordValue = null;
            // Dispatch is by runtime type. The family base class picks the serializer, and for
            // port-specific families an A/B or A-to-D subclass picks the property ID. A null src,
            // or a type that matches no branch, leaves the result null.
            if (src is TimeProgramData.Syscon_Command)
            {
                // Syscon, pump and sampler commands have fixed property IDs, so no port subclass
                // test is needed for them.
                recordValue = GetTimeProgramSysconCommandValue(src);
            }
            else if (src is TimeProgramData.Pump_Command)
            {
                recordValue = GetTimeProgramPumpCommandValue(src);
            }
            else if (src is TimeProgramData.Autosampler_Command)
            {
                recordValue = GetTimeProgramSamplerCommandValue(src);
            }
            else if (src is TimeProgramData.Oven_Command)
            {
                // An oven command that is none of OvenA_Command to OvenD_Command matches no inner
                // branch and also gives null.
                if (src is TimeProgramData.OvenA_Command)
                {
                    // Oven keys are looked up in this handler's oven dictionary whatever port the
                    // command carries. Only the property ID written out follows the command's
                    // port.
                    recordValue = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenA_Command, _tpOvenDict);
                }
                else if (src is TimeProgramData.OvenB_Command)
                {
                    recordValue = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenB_Command, _tpOvenDict);
                }
                else if (src is TimeProgramData.OvenC_Command)
                {
                    recordValue = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenC_Command, _tpOvenDict);
                }
                else if (src is TimeProgramData.OvenD_Command)
                {
                    recordValue = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenD_Command, _tpOvenDict);
                }
            }
            else if (src is TimeProgramData.UVD_Command)
            {
                if (src is TimeProgramData.UVD_DetA_Command)
                {
                    recordValue = GetTimeProgramUvdCommandValue(src, Properties.Resources.PropertyID_UVA_Command, _tpUvdDict);
                }
                else if (src is TimeProgramData.UVD_DetB_Command)
                {
                    recordValue = GetTimeProgramUvdCommandValue(src, Properties.Resources.PropertyID_UVB_Command, _tpUvdDict);
                }
            }
            else if (src is TimeProgramData.FLD_Command)
            {
                if (src is TimeProgramData.FLD_DetA_Command)
                {
                    recordValue = GetTimeProgramFldCommandValue(src, Properties.Resources.PropertyID_RFA_Command, _tpFldDict);
                }
                else if (src is TimeProgramData.FLD_DetB_Command)
                {
                    recordValue = GetTimeProgramFldCommandValue(src, Properties.Resources.PropertyID_RFB_Command, _tpFldDict);
                }
            }
            else if (src is TimeProgramData.RID_Command)
            {
                if (src is TimeProgramData.RID_DetA_Command)
                {
                    recordValue = GetTimeProgramRidCommandValue(src, Properties.Resources.PropertyID_RIDA_Command, _tpRidDict);
                }
                else if (src is TimeProgramData.RID_DetB_Command)
                {
                    recordValue = GetTimeProgramRidCommandValue(src, Properties.Resources.PropertyID_RIDB_Command, _tpRidDict);
                }
            }
            else if (src is TimeProgramData.Subcon_Command)
            {
                if (src is TimeProgramData.SubconA_Command)
                {
                    recordValue = GetTimeProgramSubconCommandValue(src, Properties.Resources.PropertyID_SubconA_Command, _tpSubconDict);
                }
                else if (src is TimeProgramData.SubconB_Command)
                {
                    recordValue = GetTimeProgramSubconCommandValue(src, Properties.Resources.PropertyID_SubconB_Command, _tpSubconDict);
                }
            }
            return recordValue;
        }

        /// <summary>
        /// Syconタイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramSysconCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // Each branch builds the value from the key's own default, so the element ID and type
            // follow the loaded description. If the key is missing from the dictionary, element
            // stays null.
            if (src is TimeProgramData.Syscon_Command_Power)
            {
                if (_tpSysconDict.TryGetValue("Power", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Syscon_Command_Power).Power;
                }
            }
            else if (src is TimeProgramData.Syscon_Command_Event)
            {
                if (_tpSysconDict.TryGetValue("Event", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Syscon_Command_Event).Event;
                }
            }
            else if (src is TimeProgramData.Syscon_Command_Start)
            {
                if (_tpSysconDict.TryGetValue("Start", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.Syscon_Command_Stop)
            {
                if (_tpSysconDict.TryGetValue("Stop", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.Syscon_Command_Purge)
            {
                if (_tpSysconDict.TryGetValue("Purge", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Syscon_Command_Purge).Purge;
                }
            }

            // A null element gives a null command value, which makes GetTimeProgramDataValue drop
            // the whole record.
            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The wrapper carries the same syscon command ID that CreateTimeProgramData
                // matches when parsing, so this handler can read the output back.
                recordValue.ID = Properties.Resources.PropertyID_Syscon_Command;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// 送液ユニットタイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramPumpCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // Each valve subclass writes back the string it was parsed with under its own key. The
            // test order matters only if one valve class derives from another.
            if (src is TimeProgramData.Pump_Command_SolenoidValveA)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveA", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueString).Value
                        = (src as TimeProgramData.Pump_Command_SolenoidValveA).SolenoidValve;
                }
            }
            else if (src is TimeProgramData.Pump_Command_SolenoidValveB)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveB", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueString).Value
                        = (src as TimeProgramData.Pump_Command_SolenoidValveB).SolenoidValve;
                }
            }
            else if (src is TimeProgramData.Pump_Command_SolenoidValveC)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveC", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueString).Value
                        = (src as TimeProgramData.Pump_Command_SolenoidValveC).SolenoidValve;
                }
            }
            else if (src is TimeProgramData.Pump_Command_SolenoidValveD)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveD", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueString).Value
                        = (src as TimeProgramData.Pump_Command_SolenoidValveD).SolenoidValve;
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The same pump command ID is used for every pump component and port. The valve
                // letter is carried by the key inside the wrapper.
                recordValue.ID = Properties.Resources.PropertyID_Pump_Command;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// Autosamplerタイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramSamplerCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // The three sampler commands have no payload, so the key's default value is written
            // out as is.
            if (src is TimeProgramData.Autosampler_Command_Rinse)
            {
                if (_tpSamplerDict.TryGetValue("Rinse", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.Autosampler_Command_Inject)
            {
                if (_tpSamplerDict.TryGetValue("Inject", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.Autosampler_Command_Spurge)
            {
                if (_tpSamplerDict.TryGetValue("Spurge", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The fixed sampler command ID matches the one CreateTimeProgramData dispatches to
                // CreateSamplerCommand.
                recordValue.ID = Properties.Resources.PropertyID_Sampler_Command;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// Ovenタイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <param name="id">作成するID</param>
        /// <param name="dict">リソース情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramOvenCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // The tests run in this order and the first match wins. Temperature and
            // LinearTemperature write doubles, the two valve positions write ints, and OvenOff
            // writes nothing but its key.
            if (src is TimeProgramData.Oven_Command_Temperature)
            {
                if (dict.TryGetValue("Temperature", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.Oven_Command_Temperature).Temperature;
                }
            }
            else if (src is TimeProgramData.Oven_Command_LinearTemp)
            {
                if (dict.TryGetValue("LinearTemperature", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.Oven_Command_LinearTemp).LinearTemperature;
                }
            }
            else if (src is TimeProgramData.Oven_Command_Off)
            {
                if (dict.TryGetValue("OvenOff", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.Oven_Command_ValveL_Position)
            {
                if (dict.TryGetValue("ValveL_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Oven_Command_ValveL_Position).Rvl;
                }
            }
            else if (src is TimeProgramData.Oven_Command_ValveR_Position)
            {
                if (dict.TryGetValue("ValveR_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Oven_Command_ValveR_Position).Rvr;
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The caller chose this ID from the command's port subclass. That lets
                // CreateTimeProgramData route the entry back to CreateOvenCommand with the same
                // port index.
                recordValue.ID = id;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// 可変波長吸光検出器(旧型)タイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <param name="id">作成するID</param>
        /// <param name="dict">リソース情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramUvdCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // This follows CreateUvdCommand key by key. A command of type UVD_Command_SPD_Plot is
            // written out under the plain Plot key, which is the key CreateUvdCommand reads.
            if (src is TimeProgramData.UVD_Command_Wavelength1)
            {
                if (dict.TryGetValue("Wavelength1", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.UVD_Command_Wavelength1).Wavelength;
                }
            }
            else if (src is TimeProgramData.UVD_Command_Wavelength2)
            {
                if (dict.TryGetValue("Wavelength2", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.UVD_Command_Wavelength2).Wavelength;
                }
            }
            else if (src is TimeProgramData.UVD_Command_Lamp)
            {
                if (dict.TryGetValue("Lamp", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.UVD_Command_Lamp).Lamp;
                }
            }
            else if (src is TimeProgramData.UVD_Command_Response)
            {
                if (dict.TryGetValue("Response", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.UVD_Command_Response).Response;
                }
            }
            else if (src is TimeProgramData.UVD_Command_PolarityType)
            {
                if (dict.TryGetValue("Polarity", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.UVD_Command_PolarityType).Polarity;
                }
            }
            else if (src is TimeProgramData.UVD_Command_CellTemperature)
            {
                if (dict.TryGetValue("CellTemperature", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.UVD_Command_CellTemperature).Temperature;
                }
            }
            else if (src is TimeProgramData.UVD_Command_Waste)
            {
                if (dict.TryGetValue("Waste", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.UVD_Command_Waste).Waste;
                }
            }
            else if (src is TimeProgramData.UVD_Command_RecorderOutputRange)
            {
                if (dict.TryGetValue("RecorderOutputRange", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.UVD_Command_RecorderOutputRange).RecorderRange;
                }
            }
            else if (src is TimeProgramData.UVD_Command_SPD_Plot)
            {
                if (dict.TryGetValue("Plot", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.UVD_Command_Zero)
            {
                if (dict.TryGetValue("Zero", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.UVD_Command_Mark)
            {
                if (dict.TryGetValue("Mark", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The ID for port A or B was chosen by GetTimeProgramCommandValue from the
                // UVD_DetA_Command or UVD_DetB_Command subclass.
                recordValue.ID = id;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// 蛍光検出器タイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <param name="id">作成するID</param>
        /// <param name="dict">リソース情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramFldCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // This follows CreateFldCommand key by key. The bool temperature flag and the int
            // analog ranges have to match the value types of their descriptions, because the
            // as-casts give null for any other type.
            if (src is TimeProgramData.FLD_Command_ExcitationWavelength1)
            {
                if (dict.TryGetValue("ExcitationWavelength1", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_ExcitationWavelength1).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_EmissionWavelength1)
            {
                if (dict.TryGetValue("EmissionWavelength1", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_EmissionWavelength1).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_ExcitationWavelength2)
            {
                if (dict.TryGetValue("ExcitationWavelength2", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_ExcitationWavelength2).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_EmissionWavelength2)
            {
                if (dict.TryGetValue("EmissionWavelength2", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_EmissionWavelength2).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_ExcitationWavelength3)
            {
                if (dict.TryGetValue("ExcitationWavelength3", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_ExcitationWavelength3).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_EmissionWavelength3)
            {
                if (dict.TryGetValue("EmissionWavelength3", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_EmissionWavelength3).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_ExcitationWavelength4)
            {
                if (dict.TryGetValue("ExcitationWavelength4", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_ExcitationWavelength4).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_EmissionWavelength4)
            {
                if (dict.TryGetValue("EmissionWavelength4", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.FLD_Command_EmissionWavelength4).Wavelength;
                }
            }
            else if (src is TimeProgramData.FLD_Command_Lamp)
            {
                if (dict.TryGetValue("Lamp", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_Lamp).XeLamp;
                }
            }
            else if (src is TimeProgramData.FLD_Command_Response)
            {
                if (dict.TryGetValue("Response", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_Response).Response;
                }
            }
            else if (src is TimeProgramData.FLD_Command_UseTemperatureControl)
            {
                if (dict.TryGetValue("UseTemperatureControl", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueBool).Value
                        = (src as TimeProgramData.FLD_Command_UseTemperatureControl).Temperature;
                }
            }
            else if (src is TimeProgramData.FLD_Command_Gain)
            {
                if (dict.TryGetValue("Gain", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_Gain).Gain;
                }
            }
            else if (src is TimeProgramData.FLD_Command_Sensitivity)
            {
                if (dict.TryGetValue("Sensitivity", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_Sensitivity).Sensitivity;
                }
            }
            else if (src is TimeProgramData.FLD_Command_AnalogOutput1Range)
            {
                if (dict.TryGetValue("AnalogOutput1Range", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_AnalogOutput1Range).RecorderRange;
                }
            }
            else if (src is TimeProgramData.FLD_Command_AnalogOutput2Range)
            {
                if (dict.TryGetValue("AnalogOutput2Range", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.FLD_Command_AnalogOutput2Range).RecorderRange;
                }
            }
            else if (src is TimeProgramData.FLD_Command_RF_Plot)
            {
                if (dict.TryGetValue("Plot", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.FLD_Command_Zero)
            {
                if (dict.TryGetValue("Zero", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.FLD_Command_Mark)
            {
                if (dict.TryGetValue("Mark", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The ID for port A or B comes from the FLD_DetA_Command or FLD_DetB_Command
                // subclass test in GetTimeProgramCommandValue.
                recordValue.ID = id;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// 示差屈折率検出器(旧型)タイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <param name="id">作成するID</param>
        /// <param name="dict">リソース情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramRidCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // This follows CreateRidCommand key by key. Actions with no value write the key's
            // default, and the other commands copy their single field.
            if (src is TimeProgramData.RID_Command_Balance)
            {
                if (dict.TryGetValue("Balance", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.RID_Command_CellTemperature)
            {
                if (dict.TryGetValue("CellTemperature", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.RID_Command_CellTemperature).Temperature;
                }
            }
            else if (src is TimeProgramData.RID_Command_Mark)
            {
                if (dict.TryGetValue("Mark", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.RID_Command_PolarityType)
            {
                if (dict.TryGetValue("Polarity", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.RID_Command_PolarityType).Polarity;
                }
            }
            else if (src is TimeProgramData.RID_Command_PurgeStart)
            {
                if (dict.TryGetValue("PurgeStart", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.RID_Command_PurgeEnd)
            {
                if (dict.TryGetValue("PurgeEnd", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }
            else if (src is TimeProgramData.RID_Command_RecorderOutputRange)
            {
                if (dict.TryGetValue("RecorderOutputRange", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.RID_Command_RecorderOutputRange).RecorderRange;
                }
            }
            else if (src is TimeProgramData.RID_Command_Response)
            {
                if (dict.TryGetValue("Response", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.RID_Command_Response).Response;
                }
            }
            else if (src is TimeProgramData.RID_Command_ThresholdLevel)
            {
                if (dict.TryGetValue("ThresholdLevel", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueDouble).Value
                        = (src as TimeProgramData.RID_Command_ThresholdLevel).ThresholdLevel;
                }
            }
            else if (src is TimeProgramData.RID_Command_Zero)
            {
                if (dict.TryGetValue("Zero", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                recordValue.ID = id;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }

        /// <summary>
        /// サブコンタイムプログラムデータコマンドを作成する。
        /// </summary>
        /// <param name="src">作成対象情報</param>
        /// <param name="id">作成するID</param>
        /// <param name="dict">リソース情報</param>
        /// <returns>作成された値</returns>
        private IUCKeyValue GetTimeProgramSubconCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValue recordValue = null;
            IUCKeyValue element = null;
            IUCKeyIdentification key = null;
            // Valve positions A to D write ints, and SolenoidValve_Position writes a string. On a
            // SUBCONB handler the solenoid and degassing keys are still found, because both
            // variants load TP_Subcon.
            if (src is TimeProgramData.Subcon_Command_ValveA_Position)
            {
                if (dict.TryGetValue("ValveA_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Subcon_Command_ValveA_Position).Valve;
                }
            }
            else if (src is TimeProgramData.Subcon_Command_ValveB_Position)
            {
                if (dict.TryGetValue("ValveB_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Subcon_Command_ValveB_Position).Valve;
                }
            }
            else if (src is TimeProgramData.Subcon_Command_ValveC_Position)
            {
                if (dict.TryGetValue("ValveC_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Subcon_Command_ValveC_Position).Valve;
                }
            }
            else if (src is TimeProgramData.Subcon_Command_ValveD_Position)
            {
                if (dict.TryGetValue("ValveD_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Subcon_Command_ValveD_Position).Valve;
                }
            }
            else if (src is TimeProgramData.Subcon_Command_SolenoidValve_Position)
            {
                if (dict.TryGetValue("SolenoidValve_Position", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueString).Value
                        = (src as TimeProgramData.Subcon_Command_SolenoidValve_Position).SolenoidValve;
                }
            }
            else if (src is TimeProgramData.Subcon_Command_DegassingUnitMode)
            {
                if (dict.TryGetValue("DegassingUnitMode", out key))
                {
                    element = (key as IUCKeyIdentificationDefault).CreateDefaultValue();
                    (element as IUCKeyValueInt).Value
                        = (src as TimeProgramData.Subcon_Command_DegassingUnitMode).DegassingUnitState;
                }
            }

            if (element != null)
            {
                recordValue = UCProperties.CreateCollection();
                // The SubconA or SubconB ID chosen by the caller matches the ID
                // CreateTimeProgramData uses to pick port A or B when reading the command back.
                recordValue.ID = id;
                (recordValue as IUCKeyValueCollection).Add(element);
            }
            return recordValue;
        }
    }
}
