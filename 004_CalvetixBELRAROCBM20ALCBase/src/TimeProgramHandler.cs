/*
 * Converts a time program between typed TimeProgramData rows and the key-value collections of the
 * property framework, and builds the descriptor that defines that property for one hardware
 * component. The builder methods configure a handler for a single component and record its port,
 * model and valve choices. CreateTimePropramDescription must run before the other interface
 * methods, because it fills that component's command dictionary and caches the Time, Comment and
 * collection descriptors that parsing and serialising read. CreateTimeProgram then checks each
 * incoming row and passes its command entry to a per-component factory. GetTimeProgramValue does
 * the reverse, matching each command object by runtime type and turning it back into a one-entry
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase.ValDat;
using Calvetix.BELRARO.CBM20A.LCBase.Resources;
using Calvetix.BELRARO.CBM20A.LCBase.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// TimeProgramDataコマンド変換・生成クラス
    /// </summary>
    public class TimeProgramHandler : RCPropertiyManager<TimeProgramData>,
        ITimeProgramHandler, ITimeProgramHandlerBuilder
    {
        #region メンバ変数        
        /// <summary>
        /// Selects the component this handler serves, and every later switch dispatches on it:
        /// dictionary loading, descriptor building and the choice of command factory. A handler
        /// that comes straight from GetBuilder keeps this SYSCON default.
        /// </summary>
        private EnumComponentID _componentID = EnumComponentID.SYSCON;                  // コンポーネントID
        /// <summary>
        /// Read only by the oven, UV, fluorescence and ISO, LPGE and BGE pump branches. In those
        /// branches it picks the command ID or the solenoid valves. The system controller, sampler
        /// and sub-controller paths never read it.
        /// </summary>
        private EnumModulePort _port = EnumModulePort.A;                            // コンポーネントのポート　拡張オーブン用
        /// <summary>
        /// Compared only against CBM20A, and only when the system controller command list is
        /// assembled; every other value gives the same four-entry list.
        /// </summary>
        private EnumSysconType _sysconModel = EnumSysconType.Unknown;                     // システムコン型番
        private bool _pumpInstalled = false;                                            // ポンプ有無
        /// <summary>
        /// Chooses which model resource is merged into the oven dictionary. Models other than
        /// CTO30A, CTO30AS, CTO20AC and CTO20A get only the common oven descriptors.
        /// </summary>
        private EnumOvenType _ovenModel = EnumOvenType.Unknown;                            // オーブン型番
        /// <summary>
        /// Each valve type picks an extra resource for its side of the oven. None, or any type that
        /// is not listed in the switch, loads nothing for that side.
        /// </summary>
        private EnumOvenValveType _ovenValveLModel = EnumOvenValveType.None;            // オーブンバルブL型番
        private EnumOvenValveType _ovenValveRModel = EnumOvenValveType.None;            // オーブンバルブR型番
        /// <summary>
        /// Used only when the component is UV, to pick SPD20A or SPD20AV descriptors on top of the
        /// common UV set.
        /// </summary>
        private EnumUvdType _uvModel = EnumUvdType.Unknown;                                // UV検出器型番

        /// <summary>
        /// Each dictionary maps a command key such as "Temperature" or "SolenoidValveA" to its
        /// descriptor. Loading clears all seven and fills only the one that matches _componentID. A
        /// command parsed for any other component therefore misses its TryGetValue lookup and fails
        /// with UnknownID.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _tpSysconDict = new Dictionary<string, IUCKeyIdentification>();            // タイムプログラム(システムコン)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpPumpDict = new Dictionary<string, IUCKeyIdentification>();              // タイムプログラム(ポンプ)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpSamplerDict = new Dictionary<string, IUCKeyIdentification>();           // タイムプログラム(オートサンプラー)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpOvenDict = new Dictionary<string, IUCKeyIdentification>();              // タイムプログラム(カラムオーブン)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpUvdDict = new Dictionary<string, IUCKeyIdentification>();               // タイムプログラム(UV検出器)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpFldDict = new Dictionary<string, IUCKeyIdentification>();               // タイムプログラム(蛍光検出器)ディクショナリ
        private Dictionary<string, IUCKeyIdentification> _tpSubconDict = new Dictionary<string, IUCKeyIdentification>();             // タイムプログラム(サブコン)ディクショナリ

        /// <summary>
        /// Set by CreateTimeProgramDesc. GetTimeProgramValue creates its result from this
        /// descriptor, so description creation has to happen before any serialisation.
        /// </summary>
        private IUCKeyIdentification _timeProgramDesc;                                  // タイムプログラム記述子
        /// <summary>
        /// Both descriptors come from the complex-type dictionary during descriptor building.
        /// CreateTimeProgramData checks incoming Time and Comment entries against them, and
        /// GetTimeProgramDataValue uses them to create the outgoing values.
        /// </summary>
        private IUCKeyIdentification _timeProgramTimeDesc;                              // タイムプログラムタイム記述子
        private IUCKeyIdentification _timeProgramCommentDesc;                           // タイムプログラムコメント記述子
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TimeProgramHandler()
        {
        }

        #region メソッド
        /// <summary>
        /// Builderインターフェースを取得する
        /// </summary>
        /// <returns>Builderインターフェース</returns>
        public static ITimeProgramHandlerBuilder GetBuilder()
        {
            // The instance returned here is never configured. Each Create method on it builds and
            // returns a fresh handler, so one builder can produce many handlers and none of them
            // shares dictionaries or descriptors with another.
            ITimeProgramHandlerBuilder builder = new TimeProgramHandler();
            return builder;
        }


        #region ITimeProgramHandlerBuilderインターフェースメソッド
        /// <summary>
        /// システムコンタイムプログラム変換クラスを生成する
        /// </summary>
        /// <returns>システムコンタイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateSysconTimeProgramDataHandler(EnumSysconType model, bool pumpInstalled)
        {
            // The object initializer can set private fields because it runs inside the class. The
            // model decides later whether the CBM20A-only Power entry heads the command list; the
            // port keeps its default because this path never reads it.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = EnumComponentID.SYSCON,
                _sysconModel = model,
                _pumpInstalled = pumpInstalled
            };
            return handler;
        }

        /// <summary>
        /// ポンプタイムプログラム変換クラスを生成する
        /// </summary>
        /// <param name="id">コンポーネントID</param>
        /// <param name="port">ポート指定</param>
        /// <returns>ポンプタイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreatePumpTimeProgramDataHandler(EnumComponentID id, EnumModulePort port)
        {
            // The id is stored without any check. The later switches treat ISO, LPGE, BGE, TGE and
            // BINPUMP as pumps, and the port matters only for ISO, LPGE and BGE. Any other id is
            // handled by whichever branch matches it, so passing SAMPLER yields a sampler handler.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = id,
                _port = port
            };
            return handler;
        }

        /// <summary>
        /// オートサンプラータイムプログラム変換クラスを生成する
        /// </summary>
        /// <returns>オートサンプラータイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateSamplerTimeProgramDataHandler()
        {
            // A sampler has no port or model. The default port A that it keeps is never read on
            // the sampler path, so every sampler handler behaves the same.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = EnumComponentID.SAMPLER
            };
            return handler;
        }

        /// <summary>
        /// カラムオーブンタイムプログラム変換クラスを生成する
        /// </summary>
        /// <param name="model">カラムオーブン型番</param>
        /// <param name="port">ポート指定</param>
        /// <returns>カラムオーブンタイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateOvenTimeProgramDataHandler(EnumOvenType model, EnumModulePort port, EnumOvenValveType valveLModel, EnumOvenValveType valveRModel)
        {
            // The port picks which of the four oven command IDs, A to D, the descriptor and the
            // serialised values carry. The model and both valve types pick the resources merged
            // into the oven dictionary.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = EnumComponentID.OVEN,
                _port = port,
                _ovenModel = model,
                _ovenValveLModel = valveLModel,
                _ovenValveRModel = valveRModel
            };
            return handler;
        }

        /// <summary>
        /// UV検出器タイムプログラム変換クラスを生成する
        /// </summary>
        /// <param name="model">UV検出器型番</param>
        /// <param name="port">ポート指定</param>
        /// <returns>UV検出器タイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateUvdTimeProgramDataHandler(EnumUvdType model, EnumModulePort port)
        {
            // Model picks the model-specific UV descriptors. Only ports A and B produce a
            // command descriptor.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = EnumComponentID.UV,
                _uvModel = model,
                _port = port
            };
            return handler;
        }

        /// <summary>
        /// 蛍光検出器タイムプログラム変換クラスを生成する
        /// </summary>
        /// <param name="port">ポート指定</param>
        /// <returns>蛍光検出器タイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateFldTimeProgramDataHandler(EnumModulePort port)
        {
            // Only ports A and B produce a command descriptor for the fluorescence detector.
            ITimeProgramHandler handler = new TimeProgramHandler
            {
                _componentID = EnumComponentID.RF,
                _port = port
            };
            return handler;
        }

        /// <summary>
        /// サブコンタイムプログラム変換クラスを生成する
        /// </summary>
        /// <param name="port">ポート指定</param>
        /// <returns>サブコンタイムプログラム変換クラス</returns>
        public ITimeProgramHandler CreateSubconTimeProgramDataHandler(EnumModulePort port)
        {
            // Declared as the concrete type so the private component ID can be assigned after
            // construction. Both sub-controller variants later load the same TP_Subcon table, and
            // only the component ID tells them apart.
            TimeProgramHandler handler = new TimeProgramHandler();
            // Port A maps to sub-controller A. Every other port, including C and D, maps to B.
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
        #endregion


        #region ITimeProgramHandlerインターフェースメソッド
        /// <summary>
        /// タイムプログラム記述子を生成する
        /// </summary>
        /// <returns>タイムプログラム記述子</returns>
        public IUCKeyIdentification CreateTimePropramDescription()
        {
            // Loading has to come first. CreateTimeProgramDesc indexes the complex-type dictionary
            // and the component dictionary that this call fills, and it fails on a missing key if
            // they are empty.
            LoadTimeProgramPropertyDescription();

            CreateTimeProgramDesc();

            // The same descriptor stays cached in the field. A later call rebuilds everything and
            // replaces it.
            return _timeProgramDesc;
        }

        /// <summary>
        /// RCキーコレクションからタイムプログラムリスト生成する
        /// </summary>
        /// <param name="value">RCキーコレクション</param>
        /// <param name="result">結果</param>
        /// <returns>タイムプログラムリスト</returns>
        public List<TimeProgramData> CreateTimeProgram(IUCKeyValue value, out EResourceResult result)
        {
            // Only a collection is accepted here; any other value kind is InvalidType, while
            // malformed content further in is reported as UnknownID.
            IUCKeyValueCollection valueTp = value as IUCKeyValueCollection;
            // Any value that is not a collection is refused at the top, before any row is looked
            // at.
            if (valueTp == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            // Holds the code of the first failure. It is copied into result only when the loop
            // breaks.
            EResourceResult res = EResourceResult.UnknownID;
            List<TimeProgramData> tpList = new List<TimeProgramData>();

            IUCKeyValue[] valuesList = valueTp.Entries;
            bool ret = true;
            // A null or zero-length entry array skips the loop and leaves ret true. An empty
            // collection therefore returns OK with an empty list rather than null.
            if (valuesList != null)
            {
                for (int i=0, count=valuesList.Length; i<count; i++)
                {
                    // Every row must carry the literal ID "TimeProgramData". The first null or
                    // mismatched row stops the loop, and the list built so far is thrown away
                    // instead of being returned in part.
                    if (valuesList[i] == null || valuesList[i].ID != "TimeProgramData")
                    {
                        ret = false;
                        res = EResourceResult.UnknownID;
                        break;
                    }

                    // The row's own result code replaces res. A failing row reports its specific
                    // reason, such as InvalidType when the row is not a collection or a code from
                    // a value check.
                    TimeProgramData tp = CreateTimeProgramData(valuesList[i], out res);
                    if (tp == null)
                    {
                        ret = false;
                        break;
                    }

                    // Rows are appended in input order. The list is not sorted by Time here.
                    tpList.Add(tp);
                }
            }

            // Reached with ret still true only when every row parsed, including the case where
            // there were no rows at all.
            if (ret)
            {
                result = EResourceResult.OK;
                return tpList;
            }

            // On failure the caller gets null together with the first failure's code, never a
            // partial list.
            result = res;
            return null;
        }

        /// <summary>
        /// Tells whether a property ID names the time program collection. It uses the same resource
        /// string that CreateTimeProgramDesc gives the collection descriptor.
        /// </summary>
        public bool IsTimeProgramProperty(string id)
        {
            // string.Equals(string) compares ordinally and case-sensitively, so the ID has to
            // match the resource string exactly.
            return id.Equals(Properties.Resources.PropertyID_TimeProgram);
        }

        /// <summary>
        /// タイムプログラムRCキーコレクションを取得する
        /// </summary>
        /// <param name="timeProgram">タイムプログラムリスト</param>
        /// <returns>タイムプログラムRCキーコレクション</returns>
        public IUCKeyValue GetTimeProgramValue(List<TimeProgramData> timeProgram)
        {
            // Starts from the default value of the cached collection descriptor, so
            // CreateTimePropramDescription must have run on this handler first. The cast assumes
            // the descriptor supports default creation, as the one built by
            // RCPropertyDescription.CreateCollection does here.
            IUCKeyValue valueTp = ((IUCKeyIdentificationDefault)_timeProgramDesc).CreateDefaultValue();

            // A null list adds nothing and returns the descriptor's default value as it is.
            if (timeProgram != null)
            {
                foreach (TimeProgramData tp in timeProgram)
                {
                    // A row whose command this handler cannot express comes back null and is
                    // skipped. For example, three rows where one holds a pump command, sent to an
                    // oven handler, give a collection with two entries.
                    IUCKeyValue value = GetTimeProgramDataValue(tp);
                    if (value != null)
                    {
                        ((IUCKeyValueCollection)valueTp).Add(value);
                    }
                }
            }

            return valueTp;
        }
        #endregion


        /// <summary>
        /// タイムプログラムプロパティーの記述子ディクショナリを追加読み込みする
        /// </summary>
        private void LoadTimeProgramPropertyDescription()
        {
            // 複合型読込み
            LoadComplexTypeDescriptions(TP_Common.ResourceManager);

            // 記述子ディクショナリをクリア
            _tpSysconDict.Clear();
            // All seven dictionaries are cleared, not just the current component's, so a repeated
            // description build starts from empty tables and stale keys from an earlier build
            // cannot linger.
            _tpPumpDict.Clear();
            _tpSamplerDict.Clear();
            _tpOvenDict.Clear();
            _tpUvdDict.Clear();
            _tpFldDict.Clear();
            _tpSubconDict.Clear();

            // 名前付文字列共用リソース読込み
            ResourceManager namedStringsManager = NamedStrings.ResourceManager;
            LoadNamedStrings(namedStringsManager);

            // Only the dictionary for this handler's component is filled. A component ID that
            // matches none of these cases leaves all seven empty, and every command lookup then
            // fails.
            switch (_componentID)
            {
                case EnumComponentID.SYSCON:
                    LoadDescriptions(TP_Syscon.ResourceManager, _tpSysconDict);
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.LPGE:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                // The five pump variants share one TP_Pump table. Which solenoid valves a variant
                // exposes is decided later, when the pump command descriptor is built.
                case EnumComponentID.BINPUMP:
                    LoadDescriptions(TP_Pump.ResourceManager, _tpPumpDict);
                    break;
                case EnumComponentID.SAMPLER:
                    LoadDescriptions(TP_Sampler.ResourceManager, _tpSamplerDict);
                    break;
                case EnumComponentID.OVEN:
                    // Oven and UV descriptors are merged from several resources, so these cases
                    // call helpers that load a common table plus model or valve extras into the
                    // one dictionary.
                    LoadTimeProgramPropertyDescription_Oven(_ovenModel, _ovenValveLModel, _ovenValveRModel, _tpOvenDict);
                    break;
                case EnumComponentID.UV:
                    LoadTimeProgramPropertyDescription_Uvd(_uvModel, _tpUvdDict);
                    break;
                case EnumComponentID.RF:
                    LoadDescriptions(TP_Fld.ResourceManager, _tpFldDict);
                    break;
                // SUBCON and SUBCONB load the same resource into the same dictionary. The
                // six-entry or four-entry command list is decided in
                // CreateTimeProgramSubconCommandDesc from the command ID.
                case EnumComponentID.SUBCON:
                    LoadDescriptions(TP_Subcon.ResourceManager, _tpSubconDict);
                    break;
                case EnumComponentID.SUBCONB:
                    LoadDescriptions(TP_Subcon.ResourceManager, _tpSubconDict);
                    break;
            }
       }

        /// <summary>
        /// タイムプログラムOven記述子ディクショナリ読込み
        /// </summary>
        /// <param name="model">型番</param>
        /// <param name="rvL">バルブL</param>
        /// <param name="rvR">バルブR</param>
        /// <param name="dict">記述子ディクショナリ</param>
        private void LoadTimeProgramPropertyDescription_Oven(
            EnumOvenType model, EnumOvenValveType rvL, EnumOvenValveType rvR, 
            Dictionary<string, IUCKeyIdentification> dict)
        {
            // 共通
            LoadDescriptions(TP_Oven.ResourceManager, dict);

            // The model table is added on top of the common oven table. For example, a CTO30AS
            // oven gets TP_Oven plus TP_CTO30A, and a model outside the four listed gets TP_Oven
            // alone.
            switch (model)
            {
                case EnumOvenType.CTO30A:
                case EnumOvenType.CTO30AS:
                    LoadDescriptions(TP_CTO30A.ResourceManager, dict);
                    break;
                case EnumOvenType.CTO20AC:
                case EnumOvenType.CTO20A:
                    LoadDescriptions(TP_CTO20AC.ResourceManager, dict);
                    break;
            }

            // FCV12AH and FCV32AH share the TP_RVL2 table, and FCV14AH uses TP_RVL6. The command
            // descriptor adds ValveL_Position only when the dictionary holds that key, which ties
            // this choice to whether a left valve command is offered.
            switch (rvL)
            {
                case EnumOvenValveType.FCV12AH:
                case EnumOvenValveType.FCV32AH:
                    LoadDescriptions(TP_RVL2.ResourceManager, dict);
                    break;
                case EnumOvenValveType.FCV14AH:
                    LoadDescriptions(TP_RVL6.ResourceManager, dict);
                    break;
            }

            // Mirrors the left-valve switch for the right side with TP_RVR2 and TP_RVR6, and it is
            // checked in the same way through the ValveR_Position key.
            switch (rvR)
            {
                case EnumOvenValveType.FCV12AH:
                case EnumOvenValveType.FCV32AH:
                    LoadDescriptions(TP_RVR2.ResourceManager, dict);
                    break;
                case EnumOvenValveType.FCV14AH:
                    LoadDescriptions(TP_RVR6.ResourceManager, dict);
                    break;
            }
        }

        /// <summary>
        /// タイムプログラムUvd記述子ディクショナリ読込み
        /// </summary>
        /// <param name="model">型番</param>
        /// <param name="dict">記述子ディクショナリ</param>
        private void LoadTimeProgramPropertyDescription_Uvd(EnumUvdType model, Dictionary<string, IUCKeyIdentification> dict)
        {
            // 共通
            LoadDescriptions(TP_Uvd.ResourceManager, dict);

            // SPD20A and SPD20AV each merge their own table. CreateTimeProgramUvdCommandDesc looks
            // up eleven fixed keys in this dictionary, so together the common and model tables
            // must supply all of them.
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
        /// タイムプログラム記述子を設定する
        /// </summary>
        private void CreateTimeProgramDesc()
        {
            // The row descriptor is built first because the collection descriptor below uses it as
            // the element type of the list.
            IUCKeyIdentification tpDataDesc = CreateTimeProgramDataDesc();
            IUCKeyIdentification[] desc = new IUCKeyIdentification[] { tpDataDesc };
            // The collection's default value is a list built from the row descriptor through
            // RCProperties.CreateList.
            IUCKeyValueCollection defList = RCProperties.CreateList(tpDataDesc);
            // The top-level time program property is ReadWrite, while each command collection
            // built below is ReadOnly.
            IUCKeyIdentification rcDesc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_TimeProgram, Properties.Resources.PropertyName_TimeProgram,
                desc, defList, eKeyIdentificationAccessModeTypes.ReadWrite);

            _timeProgramDesc = rcDesc;
        }

        /// <summary>
        /// タイムプログラムデータ記述子を設定する
        /// </summary>
        /// <returns>タイムプログラムデータ記述子</returns>
        private IUCKeyIdentification CreateTimeProgramDataDesc()
        {
            IUCKeyIdentification desc;

            List<IUCKeyIdentification> refDesc = null;

            // Time and Comment come from the complex-type dictionary that
            // LoadComplexTypeDescriptions fills from TP_Common, and both keys must be present.
            // Caching them in fields lets row parsing and row serialising reuse the same
            // descriptors.
            _timeProgramTimeDesc = _complexTypeDict["Time"];
            _timeProgramCommentDesc = _complexTypeDict["Comment"];
            // The order is Time, Comment, then the command. The default list below depends on
            // indices 0 and 1 being Time and Comment, and GetTimeProgramDataValue writes rows in
            // this same order.
            refDesc = new List<IUCKeyIdentification>();
            refDesc.Add(_timeProgramTimeDesc);
            refDesc.Add(_timeProgramCommentDesc);

            // At most one command descriptor is appended, and it is chosen by component. An ID
            // that matches no case leaves the row descriptor with only Time and Comment.
            switch (_componentID)
            {
                case EnumComponentID.SYSCON:
                    refDesc.Add(CreateTimeProgramSysconCommandDesc());
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.LPGE:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.BINPUMP:
                    refDesc.Add(CreateTimeProgramPumpCommandDesc(_tpPumpDict));
                    break;
                case EnumComponentID.SAMPLER:
                    refDesc.Add(CreateTimeProgramSamplerCommandDesc(_tpSamplerDict));
                    break;
                case EnumComponentID.OVEN:
                    // The port changes only the command ID and name. All four ports read the same
                    // oven dictionary.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            refDesc.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenA_Command, Properties.Resources.PropertyName_OvenA_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.B:
                            refDesc.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenB_Command, Properties.Resources.PropertyName_OvenB_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.C:
                            refDesc.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenC_Command, Properties.Resources.PropertyName_OvenC_Command, _tpOvenDict));
                            break;
                        case EnumModulePort.D:
                            refDesc.Add(CreateTimeProgramOvenCommandDesc(Properties.Resources.PropertyID_OvenD_Command, Properties.Resources.PropertyName_OvenD_Command, _tpOvenDict));
                            break;
                    }
                    break;
                case EnumComponentID.UV:
                    // A UV handler on port C or D adds no command descriptor, so its row
                    // descriptor holds just Time and Comment.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            refDesc.Add(CreateTimeProgramUvdCommandDesc(Properties.Resources.PropertyID_UVA_Command, Properties.Resources.PropertyName_UVA_Command, _tpUvdDict));
                            break;
                        case EnumModulePort.B:
                            refDesc.Add(CreateTimeProgramUvdCommandDesc(Properties.Resources.PropertyID_UVB_Command, Properties.Resources.PropertyName_UVB_Command, _tpUvdDict));
                            break;
                    }
                    break;
                case EnumComponentID.RF:
                    // As with UV, a fluorescence handler on port C or D adds nothing here, and its
                    // rows describe only Time and Comment.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            refDesc.Add(CreateTimeProgramFldCommandDesc(Properties.Resources.PropertyID_RFA_Command, Properties.Resources.PropertyName_RFA_Command, _tpFldDict));
                            break;
                        case EnumModulePort.B:
                            refDesc.Add(CreateTimeProgramFldCommandDesc(Properties.Resources.PropertyID_RFB_Command, Properties.Resources.PropertyName_RFB_Command, _tpFldDict));
                            break;
                        }
                    break;
                // SUBCON always uses the A command ID and SUBCONB the B one. That ID then sets the
                // size of the command list.
                case EnumComponentID.SUBCON:
                    refDesc.Add(CreateTimeProgramSubconCommandDesc(Properties.Resources.PropertyID_SubconA_Command, Properties.Resources.PropertyName_SubconA_Command, _tpSubconDict));
                    break;
                case EnumComponentID.SUBCONB:
                    refDesc.Add(CreateTimeProgramSubconCommandDesc(Properties.Resources.PropertyID_SubconB_Command, Properties.Resources.PropertyName_SubconB_Command, _tpSubconDict));
                    break;
            }
            // The default row holds default Time and Comment values only. No command default is
            // added, because the command collections below are built with a null default.
            IUCKeyValueCollection defList = RCProperties.CreateCollection();
            defList.Add(((IUCKeyIdentificationDefault)refDesc[0]).CreateDefaultValue());
            defList.Add(((IUCKeyIdentificationDefault)refDesc[1]).CreateDefaultValue());

            // The data ID resource is passed for both the ID and the display name of the row
            // descriptor.
            desc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_TimeProgramData, Properties.Resources.PropertyID_TimeProgramData,
                refDesc.ToArray(), defList, eKeyIdentificationAccessModeTypes.ReadWrite);

            return desc;
        }

        /// <summary>
        /// システムコンタイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <returns>システムコンタイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramSysconCommandDesc()
        {
            IUCKeyIdentification desc;
            
            IUCKeyIdentification[] refDesc = null;

            // Only CBM20A offers the Power command, which is placed first. All other models get
            // Event, Start, Stop and Purge.
            if (_sysconModel == EnumSysconType.CBM20A)
            {
                refDesc = new IUCKeyIdentification[5];
                refDesc[0] = _tpSysconDict["Power"];
                refDesc[1] = _tpSysconDict["Event"];
                refDesc[2] = _tpSysconDict["Start"];
                refDesc[3] = _tpSysconDict["Stop"];
                refDesc[4] = _tpSysconDict["Purge"];
            }
            else
            {
                refDesc = new IUCKeyIdentification[4];
                refDesc[0] = _tpSysconDict["Event"];
                refDesc[1] = _tpSysconDict["Start"];
                refDesc[2] = _tpSysconDict["Stop"];
                refDesc[3] = _tpSysconDict["Purge"];
            }

            // Read-only with no default value. The command ID string is also passed as the name,
            // whereas pump, sampler and the port-specific commands pass a separate name resource.
            desc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Syscon_Command, Properties.Resources.PropertyID_Syscon_Command,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }
 
        /// <summary>
        /// ポンプタイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="dict">ポンプタイムプログラムディクショナリ</param>
        /// <returns>ポンプタイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramPumpCommandDesc(Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            IUCKeyIdentification[] refDesc = null;

            // The pump variant fixes how many solenoid valves appear. For example, a TGE pump
            // exposes A, B and C, and a BINPUMP exposes A only.
            switch (_componentID)
            {
                case EnumComponentID.ISO:
                case EnumComponentID.LPGE:
                    refDesc = new IUCKeyIdentification[1];
                    // ISO and LPGE pumps expose a single valve named after the port. For example,
                    // port C gives SolenoidValveC only. A port outside A to D leaves that one slot
                    // null.
                    switch (_port)
                    {
                        case EnumModulePort.A:
                            refDesc[0] = dict["SolenoidValveA"];
                            break;
                        case EnumModulePort.B:
                            refDesc[0] = dict["SolenoidValveB"];
                            break;
                        case EnumModulePort.C:
                            refDesc[0] = dict["SolenoidValveC"];
                            break;
                        case EnumModulePort.D:
                            refDesc[0] = dict["SolenoidValveD"];
                            break;
                    }
                    break;
                case EnumComponentID.BGE:
                    refDesc = new IUCKeyIdentification[2];
                    // On port A a high-pressure pump gets valves A and B. Any other port gets C and
                    // D.
                    if (_port == EnumModulePort.A)
                    {
                        refDesc[0] = dict["SolenoidValveA"];
                        refDesc[1] = dict["SolenoidValveB"];
                    }
                    else
                    {
                        refDesc[0] = dict["SolenoidValveC"];
                        refDesc[1] = dict["SolenoidValveD"];
                    }
                    break;
                case EnumComponentID.TGE:
                    refDesc = new IUCKeyIdentification[3];
                    refDesc[0] = dict["SolenoidValveA"];
                    refDesc[1] = dict["SolenoidValveB"];
                    refDesc[2] = dict["SolenoidValveC"];
                    break;
                case EnumComponentID.BINPUMP:
                    refDesc = new IUCKeyIdentification[1];
                    refDesc[0] = dict["SolenoidValveA"];
                    break;
            }

            // Unlike the system controller command, this collection takes its display name from
            // PropertyName_Pump_Command.
            desc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Pump_Command, Properties.Resources.PropertyName_Pump_Command,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// オートサンプラータイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="dict">オートサンプラータイムプログラムディクショナリ</param>
        /// <returns>オートサンプラータイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramSamplerCommandDesc(Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            IUCKeyIdentification[] refDesc = null;

            // The sampler offers exactly these three commands, with no dependence on port or
            // model. All three keys must be present in TP_Sampler.
            refDesc = new IUCKeyIdentification[3];
            refDesc[0] = dict["Rinse"];
            refDesc[1] = dict["Inject"];
            refDesc[2] = dict["Spurge"];
            desc = RCPropertyDescription.CreateCollection(
                Properties.Resources.PropertyID_Sampler_Command, Properties.Resources.PropertyName_Sampler_Command,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// カラムオーブンタイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="id">カラムオーブンのID</param>
        /// <param name="name">カラムオーブンの名前</param>
        /// <param name="dict">カラムオーブンタイムプログラムディクショナリ</param>
        /// <returns>カラムオーブンタイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramOvenCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            // A list is used because the entry count depends on which valve tables were loaded,
            // from three to five.
            List<IUCKeyIdentification> refDesc = new List<IUCKeyIdentification>();

            // These three entries are required and must come from the common oven table, since the
            // indexer throws on a missing key.
            refDesc.Add(dict["Temperature"]);
            refDesc.Add(dict["LinearTemperature"]);
            refDesc.Add(dict["OvenOff"]);

            // Valve positions are optional. For example, with a left valve loaded and none on the
            // right, the result is Temperature, LinearTemperature, OvenOff, ValveL_Position.
            if (dict.ContainsKey("ValveL_Position"))
            {
                refDesc.Add(dict["ValveL_Position"]);
            }

            if (dict.ContainsKey("ValveR_Position"))
            {
                refDesc.Add(dict["ValveR_Position"]);
            }

            desc = RCPropertyDescription.CreateCollection(
                id, name,
                refDesc.ToArray(), null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// UV検出器タイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="id">UV検出器のID</param>
        /// <param name="name">UV検出器の名前</param>
        /// <param name="dict">UV検出器タイムプログラムディクショナリ</param>
        /// <returns>UV検出器タイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramUvdCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            IUCKeyIdentification[] refDesc = null;

            // The eleven UV commands appear in this fixed order for both ports. Only the ID and
            // name arguments differ between UVA and UVB.
            refDesc = new IUCKeyIdentification[11];
            refDesc[0] = dict["Wavelength1"];
            refDesc[1] = dict["Wavelength2"];
            refDesc[2] = dict["Lamp"];
            refDesc[3] = dict["Response"];
            refDesc[4] = dict["Polarity"];
            refDesc[5] = dict["CellTemperature"];
            refDesc[6] = dict["Waste"];
            refDesc[7] = dict["RecorderOutputRange"];
            refDesc[8] = dict["Plot"];
            refDesc[9] = dict["Zero"];
            refDesc[10] = dict["Mark"];

            desc = RCPropertyDescription.CreateCollection(
                id, name,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// 蛍光検出器タイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="id">蛍光検出器のID</param>
        /// <param name="name">蛍光検出器の名前</param>
        /// <param name="dict">蛍光検出器タイムプログラムディクショナリ</param>
        /// <returns>蛍光検出器タイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramFldCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            IUCKeyIdentification[] refDesc = null;

            // Eighteen fluorescence commands in a fixed order. The four excitation wavelengths
            // come first, then the four emission wavelengths, then lamp and detector settings,
            // with Plot, Zero and Mark last.
            refDesc = new IUCKeyIdentification[18];
            refDesc[0] = dict["ExcitationWavelength1"];
            refDesc[1] = dict["ExcitationWavelength2"];
            refDesc[2] = dict["ExcitationWavelength3"];
            refDesc[3] = dict["ExcitationWavelength4"];
            refDesc[4] = dict["EmissionWavelength1"];
            refDesc[5] = dict["EmissionWavelength2"];
            refDesc[6] = dict["EmissionWavelength3"];
            refDesc[7] = dict["EmissionWavelength4"];
            refDesc[8] = dict["Lamp"];
            refDesc[9] = dict["Response"];
            refDesc[10] = dict["UseTemperatureControl"];
            refDesc[11] = dict["Gain"];
            refDesc[12] = dict["Sensitivity"];
            refDesc[13] = dict["AnalogOutput1Range"];
            refDesc[14] = dict["AnalogOutput2Range"];
            refDesc[15] = dict["Plot"];
            refDesc[16] = dict["Zero"];
            refDesc[17] = dict["Mark"];

            desc = RCPropertyDescription.CreateCollection(
                id, name,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// サブコンタイムプログラムコマンド記述子を設定する
        /// </summary>
        /// <param name="id">サブコンのID</param>
        /// <param name="name">サブコンの名前</param>
        /// <param name="dict">サブコンタイムプログラムディクショナリ</param>
        /// <returns>サブコンタイムプログラムコマンド記述子</returns>
        private IUCKeyIdentification CreateTimeProgramSubconCommandDesc(string id, string name, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyIdentification desc;

            IUCKeyIdentification[] refDesc = null;

            // Sub-controller A gets six entries and B gets four. B's list stops after
            // ValveD_Position.
            if (id.Equals(Properties.Resources.PropertyID_SubconA_Command))
            {
                refDesc = new IUCKeyIdentification[6];
            }
            else
            {
                refDesc = new IUCKeyIdentification[4];
            }
            refDesc[0] = dict["ValveA_Position"];
            refDesc[1] = dict["ValveB_Position"];
            refDesc[2] = dict["ValveC_Position"];
            refDesc[3] = dict["ValveD_Position"];

            // The second identical test fills the two extra slots that exist only in A's six-entry
            // array, so both tests must stay in step with the array size chosen above.
            if (id.Equals(Properties.Resources.PropertyID_SubconA_Command))
            {
                refDesc[4] = dict["SolenoidValve_Position"];
                refDesc[5] = dict["DegassingUnitMode"];
            }

            desc = RCPropertyDescription.CreateCollection(
                id, name,
                refDesc, null, eKeyIdentificationAccessModeTypes.ReadOnly);

            return desc;
        }

        /// <summary>
        /// タイムプログラムデータ生成
        /// </summary>
        /// <param name="value">RCキーコレクション</param>
        /// <param name="result">結果</param>
        /// <returns>タイムプログラムデータ</returns>
        private TimeProgramData CreateTimeProgramData(IUCKeyValue value, out EResourceResult result)
        {
            // Starts pessimistic, so any path that leaves the loop without a later assignment
            // reports UnknownID.
            result = EResourceResult.UnknownID;

            // A row that is not a collection fails with InvalidType before any flag is touched.
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            // The row object is filled entry by entry and returned only if every check below
            // passes.
            TimeProgramData tp = new TimeProgramData();
            TimeProgramData.CommandBase command = null;

            IUCKeyValue[] valueList = valueCollection.Entries;

            // The entries inside a row may come in any order, and each one is classified by its ID
            // alone.
            int count = valueList.Length;

            bool ret = true;
            // These flags record which parts have been seen. They catch duplicates inside the loop
            // and allow the check after it that Time and a command are present.
            bool blTime = false;
            bool blComment = false;
            bool blCommand = false;

            for (int i = 0; i < count; i++)
            {
                if (valueList[i].ID == "Time")
                {
                    // A second Time entry in the same row is refused with UnknownID instead of
                    // overwriting the first.
                    if (blTime)
                    {
                        ret = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }

                    // The Time entry is checked against the cached Time descriptor. On refusal,
                    // the code that CheckSetValue wrote into result is what the caller sees.
                    ret = RCPropertyDescription.CheckSetValue(_timeProgramTimeDesc, valueList[i], out result);

                    if (!ret)
                    {
                        break;
                    }
                    // Cast to a double value to read the time. Until this point the row's Time
                    // keeps whatever default TimeProgramData gives it.
                    tp.Time = ((IUCKeyValueDouble)valueList[i]).Value;
                    blTime = true;
                }
                else if (valueList[i].ID == "Comment")
                {
                    // A duplicate Comment is refused in the same way as a duplicate Time.
                    if (blComment)
                    {
                        ret = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }

                    ret = RCPropertyDescription.CheckSetValue(_timeProgramCommentDesc, valueList[i], out result);

                    if (!ret)
                    {
                        break;
                    }
                    // Read as a string value. A row without a Comment entry leaves Comment at its
                    // default.
                    tp.Comment = ((IUCKeyValueString)valueList[i]).Value;
                    blComment = true;
                }
                else
                {
                    // Any ID other than Time or Comment counts as a command. A second one is
                    // refused, so each row holds exactly one command.
                    if (blCommand)
                    {
                        ret = false;
                        result = EResourceResult.UnknownID;
                        break;
                    }

                    // The command ID picks both the factory and the port index passed to it. The
                    // oven uses A=0 to D=3, while UV, fluorescence and sub-controller use A=0 and
                    // B=1.
                    if (valueList[i].ID == Properties.Resources.PropertyID_Syscon_Command)
                    {
                        command = CreateSysconCommand(valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_Pump_Command)
                    {
                        command = CreatePumpCommand(valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_Sampler_Command)
                    {
                        command = CreateSamplerCommand(valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_OvenA_Command)
                    {
                        command = CreateOvenCommand(0, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_OvenB_Command)
                    {
                        command = CreateOvenCommand(1, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_OvenC_Command)
                    {
                        command = CreateOvenCommand(2, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_OvenD_Command)
                    {
                        command = CreateOvenCommand(3, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_UVA_Command)
                    {
                        command = CreateUvdCommand(0, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_UVB_Command)
                    {
                        command = CreateUvdCommand(1, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_RFA_Command)
                    {
                        command = CreateFldCommand(0, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_RFB_Command)
                    {
                        command = CreateFldCommand(1, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_SubconA_Command)
                    {
                        command = CreateSubconCommand(0, valueList[i], out result);
                    }
                    else
                    if (valueList[i].ID == Properties.Resources.PropertyID_SubconB_Command)
                    {
                        command = CreateSubconCommand(1, valueList[i], out result);
                    }

                    // command is still null here whenever no earlier command was accepted. An ID
                    // that matches none of the branches therefore fails the row, just as a factory
                    // that returned null does.
                    if (command == null)
                    {
                        ret = false;
                        break;
                    }
                    // Only the command object is stored on the row. Its port and kind are carried
                    // by the command's type.
                    tp.Command = command;
                    blCommand = true;
                }
            }

            // The mandatory-part check runs only if nothing failed earlier, so a more specific
            // earlier code is not replaced by UnknownID.
            if (ret)
            {
                // Time and a command are mandatory and Comment is optional. A row such as
                // {Time=1.5} alone is therefore UnknownID.
                if (!blTime || !blCommand)
                {
                    result = EResourceResult.UnknownID;
                    ret = false;
                }
            }

            if (ret)
            {
                // OK is set only at this point, after every entry passed and Time and a command
                // were both found.
                result = EResourceResult.OK;
                return tp;
            }

            // On failure result keeps the code set at the point of failure.
            return null;
        }

        /// <summary>
        /// コマンド生成(システムコン)
        /// </summary>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateSysconCommand(IUCKeyValue value, out EResourceResult result)
        {
            // The command entry must itself be a collection wrapping the actual command value,
            // which is the shape GetTimeProgramSysconCommandValue produces.
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            // Only the first entry of the command collection is used. For example, a collection
            // holding Start then Stop gives a Start command, and the Stop is ignored.
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // The command ID must belong to this handler's dictionary. For example, a Power
            // command sent to a non-CBM20A system controller is refused, because its key was never
            // loaded.
            if (!_tpSysconDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            // Reset before the check so that a refusal from CheckSetValue reports UnknownID
            // unless it sets a more specific code.
            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // The case is chosen from the descriptor ID found in the lookup. Power, Event and
            // Purge carry an int value, while Start and Stop carry nothing.
            switch (desc.ID)
            {
                case "Power":
                    ret = new TimeProgramData.Syscon_Command_Power();
                    ((TimeProgramData.Syscon_Command_Power)ret).Power = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Event":
                    ret = new TimeProgramData.Syscon_Command_Event();
                    ((TimeProgramData.Syscon_Command_Event)ret).Event = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Start":
                    ret = new TimeProgramData.Syscon_Command_Start();
                    break;
                case "Stop":
                    ret = new TimeProgramData.Syscon_Command_Stop();
                    break;
                case "Purge":
                    ret = new TimeProgramData.Syscon_Command_Purge();
                    ((TimeProgramData.Syscon_Command_Purge)ret).Purge = ((IUCKeyValueInt)valueCom).Value;
                    break;
            }

            // Reached only after the lookup and the value check both succeeded.
            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(ポンプ)
        /// </summary>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreatePumpCommand(IUCKeyValue value, out EResourceResult result)
        {
            // Same shape as the system controller parse: a wrapping collection whose first entry
            // is the valve command. Extra entries are ignored.
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // The valve key has to be in the pump dictionary, which holds entries only when this
            // handler was built for a pump component.
            if (!_tpPumpDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // All four valve commands read a string value into SolenoidValve. The class chosen, A
            // to D, records which valve it is.
            switch (desc.ID)
            {
                case "SolenoidValveA":
                    ret = new TimeProgramData.Pump_Command_SolenoidValveA();
                    ((TimeProgramData.Pump_Command_SolenoidValveA)ret).SolenoidValve = ((IUCKeyValueString)valueCom).Value;
                    break;
                case "SolenoidValveB":
                    ret = new TimeProgramData.Pump_Command_SolenoidValveB();
                    ((TimeProgramData.Pump_Command_SolenoidValveB)ret).SolenoidValve = ((IUCKeyValueString)valueCom).Value;
                    break;
                case "SolenoidValveC":
                    ret = new TimeProgramData.Pump_Command_SolenoidValveC();
                    ((TimeProgramData.Pump_Command_SolenoidValveC)ret).SolenoidValve = ((IUCKeyValueString)valueCom).Value;
                    break;
                case "SolenoidValveD":
                    ret = new TimeProgramData.Pump_Command_SolenoidValveD();
                    ((TimeProgramData.Pump_Command_SolenoidValveD)ret).SolenoidValve = ((IUCKeyValueString)valueCom).Value;
                    break;
            }

            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(オートサンプラー)
        /// </summary>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateSamplerCommand(IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // Fails with UnknownID unless this is a sampler handler whose table holds the command
            // key.
            if (!_tpSamplerDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // Sampler commands carry no value. The entry's value was still checked above, but only
            // its ID picks the class.
            switch (desc.ID)
            {
                case "Rinse":
                    ret = new TimeProgramData.Autosampler_Command_Rinse();
                    break;
                case "Inject":
                    ret = new TimeProgramData.Autosampler_Command_Inject();
                    break;
                case "Spurge":
                    ret = new TimeProgramData.Autosampler_Command_Spurge();
                    break;
            }

            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(カラムオーブン:共通部)
        /// </summary>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="port">ポート番号[A=0,B=1,C=2,D=3]</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateOvenCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // The port number does not affect the lookup. Every oven port uses the same
            // dictionary, and the port reaches the command only through Create.
            if (!_tpOvenDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // The port index from the caller goes to each command type's Create factory.
            // Temperature and LinearTemperature read doubles, the valve positions read ints, and
            // OvenOff reads nothing.
            switch (desc.ID)
            {
                case "Temperature":
                    ret = TimeProgramData.Oven_Command_Temperature.Create(port);
                    ((TimeProgramData.Oven_Command_Temperature)ret).Temperature = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "LinearTemperature":
                    ret = TimeProgramData.Oven_Command_LinearTemp.Create(port);
                    ((TimeProgramData.Oven_Command_LinearTemp)ret).LinearTemperature = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "OvenOff":
                    ret = TimeProgramData.Oven_Command_Off.Create(port);
                    break;
                case "ValveL_Position":
                    ret = TimeProgramData.Oven_Command_ValveL_Position.Create(port);
                    ((TimeProgramData.Oven_Command_ValveL_Position)ret).Rvl = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "ValveR_Position":
                    ret = TimeProgramData.Oven_Command_ValveR_Position.Create(port);
                    ((TimeProgramData.Oven_Command_ValveR_Position)ret).Rvr = ((IUCKeyValueInt)valueCom).Value;
                    break;
            }

            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(UV検出器)
        /// </summary>
        /// <param name="port">ポート番号[A=0,B=1]</param>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateUvdCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // UV A and UV B share this dictionary. Which detector the command is for comes only
            // from the port index.
            if (!_tpUvdDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // Wavelengths, cell temperature and recorder output range are read as doubles, and
            // lamp, response, polarity and waste as ints. Plot, Zero and Mark take no value.
            switch (desc.ID)
            {
                case "Wavelength1":
                    ret = TimeProgramData.UVD_Command_Wavelength1.Create(port);
                    ((TimeProgramData.UVD_Command_Wavelength1)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "Wavelength2":
                    ret = TimeProgramData.UVD_Command_Wavelength2.Create(port);
                    ((TimeProgramData.UVD_Command_Wavelength2)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "Lamp":
                    ret = TimeProgramData.UVD_Command_Lamp.Create(port);
                    ((TimeProgramData.UVD_Command_Lamp)ret).Lamp = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Response":
                    ret = TimeProgramData.UVD_Command_Response.Create(port);
                    ((TimeProgramData.UVD_Command_Response)ret).Response = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Polarity":
                    ret = TimeProgramData.UVD_Command_PolarityType.Create(port);
                    ((TimeProgramData.UVD_Command_PolarityType)ret).Polarity = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "CellTemperature":
                    ret = TimeProgramData.UVD_Command_CellTemperature.Create(port);
                    ((TimeProgramData.UVD_Command_CellTemperature)ret).Temperature = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "Waste":
                    ret = TimeProgramData.UVD_Command_Waste.Create(port);
                    ((TimeProgramData.UVD_Command_Waste)ret).Waste = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "RecorderOutputRange":
                    ret = TimeProgramData.UVD_Command_RecorderOutputRange.Create(port);
                    ((TimeProgramData.UVD_Command_RecorderOutputRange)ret).RecorderRange = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "Plot":
                    ret = TimeProgramData.UVD_Command_SPD_Plot.Create(port);
                    break;
                case "Zero":
                    ret = TimeProgramData.UVD_Command_Zero.Create(port);
                    break;
                case "Mark":
                    ret = TimeProgramData.UVD_Command_Mark.Create(port);
                    break;
            }

            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(蛍光検出器)
        /// </summary>
        /// <param name="port">ポート番号[A=0,B=1]</param>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateFldCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // Fluorescence commands are looked up in the fluorescence dictionary, which holds
            // entries only on an RF handler.
            if (!_tpFldDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // Wavelengths are doubles, and lamp, response, gain, sensitivity and both analog
            // output ranges are ints. UseTemperatureControl reads a bool into the property named
            // Temperature.
            switch (desc.ID)
            {
                case "ExcitationWavelength1":
                    ret = TimeProgramData.FLD_Command_ExcitationWavelength1.Create(port);
                    ((TimeProgramData.FLD_Command_ExcitationWavelength1)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "ExcitationWavelength2":
                    ret = TimeProgramData.FLD_Command_ExcitationWavelength2.Create(port);
                    ((TimeProgramData.FLD_Command_ExcitationWavelength2)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "ExcitationWavelength3":
                    ret = TimeProgramData.FLD_Command_ExcitationWavelength3.Create(port);
                    ((TimeProgramData.FLD_Command_ExcitationWavelength3)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "ExcitationWavelength4":
                    ret = TimeProgramData.FLD_Command_ExcitationWavelength4.Create(port);
                    ((TimeProgramData.FLD_Command_ExcitationWavelength4)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "EmissionWavelength1":
                    ret = TimeProgramData.FLD_Command_EmissionWavelength1.Create(port);
                    ((TimeProgramData.FLD_Command_EmissionWavelength1)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "EmissionWavelength2":
                    ret = TimeProgramData.FLD_Command_EmissionWavelength2.Create(port);
                    ((TimeProgramData.FLD_Command_EmissionWavelength2)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "EmissionWavelength3":
                    ret = TimeProgramData.FLD_Command_EmissionWavelength3.Create(port);
                    ((TimeProgramData.FLD_Command_EmissionWavelength3)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "EmissionWavelength4":
                    ret = TimeProgramData.FLD_Command_EmissionWavelength4.Create(port);
                    ((TimeProgramData.FLD_Command_EmissionWavelength4)ret).Wavelength = ((IUCKeyValueDouble)valueCom).Value;
                    break;
                case "Lamp":
                    ret = TimeProgramData.FLD_Command_Lamp.Create(port);
                    ((TimeProgramData.FLD_Command_Lamp)ret).XeLamp = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Response":
                    ret = TimeProgramData.FLD_Command_Response.Create(port);
                    ((TimeProgramData.FLD_Command_Response)ret).Response = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "UseTemperatureControl":
                    ret = TimeProgramData.FLD_Command_UseTemperatureControl.Create(port);
                    ((TimeProgramData.FLD_Command_UseTemperatureControl)ret).Temperature = ((IUCKeyValueBool)valueCom).Value;
                    break;
                case "Gain":
                    ret = TimeProgramData.FLD_Command_Gain.Create(port);
                    ((TimeProgramData.FLD_Command_Gain)ret).Gain = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Sensitivity":
                    ret = TimeProgramData.FLD_Command_Sensitivity.Create(port);
                    ((TimeProgramData.FLD_Command_Sensitivity)ret).Sensitivity = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "AnalogOutput1Range":
                    ret = TimeProgramData.FLD_Command_AnalogOutput1Range.Create(port);
                    ((TimeProgramData.FLD_Command_AnalogOutput1Range)ret).RecorderRange = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "AnalogOutput2Range":
                    ret = TimeProgramData.FLD_Command_AnalogOutput2Range.Create(port);
                    ((TimeProgramData.FLD_Command_AnalogOutput2Range)ret).RecorderRange = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "Plot":
                    ret = TimeProgramData.FLD_Command_RF_Plot.Create(port);
                    break;
                case "Zero":
                    ret = TimeProgramData.FLD_Command_Zero.Create(port);
                    break;
                case "Mark":
                    ret = TimeProgramData.FLD_Command_Mark.Create(port);
                    break;
            }

            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// コマンド生成(サブコン)
        /// </summary>
        /// <param name="port">ポート番号[A=0,B=1]</param>
        /// <param name="value">RCキー値コレクション</param>
        /// <param name="result">結果を返すout変数</param> 
        /// <returns></returns>
        private TimeProgramData.CommandBase CreateSubconCommand(int port, IUCKeyValue value, out EResourceResult result)
        {
            IUCKeyValueCollection valueCollection = value as IUCKeyValueCollection;
            if (valueCollection == null)
            {
                result = EResourceResult.InvalidType;
                return null;
            }

            IUCKeyValue[] valuesList = valueCollection.Entries;
            if (valuesList == null || valuesList.Length < 1 || valuesList[0] == null)
            {
                result = EResourceResult.UnknownID;
                return null;
            }
            IUCKeyValue valueCom = valuesList[0];

            IUCKeyIdentification desc = null;
            // Both sub-controller variants share one dictionary, so the lookup itself does not
            // depend on the port index.
            if (!_tpSubconDict.TryGetValue(valueCom.ID, out desc))
            {
                result = EResourceResult.UnknownID;
                return null;
            }

            result = EResourceResult.UnknownID;
            if (!RCPropertyDescription.CheckSetValue(desc, valueCom, out result))
            {
                return null;
            }

            TimeProgramData.CommandBase ret = null;

            // Valve positions and the degassing unit mode read ints, and SolenoidValve_Position
            // reads a string.
            switch (desc.ID)
            {
                case "ValveA_Position":
                    ret = TimeProgramData.Subcon_Command_ValveA_Position.Create(port);
                    ((TimeProgramData.Subcon_Command_ValveA_Position)ret).Valve = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "ValveB_Position":
                    ret = TimeProgramData.Subcon_Command_ValveB_Position.Create(port);
                    ((TimeProgramData.Subcon_Command_ValveB_Position)ret).Valve = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "ValveC_Position":
                    ret = TimeProgramData.Subcon_Command_ValveC_Position.Create(port);
                    ((TimeProgramData.Subcon_Command_ValveC_Position)ret).Valve = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "ValveD_Position":
                    ret = TimeProgramData.Subcon_Command_ValveD_Position.Create(port);
                    ((TimeProgramData.Subcon_Command_ValveD_Position)ret).Valve = ((IUCKeyValueInt)valueCom).Value;
                    break;
                case "SolenoidValve_Position":
                    ret = TimeProgramData.Subcon_Command_SolenoidValve_Position.Create(port);
                    ((TimeProgramData.Subcon_Command_SolenoidValve_Position)ret).SolenoidValve = ((IUCKeyValueString)valueCom).Value;
                    break;
                case "DegassingUnitMode":
                    ret = TimeProgramData.Subcon_Command_DegassingUnitMode.Create(port);
                    ((TimeProgramData.Subcon_Command_DegassingUnitMode)ret).DegassingUnitState = ((IUCKeyValueInt)valueCom).Value;
                    break;
            }

            // The port index passed in picks the A or B command class through Create.
            result = EResourceResult.OK;
            return ret;
        }

        /// <summary>
        /// タイムプログラムデータをRCキーコレクションにして取得する
        /// </summary>
        /// <param name="src">タイムプログラムデータ</param>
        /// <returns>タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramDataValue(TimeProgramData src)
        {
            IUCKeyValueCollection valueTp = null;

            // The command is converted first. When it has no mapping for this handler, the method
            // returns null before any Time or Comment value is created, and the caller drops the
            // row.
            IUCKeyValue valueCom = GetTimeProgramCommandValue(src.Command);
            if (valueCom != null)
            {
                // Each value is created as the descriptor's default and then overwritten, so it
                // has the descriptor's identity but carries the row's data.
                IUCKeyValue valueTime = ((IUCKeyIdentificationDefault)_timeProgramTimeDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)valueTime).Value = src.Time;

                IUCKeyValue valueComment = ((IUCKeyIdentificationDefault)_timeProgramCommentDesc).CreateDefaultValue();
                ((IUCKeyValueString)valueComment).Value = src.Comment;

                // The row is written as Time, Comment, command, matching the row descriptor.
                // Comment is always added, even when the row's Comment was never set.
                valueTp = RCProperties.CreateCollection();
                valueTp.ID = Properties.Resources.PropertyID_TimeProgramData;
                valueTp.Add(valueTime);
                valueTp.Add(valueComment);
                valueTp.Add(valueCom);
            }

            return valueTp;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(コマンドオブジェクト→RCキー値コレクション)
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private IUCKeyValue GetTimeProgramCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValue valueCom = null;
            // Dispatch is by runtime type, first the component group and then the port subtype. A
            // null src fails every is test and returns null.
            if (src is TimeProgramData.Syscon_Command)
            {
                valueCom = GetTimeProgramSysconCommandValue(src);
            }
            else
            if (src is TimeProgramData.Pump_Command)
            {
                valueCom = GetTimeProgramPumpCommandValue(src);
            }
            else
            if (src is TimeProgramData.Autosampler_Command)
            {
                valueCom = GetTimeProgramSamplerCommandValue(src);
            }
            else
            if (src is TimeProgramData.Oven_Command)
            {
                // All four oven ports read the same dictionary and differ only in the collection
                // ID. An oven command of no listed port subtype leaves the result null.
                if (src is TimeProgramData.OvenA_Command)
                {
                    valueCom = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenA_Command, _tpOvenDict);
                }
                else
                if (src is TimeProgramData.OvenB_Command)
                {
                    valueCom = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenB_Command, _tpOvenDict);
                }
                else
                if (src is TimeProgramData.OvenC_Command)
                {
                    valueCom = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenC_Command, _tpOvenDict);
                }
                else
                if (src is TimeProgramData.OvenD_Command)
                {
                    valueCom = GetTimeProgramOvenCommandValue(src, Properties.Resources.PropertyID_OvenD_Command, _tpOvenDict);
                }
            }
            else
            if (src is TimeProgramData.UVD_Command)
            {
                // A UV command that is neither the A nor the B subtype maps to nothing and leaves
                // the result null.
                if (src is TimeProgramData.UVD_DetA_Command)
                {
                    valueCom = GetTimeProgramUvdCommandValue(src, Properties.Resources.PropertyID_UVA_Command, _tpUvdDict);
                }
                else
                if (src is TimeProgramData.UVD_DetB_Command)
                {
                    valueCom = GetTimeProgramUvdCommandValue(src, Properties.Resources.PropertyID_UVB_Command, _tpUvdDict);
                }
            }
            else
            if (src is TimeProgramData.FLD_Command)
            {
                if (src is TimeProgramData.FLD_DetA_Command)
                {
                    valueCom = GetTimeProgramFldCommandValue(src, Properties.Resources.PropertyID_RFA_Command, _tpFldDict);
                }
                else
                if (src is TimeProgramData.FLD_DetB_Command)
                {
                    valueCom = GetTimeProgramFldCommandValue(src, Properties.Resources.PropertyID_RFB_Command, _tpFldDict);
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command)
            {
                // The SubconA or SubconB subtype picks the collection ID for the sub-controller
                // command.
                if (src is TimeProgramData.SubconA_Command)
                {
                    valueCom = GetTimeProgramSubconCommandValue(src, Properties.Resources.PropertyID_SubconA_Command, _tpSubconDict);
                }
                else
                if (src is TimeProgramData.SubconB_Command)
                {
                    valueCom = GetTimeProgramSubconCommandValue(src, Properties.Resources.PropertyID_SubconB_Command, _tpSubconDict);
                }
            }

            // null means the command could not be expressed for this handler.
            // GetTimeProgramDataValue then drops the row.
            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(システムコン)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <returns>システムコン用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramSysconCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // The TryGetValue calls make a command unavailable on this model, such as Power on a
            // non-CBM20A controller, produce null instead of throwing.
            if (src is TimeProgramData.Syscon_Command_Power)
            {
                if (_tpSysconDict.TryGetValue("Power", out cmdDesc))
                {
                    // Starts from the Power descriptor's default and copies the stored int over
                    // it. Event and Purge work the same way.
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Syscon_Command_Power)src).Power;
                }
            }
            else
            if (src is TimeProgramData.Syscon_Command_Event)
            {
                if (_tpSysconDict.TryGetValue("Event", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Syscon_Command_Event)src).Event;
                }
            }
            else
            if (src is TimeProgramData.Syscon_Command_Start)
            {
                if (_tpSysconDict.TryGetValue("Start", out cmdDesc))
                {
                    // Start and Stop have no payload, so the default value alone represents the
                    // command.
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.Syscon_Command_Stop)
            {
                if (_tpSysconDict.TryGetValue("Stop", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.Syscon_Command_Purge)
            {
                if (_tpSysconDict.TryGetValue("Purge", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Syscon_Command_Purge)src).Purge;
                }
            }

            // The single command value is wrapped in a collection with the system controller
            // command ID. That is the shape CreateSysconCommand expects on the way back in, where
            // the first entry is the command.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = Properties.Resources.PropertyID_Syscon_Command;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(ポンプ)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <returns>ポンプ用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramPumpCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // Only the valves loaded for this pump variant resolve. For example, a BGE pump on
            // port A drops SolenoidValveC commands.
            if (src is TimeProgramData.Pump_Command_SolenoidValveA)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveA", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueString)valueBase).Value = ((TimeProgramData.Pump_Command_SolenoidValveA)src).SolenoidValve;
                }
            }
            else
            if (src is TimeProgramData.Pump_Command_SolenoidValveB)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveB", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueString)valueBase).Value = ((TimeProgramData.Pump_Command_SolenoidValveB)src).SolenoidValve;
                }
            }
            else
            if (src is TimeProgramData.Pump_Command_SolenoidValveC)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveC", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueString)valueBase).Value = ((TimeProgramData.Pump_Command_SolenoidValveC)src).SolenoidValve;
                }
            }
            else
            if (src is TimeProgramData.Pump_Command_SolenoidValveD)
            {
                if (_tpPumpDict.TryGetValue("SolenoidValveD", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueString)valueBase).Value = ((TimeProgramData.Pump_Command_SolenoidValveD)src).SolenoidValve;
                }
            }

            // The value is wrapped under the pump command ID. Nothing is produced when the valve
            // key was not found.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = Properties.Resources.PropertyID_Pump_Command;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(オートサンプラー)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <returns>オートサンプラー用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramSamplerCommandValue(TimeProgramData.CommandBase src)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // Sampler commands carry no data, and the descriptor's default value is the whole
            // payload.
            if (src is TimeProgramData.Autosampler_Command_Rinse)
            {
                if (_tpSamplerDict.TryGetValue("Rinse", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.Autosampler_Command_Inject)
            {
                if (_tpSamplerDict.TryGetValue("Inject", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.Autosampler_Command_Spurge)
            {
                if (_tpSamplerDict.TryGetValue("Spurge", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }

            // The value is wrapped under the sampler command ID, in the same single-entry shape
            // that CreateSamplerCommand reads.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = Properties.Resources.PropertyID_Sampler_Command;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(カラムオーブン)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <param name="id">RCキーコレクションのID</param>
        /// <param name="dict">カラムオーブンタイムプログラムディクショナリ</param>
        /// <returns>カラムオーブン用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramOvenCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            if (src is TimeProgramData.Oven_Command_Temperature)
            {
                if (dict.TryGetValue("Temperature", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.Oven_Command_Temperature)src).Temperature;
                }
            }
            else
            if (src is TimeProgramData.Oven_Command_LinearTemp)
            {
                if (dict.TryGetValue("LinearTemperature", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.Oven_Command_LinearTemp)src).LinearTemperature;
                }
            }
            else
            if (src is TimeProgramData.Oven_Command_Off)
            {
                if (dict.TryGetValue("OvenOff", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.Oven_Command_ValveL_Position)
            {
                // Valve commands turn into values only when the matching valve table was loaded.
                // Otherwise the TryGetValue miss leaves valueBase null, and the row is dropped.
                if (dict.TryGetValue("ValveL_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Oven_Command_ValveL_Position)src).Rvl;
                }
            }
            else
            if (src is TimeProgramData.Oven_Command_ValveR_Position)
            {
                if (dict.TryGetValue("ValveR_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Oven_Command_ValveR_Position)src).Rvr;
                }
            }

            // The id argument carries the port-specific oven command ID chosen by the caller,
            // because the dictionary is the same for every port.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = id;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(UV検出器)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <param name="id">RCキーコレクションのID</param>
        /// <param name="dict">UV検出器タイムプログラムディクショナリ</param>
        /// <returns>UV検出器用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramUvdCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // The type checks follow the descriptor's order. Each hit needs its key in the UV
            // dictionary, so a UV command given to a non-UV handler gives null.
            if (src is TimeProgramData.UVD_Command_Wavelength1)
            {
                if (dict.TryGetValue("Wavelength1", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.UVD_Command_Wavelength1)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Wavelength2)
            {
                if (dict.TryGetValue("Wavelength2", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.UVD_Command_Wavelength2)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Lamp)
            {
                if (dict.TryGetValue("Lamp", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.UVD_Command_Lamp)src).Lamp;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Response)
            {
                if (dict.TryGetValue("Response", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.UVD_Command_Response)src).Response;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_PolarityType)
            {
                if (dict.TryGetValue("Polarity", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.UVD_Command_PolarityType)src).Polarity;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_CellTemperature)
            {
                if (dict.TryGetValue("CellTemperature", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.UVD_Command_CellTemperature)src).Temperature;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Waste)
            {
                if (dict.TryGetValue("Waste", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.UVD_Command_Waste)src).Waste;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_RecorderOutputRange)
            {
                if (dict.TryGetValue("RecorderOutputRange", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.UVD_Command_RecorderOutputRange)src).RecorderRange;
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_SPD_Plot)
            {
                if (dict.TryGetValue("Plot", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Zero)
            {
                if (dict.TryGetValue("Zero", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.UVD_Command_Mark)
            {
                if (dict.TryGetValue("Mark", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }

            // The wrapper gets the caller's UVA or UVB ID, which is what CreateTimeProgramData
            // uses to pick the port index when parsing.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = id;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(蛍光検出器)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <param name="id">RCキーコレクションのID</param>
        /// <param name="dict">蛍光検出器タイムプログラムディクショナリ</param>
        /// <returns>蛍光検出器用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramFldCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // Excitation and emission checks alternate here, unlike the descriptor order. Each
            // command type still matches only its own branch.
            if (src is TimeProgramData.FLD_Command_ExcitationWavelength1)
            {
                if (dict.TryGetValue("ExcitationWavelength1", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_ExcitationWavelength1)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_EmissionWavelength1)
            {
                if (dict.TryGetValue("EmissionWavelength1", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_EmissionWavelength1)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_ExcitationWavelength2)
            {
                if (dict.TryGetValue("ExcitationWavelength2", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_ExcitationWavelength2)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_EmissionWavelength2)
            {
                if (dict.TryGetValue("EmissionWavelength2", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_EmissionWavelength2)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_ExcitationWavelength3)
            {
                if (dict.TryGetValue("ExcitationWavelength3", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_ExcitationWavelength3)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_EmissionWavelength3)
            {
                if (dict.TryGetValue("EmissionWavelength3", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_EmissionWavelength3)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_ExcitationWavelength4)
            {
                if (dict.TryGetValue("ExcitationWavelength4", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_ExcitationWavelength4)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_EmissionWavelength4)
            {
                if (dict.TryGetValue("EmissionWavelength4", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueDouble)valueBase).Value = ((TimeProgramData.FLD_Command_EmissionWavelength4)src).Wavelength;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Lamp)
            {
                if (dict.TryGetValue("Lamp", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_Lamp)src).XeLamp;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Response)
            {
                if (dict.TryGetValue("Response", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_Response)src).Response;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_UseTemperatureControl)
            {
                // The bool stored in Temperature is written back as a bool value, mirroring how
                // CreateFldCommand read it.
                if (dict.TryGetValue("UseTemperatureControl", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueBool)valueBase).Value = ((TimeProgramData.FLD_Command_UseTemperatureControl)src).Temperature;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Gain)
            {
                if (dict.TryGetValue("Gain", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_Gain)src).Gain;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Sensitivity)
            {
                if (dict.TryGetValue("Sensitivity", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_Sensitivity)src).Sensitivity;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_AnalogOutput1Range)
            {
                if (dict.TryGetValue("AnalogOutput1Range", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_AnalogOutput1Range)src).RecorderRange;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_AnalogOutput2Range)
            {
                if (dict.TryGetValue("AnalogOutput2Range", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.FLD_Command_AnalogOutput2Range)src).RecorderRange;
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_RF_Plot)
            {
                if (dict.TryGetValue("Plot", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Zero)
            {
                if (dict.TryGetValue("Zero", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }
            else
            if (src is TimeProgramData.FLD_Command_Mark)
            {
                if (dict.TryGetValue("Mark", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                }
            }

            // The wrapper gets the caller's RFA or RFB ID, so the parse side picks port index 0 or
            // 1 from it.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = id;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }

        /// <summary>
        /// タイムプログラムコマンド変換(サブコン)
        /// </summary>
        /// <param name="src">コマンドオブジェクト</param>
        /// <param name="id">RCキーコレクションのID</param>
        /// <param name="dict">サブコンタイムプログラムディクショナリ</param>
        /// <returns>サブコン用タイムプログラムRCキーコレクション</returns>
        private IUCKeyValue GetTimeProgramSubconCommandValue(TimeProgramData.CommandBase src, string id, Dictionary<string, IUCKeyIdentification> dict)
        {
            IUCKeyValueCollection valueCom = null;
            IUCKeyValue valueBase = null;
            IUCKeyIdentification cmdDesc = null;
            // Every sub-controller command is resolved through the shared dictionary. The ID
            // passed in is what marks it as A or B.
            if (src is TimeProgramData.Subcon_Command_ValveA_Position)
            {
                if (dict.TryGetValue("ValveA_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Subcon_Command_ValveA_Position)src).Valve;
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command_ValveB_Position)
            {
                if (dict.TryGetValue("ValveB_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Subcon_Command_ValveB_Position)src).Valve;
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command_ValveC_Position)
            {
                if (dict.TryGetValue("ValveC_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Subcon_Command_ValveC_Position)src).Valve;
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command_ValveD_Position)
            {
                if (dict.TryGetValue("ValveD_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Subcon_Command_ValveD_Position)src).Valve;
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command_SolenoidValve_Position)
            {
                if (dict.TryGetValue("SolenoidValve_Position", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueString)valueBase).Value = ((TimeProgramData.Subcon_Command_SolenoidValve_Position)src).SolenoidValve;
                }
            }
            else
            if (src is TimeProgramData.Subcon_Command_DegassingUnitMode)
            {
                if (dict.TryGetValue("DegassingUnitMode", out cmdDesc))
                {
                    valueBase = ((IUCKeyIdentificationDefault)cmdDesc).CreateDefaultValue();
                    ((IUCKeyValueInt)valueBase).Value = ((TimeProgramData.Subcon_Command_DegassingUnitMode)src).DegassingUnitState;
                }
            }

            // The value is wrapped under the caller's SubconA or SubconB ID in the single-entry
            // shape that CreateSubconCommand reads.
            if (valueBase != null)
            {
                valueCom = RCProperties.CreateCollection();
                valueCom.ID = id;
                valueCom.Add(valueBase);
            }

            return valueCom;
        }
        #endregion
    }
}
