/*
 * Builds the autosampler's extra DDK properties and commands on top of a default
 * CustomPropertyFactory, which is asked first. Initialize must run before any Create method. It
 * sets up the default factory and a CustomPropertyHelper, stores the device order, and turns the
 * configured model name into a ModelType; switch statements on that ModelType decide what each
 * builder produces. CreateCustomConfigProperties reads whether a rack changer is fitted and stores
 * the answer in a field that the method and status builders also read, so it has to run first for
 * changer stacks to appear there. The config, method and unified status builders each look up
 * resource descriptions for their category and return an empty list when none exist; the method
 * and status builders also drop any null result, so a resource the instrument does not describe
 * yields no property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// CustomProperty 取得
    /// </summary>
    public class CustomPropertyFactoryAutosampler : ICustomPropertyFactory
    {

        /// <summary>
        /// Assigned only in Initialize and passed to every action, updator and property object
        /// built for rinse ports and MP needle strokes, so it is null until Initialize has run.
        /// </summary>
        private DriverLogger _logger;
        /// <summary>
        /// Device control shared by every direct-control action, preflight, updator and custom
        /// property created below; like the logger it is set in Initialize, so property creation
        /// must come after that call.
        /// </summary>
        private IDeviceControl _deviceControl;

        /// <summary>
        /// Updater received in the constructor; the default factory and the CustomPropertyHelper
        /// both get this same instance, so properties from either source report through one
        /// updater.
        /// </summary>
        private IPropertyUpdator _updator;

        private string _packageKey;

        // Default Factory
        private CustomPropertyFactory _default;
        /// <summary>
        /// Created in Initialize; nearly every property in this class is built through it, so each
        /// Create method needs Initialize to have run first.
        /// </summary>
        private CustomPropertyHelper _customPropertyHelper;

        /// <summary>
        /// 機器クラス
        /// </summary>
        private enum ModelType
        {
            /// <summary>
            /// オートサンプラ(プレキシブル)
            /// </summary>
            SIL30ACMP,

            /// <summary>
            /// オートサンプラ(ハイブリッド)
            /// </summary>
            SIL30AC,

            /// <summary>
            /// オートサンプラ(参照・キャピラリ)
            /// </summary>
            SIL20ACXR,

            /// <summary>
            /// オートサンプラ(参照・マイクロ)
            /// </summary>
            SIL20AXR,

            /// <summary>
            /// オートサンプラ(標準・キャピラリ)
            /// </summary>
            SIL20A,

            /// <summary>
            /// オートサンプラ(標準・マイクロ)
            /// </summary>
            SIL20AC,

            /// <summary>
            /// なし
            /// </summary>
            None
        }

        /// <summary>
        /// Set by ConvertModelType in Initialize. The tray, cooler, needle stroke, rack code, valve
        /// and rinse-port builders switch on it to pick each model's properties, and ModelType.None
        /// makes all of them add nothing.
        /// </summary>
        private ModelType _modelType;

        /// <summary>
        /// Configured device order from Initialize; the unified status provider is queried with it
        /// both for the Action descriptions and for the separate needle stroke resource, so it
        /// selects this unit's resources.
        /// </summary>
        private int _deviceOrder;

        /// <summary>
        /// False from the constructor and only changed by CheckInstalledRackChanger during config
        /// property creation. The needle stroke, tray and rack code builders read it to decide
        /// whether to add the four changer stacks, so their output depends on the config builder
        /// having run before them.
        /// </summary>
        private bool _installedRackChanger;

        /// <summary>
        /// Maximum length passed to each rinse port's writable SolventName string property.
        /// </summary>
        private readonly int SOLVENTNAME_MAX_LENGTH = 49;
        /// <summary>
        /// Placed between a structure name and a member name when forming DDK IDs; for example
        /// RinseSolutionSettings_R0 plus this separator plus Capacity gives
        /// RinseSolutionSettings_R0.Capacity.
        /// </summary>
        private string IDSepareter = ".";
        /// <summary>
        /// Resource ID pattern for a rinse port's remaining volume; port 2 gives
        /// RinseSolutionR2_Remaining. The Remaining property and the UnderAlarmLevel property both
        /// build their resource ID from it, so for one port they refer to the same resource.
        /// </summary>
        private readonly string RemainingFormat = "RinseSolutionR{0}_Remaining";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="updator">プロパティ更新</param>
        public CustomPropertyFactoryAutosampler( string packageKey, IPropertyUpdator updator )
        {
            _updator = updator;
            _packageKey = packageKey;
            // The default factory shares the updater given here but still needs its own Initialize
            // call, which this class's Initialize makes.
            _default = new CustomPropertyFactory( updator );
            _installedRackChanger = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ddk">DDKクラスインスタンス</param>
        /// <param name="deviceControl">DeviceControlクラスインスタンス</param>
        /// <param name="config">設定取得クラスインスタンス</param>
        /// <param name="symbolHelper">シンボルヘルパー</param>
        /// <param name="logger">Loggerクラス取得インスタンス</param>
        public void Initialize( IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger )
        {
            _deviceControl = deviceControl;
            // The logger kept here is the one later passed to the direct-control and MP needle
            // stroke objects; the default factory receives it separately below.
            _logger = logger;

            // The default factory is initialized with exactly the same arguments before the helper
            // is created, so both factories address the same DDK instance and device.
            _default.Initialize( ddk, deviceControl, config, symbolHelper, logger );
            // The helper is given the config's unit ID here; all later property creation in this
            // class goes through it.
            _customPropertyHelper = new CustomPropertyHelper( ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger );
            // Stored now because the unified status provider is only queried later, when status
            // properties are built.
            _deviceOrder = config.DeviceOrder;

            // The model name decides which properties each builder adds; an unknown name yields
            // ModelType.None.
            _modelType = ConvertModelType( config.ModelName );
        }

        /// <summary>
        /// 機器クラスを取得
        /// </summary>
        /// <param name="modelName">モデル名称</param>
        /// <returns>機器クラス</returns>
        private ModelType ConvertModelType( string modelName )
        {
            // Each check is an exact, case-sensitive equality test on the whole string, so a name
            // that differs only in case or lacks the hyphen falls through to None; because matches
            // are exact, the order of the checks does not affect the result.
            if (modelName == "SIL-30ACMP")
            {
                return ModelType.SIL30ACMP;
            }
            if (modelName == "SIL-30AC")
            {
                return ModelType.SIL30AC;
            }
            if (modelName == "SIL-20ACXR")
            {
                return ModelType.SIL20ACXR;
            }
            if (modelName == "SIL-20AXR")
            {
                return ModelType.SIL20AXR;
            }
            if (modelName == "SIL-20AC")
            {
                return ModelType.SIL20AC;
            }
            if (modelName == "SIL-20A")
            {
                return ModelType.SIL20A;
            }
            // With None, every model switch in this class adds nothing and GetNumOfRinsePorts
            // returns 0, so only the model-independent method properties and commands are still
            // built.
            return ModelType.None;
        }

        /// <summary>
        /// 追加プロパティが存在するかどうかを判定
        /// </summary>
        /// <param name="ucID">ucID</param>
        /// <param name="category">プロパティのカテゴリ</param>
        /// <returns>存在する場合はtrue、それ以外はfalse</returns>
        public bool IsCustomProperty( string ucID, PropertyCategory category )
        {
            // The default factory is asked first, so an ID it already handles is reported as
            // custom without consulting the list below.
            bool isDefaultProperty = _default.IsCustomProperty( ucID, category );
            if ( isDefaultProperty )
            {
                return isDefaultProperty;
            }

            // These 23 IDs are UC resource IDs that the method builders below use for the tray,
            // cooler, rinse, loop and pretreatment settings. The category argument is not checked
            // for them, so each one matches in any category.
            if ( ucID == "ExternalRinse_RinseMode" || ucID == "SamplerRack" || ucID == "ChangerStackA" || ucID == "ChangerStackB" || ucID == "ChangerStackC" ||
                    ucID == "ChangerStackD" || ucID == "RackPlateL" || ucID == "RackPlateM" || ucID == "RackPlateR" || ucID == "RinseType" ||
                     ucID == "LoopInjectionType" || ucID == "ExternalRinse_RinsePumpMethod" || ucID == "InternalRinse_SpecifyRinsingStartTime" || ucID == "InternalRinse_RinsingPortSolution" ||
                     ucID == "Pretreat_Mode" || ucID == "Pretreat_Dilution_SourceVial" || ucID == "Pretreat_Dilution_DiluentVial" || ucID == "Pretreat_Reagent_SourceVial" ||
                     ucID == "CoolerTemperature" || ucID == "CoolerTemperature_IsUsed" || ucID == "RackL_UseTemperatureControl" || ucID == "RackR_UseTemperatureControl" ||
                     ucID == "RackM_UseTemperatureControl" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Config系の追加プロパティ生成
        /// </summary>
        /// <param name="ucConfigIF">コンフィグ情報取得インターフェース</param>
        /// <returns>カスタムプロパティ</returns>
        public List<ICMProperty> CreateCustomConfigProperties( IUCConfigIFBase ucConfigIF )
        {
            // The config interface is used as a resource provider, and descriptions are looked up
            // under the UC identifier for the Config category.
            IUCResourcesProvider provider = ucConfigIF as IUCResourcesProvider;
            IUCResourceDescriptions descriptions = CustomPropertyHelper.GetResourceDescriptions( PropertyFactory.GetUCIdentifierString( PropertyCategory.Config ), provider );
            // With no description set there are no custom config properties, and the rack changer
            // flag keeps its previous value.
            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            // This check has to run before the needle stroke properties are built, because the
            // four stack stroke tables are only added when it has set the flag.
            CheckInstalledRackChanger( descriptions );

            List <ICMProperty> properties = new List<ICMProperty>();
            properties.AddRange( CreateNeedleStrokProperties( descriptions ) );

            // The list holds the main tray's stroke properties first, then those of the changer
            // stacks, in table order.
            return properties;
        }

        /// <summary>
        /// ラックチェンジャ装着有無の確認
        /// </summary>
        private void CheckInstalledRackChanger( IUCResourceDescriptions descriptions )
        {
            IUCKeyValue rackChanger;
            // If UseRackChanger is absent or is not a boolean, the cast below gives null and the
            // flag keeps its previous value; it is not reset to false.
            descriptions.GetResourceProperty("UseRackChanger", out rackChanger );

            IUCKeyValueBool rackChangerBool = rackChanger as IUCKeyValueBool;
            if (rackChangerBool != null)
            {
                _installedRackChanger = rackChangerBool.Value;
            }
        }

        private List<ICMProperty> CreateNeedleStrokProperties(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // ModelType.SIL30ACMP and None get no config stroke properties here; SIL30ACMP instead
            // receives its plate needle strokes as status properties through
            // CreateMPStrokeSettingsProperties.
            switch( _modelType )
            {
                case ModelType.SIL30AC:
                case ModelType.SIL20ACXR:
                case ModelType.SIL20AXR:
                case ModelType.SIL20A:
                case ModelType.SIL20AC:
                    // The main tray's NeedleStrokeTable is always turned into properties for these
                    // models; the four stack tables are added after it only when a rack changer is
                    // fitted.
                    properties.AddRange( CreateNeedleSettingsProperties( descriptions ) );
                    if( _installedRackChanger == true )
                    {
                        properties.AddRange( CreateRackChangerNeedleSettingsProperties( descriptions ) );
                    }
                    break;
                case ModelType.SIL30ACMP:
                    break;
            }
            return properties;
        }

        /// <summary>
        /// ラックチェンジャーのニードルストローク設定のプロパティ作成
        /// </summary>
        /// <param name="descriptions">RDF情報取得クラス</param>
        /// <returns>プロパティリスト</returns>
        private List<ICMProperty> CreateRackChangerNeedleSettingsProperties(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // Stacks 1 to 4 each get a structure name and a resource ID built from the letter that
            // NumToAlpha returns for the stack number, giving IDs of the form
            // Stack{letter}_NeedleStrokeTable and NeedleStrokeSettings_Stack{letter}.
            for( int i = 1; i <= 4; i++ )
            {
                string str = AlphaNumConverter.NumToAlpha(i);
                // 構造体0個目はアルファベット
                string structName = string.Format("NeedleStrokeSettings_Stack{0}", str);
                string resourceID = string.Format("Stack{0}_NeedleStrokeTable", str);

                // Every stack is read from its own table resource; a stack whose table is missing
                // simply adds nothing while the other stacks are still added.
                properties.AddRange( CreateRackTypeProperties( descriptions, structName, resourceID ) );
            }
            return properties;
        }

        /// <summary>
        /// ニードルストローク設定のプロパティ作成
        /// </summary>
        /// <param name="descriptions">RDF情報取得クラス</param>
        /// <returns>プロパティリスト</returns>
        private List<ICMProperty> CreateNeedleSettingsProperties(IUCResourceDescriptions descriptions)
        {
            string structName = "NeedleStrokeSettings";
            string resourceID = "NeedleStrokeTable";

            // The main tray uses the same row handling as each changer stack, differing only in
            // structure name and resource ID.
            return CreateRackTypeProperties( descriptions, structName, resourceID );
        }

        /// <summary>
        /// ニードルストローク設定のプロパティ作成
        /// </summary>
        /// <param name="descriptions">RDF情報取得クラス</param>
        /// <returns>プロパティリスト</returns>
        private List<ICMProperty> CreateRackTypeProperties( IUCResourceDescriptions descriptions, string structName, string resourceID )
        {
            // Turns one needle stroke table into pairs of DDK properties per row: a rack type name
            // under Config and an integer stroke under Method, both named below structName.
            List<ICMProperty> properties = new List<ICMProperty>();

            IUCKeyValue keyValue;
            descriptions.GetResourceProperty( resourceID, out keyValue );

            // NeedleStrokeを取得
            IUCKeyValueCollection collection = keyValue as IUCKeyValueCollection;
            if( collection == null )
            {
                // A missing resource or one that is not a collection gives an empty list, so that
                // table contributes nothing.
                return properties;
            }

            // Rack numbers are 1-based positions in the table, so a skipped row leaves a gap
            // rather than shifting later racks: if entry 2 is not a collection, entries 1 and 3
            // become Rack1 and Rack3.
            for( int i = 1; i <= collection.Entries.Count(); i++ )
            {
                IUCKeyValueCollection coll = collection.Entries[i - 1] as IUCKeyValueCollection;
                if( coll == null )
                {
                    continue;
                }

                // RackCodeを取得
                IUCKeyValueInt code = coll.Entries.First( x => x.ID == "RackCode") as IUCKeyValueInt;
                if( code == null )
                {
                    continue;
                }

                // The raw code is cast to RackCode and used twice: for the displayed rack name
                // and, further down, for the stroke limits.
                RackCode rackType = ( RackCode )code.Value;
                string name = RackCodeRepository.GetRackName( rackType );
                string resource0_1 = string.Format("Rack{0}_Type", i);
                // With structName NeedleStrokeSettings and i = 1 this gives
                // NeedleStrokeSettings.Rack1_Type.
                string device0_1 = structName + IDSepareter + resource0_1;

                // The maximum length is the length of the rack name itself, so the string property
                // is sized to exactly the current name.
                ICMProperty cmProperty1 = _customPropertyHelper.CreateCmStringProperty( device0_1, name.Length, name, PropertyCategory.Config, false, PropertyOption.None);
                properties.Add( cmProperty1 );

                // Needle Stroke
                IUCKeyValueInt stroke = coll.Entries.First( x => x.ID == "NeedleStroke" ) as IUCKeyValueInt;
                if( stroke == null )
                {
                    continue;
                }

                // ラック情報により、最大最小を決める
                int min = 0;
                int max = 0;
                // The bounds come from the rack code of this same row, so racks within one table
                // can have different limits.
                GetNeedlStrokeLimit( rackType, out min, out max);

                string resource0_2 = string.Format("Rack{0}_Value", i);
                string device0_2 = structName + IDSepareter + resource0_2;

                // The device's current stroke becomes the default, bounded by min and max in mm;
                // the property sits in the Method category even though the config builder produces
                // it.
                ICMProperty cmProperty2 = _customPropertyHelper.CreateCmIntProperty(descriptions, resourceID, device0_2, stroke.Value, min, max, "mm", null, PropertyCategory.Method, true, false, PropertyOption.None);
                properties.Add( cmProperty2 );
            }
            // Each complete row contributes two properties, so a table of three complete rows
            // gives six.
            return properties;
        }

        /// <summary>
        /// Starts from 10 to 52 mm, which stays in force for any rack code the switch does not
        /// name. For example, Rack4ml_Cool gives 17 to 54, Changer1p5ml gives 10 to 46, and
        /// ChangerMTP96 keeps 10 to 52.
        /// </summary>
        private static void GetNeedlStrokeLimit( RackCode rackType, out int min, out int max )
        {
            min = 10;
            max = 52;

            switch( rackType )
            {
                // 1.5mL 105本ラック
                case RackCode.Rack1p5ml_105:
                // 1.5mL 70本ラック
                case RackCode.Rack1p5ml_70:
                // 1mL Coolラック
                case RackCode.Rack1ml_Cool:
                // 4mL Coolラック
                case RackCode.Rack4ml_Cool:
                    {
                        // The four rack codes grouped above share this wider upper limit and
                        // higher lower limit.
                        min = 17;
                        max = 54;
                    }
                    break;

                // MTP96 Coolラック
                case RackCode.ChangerMTP96:
                // MTP384 Coolラック
                case RackCode.ChangerMTP384:
                // DWP384 Coolラック
                case RackCode.ChangerDWP384:
                // DWP96 Coolラック
                case RackCode.ChangerDWP96:
                // MTP96 Coolラック
                case RackCode.RackMTP96_Cool:
                // MTP384 Coolラック
                case RackCode.RackMTP384_Cool:
                // DWP96 Coolラック
                case RackCode.RackDeepWell96_Cool:
                // DWP384 Coolラック
                case RackCode.RackDeepWell384_Cool:
                    {
                        // These values equal the starting defaults; listing the codes here has the
                        // same effect as leaving them to fall through the switch.
                        min = 10;
                        max = 52;
                    }
                    break;

                // 1.5mL Coolラック
                case RackCode.Changer1p5ml:
                    {
                        // Only this changer rack has a lower upper limit than the default.
                        min = 10;
                        max = 46;
                    }
                    break;
            }
        }

        /// <summary>
        /// Method系の独自プロパティ取得
        /// </summary>
        /// <param name="ucProcessIF">Method情報取得インターフェース</param>
        /// <returns>独自プロパティ</returns>
        public List<ICMProperty> CreateCustomMethodProperties( IUCProcessIFBase ucProcessIF )
        {
            IUCResourcesProvider provider = ucProcessIF as IUCResourcesProvider;
            IUCResourceDescriptions descriptions = CustomPropertyHelper.GetResourceDescriptions( PropertyFactory.GetUCIdentifierString( PropertyCategory.Method ), provider );
            // Without descriptions under the Method UC identifier, no custom method property is
            // produced.
            if ( descriptions == null )
            {
                return new List<ICMProperty>();
            }

            //Methodデフォルトプロパティに対して、モデルで異なる追加プロパティを作成
            List<ICMProperty> propergies = new List<ICMProperty>();
            //トレイの設定を作成
            propergies.AddRange(CreateSpecifyRackProperties(descriptions));
            //クーラートレイの設定を作成
            propergies.AddRange(CreateCoolerTempProperties(descriptions));
            //注入方式の設定を作成
            propergies.Add(CreateOperationMode(descriptions));
            //リンス開始タイミング設定を作成
            propergies.Add(CreateRinsingStartTimeModeProperty(descriptions));
            //Loop注入モードの設定を作成
            propergies.Add(CreateLoopInjectionProperty(descriptions));
            //ポートからのリンス液の設定を作成
            propergies.Add(CreateRinsePortProperty(descriptions));
            //リンスタイミングの設定を作成
            propergies.Add(CreateRinseType(descriptions));
            //流路リンスの方式を作成
            propergies.Add(CreateFlowRinseMethodProperty(descriptions));
            //リンシングシーケンスの設定を作成
            propergies.AddRange(CreateRinsingSequenceProperty(descriptions));
            //導入瓶設定の設定を作成
            propergies.AddRange(CreateSourceVialProperties(descriptions));
            //希釈液瓶設定を作成
            propergies.Add(CreateDiluentVialProperty(descriptions));
            //前処理機能を作成
            propergies.Add(CreatePretreatMode(descriptions));

            // Several builders return null when their resource is missing or of an unexpected
            // type; those entries are dropped, and the remaining properties keep the order of the
            // calls above.
            List<ICMProperty> ret = new List<ICMProperty>();
            foreach( var pro in propergies )
            {
                if( pro != null )
                {
                    ret.Add( pro );
                }
            }
            return ret;
        }

        /// <summary>
        /// プロパティの生成（前処理機能）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreatePretreatMode( IUCResourceDescriptions descriptions )
        {
            string resource = "Pretreat_Mode";

            // Pretreat_Mode has to be described with a list of possible string values; otherwise
            // no property is created.
            IUCKeyIdentificationPossibleValuesString keyValue = descriptions.GetResourceDescription( resource ) as IUCKeyIdentificationPossibleValuesString;
            if ( keyValue == null )
            {
                return null;
            }

            IUCKeyIdentificationPossibleValuesNamedString[] splitPossibleValues = keyValue.PossibleValues;
            Dictionary<string, int> info = new Dictionary<string, int>();
            // Each possible value maps to its position in the description, with Program left out,
            // and positions are kept as they are: values A, Program, B give A = 0 and B = 2 with
            // no 1. Dictionary.Add throws if the same value string appears twice.
            for ( int i = 0; i < splitPossibleValues.Length; i++ )
            {
                if (splitPossibleValues[ i ].Value == "Program" )
                {
                    continue;
                }
                info.Add( splitPossibleValues[ i ].Value, i );

            }
            // The resource ID is used for both the UC and DDK name, with default 0 and a fixed
            // range of 0 to 3, however many values the description lists.
            return _customPropertyHelper.CreateCmIntProperty( descriptions, resource, resource, 0, 0, 3, string.Empty, info, PropertyCategory.Method );
        }

        #region "トレイの設定"
        /// <summary>
        /// プロパティの生成（トレイの設定）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateSpecifyRackProperties( IUCResourceDescriptions descriptions )
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // Only ModelType.SIL30AC, SIL20ACXR and SIL20AC get the single SamplerRack choice,
            // plus four stacks when a changer is fitted. SIL30ACMP gets L, M and R plates instead,
            // while SIL20AXR, SIL20A and None get no tray property.
            switch( _modelType )
            {
                case ModelType.SIL30AC:
                case ModelType.SIL20ACXR:
                case ModelType.SIL20AC:
                    properties.Add( CreateSpecifyRackProperty( descriptions ) );
                    if ( _installedRackChanger == true )
                    {
                        properties.AddRange( CreateSpecifyChangerRackProperties( descriptions ) );
                    }
                    break;
                case ModelType.SIL30ACMP:
                    properties.AddRange( CreateSpecifyLMRRackProperty( descriptions ) );
                    break;
            }
            return properties;
        }

        /// <summary>
        /// プロパティの生成
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateSpecifyRackProperty( IUCResourceDescriptions descriptions )
        {
            IUCKeyValue keyValue;
            descriptions.GetResourceProperty( "SamplerRack", out keyValue );
            IUCKeyValueInt intValue = keyValue as IUCKeyValueInt;
            if ( intValue == null )
            {
                // Without an integer SamplerRack value there is no default to offer, so null is
                // returned and later dropped.
                return null;
            }

            // The device's current rack code becomes the default for new methods.
            int defaultValue = intValue.Value;

            // Display names map to RackCode values; the allowed range is bounded by the numeric
            // values of Rack1p5ml_105 and ChangerRack, so both ends depend on how RackCode numbers
            // its members.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "Rack_1p5mL_105_vials" ] = ( int )RackCode.Rack1p5ml_105;
            info[ "Rack_1p5mL_70_vials" ] = ( int )RackCode.Rack1p5ml_70;
            info[ "Rack_1mL_Cool_Rack" ] = ( int )RackCode.Rack1ml_Cool;
            info[ "4mL_Cool_Rack" ] = ( int )RackCode.Rack4ml_Cool;
            info[ "MTP_96_Cool_Rack" ] = ( int )RackCode.RackMTP96_Cool;
            info[ "MTP_384_Cool_Rack" ] = ( int )RackCode.RackMTP384_Cool;
            info[ "Deep_Well_96_Cool" ] = ( int )RackCode.RackDeepWell96_Cool;
            info[ "Rack_Deep_Well_384_Cool" ] = ( int )RackCode.RackDeepWell384_Cool;
            info[ "Changer_rack" ] = ( int )RackCode.ChangerRack;

            const int MIN = ( int )RackCode.Rack1p5ml_105;
            const int MAX = ( int )RackCode.ChangerRack;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "SamplerRack", "SamplerRack", defaultValue, MIN, MAX, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateSpecifyChangerRackProperties( IUCResourceDescriptions descriptions )
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            for( int i = 1; i <= 4; i++ )
            {
                string str = AlphaNumConverter.NumToAlpha(i);
                
                string resource = string.Format("ChangerStack{0}", str);
                // The UC resource and the DDK property share one name, ChangerStack followed by
                // the stack's letter.
                string ddk = string.Format("ChangerStack{0}", str);

                IUCKeyValue keyValue;
                descriptions.GetResourceProperty( resource, out keyValue );
                IUCKeyValueInt intValue = keyValue as IUCKeyValueInt;
                if ( intValue == null )
                {
                    // A missing or non-integer stack resource discards the stacks already built
                    // and returns an empty list, so the four stacks appear together or not at all.
                    return new List<ICMProperty>();
                }
                int defaultValue = intValue.Value;

                // The dictionary is rebuilt for each stack, so every property gets its own
                // instance; the range runs from ChangerMTP96 to Changer1p5ml by numeric value.
                Dictionary<string, int> info = new Dictionary<string, int>();
                info[ "MTP_96" ]  = ( int )RackCode.ChangerMTP96;
                info[ "DWP_96" ]  = ( int )RackCode.ChangerDWP96;
                info[ "1p5ml" ]  = ( int )RackCode.Changer1p5ml;
                info[ "MTP_384" ] = ( int )RackCode.ChangerMTP384;
                info[ "DWP_384" ] = ( int )RackCode.ChangerDWP384;

                const int MIN = ( int )RackCode.ChangerMTP96;
                const int MAX = ( int )RackCode.Changer1p5ml;

                ICMProperty rackChanger = _customPropertyHelper.CreateCmIntProperty( descriptions, resource, ddk, defaultValue, MIN, MAX, string.Empty, info );
                properties.Add( rackChanger );
            }
            return properties;
        }

        /// <summary>
        /// プロパティの生成
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateSpecifyLMRRackProperty( IUCResourceDescriptions descriptions )
        {
            List<string> racks = new List<string>();
            racks.Add( "L" );
            racks.Add( "M" );
            racks.Add( "R" );
            List<ICMProperty> properties = new List<ICMProperty>();
            foreach( var rack in racks )
            {
                // Plates use the same name for the UC resource and the DDK property, such as
                // RackPlateL.
                string resource = string.Format("RackPlate{0}", rack);
                string ddk = string.Format("RackPlate{0}", rack);

                IUCKeyValue keyValue;
                descriptions.GetResourceProperty( resource, out keyValue );
                IUCKeyValueInt intValue = keyValue as IUCKeyValueInt;
                if ( intValue == null )
                {
                    // Unlike the changer stacks, a missing plate keeps the plates already built:
                    // if RackPlateM is missing, the list holds only RackPlateL and RackPlateR is
                    // never tried.
                    return properties;
                }
                int defaultValue = intValue.Value;

                // Plates offer the same rack codes and range as the changer stacks.
                Dictionary<string, int> info = new Dictionary<string, int>();
                info[ "MTP_96" ]  = ( int )RackCode.ChangerMTP96;
                info[ "DWP_96" ]  = ( int )RackCode.ChangerDWP96;
                info[ "1p5ml" ]  = ( int )RackCode.Changer1p5ml;
                info[ "MTP_384" ] = ( int )RackCode.ChangerMTP384;
                info[ "DWP_384" ] = ( int )RackCode.ChangerDWP384;

                const int MIN = ( int )RackCode.ChangerMTP96;
                const int MAX = ( int )RackCode.Changer1p5ml;

                ICMProperty racksLMR = _customPropertyHelper.CreateCmIntProperty( descriptions, resource, ddk, defaultValue, MIN, MAX, string.Empty, info );
                properties.Add( racksLMR );
            }
            return properties;
        }

        /// <summary>
        /// プロパティの生成(クーラトレイ設定[℃])
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateCoolerTempProperties( IUCResourceDescriptions descriptions )
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // Every known model gets the CoolerTemperature value. SIL30ACMP then gets three
            // per-rack on/off settings, the other known models get a single TempCtrl setting, and
            // None gets nothing.
            switch( _modelType )
            {
                case ModelType.SIL30AC:
                case ModelType.SIL20ACXR:
                case ModelType.SIL20AXR:
                case ModelType.SIL20A:
                case ModelType.SIL20AC:
                    properties.Add( CreateCoolerTempValue( descriptions ) );
                    properties.Add( CreateRackTempProperty( descriptions ) );
                    break;
                case ModelType.SIL30ACMP:
                    properties.Add( CreateCoolerTempValue( descriptions ) );
                    properties.AddRange( CreateRackLMRTempProperties( descriptions ) );
                    break;
            }
            return properties;
        }

        /// <summary>
        /// プロパティの生成(クーラトレイ設定[℃])
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateRackTempProperty( IUCResourceDescriptions descriptions )
        {
            var resource = "CoolerTemperature_IsUsed";
            var ddk = "TempCtrl";

            // This is a Boolean set property: DDK name TempCtrl backed by UC resource
            // CoolerTemperature_IsUsed. The set helpers take the DDK name before the resource ID,
            // the reverse of CreateCmIntProperty.
            return _customPropertyHelper.CreateCmIntSetProperty( descriptions, ddk, resource, false, PropertyOption.None, null, null, false,
                                                                 DoDirectControlData.EnumSetPropertyType.Boolean );
        }
        /// <summary>
        /// プロパティの生成(クーラトレイ設定[℃])
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateRackLMRTempProperties( IUCResourceDescriptions descriptions )
        {
            // The three racks are added in L, R, M order, each mapping UC resource
            // RackX_UseTemperatureControl to DDK name TempCtrl_X.
            var properties = new List<ICMProperty>();
            
            var lResource = "RackL_UseTemperatureControl";
            var lddk = "TempCtrl_L";
            var lProperty = _customPropertyHelper.CreateCmIntSetProperty( descriptions, lddk, lResource, false, PropertyOption.None, null, null, false, DoDirectControlData.EnumSetPropertyType.Boolean );
            properties.Add( lProperty );

            var rResource = "RackR_UseTemperatureControl";
            var rddk = "TempCtrl_R";
            var rProperty = _customPropertyHelper.CreateCmIntSetProperty( descriptions, rddk, rResource, false, PropertyOption.None, null, null, false, DoDirectControlData.EnumSetPropertyType.Boolean );
            properties.Add( rProperty );

            var mResource = "RackM_UseTemperatureControl";
            var mddk = "TempCtrl_M";
            var mProperty = _customPropertyHelper.CreateCmIntSetProperty( descriptions, mddk, mResource, false, PropertyOption.None, null, null, false, DoDirectControlData.EnumSetPropertyType.Boolean );
            properties.Add( mProperty );
            return properties;
        }
        /// <summary>
        /// プロパティの生成(クーラトレイ設定[℃])
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateCoolerTempValue( IUCResourceDescriptions descriptions )
        {
            var resource = "CoolerTemperature";
            var ddk = "CoolerTemperature";

            // A double-valued set property of the Normal set type; the UC and DDK names are both
            // CoolerTemperature.
            return _customPropertyHelper.CreateCmDoubleSetProperty( descriptions, ddk, resource, false, PropertyOption.None, null, null, false,
                                                              DoDirectControlData.EnumSetPropertyType.Normal );
        }

        /// <summary>
        /// プロパティの生成（リンスのタイミング）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateRinseType( IUCResourceDescriptions descriptions )
        {
            // Values 0 to 3 with default 1, so a new method starts with External.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "Neither" ] = 0;
            info[ "External" ] = 1;
            info[ "External_Internal" ] = 2;
            info[ "Neither_Fast" ] = 3;

            const int DEFAULT = 1;
            const int MIN = 0;
            const int MAX = 3;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "RinseType", "RinseType", DEFAULT, MIN, MAX, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成（リンスモード）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateOperationMode( IUCResourceDescriptions descriptions )
        {
            // UC resource ExternalRinse_RinseMode is exposed under DDK name WashMode; the default
            // 3 is Before_and_after_aspiration.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "No_rinsing" ] = 0;
            info[ "Before_aspiration" ] = 1;
            info[ "After_aspiration" ] = 2;
            info[ "Before_and_after_aspiration" ] = 3;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "ExternalRinse_RinseMode", "WashMode", 3, 0, 3, string.Empty, info );
        }
        
        /// <summary>
        /// プロパティの生成（ループ注入モード）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateLoopInjectionProperty( IUCResourceDescriptions descriptions )
        {
            // Range 0 to 1 with default 0, which selects PartialLoop.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "PartialLoop" ] = 0;
            info[ "FullLoop" ]    = 1;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "LoopInjectionType", "LoopInjectionType", 0, 0, 1, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成（リンスの開始タイミング）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateRinsingStartTimeModeProperty( IUCResourceDescriptions descriptions )
        {
            // UC resource InternalRinse_SpecifyRinsingStartTime is exposed as
            // RinsingStartTimeMode; the default 0 is AfterAcquisition.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "AfterAcquisition" ] = 0;
            info[ "SpecifyStartTime" ] = 1;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "InternalRinse_SpecifyRinsingStartTime", "RinsingStartTimeMode", 0, 0, 1, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成（ポートからのリンス液）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateRinsePortProperty( IUCResourceDescriptions descriptions )
        {
            // Always offers the three port solutions R0 to R2 with default R0, exposed as
            // RinsePortLiquid, whatever the number of rinse ports the model has.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "R0" ] = 0;
            info[ "R1" ] = 1;
            info[ "R2" ] = 2;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "InternalRinse_RinsingPortSolution", "RinsePortLiquid", 0, 0, 2, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成(流路リンスの方式)
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateFlowRinseMethodProperty( IUCResourceDescriptions descriptions )
        {
            // Seven methods, 0 to 6, exposed as FlowRinseMethod; the default 0 is RinsePortOnly.
            Dictionary<string, int> info = new Dictionary<string, int>();

            info[ "RinsePortOnly" ]                 = 0;
            info[ "RinsePumpOnly" ]                 = 1;
            info[ "RinsePumpThenPort" ]             = 2;
            info[ "RinsePortThenPump" ]             = 3;
            info[ "RinsePortAndPumpAfterAnalysis" ] = 4;
            info[ "Auxiliary1" ]                    = 5;
            info[ "Auxiliary2" ]                    = 6;

            int defaultValue = 0;
            int min = 0;
            int max = 6;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "ExternalRinse_RinsePumpMethod", "FlowRinseMethod", defaultValue, min, max, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成（導入瓶設定）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateSourceVialProperties( IUCResourceDescriptions descriptions )
        {
            // The dilution and reagent source vials share one builder; their DDK names use a dot,
            // as members of Pretreat_Dilution and Pretreat_Reagent.
            return new List<ICMProperty>()
            {
                CreateSourceVialProperty( descriptions, "Pretreat_Dilution_SourceVial",  "Pretreat_Dilution.SourceVial" ),
                CreateSourceVialProperty( descriptions, "Pretreat_Reagent_SourceVial",  "Pretreat_Reagent.SourceVial" )
            };
        }

        /// <summary>
        /// Both source vial settings offer the same AutoSetting or SpecifyVial choice with default
        /// 0 (AutoSetting).
        /// </summary>
        private ICMProperty CreateSourceVialProperty( IUCResourceDescriptions descriptions, string ucID, string ddkID )
        {
            const int DEFAULT = 0;
            const int MIN = 0;
            const int MAX = 1;

            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "AutoSetting" ]  = 0;
            info[ "SpecifyVial" ] = 1;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, ucID, ddkID, DEFAULT, MIN, MAX, string.Empty, info );
        }

        /// <summary>
        /// プロパティの生成（希釈液瓶設定）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateDiluentVialProperty( IUCResourceDescriptions descriptions )
        {
            // The default 0 is R0; 1 switches to a specified diluent vial.
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "R0" ] = 0;
            info[ "SpecifyVial" ] = 1;

            return _customPropertyHelper.CreateCmIntProperty( descriptions, "Pretreat_Dilution_DiluentVial", "Pretreat_Dilution.DiluentVial", 0, 0, 1, string.Empty, info );
        }

        /// <summary>
        /// リンシングシーケンスプロパティ作成
        /// </summary>
        /// <param name="descriptions">リソース情報</param>
        /// <returns>プロパティ</returns>
        private List<ICMProperty> CreateRinsingSequenceProperty( IUCResourceDescriptions descriptions )
        {
            IUCKeyValue value;
            // The sequence properties are built only when InternalRinse_RinsingSequence is
            // described with a string value.
            descriptions.GetResourceProperty("InternalRinse_RinsingSequence", out value);

            IUCKeyValueString valueStr = value as IUCKeyValueString;
            if ( valueStr == null )
            {
                return new List<ICMProperty>();
            }

            string enableList = valueStr.Value;

            // The choices come from the rinse sequence table built by EnumValueTableFactory, not
            // from the resource description.
            var rinseSeqDDKTable = new CustomConverters.EnumValueTableFactory().CreateRinseSequence();
            if ( rinseSeqDDKTable == null )
            {
                return new List<ICMProperty>();
            }

            // Dictionaryを作成する
            Dictionary<string, int> dic = rinseSeqDDKTable.GetTable();

            List<string> names = new List<string>()
            {
                "RinsingSequence1st",
                "RinsingSequence2nd",
                "RinsingSequence3rd",
                "RinsingSequence4th"
            };

            List<ICMProperty> list = new List<ICMProperty>();
            // All four steps use the same UC resource and differ only in their DDK name and
            // default value.
            for ( int i = 0; i < names.Count; i++ )
            {
                // Dictionaryのコピーを作成する
                Dictionary<string, int> disableDic = new Dictionary<string, int>();
                foreach( var item in dic )
                {
                    disableDic.Add( item.Key, item.Value );
                }

                // Step one defaults to 0, while steps two to four default to the table's smallest
                // value; all four are bounded by the table's smallest and largest values.
                if ( i == 0 )
                {
                    list.Add( _customPropertyHelper.CreateCmIntProperty( descriptions, "InternalRinse_RinsingSequence", names[ i ], 0, dic.Values.Min(), dic.Values.Max(), string.Empty, disableDic ) );
                }
                else
                {
                    list.Add( _customPropertyHelper.CreateCmIntProperty( descriptions, "InternalRinse_RinsingSequence", names[ i ], dic.Values.Min(), dic.Values.Min(), dic.Values.Max(), string.Empty, disableDic ) );
                }
            }
            return list;
        }
        #endregion

        #region "ステータスプロパティ"

        /// <summary>
        /// Status系の独自プロパティ取得
        /// </summary>
        /// <param name="ucControlIF">コントロール情報取得インターフェース</param>
        /// <returns>独自プロパティ</returns>
        public List<ICMProperty> CreateCustomStatusProperties( IUCControlIFBase ucControlIF )
        {
            // The non-unified control interface gets no custom status properties.
            List<ICMProperty> properties = new List<ICMProperty>();
            return properties;
        }

        /// <summary>
        /// Status系の独自プロパティ取得
        /// </summary>
        /// <param name="ucUnifiedControlIF">コントロール情報取得インターフェース（ユニファイド）</param>
        /// <returns>独自プロパティ</returns>
        public List<ICMProperty> CreateCustomStatusProperties( IUCUnifiedControlIFBase ucUnifiedControlIF )
        {
            // 取得先を情報を取得
            IUCUnifiedControlResourcesProvider provider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
            // Status descriptions come from the Action UC identifier for this device order;
            // without them nothing is added.
            IUCResourceDescriptions descriptions = CustomPropertyHelper.GetResourceDescriptions( PropertyFactory.GetUCIdentifierString( PropertyCategory.Action ), _deviceOrder, provider );
            if ( descriptions == null )
            {
                return new List<ICMProperty>();
            }

            List<ICMProperty> properties = new List<ICMProperty>();
            // ラックコード関連プロパティを作成
            properties.AddRange( CreateRackCodeProperties( descriptions ) );
            // 水添加関連プロパティを作成
            properties.AddRange( CreateRinseMobilePhaseSetting( descriptions ) );
            // Valve stators by model: SIL30ACMP and SIL30AC report low- and high-pressure stators,
            // SIL20ACXR and SIL20AXR only the high-pressure one, and SIL20A and SIL20AC none.
            // SIL30ACMP also gets plate needle strokes from a separate resource.
            switch( _modelType )
            {
                //PFXのみ
                case ModelType.SIL30ACMP:
                    //ニードルストローク関連プロパティを作成
                    properties.AddRange( CreateMPStrokeSettingsProperties( provider ) );
                    //バルブタイプ有無
                    properties.Add( _customPropertyHelper.CreateCmIntProperty(descriptions, "LowPressureValveStatorUsed", "LowPressureValveStatorUsed", null, PropertyCategory.Action, false, false, PropertyOption.None));
                    properties.Add( _customPropertyHelper.CreateCmIntProperty(descriptions, "HighPressureValveStatorUsed", "HighPressureValveStatorUsed", null, PropertyCategory.Action, false, false, PropertyOption.None));
                    break;
                case ModelType.SIL30AC:
                    //バルブタイプ有無
                    properties.Add( _customPropertyHelper.CreateCmIntProperty(descriptions, "LowPressureValveStatorUsed", "LowPressureValveStatorUsed", null, PropertyCategory.Action, false, false, PropertyOption.None));
                    properties.Add( _customPropertyHelper.CreateCmIntProperty(descriptions, "HighPressureValveStatorUsed", "HighPressureValveStatorUsed", null, PropertyCategory.Action, false, false, PropertyOption.None));
                    break;
                case ModelType.SIL20ACXR:
                case ModelType.SIL20AXR:
                    //バルブタイプ有無
                    properties.Add( _customPropertyHelper.CreateCmIntProperty(descriptions, "HighPressureValveStatorUsed", "HighPressureValveStatorUsed", null, PropertyCategory.Action, false, false, PropertyOption.None));
                    break;
                case ModelType.SIL20A:
                    break;
                case ModelType.SIL20AC:
                    break;
            }
            // Null results from the rack code, rinse and valve builders are dropped here.
            List<ICMProperty> ret = new List<ICMProperty>();
            foreach( var pro in properties )
            {
                if( pro != null )
                {
                    ret.Add( pro );
                }
            }
            return ret;
        }
        #region "MPプロパティ"

        private List<ICMProperty> CreateMPStrokeSettingsProperties(IUCUnifiedControlResourcesProvider statusProvider)
        {
            IUCResources mpresources = null;
            // Needle strokes are read from a separate NeedleStrokeSettings resource interface for
            // this device order, not from the Action descriptions passed to the other status
            // builders.
            statusProvider.GetResourceInterface(_deviceOrder, UCResourceIdentifier.NeedleStrokeSettings.ToStringExt(), out mpresources);
            IUCResourceDescriptions mpDescriptions = mpresources as IUCResourceDescriptions;
            if (mpDescriptions == null)
            {
                return new List<ICMProperty>();
            }
            // The resource has to describe RackInfo as a string identification; otherwise no
            // stroke properties are made.
            if ( !( mpDescriptions.GetResourceDescription( "RackInfo" ) is IUCKeyIdentificationString ) )
            {
                return new List<ICMProperty>();
            }
            List<ICMProperty> properties = new List<ICMProperty>();
            string structName = "NeedleStroke";
            // Plates 1 to NUMBER_OF_MP_PLATE are named by their NumToAlpha letters, and an extra
            // entry with order 0 named Ctrl is added last, so the list holds two properties per
            // plate plus two for Ctrl.
            for( int i = 1; i <= MPRackInfo.NUMBER_OF_MP_PLATE; i++ )
            {
                AddNeedleStrokeSettings( properties, structName, i, AlphaNumConverter.NumToAlpha( i ) );
            }
            AddNeedleStrokeSettings( properties, structName, 0, "Ctrl");
            return properties;
        }

        private void AddNeedleStrokeSettings( List<ICMProperty> cmProperties, string structName, int order, string name )
        {
            #region "Rack"
            // Order 0 gives NeedleStroke.PlateCtrl_NeedleStroke_Type; the string is capped at
            // MPRackInfo.MAX_TEXT_LENGTH and starts empty.
            string device1 = string.Format("{0}.Plate{1}_NeedleStroke_Type", structName, name);
            IStringProperty stringProperty = _customPropertyHelper.CreateStringProperty( device1, MPRackInfo.MAX_TEXT_LENGTH, string.Empty);
            // The plate order, not the letter, is what the property object receives together with
            // device control.
            var cmRackType = new CMMPNeedleRackTypeProperty( device1, order, _deviceControl, stringProperty, _logger );
            cmProperties.Add( cmRackType );
            #endregion

            #region "Needle"
            string device2 = string.Format("{0}.Plate{1}_NeedleStroke_Value", structName, name);
            // There is no default value; the stroke is bounded to 10 to 54 mm, the widest span
            // GetNeedlStrokeLimit can return for any rack.
            int? defaultValue = null;
            const int MinValue = 10;
            const int MaxValue = 54;
            IIntProperty intProperty = _customPropertyHelper.CreateIntProperty( device2, defaultValue, MinValue, MaxValue, "mm" );
            var CMNeedle = new CMMPNeedleRackNeedleProperty( device2, order, _deviceControl, intProperty, _logger );
            cmProperties.Add( CMNeedle );
            #endregion
        }
        #endregion

        /// <summary>
        /// プロパティの生成（ラックコード関連プロパティの作成）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        private List<ICMProperty> CreateRackCodeProperties( IUCResourceDescriptions descriptions )
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            // Non-MP models get one RackType code and, when a changer is fitted, the changer
            // temperature and four stack codes. SIL30ACMP gets L, M and R codes, and None gets
            // nothing.
            switch( _modelType )
            {
                case ModelType.SIL30AC:
                case ModelType.SIL20ACXR:
                case ModelType.SIL20AXR:
                case ModelType.SIL20A:
                case ModelType.SIL20AC:
                    properties.Add( Create30ACRackCodeCMProperty( descriptions, "RackCode", "RackType" ) );
                    if ( _installedRackChanger == true )
                    {
                        // UC resource ChangerTemperature is exposed under DDK name
                        // RackChangerTemperature in the Action category.
                        properties.Add( _customPropertyHelper.CreateCmDoubleProperty(descriptions, "ChangerTemperature", "RackChangerTemperature", null, false, PropertyCategory.Action, false, PropertyOption.None));
                        properties.Add( CreateChangerRackPRackCodeCMProperty( descriptions, "StackA_Code", "RackChangerStack_A") );
                        properties.Add( CreateChangerRackPRackCodeCMProperty( descriptions, "StackB_Code", "RackChangerStack_B") );
                        properties.Add( CreateChangerRackPRackCodeCMProperty( descriptions, "StackC_Code", "RackChangerStack_C") );
                        properties.Add( CreateChangerRackPRackCodeCMProperty( descriptions, "StackD_Code", "RackChangerStack_D") );
                    }
                    break;
                case ModelType.SIL30ACMP:
                    properties.Add( Create30ACMPRackCodeCMProperty( descriptions, "RackL_Code", "RackType_L" ) );
                    properties.Add( Create30ACMPRackCodeCMProperty( descriptions, "RackM_Code", "RackType_M" ) );
                    properties.Add( Create30ACMPRackCodeCMProperty( descriptions, "RackR_Code", "RackType_R" ) );
                    break;
            }
            return properties;
        }

        /// <summary>
        /// プロパティの生成（ラックコード値）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <param name="ucKey">Resource ID </param>
        /// <param name="ddkName">Device ID</param>
        /// <returns>プロパティ</returns>
        private ICMProperty Create30ACRackCodeCMProperty( IUCResourceDescriptions descriptions, string ucKey, string ddkName )
        {
            IUCKeyValue rackCode;
            descriptions.GetResourceProperty( ucKey, out rackCode );
            IUCKeyValueInt rackCodeInt = rackCode as IUCKeyValueInt;
            if ( rackCodeInt == null )
            {
                // Without an integer code there is nothing to show, so null is returned and later
                // dropped.
                return null;
            }

            // The device's current code is the default. The range from ChangerNone to ChangerRack,
            // by RackCode's numeric values, has to enclose every code in the table.
            int defaultValue = rackCodeInt.Value;
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "None" ]                    = ( int )RackCode.ChangerNone;
            info[ "Rack_1p5mL_105_vials" ]    = ( int )RackCode.Rack1p5ml_105;
            info[ "Rack_1p5mL_70_vials" ]     = ( int )RackCode.Rack1p5ml_70;
            info[ "Rack_1mL_Cool_Rack" ]      = ( int )RackCode.Rack1ml_Cool;
            info[ "4mL_Cool_Rack" ]           = ( int )RackCode.Rack4ml_Cool;
            info[ "MTP_96_Cool_Rack" ]        = ( int )RackCode.RackMTP96_Cool;
            info[ "MTP_384_Cool_Rack" ]       = ( int )RackCode.RackMTP384_Cool;
            info[ "Deep_Well_96_Cool" ]       = ( int )RackCode.RackDeepWell96_Cool;
            info[ "Rack_Deep_Well_384_Cool" ] = ( int )RackCode.RackDeepWell384_Cool;
            info[ "Changer_rack" ] = ( int )RackCode.ChangerRack;
            const int MIN = ( int )RackCode.ChangerNone;
            const int MAX = ( int )RackCode.ChangerRack;
            return _customPropertyHelper.CreateCmIntProperty(descriptions, ucKey, ddkName, defaultValue, MIN, MAX, string.Empty, info, PropertyCategory.Action, false);
        }

        /// <summary>
        /// プロパティの生成（ラックコード値）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <param name="ucKey">Resource ID </param>
        /// <param name="ddkName">Device ID</param>
        /// <returns>プロパティ</returns>
        private ICMProperty Create30ACMPRackCodeCMProperty( IUCResourceDescriptions descriptions, string ucKey, string ddkName )
        {
            IUCKeyValue rackCode;
            descriptions.GetResourceProperty( ucKey, out rackCode );
            IUCKeyValueInt rackCodeInt = rackCode as IUCKeyValueInt;
            if ( rackCodeInt == null )
            {
                return null;
            }

            // MP codes are bounded from MP1p5ml to MPNone by numeric value, with None at the top
            // of the range.
            int defaultValue = rackCodeInt.Value;
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "1p5ml" ] = ( int )RackCode.MP1p5ml;
            info[ "MTP_96" ] = ( int )RackCode.MPMTP96;
            info[ "DWP_96" ] = ( int )RackCode.MPDWP96;
            info[ "MTP_384" ] = ( int )RackCode.MPMTP384;
            info[ "DWP_384" ] = ( int )RackCode.MPDWP384;
            info[ "None" ] = ( int )RackCode.MPNone;
            const int MIN = ( int )RackCode.MP1p5ml;
            const int MAX = ( int )RackCode.MPNone;
            return _customPropertyHelper.CreateCmIntProperty(descriptions, ucKey, ddkName, defaultValue, MIN, MAX, string.Empty, info, PropertyCategory.Action, false);
        }

        /// <summary>
        /// プロパティの生成（ラックコード値）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        /// <param name="ucKey">Resource ID </param>
        /// <param name="ddkName">Device ID</param>
        /// <returns>プロパティ</returns>
        private ICMProperty CreateChangerRackPRackCodeCMProperty( IUCResourceDescriptions descriptions, string ucKey, string ddkName )
        {
            IUCKeyValue rackCode;
            descriptions.GetResourceProperty( ucKey, out rackCode );
            IUCKeyValueInt rackCodeInt = rackCode as IUCKeyValueInt;
            if ( rackCodeInt == null )
            {
                return null;
            }

            // Stack codes add None (ChangerNone) as the lower bound, next to the stack choices
            // offered in method properties.
            int defaultValue = rackCodeInt.Value;
            Dictionary<string, int> info = new Dictionary<string, int>();
            info[ "None" ]             = ( int )RackCode.ChangerNone;
            info[ "MTP_96" ]           = ( int )RackCode.ChangerMTP96;
            info[ "DWP_96" ]           = ( int )RackCode.ChangerDWP96;
            info[ "1p5ml" ]            = ( int )RackCode.Changer1p5ml;
            info[ "MTP_384" ]          = ( int )RackCode.ChangerMTP384;
            info[ "DWP_384" ]          = ( int )RackCode.ChangerDWP384;
            const int MIN = ( int )RackCode.ChangerNone;
            const int MAX = ( int )RackCode.Changer1p5ml;

            return _customPropertyHelper.CreateCmIntProperty(descriptions, ucKey, ddkName, defaultValue, MIN, MAX, string.Empty, info, PropertyCategory.Action, false);
        }

        /// <summary>
        /// プロパティの生成（リンス液関連プロパティの作成）
        /// </summary>
        /// <param name="descriptions">機器情報</param>
        private List<ICMProperty> CreateRinseMobilePhaseSetting( IUCResourceDescriptions descriptions )
        {
            // Ports are numbered from 0, so three ports give structures RinseSolutionSettings_R0
            // to _R2. Each port gives seven entries before nulls are removed: name, capacity,
            // remaining, reset, under-alarm flag, level check and alarm level.
            int portCount = GetNumOfRinsePorts();
            List<ICMProperty> properties = new List<ICMProperty>();
            for( int i = 0; i < portCount; i++ )
            {
                string name = string.Format("RinseSolutionSettings_R{0}", i);
                properties.Add( CreateSolventNameProperty( i, name ) );
                properties.Add( CreateCapacityProperty( descriptions, i, name ) );
                properties.Add( CreateRemainingProperty( descriptions, i, name ) );
                properties.Add( CreateResetCommand( i, name ) );
                properties.Add( CreateUnderAlarmLevelProperty( i, name ) );
                properties.AddRange( CreateAlarmLevelProperties( i, name ) );
            }
            List<ICMProperty> prop = new List<ICMProperty>();
            foreach( var pro in properties )
            {
                if( pro != null )
                {
                    prop.Add( pro );
                }
            }
            return prop;
        }

        /// <summary>
        /// モデルベースでリンスポートの数を取得する
        /// </summary>
        /// <returns>リンスポートの数</returns>
        private int GetNumOfRinsePorts()
        {
            // Ports per model: three for SIL30ACMP and SIL30AC, one for the four SIL20 models, and
            // none for None, which makes CreateRinseMobilePhaseSetting add nothing.
            switch( _modelType )
            {
                case ModelType.SIL30ACMP:
                case ModelType.SIL30AC:
                    return 3;

                case ModelType.SIL20ACXR:
                case ModelType.SIL20AXR:
                case ModelType.SIL20A:
                case ModelType.SIL20AC:
                    return 1;

                case ModelType.None:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// ポート上の溶媒名切替指示プロパティ作成
        /// </summary>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>ポート上の溶媒名切替指示プロパティ</returns>
        private ICMProperty CreateSolventNameProperty( int portOrder, string structName )
        {
            // Writable string RinseSolutionSettings_R{n}.SolventName; writes go through the port's
            // rename action after the preflight action, and a per-port updator is attached.
            string device = structName + IDSepareter + "SolventName";
            IStringProperty symbol = _customPropertyHelper.CreateStringProperty( device, SOLVENTNAME_MAX_LENGTH, string.Empty );
            symbol.Writeable = true;
            var action = new DoDirectControlRinseNameAction( portOrder, _deviceControl, _logger );
            var updator = new DoDirectControlRinseNameUpdator( portOrder, _deviceControl );
            var preflight = new PreflightDoDirectControlAction( _deviceControl, _logger, false );
            return new DoDirectControlProperty( device, symbol, string.Empty, _deviceControl, action, preflight, updator, _logger, PropertyCategory.Method );
        }

        /// <summary>
        /// 溶媒容量プロパティ作成
        /// </summary>
        /// <param name="descriptions">リソース情報</param>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>溶媒容量プロパティ</returns>
        private ICMProperty CreateCapacityProperty( IUCResourceDescriptions descriptions, int portOrder, string structName )
        {
            string device = structName + IDSepareter + "Capacity";
            const int DEFAULT = 0;
            const int MIN = 0;
            const int MAX = 9999;
            // Capacity defaults to 0 and is limited to 0 to 9999, in the unit given by
            // Properties.Resources.UnitML.
            IIntProperty symbol = _customPropertyHelper.CreateIntProperty( device, DEFAULT, MIN, MAX, Properties.Resources.UnitML );
            symbol.Writeable = true;
            var action = new DoDirectControlRinseCapacityAction( portOrder, _deviceControl, _logger );
            var updator = new DoDirectControlRinseCapacityUpdator( portOrder, _deviceControl );
            var preflight = new PreflightDoDirectControlAction( _deviceControl, _logger, false );
            return new DoDirectControlProperty( device, symbol, string.Empty, _deviceControl, action, preflight, updator, _logger, PropertyCategory.Method );
        }

        /// <summary>
        /// 溶媒残量プロパティ作成
        /// </summary>
        /// <param name="descriptions">リソース情報</param>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>溶媒残量プロパティ</returns>
        private ICMProperty CreateRemainingProperty( IUCResourceDescriptions descriptions, int portOrder, string structName )
        {
            var resource = string.Format(RemainingFormat, portOrder);

            string device = structName + IDSepareter + "Remaining";
            // The symbol is built from the description of RinseSolutionR{n}_Remaining, and the
            // wrapper gets the same resource ID.
            IIntProperty symbol = _customPropertyHelper.CreateSolutionSettingsProperty( descriptions, device, resource );
            return new CMRemainingProperty( device, resource, _deviceControl, symbol, _logger );
        }

        /// <summary>
        /// リセット指示プロパティ作成
        /// </summary>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>リセット指示プロパティ</returns>
        private ICMProperty CreateResetCommand( int portOrder, string structName )
        {
            string alpha = AlphaNumConverter.NumToAlpha( portOrder );
            // The command name is appended with an underscore rather than IDSepareter: port 0
            // gives RinseSolutionSettings_R0_Reset.
            string device = structName + "_Reset";
            var ddkPre = new CommandPreflightAction(_logger, _deviceControl, false );
            var ddk = new RinseResetCommandAction( _deviceControl, portOrder, _logger);
            return _customPropertyHelper.CreateCmCustomCommand( device, ddk, ddkPre );
        }

        /// <summary>
        /// 注入禁止設定プロパティ
        /// </summary>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>注入禁止設定プロパティ</returns>
        private ICMProperty CreateUnderAlarmLevelProperty( int portOrder, string structName )
        {
            string device = structName + IDSepareter + "UnderAlarmLevel";
            // A Boolean flag with off and on labels from resources and default false; it is tied
            // to the same Remaining resource ID as the port's Remaining property.
            IIntProperty symbol = _customPropertyHelper.CreateBoolProperty( device, Properties.Resources.DDKBoolPropertyOff, Properties.Resources.DDKBoolPropertyOn, false );
            var resource = string.Format(RemainingFormat, portOrder);
            return new CMRinseUnderAlarmLevelProperty( device, portOrder, resource, _deviceControl, symbol, _logger );
        }

        /// <summary>
        /// 溶媒情報プロパティ作成
        /// </summary>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <returns>溶媒情報プロパティ</returns>
        private List<ICMProperty> CreateAlarmLevelProperties( int portOrder, string structName )
        {
            IDoDirectControlRecentIntValueAcquirable levelUpdator;

            // The level check property is created first because its updator is handed to the alarm
            // level action, so the level check comes before the alarm level in the returned list.
            List<ICMProperty> properties = new List<ICMProperty>()
            {
                CreateLevelCheckProperty( portOrder, structName, out levelUpdator )
            };

            string levelValueDevice = structName + IDSepareter + "AlarmLevel";
            // The alarm level is a writable percentage from 0 to 100 with default 0.
            IIntProperty symbol = _customPropertyHelper.CreateIntProperty( levelValueDevice, 0, 0, 100, "%" );
            symbol.Writeable = true;
            var action = new DoDirectControlRinseAlarmLevelAction( portOrder, _deviceControl, _logger, levelUpdator );
            var updator = new DoDirectControlRinseAlarmLevelUpdator( portOrder, _deviceControl );
            var preflight = new PreflightDoDirectControlAction( _deviceControl, _logger, false );
            ICMProperty cmLevelValue = new DoDirectControlProperty( levelValueDevice, symbol, string.Empty, _deviceControl, action, preflight, updator, _logger, PropertyCategory.Method );
            properties.Add( cmLevelValue );
            return properties;
        }

        /// <summary>
        /// 液量確認要求プロパティ作成
        /// </summary>
        /// <param name="portOrder">ポートの番号</param>
        /// <param name="structName">構造体名</param>
        /// <param name="updator">Updator</param>
        /// <returns>液量確認要求プロパティ</returns>
        private ICMProperty CreateLevelCheckProperty( int portOrder, string structName, out IDoDirectControlRecentIntValueAcquirable updator )
        {
            string levelCheckDevice = structName + IDSepareter + "LevelCheck";
            // The level check flag defaults to true, unlike the under-alarm flag, which defaults
            // to false.
            IIntProperty symbol = _customPropertyHelper.CreateBoolProperty( levelCheckDevice, Properties.Resources.DDKBoolPropertyOff, Properties.Resources.DDKBoolPropertyOn, true );
            symbol.Writeable = true;

            // Level Check
            var action = new DoDirectControlRinseLevelCheckAction( portOrder, _deviceControl, _logger );
            var updat = new DoDirectControlRinseLevelCheckUpdator( portOrder, _deviceControl );
            // The same updator instance is returned through the out parameter and used by this
            // property, so the level check and alarm level properties share it.
            updator = updat;
            var preflight = new PreflightDoDirectControlAction( _deviceControl, _logger, false );
            var cmLevelCheck = new DoDirectControlProperty( levelCheckDevice, symbol, string.Empty, _deviceControl, action, preflight, updat, _logger, PropertyCategory.Method );
            return cmLevelCheck;
        }
        #endregion

        #region "Custom Command"

        /// <summary>
        /// Command系のプロパティ取得
        /// </summary>
        /// <returns>独自プロパティ</returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            var cmProperties = new List<ICMProperty>();

            // Each command is added only when the helper returns one, so the list may hold fewer
            // than the four commands, in the order Rinse, Purge, StopInject, PerformInject.
            ICMProperty rinse = _customPropertyHelper.CreateCmRinseCommand( "Wash", "Rinse" );
            if ( rinse != null )
            {
                cmProperties.Add( rinse );
            }

            //追加コマンドを追加する(PURGE)
            ICMCommand purge = _customPropertyHelper.CreateCmCommand("Purge", string.Empty, string.Empty, false);
            if( purge != null )
            {
                cmProperties.Add( purge );
            }

            //追加コマンドを追加する(STOP INJECTION)
            ICMCommand stopInject = _customPropertyHelper.CreateCmCommand("StopInject", string.Empty, string.Empty, false);
            if( stopInject != null )
            {
                cmProperties.Add( stopInject );
            }

            //追加コマンドを追加する(PERFORM INJECTION)
            ICMCommand performInject = _customPropertyHelper.CreateCmCommand("PerformInject", string.Empty, string.Empty, false);
            if( performInject != null )
            {
                cmProperties.Add( performInject );
            }

            return cmProperties;
        }

        #endregion

        /// <summary>
        /// その他必要なもの
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            // This device adds no optional properties, so callers always get an empty list.
            var cmProperties = new List<ICMProperty>();
            return cmProperties;
        }

    }
}
