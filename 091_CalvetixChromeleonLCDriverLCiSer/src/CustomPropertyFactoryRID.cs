/*
 * Builds the Chromeleon properties and commands for a refractive-index detector by wrapping a
 * shared CustomPropertyFactory and adding detector-specific method, status and command entries to
 * what it produces. The constructor creates the wrapped factory and a UCCreator, and Initialize
 * hands the device context to the wrapped factory and stores the logger. Until Initialize runs,
 * _logger is null, so properties built before then receive a null logger. Method properties are
 * built from the constants below, with one resource flag deciding whether the recycle threshold is
 * included. Status properties are wrapped so their values are read from the device-control object
 * under an XML node name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Properties_Resources = Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
	/// <summary>
	/// RI用カスタムプロパティ作成機能
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class CustomPropertyFactoryRID : ICustomPropertyFactory
	{
		private const string Unit_RIDUnit = "µRIU";
		private const string Unit_Hour = "h";
		private const string Unit_Min = "min";
		private const string Unit_mV = "mV";
		private const string Unit_Percent = "%";
		/// <summary>
		/// This is a readonly field rather than a const because its value comes from the resource
		/// class at run time, which a const cannot take.
		/// </summary>
		private readonly string Unit_Degree = Properties_Resources.UnitDegree;

		/// <summary>
		/// UCName_ keys are the identifiers that IsCustomProperty accepts, while DDKName_ keys are
		/// the names passed to the wrapped factory when properties are built.
		/// </summary>
		private const string UCName_RIDCellTempNominal = "CellTemperature";
		// RI有機センサの検出器セル温度(Actual値:ステータス)
		private const string DDKName_RIDCellTempActual = "Temperature.Value";
		/// <summary>
		/// Range and precision for the cell-temperature status, passed to the double overload of
		/// CreateCmRIDetectorStatus: 0 to 90 with one decimal place.
		/// </summary>
		private const double RIDCellTempMin = 0;
		private const double RIDCellTempMax = 90;
		private const int RIDCellTempDecimalPoint = 1;

		/// <summary>
		/// The balance status is an integer-precision double from -999 to 999, shown in the µRIU
		/// unit.
		/// </summary>
		private const string DDKName_RIDBalanceActual = "Balance_Value";
		private const double RIDBalanceMin = -999;
		private const double RIDBalanceMax = 999;
		private const int RIDBalanceDecimalPoint = 0;

		/// <summary>
		/// The operating-time status ranges from 0 to 999999 with no decimals and is shown in
		/// hours.
		/// </summary>
		private const string DDKName_RIDWLampOperatingTime = "WLampOperatingTime";
		private const double RIDWLampOperatingTimeMin = 0;
		private const double RIDWLampOperatingTimeMax = 999999;
		private const int RIDWLampOperatingTimeDecimalPoint = 0;

		private const string DDKName_RIDWLampEnergy = "WLampEnergy";
		/// <summary>
		/// Integer range for the lamp-energy status, used as both the initial value and the minimum
		/// in CreateCmIntRIDetectorWLampEnergy.
		/// </summary>
		private const int RIDWLampEnergyMin = 0;
		private const int RIDWLampEnergyMax = 999999;

		private const string DDKName_RIDAutopurgeIsRunning = "DetectorAutopurgeIsRunning";

		private const string DDKName_RIDPurgeProgress = "Autopurge.DetectorPurgeProgress"; //!< 設定したパージ時間分パージする間、1秒ごとに0→100%値を更新する。
		private const int RIDPurgeProgressMin = 0;
		private const int RIDPurgeProgressMax = 100;

		private const string DDKName_RIDSamplingTime = "Data_Collection_Rate";
		private const string UCName_RIDSamplingRate = "SamplingRate";

		private const string DDKName_RIDMode = "Mode";
		private const string UCName_RIDMode = "Mode";

		private const string DDKName_RIDAuxRange = "AuxRange";
		private const string UCName_RIDAuxRange = "AuxRange";

		private const string DDKName_RIDRecycleThresholdLevel = "RecycleThresholdLevel";
		private const string UCName_RIDRecycleThresholdLevel = "RecycleThresholdLevel";

		private const string DDKName_RIDDetectorPurgeTime = "Autopurge.DetectorPurgeTime";
		private const string UCName_RIDDetectorPurgeTime = "DetectorPurgeTime";

		/// <summary>
		/// Command names passed to CreateCmCommand, each with "RIDPurge" as its second argument.
		/// </summary>
		private const string DDKNamePurgeStart = "RIDPurgeStart";
		private const string DDKNamePurgeEnd = "RIDPurgeEnd";

		/// <summary>
		/// Used both as the DDK key and as the final name argument when the recorder-range property
		/// is built.
		/// </summary>
		private const string DDKNameRecorderOutPutRange = "RecorderOutputRange";

		/// <summary>
		/// Checked by CreateCmCustomProperty through EnableSetProperty. A match on "Response"
		/// produces a Normal-type set property.
		/// </summary>
		private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList
			= new List<CustomPropertyFactory.CmCustomPropertyData>(new[]
				{ new CustomPropertyFactory.CmCustomPropertyData("Response") });

		/// <summary>
		/// A match on "UseTemperatureControl" produces a Boolean-type set property instead.
		/// </summary>
		private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList
			= new List<CustomPropertyFactory.CmCustomPropertyData>(new[]
				{ new CustomPropertyFactory.CmCustomPropertyData("UseTemperatureControl") });

		/// <summary>
		/// The shared factory that every delegating member forwards to; it also builds the typed
		/// properties used by the private helpers.
		/// </summary>
		private CustomPropertyFactory _default;
		private DriverLogger _logger;
		private UCCreator _creator;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomPropertyFactoryRID( string packageKey, IPropertyUpdator updator )
		{
			// The updator goes only to the wrapped factory, and the package key goes only to the
			// UCCreator.
			_default = new CustomPropertyFactory( updator );
			_creator = new UCCreator( packageKey );
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="ddk">DDKインスタンス</param>
		/// <param name="ddkDevice">DDKデバイスシンボル</param>
		/// <param name="deviceControl">デバイスマネージャーインスタンス</param>
		/// <param name="config">ユーザー保存データ格納クラス</param>
		/// <param name="cmChannels">Channelクラス</param>
		/// <param name="logger">ドライバーロガーインスタンス</param>
		public void Initialize( IDDK ddk,
		                        IDevice ddkDevice,
		                        IDeviceControl deviceControl,
		                        IDeviceSettings config,
		                        List<ICMChannel> cmChannels,
		                        DriverLogger logger )
		{
			// All device context lives in the wrapped factory; this class keeps only the logger
			// for the CM property wrappers it constructs itself.
			_default.Initialize( ddk, ddkDevice, deviceControl, config, cmChannels, logger );
			_logger = logger;
		}

		/// <summary>
		/// Module毎の一意な値を返す。
		/// </summary>
		/// <returns>Module毎の一意な値</returns>
		public ModuleUniqueID GetModuleID()
		{
			return _default.GetModuleID();
		}

		/// <summary>
		/// 親シンボルを取得する
		/// </summary>
		public ISymbol GetOwnerSymbol( ref string ddkID )
		{
			return _default.GetOwnerSymbol( ref ddkID );
		}

		/// <summary>
		/// シンボルに設定されたUProcessKeyがカスタムプロパティの対象かどうかを判定する
		/// </summary>
		public bool IsCustomProperty( string ucID, PropertyCategory category )
		{
			// The wrapped factory's answer wins. The RI-specific keys are checked only when it
			// returns false.
			var isCustormProperty = _default.IsCustomProperty( ucID, category );
			if ( isCustormProperty )
			{
				return isCustormProperty;
			}

			// The six RI keys are accepted for any category, using case-sensitive string equality.
			if ( ucID == UCName_RIDCellTempNominal ||
			     ucID == UCName_RIDSamplingRate ||
			     ucID == UCName_RIDMode ||
			     ucID == UCName_RIDAuxRange ||
			     ucID == UCName_RIDDetectorPurgeTime ||
			     ucID == UCName_RIDRecycleThresholdLevel )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// DDKプロパティがreadonlyかを判定する
		/// </summary>
		public bool IsReadOnly( string ddkID )
		{
			return _default.IsReadOnly( ddkID );
		}

		/// <summary>
		/// カスタムプロパティを作成する
		/// </summary>
		public ICMProperty CreateCmCustomProperty( IPropertyUpdator updator,
		                                           PropertyCategory category,
		                                           string ddkFullKey,
		                                           string ucKey,
		                                           IProperty property,
		                                           DriverLogger logger,
		                                           PropertyOption option = PropertyOption.None )
		{
			IDoDirectControlUpdator directControlUpdator;
			// The lists are checked in order, Normal before Boolean. A key that matches neither,
			// or that EnableSetProperty rejects for this category, falls through to the wrapped
			// factory's generic creation.
			if ( CustomPropertyFactory.EnableSetProperty( category, ucKey, SetableMethodPropertyList, out directControlUpdator ) )
			{
				return _default.CreateCmSetProperty( category, ddkFullKey, ucKey, property, directControlUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.Normal );
			}

			if ( CustomPropertyFactory.EnableSetProperty( category, ucKey, SetableBooleanMethodPropertyList, out directControlUpdator ) )
			{
				return _default.CreateCmSetProperty( category, ddkFullKey, ucKey, property, directControlUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.Boolean );
			}

			return _default.CreateCmCustomProperty( updator, category, ddkFullKey, ucKey, property, logger, option );
		}

		/// <summary>
		/// config用プロパティ作成
		/// </summary>
		public List<ICMProperty> CreateCustomConfigProperties( IUCConfigIFBase ucConfigIF )
		{
			return _default.CreateCustomConfigProperties( ucConfigIF );
		}

		/// <summary>
		/// method用プロパティ作成
		/// </summary>
		public List<ICMProperty> CreateCustomMethodProperties( IUCProcessIFBase ucProcessIF )
		{
			// Without resource access no method properties are made at all, and the caller gets an
			// empty list rather than null.
			var ucProcessIFRes = ucProcessIF as IUCResourcesProvider;
			if ( ucProcessIFRes == null )
			{
				return new List<ICMProperty>();
			}

			IUCResources resources;
			// The recycle-valve flag is read from the Config-category resources, not the Method
			// ones. A missing resource, a missing key, or a non-bool value all leave the flag
			// false.
			var ucProcessIdentifierResource = CustomPropertyFactory.GetUCIdentifierString( PropertyCategory.Config );
			ucProcessIFRes.GetResourceInterface( ucProcessIdentifierResource, out resources );
			var useRecycleValve = false;
			if ( resources != null )
			{
				IUCKeyValue result;
				resources.GetResourceProperty( "UseRecycleValve", out result );
				var useRecycleValveInterface = result as IUCKeyValueBool;
				if ( useRecycleValveInterface != null )
				{
					if ( useRecycleValveInterface.Value )
					{
						useRecycleValve = true;
					}
				}
			}

			IUCResources ucRes;
			// The Method-category resources are fetched separately and passed to the polarity,
			// aux-range and cell-temperature builders. If unavailable, ucRes may be null and is
			// passed through as is.
			ucProcessIdentifierResource = CustomPropertyFactory.GetUCIdentifierString( PropertyCategory.Method );
			ucProcessIFRes.GetResourceInterface( ucProcessIdentifierResource, out ucRes );

			// List order follows the order of the Add calls. Without the recycle valve there are 8
			// entries: rate, response, mode, polarity, aux range, recorder range, cell temperature
			// and purge time. With the valve, the threshold is inserted before purge time, giving
			// 9. None of these results is null-checked before being added.
			var createProperties = new List<ICMProperty>();
			createProperties.Add( CreateRIDetectorDataCollectionRate( DDKName_RIDSamplingTime ) );
			// レスポンスを作成
			createProperties.Add( CreateRIDetectorResponse() );

			createProperties.Add( CreateRIDetectorMode() );
			createProperties.Add( _default.CreateDetectorPolarity( ucRes ) );

			createProperties.Add( CreateRIDetectorAuxRange( ucRes ) );
			// レコーダー出力レンジ Method.RI.RecorderOutputRange. 現行製品のプロパティーを流用しUCで0-5000mVの範囲入力可能に修正するのみ。
			createProperties.Add( CreateRIRecorderOutPutRange() );

			createProperties.Add( _default.CreateRIDCellTempProperties( ucRes ) );
			if ( useRecycleValve )
			{
				createProperties.Add( CreateRIDetectorRecycleThresholdLevel() );
			}

			createProperties.Add( CreateRIDetectorPurgeTime() );
			return createProperties;
		}

		/// <summary>
		/// status用プロパティ作成
		/// StatusInterfaceが実装される機器のみ
		/// </summary>
		public List<ICMProperty> CreateCustomStatusProperties( IUCControlIFBase ucControlIF )
		{
			return _default.CreateCustomStatusProperties( ucControlIF );
		}

		/// <summary>
		/// status用プロパティ作成
		/// UnifiedControlInterfase対応機器
		/// </summary>
		/// <param name="ucUnifiedControlIF">UnifiedControlインターフェース</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public List<ICMProperty> CreateCustomStatusProperties( IUCUnifiedControlIFBase ucUnifiedControlIF )
		{
			// Unlike the method list, each status entry is added only when its builder returns
			// non-null, so the result holds between 0 and 5 entries.
			var statusProperties = new List<ICMProperty>();

			// Cell温度
			var property = CreateCmRIDetectorStatus( DDKName_RIDCellTempActual, RIDCellTempMin, RIDCellTempMax, RIDCellTempDecimalPoint,
			                                         Unit_Degree, "CellTemperature_Actual" );
			if ( property != null )
			{
				statusProperties.Add( property );
			}

			// バランス値
			property = CreateCmRIDetectorStatus( DDKName_RIDBalanceActual, RIDBalanceMin, RIDBalanceMax, RIDBalanceDecimalPoint, Unit_RIDUnit,
			                                     "Balance" );
			if ( property != null )
			{
				statusProperties.Add( property );
			}

			// W/L使用時間
			property = CreateCmRIDetectorStatus( DDKName_RIDWLampOperatingTime, RIDWLampOperatingTimeMin, RIDWLampOperatingTimeMax,
			                                     RIDWLampOperatingTimeDecimalPoint, Unit_Hour, DDKName_RIDWLampOperatingTime );
			if ( property != null )
			{
				statusProperties.Add( property );
			}

			// W/L電圧
			property = CreateCmIntRIDetectorWLampEnergy();
			if ( property != null )
			{
				statusProperties.Add( property );
			}

			// オートーパージ実行中
			property = CreateCmRIDetectorStatus( DDKName_RIDAutopurgeIsRunning, Properties_Resources.DefaultRunStateFalse,
			                                     Properties_Resources.DefaultRunStateTrue, DDKName_RIDAutopurgeIsRunning );
			if ( property != null )
			{
				statusProperties.Add( property );
			}

			return statusProperties;
		}

		/// <summary>
		/// command用プロパティ作成
		/// </summary>
		public List<ICMProperty> CreateCustomCommand()
		{
			// Up to eight commands are built, and each is added only when the wrapped factory
			// returns non-null. The list keeps the order of the calls below.
			var commands = new List<ICMProperty>();

			var autoZeroCommand = _default.CreateCmCommand( "Autozero", "Zero", string.Empty );
			if ( autoZeroCommand != null )
			{
				commands.Add( autoZeroCommand );
			}
			var balanceCommand = _default.CreateCmCommand( "Balance", string.Empty, string.Empty );
			if ( balanceCommand != null )
			{
				commands.Add( balanceCommand );
			}
			var purgeCommand = _default.CreateCmCommand( "RIDPurge", string.Empty, string.Empty );
			if ( purgeCommand != null )
			{
				commands.Add( purgeCommand );
			}
			var autoPurgeCommand = _default.CreateCmCommand( "RIDAutoPurge", string.Empty, string.Empty );
			if ( autoPurgeCommand != null )
			{
				commands.Add( autoPurgeCommand );
			}
			// Cancel, purge start and purge end pass a second name ("RIDAutoPurge" or "RIDPurge"),
			// while the other commands pass an empty string except Autozero, which passes "Zero".
			var cancelAutoPurgeCommand = _default.CreateCmCommand( "AutoPurge_CancelRID", "RIDAutoPurge", string.Empty );
			if ( cancelAutoPurgeCommand != null )
			{
				commands.Add( cancelAutoPurgeCommand );
			}
			var markCommand = _default.CreateCmCommand( "Mark", string.Empty, string.Empty );
			if ( markCommand != null )
			{
				commands.Add( markCommand );
			}
			var detectorPurgeStart = _default.CreateCmCommand( DDKNamePurgeStart, "RIDPurge", string.Empty );
			if ( detectorPurgeStart != null )
			{
				commands.Add( detectorPurgeStart );
			}
			var detectorPurgeEnd = _default.CreateCmCommand( DDKNamePurgeEnd, "RIDPurge", string.Empty );
			if ( detectorPurgeEnd != null )
			{
				commands.Add( detectorPurgeEnd );
			}

			return commands;
		}

		/// <summary>
		/// 共通部分以外でmethodパネルへ作成が必要なプロパティの作成処理
		/// カスタムプロパティが存在しない場合は、nullである
		/// </summary>
		public List<ICMProperty> CreateOptionalProperties()
		{
			return _default.CreateOptionalProperties();
		}

		public void UpdateChannelDevice()
		{
			// 何もしない
		}

		/// <summary>
		/// DDKID でのテキスト最大長を返す。
		/// ユーザーインプット可能で値型ではない場合に-1を返す。
		/// </summary>
		/// <param name="ddkID">プロパティのDDKID</param>
		/// <returns>プロパティのテキスト最大長</returns>
		public int GetPropertyTextLength( string ddkID )
		{
			return _default.GetPropertyTextLength( ddkID );
		}

		/// <summary>
		/// The initial value is 2, which maps to "10Hz", and the range 1 to 3 covers every code
		/// from "50Hz" (1) to "1Hz" (3). The property is made writeable after the wrapped factory
		/// creates it.
		/// </summary>
		private ICMProperty CreateRIDetectorDataCollectionRate( string ddkID )
		{
			var possibleValues = CreateRIDetectorDataCollectionRatePossibleValues();
			var property = _default.CreateIntProperty( ddkID, 2, 1, 3, string.Empty, possibleValues, true );
			property.Writeable = true;
			// The CM name is taken from the created property's Name, whereas the mode and
			// aux-range builders pass their UCName_ constants.
			return new CMMethodProperty( property.Name, property, string.Empty, _logger );
		}

		private ICMProperty CreateRIDetectorResponse()
		{
			int min;
			int max;
			int init;
			bool isNamedValueOnly;
			var possibleValues = CreateRIDetectorResponsePossibleValues( out min, out max, out init, out isNamedValueOnly );
			// The bounds and initial value come out of the dictionary helper, so changing a code
			// there also changes the accepted range.
			return _default.CreateDetectorResponse( min, max, init, Properties_Resources.UnitSec, possibleValues, isNamedValueOnly );
		}

		private static Dictionary<string, int> CreateRIDetectorDataCollectionRatePossibleValues()
		{
			var possibleValues = new Dictionary<string, int>
			{
				{ "1Hz", 3 },
				{ "10Hz", 2 },
				{ "50Hz", 1 }
			};
			return possibleValues;
		}

		private static Dictionary<string, int> CreateRIDetectorResponsePossibleValues( out int min,
		                                                                               out int max,
		                                                                               out int init,
		                                                                               out bool isNamedValueOnly )
		{
			// The codes do not follow the order of the labels: "2p00" is 10 while "3p00" is 6.
			// Taking max from "2p00" therefore gives a range of 0 to 10 that covers every code,
			// and init is also 10, so the default is "2p00". Only the named values may be chosen.
			var result = new Dictionary<string, int>();
			result[ "No_Filter" ] = 0;
			result[ "0p05" ] = 1;
			result[ "0p10" ] = 2;
			result[ "0p50" ] = 3;
			result[ "1p00" ] = 4;
			result[ "1p50" ] = 5;
			result[ "2p00" ] = 10;
			result[ "3p00" ] = 6;
			result[ "6p00" ] = 7;
			result[ "8p00" ] = 8;
			result[ "10p00" ] = 9;
			min = result[ "No_Filter" ];
			max = result[ "2p00" ];
			init = result[ "2p00" ];
			isNamedValueOnly = true;
			return result;
		}

		private ICMProperty CreateRIDetectorMode()
		{
			var possibleValues = CreateRIDetectorModePossibleValues();
			// The initial value is 0 ("Analytical"), and the range 0 to 2 matches the three named
			// modes.
			var property = _default.CreateIntProperty( DDKName_RIDMode, 0, 0, 2, string.Empty, possibleValues, true );
			property.Writeable = true;
			return new CMMethodProperty( UCName_RIDMode, property, string.Empty, _logger );
		}

		private static Dictionary<string, int> CreateRIDetectorModePossibleValues()
		{
			var possibleValues = new Dictionary<string, int>
			{
				{ "Analytical", 0 },
				{ "Semi_preparative", 1 },
				{ "Large_scale_preparative", 2 }
			};
			return possibleValues;
		}

		private ICMProperty CreateRIDetectorAuxRange( IUCResources resources )
		{
			// Like the other method settings, this property is marked writeable here.
			var possibleValues = CreateRIDetectorAuxRangePossibleValues();
			// The initial value is 2 ("1000uRIU"), and the range 1 to 3 matches the three named
			// ranges.
			var property = _default.CreateIntProperty( DDKName_RIDAuxRange, 2, 1, 3, string.Empty, possibleValues, true );
			property.Writeable = true;
			return new CMMethodProperty( UCName_RIDAuxRange, property, string.Empty, _logger );
		}

		/// <summary>
		/// レコーダー出力レンジ
		/// Method.RI.RecorderOutputRange
		/// </summary>
		private ICMProperty CreateRIRecorderOutPutRange()
		{
			// The range is 0 to 5000 with two decimals and an initial value of 100. An empty
			// dictionary is passed, so there are no named values.
			const double setPropertyMin = 0;
			const double setPropertyMax = 5000;
			const int setPropertyDecimalPoint = 2;
			const double setPropertyInitialValue = 100;

			return _default.CreateDoubleCmProperty( DDKNameRecorderOutPutRange,
			                                        setPropertyInitialValue,
			                                        setPropertyMin,
			                                        setPropertyMax,
			                                        setPropertyDecimalPoint,
			                                        string.Empty,
			                                        new Dictionary<string, double>(),
			                                        false,
			                                        PropertyCategory.Method,
			                                        true,
			                                        PropertyOption.None,
			                                        DDKNameRecorderOutPutRange );
		}

		private static Dictionary<string, int> CreateRIDetectorAuxRangePossibleValues()
		{
			var possibleValues = new Dictionary<string, int>
			{
				{ "100uRIU", 1 },
				{ "1000uRIU", 2 },
				{ "10000uRIU", 3 }
			};
			return possibleValues;
		}

		[SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#" )]
		private bool CreateAuxRangeDescription( IUCResources resources, out string unit )
		{
			// The unit is cleared first so callers get an empty string whenever the method returns
			// false. A null resources argument also gives false, because the 'as' cast yields
			// null.
			unit = string.Empty;
			var resDis = resources as IUCResourceDescriptions;
			if ( resDis == null )
			{
				return false;
			}

			var description = resDis.GetResourceDescription( DDKName_RIDAuxRange );
			unit = UCKeyIdentificationHelper.GetUnit( description );
			return true;
		}

		private ICMProperty CreateRIDetectorRecycleThresholdLevel()
		{
			// "Drain" (0) and "Recycle" (9999) name the two ends of the 0 to 9999 range. These
			// values are not restricted to the names, because false is passed where the other
			// builders pass the named-only flag.
			var possibleValues = new Dictionary<string, double>
			{
				{ "Drain", 0 },
				{ "Recycle", 9999 }
			};

			// The initial value is 9998.99 with two decimals, so the starting value falls just
			// below the "Recycle" endpoint.
			var property = _default.CreateDoubleProperty( DDKName_RIDRecycleThresholdLevel, 9998.99, 2, 0,
			                                              9999, Properties_Resources.UnituRIU, possibleValues, false );
			property.Writeable = true;
			return new CMMethodProperty( UCName_RIDRecycleThresholdLevel, property, string.Empty, _logger );
		}

		private ICMProperty CreateRIDetectorPurgeTime()
		{
			// The initial value is 20 within a range of 1 to 99, shown in minutes with no named
			// values. The CM name is the dotted DDK key.
			var property = _default.CreateIntProperty( DDKName_RIDDetectorPurgeTime, 20, 1, 99, Properties_Resources.UnitMin, null, false );
			property.Writeable = true;
			return new CMMethodProperty( DDKName_RIDDetectorPurgeTime, property, string.Empty, _logger );
		}

		/// <summary>
		/// The initial value equals the minimum. A null from the wrapped factory is returned as
		/// null, which makes the status builder skip the entry.
		/// </summary>
		private ICMProperty CreateCmRIDetectorStatus( string ddkName, int min, int max, string unit, string xmlNodeName )
		{
			var property = _default.CreateIntProperty( ddkName, min, min, max, unit, null, false );
			if ( property == null )
			{
				return null;
			}

			return new CMParseXmlProperty( _default.DeviceControl, ddkName, xmlNodeName, property, _logger );
		}

		/// <summary>
		/// The double overload follows the same pattern. For example, the cell temperature starts
		/// at 0.0, with a range of 0 to 90 and one decimal place.
		/// </summary>
		private ICMProperty CreateCmRIDetectorStatus( string ddkName, double min, double max, int decimalPoint, string unit, string xmlNodeName )
		{
			var property = _default.CreateDoubleProperty( ddkName, min, decimalPoint, min, max, unit, null, false );
			if ( property == null )
			{
				return null;
			}

			return new CMParseXmlProperty( _default.DeviceControl, ddkName, xmlNodeName, property, _logger );
		}

		private ICMProperty CreateCmRIDetectorStatus( string ddkName, string falseText, string trueText, string xmlNodeName )
		{
			// False is passed where the other status builders pass false too. A null result
			// propagates to the caller in the same way.
			var property = _default.CreateBoolProperty( ddkName, falseText, trueText, false );
			if ( property == null )
			{
				return null;
			}

			return new CMParseXmlProperty( _default.DeviceControl, ddkName, xmlNodeName, property, _logger );
		}

		private ICMProperty CreateCmIntRIDetectorWLampEnergy()
		{
			var ddkName = DDKName_RIDWLampEnergy;
			// The lamp energy starts at 0 within 0 to 999999 mV and has no named values.
			var property = _default.CreateIntProperty( ddkName, RIDWLampEnergyMin, RIDWLampEnergyMin, RIDWLampEnergyMax, Unit_mV, null, false );
			if ( property == null )
			{
				return null;
			}
			return new CMRidWLampEnergyProperty( _default.DeviceControl, ddkName, property, _logger );
		}
	}
}
