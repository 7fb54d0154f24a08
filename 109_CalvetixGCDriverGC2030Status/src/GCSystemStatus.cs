/*
 * Holds the GC unit's status as typed data entries: a summary status, running time, twenty relay
 * outputs, connection and power flags, error messages and system-check info. The constructor
 * stores the config and then runs Initialize, which creates every entry and decides from the
 * config which relay entries are available. UpdateBy then refreshes all entries from a CBMObjZ
 * controller on each poll, and IsAvailableRelayEvent reads relay availability back by event
 * number. CreatePlugInStatus builds an extension status summary from the current summary status
 * through GetStatusType and GetDisplayStatusType, which map the same enum in different ways.
 */
using System;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030Status
{
	#region Class GCSystemStatus

	/// <summary>
	/// GC本体のステータス情報
	/// </summary>
	public class GCSystemStatus : StructDataBase<GCSystemStatus>
	{
		#region Public Constants

		/// <summary>
		/// データID文字列
		/// </summary>
		public static readonly string DATA_ID = "GCSystemStatus";

		#endregion


		#region Private Fields

		/// <summary>
		/// Kept for the object's lifetime. Initialize reads the relay settings and device name from
		/// it, CreateChanged passes it on, and CreatePlugInStatus reads the auto-sampler module
		/// from it.
		/// </summary>
		private GCZConfigData _gcConfig;

		#endregion


		#region Public Properties

		/// <summary>
		/// ステータスの要約値
		/// </summary>
		public EnumDataSimple<EGCUCStatus> SystemStatus { get; private set; }

		/// <summary>
		/// 稼動時間[h]
		/// </summary>
		public DoubleData RunningTime { get; private set; }

		/// <summary>
		/// Relay1-16
		/// </summary>
		public EnumDataSimple<RelayStatus> Relay91 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay92 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay93 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay94 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay1 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay2 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay3 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay4 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay5 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay6 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay7 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay8 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay9 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay10 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay11 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay12 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay13 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay14 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay15 { get; private set; }
		public EnumDataSimple<RelayStatus> Relay16 { get; private set; }

		/// <summary>
		/// LANケーブル接続ステータス
		/// </summary>
		public BoolData Connected { get; private set; }

		/// <summary>
		/// GC本体電源スイッチON/OFFステータス。
		/// ON:GC本体の電源スイッチがONの状態
		/// OFF:GC本体の電源スイッチがOFFの状態
		/// </summary>
		public BoolData SystemOn { get; private set; }

		/// <summary>
		/// ソフトスイッチ情報。
		/// ON:ソフトスイッチがONの状態
		/// OFF:ソフトスイッチがOFFの状態
		/// </summary>
		public BoolData PowerOn { get; private set; }


		/// <summary>
		/// エラーメッセージ
		/// </summary>
		public GCZErrorCollection ErrorMessages { get; private set; }


		/// <summary>
		/// [自動システムチェック]情報
		/// </summary>
		public GCZSystemCheckStatusData SystemCheck { get; private set; }

		#endregion


		#region Construction

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="gcConfig"></param>
		public GCSystemStatus(GCZConfigData gcConfig)
			: base(GCSystemStatus.DATA_ID, StatusResource.SystemStatus, true, true)
		{
			// Must be assigned before Initialize runs, because Initialize reads the relay settings
			// from this field.
			this._gcConfig = gcConfig;
      
			// Every data property is created here, so all of them are null until Initialize has
			// finished.
			this.Initialize();

		}

		private void Initialize()
		{
			// Each entry's ID comes from this creator, seeded with this object's ID, plus a lambda
			// naming the property the entry belongs to.
			var entryIdCreater = new EntryIDCreator(this.GetID());
			var unitMap = new UnitStrings();
			// Supplies the display texts for the SystemStatus enum values.
			var enumResourceProvider = new GCZEnumResourceProvider();

			// Starts as NotConnected until the first UpdateBy. GetStatusType reports that as
			// NoStatusOrNotConnected, so plug-ins see that before any poll.
			this.SystemStatus = new EnumDataSimple<EGCUCStatus>(
				entryIdCreater.Create( () => this.SystemStatus),
				StatusResource.SystemStatusSummury,
				EGCUCStatus.NotConnected,
				enumResourceProvider,
				true,
				true);

			// The display range is the widest decimal range, converted to double: about ±7.9e28.
			// In practice it places no limit on the running-time value.
			double minDisp = Convert.ToDouble(decimal.MinValue);
			double maxDisp = Convert.ToDouble(decimal.MaxValue);
			// Running time starts at 0 and stays there until the first UpdateBy supplies the
			// monitored value.
			this.RunningTime = new DoubleData(
				entryIdCreater.Create(() => this.RunningTime),
				StatusResource.SystemRunningTime, 
				0, 
				"h", // 133 UnitStrings has no hour unit yet
				minDisp, 
				maxDisp,
				0.01, 
				true, 
				true);

			// When the config is null, the ?? turns the missing flag into false, so every relay
			// gated by these flags is created unavailable. Example: PRGAB false and PRGAC true
			// make relays 1–8, 93 and 94 available, while 9–16 are not.
			var enabledPRGAB = this._gcConfig?.GCConfig.Relays.EnablePRGAB.GetBoolValue() ?? false;
			var enabledPRGAC = this._gcConfig?.GCConfig.Relays.EnablePRGAC.GetBoolValue() ?? false;

			// Relays 91–94 use on/off status texts, while relays 1–16 use Pt. A/Pt. B texts.
			var relay12ResourceProvider = new GCZRelayStatusResourceProvider(EGCRelayType.OnOff);
			// One provider instance is shared by all sixteen relays 1–16, and the on/off provider
			// above is shared by relays 91–94.
			var relayResourceProvider = new GCZRelayStatusResourceProvider(EGCRelayType.PtAPtB);

			// A null config makes the lifted comparison false, so Relay91 is available only when
			// Relay3's trigger is Event91. Relay92 is likewise tied to Relay4's trigger being Event92.
			var is91Avaidable = this._gcConfig?.GCConfig.Relays.Relay3.Trigger.GetEnumValue<ERelay3OutTrigger>() == ERelay3OutTrigger.Event91;
			var is92Avaidable = this._gcConfig?.GCConfig.Relays.Relay4.Trigger.GetEnumValue<ERelay4OutTrigger>() == ERelay4OutTrigger.Event92;

			// Unlike SystemStatus, the relay entries get no explicit initial value. The
			// config-derived flag goes in the fourth position, and IsAvailableRelayEvent later
			// reads availability back through IsAvailable.
			this.Relay91 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay91), StatusResource.SystemRelay91, relay12ResourceProvider, is91Avaidable, true);
			this.Relay92 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay92), StatusResource.SystemRelay92, relay12ResourceProvider, is92Avaidable, true);
			// Relays 93 and 94 depend only on PRGAC, not on any trigger setting.
			this.Relay93 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay93), StatusResource.SystemRelay93, relay12ResourceProvider, enabledPRGAC, true);
			this.Relay94 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay94), StatusResource.SystemRelay94, relay12ResourceProvider, enabledPRGAC, true);
			// Relays 1–8 are available when either PRGAB or PRGAC is enabled.
			this.Relay1 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay1), StatusResource.SystemRelay1, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay2 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay2), StatusResource.SystemRelay2, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay3 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay3), StatusResource.SystemRelay3, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay4 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay4), StatusResource.SystemRelay4, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay5 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay5), StatusResource.SystemRelay5, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay6 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay6), StatusResource.SystemRelay6, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay7 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay7), StatusResource.SystemRelay7, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			this.Relay8 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay8), StatusResource.SystemRelay8, relayResourceProvider, (enabledPRGAB || enabledPRGAC), true);
			// Relays 9–16 are available only when PRGAB is enabled. Enabling PRGAC alone leaves
			// them unavailable.
			this.Relay9 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay9), StatusResource.SystemRelay9, relayResourceProvider, (enabledPRGAB), true);
			this.Relay10 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay10), StatusResource.SystemRelay10, relayResourceProvider, (enabledPRGAB), true);
			this.Relay11 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay11), StatusResource.SystemRelay11, relayResourceProvider, (enabledPRGAB), true);
			this.Relay12 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay12), StatusResource.SystemRelay12, relayResourceProvider, (enabledPRGAB), true);
			this.Relay13 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay13), StatusResource.SystemRelay13, relayResourceProvider, (enabledPRGAB), true);
			this.Relay14 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay14), StatusResource.SystemRelay14, relayResourceProvider, (enabledPRGAB), true);
			this.Relay15 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay15), StatusResource.SystemRelay15, relayResourceProvider, (enabledPRGAB), true);
			this.Relay16 = new EnumDataSimple<RelayStatus>(entryIdCreater.Create(() => this.Relay16), StatusResource.SystemRelay16, relayResourceProvider, (enabledPRGAB), true);

			// Connected, SystemOn and PowerOn all start false, so the unit reads as disconnected
			// and off until the first UpdateBy.
			this.Connected = new BoolData(entryIdCreater.Create(() => this.Connected), StatusResource.SystemConnected, false, true, true);
			this.SystemOn = new BoolData(entryIdCreater.Create(() => this.SystemOn), StatusResource.SystemOn, false, true, true);
			this.PowerOn = new BoolData(entryIdCreater.Create(() => this.PowerOn), StatusResource.SystemPowerOn, false, true, true);
			// The error collection is named after the configured device and starts with an empty
			// entry array.
			this.ErrorMessages = new GCZErrorCollection(this._gcConfig.GetDeviceName(), new IIDData[0]);

			// The system-check data is built without the config. Its content comes only from
			// UpdateBy.
			this.SystemCheck = new GCZSystemCheckStatusData();

		}




		#endregion


		#region Public methods

		/// <summary>
		/// 値更新後の情報を返します。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			// Delegates to CreateChangedWithParams and hands over the stored config together with
			// the new value.
			return this.CreateChangedWithParams(value, this._gcConfig);
		}

		/// <summary>
		/// 対応するリレーイベント番号のリレー出力が利用可能かどうかを判定します。
		/// </summary>
		/// <param name="eventNo"></param>
		/// <returns></returns>
		public bool IsAvailableRelayEvent(RelayEventNo eventNo)
		{
			// Each event number maps to the relay entry with the same number. Any event number not
			// listed returns false instead of throwing.
			switch (eventNo)
			{
				case RelayEventNo.Event91:
					return this.Relay91.IsAvailable();
				case RelayEventNo.Event92:
					return this.Relay92.IsAvailable();
				case RelayEventNo.Event93:
					return this.Relay93.IsAvailable();
				case RelayEventNo.Event94:
					return this.Relay94.IsAvailable();
				case RelayEventNo.Event1:
					return this.Relay1.IsAvailable();
				case RelayEventNo.Event2:
					return this.Relay2.IsAvailable();
				case RelayEventNo.Event3:
					return this.Relay3.IsAvailable();
				case RelayEventNo.Event4:
					return this.Relay4.IsAvailable();
				case RelayEventNo.Event5:
					return this.Relay5.IsAvailable();
				case RelayEventNo.Event6:
					return this.Relay6.IsAvailable();
				case RelayEventNo.Event7:
					return this.Relay7.IsAvailable();
				case RelayEventNo.Event8:
					return this.Relay8.IsAvailable();
				case RelayEventNo.Event9:
					return this.Relay9.IsAvailable();
				case RelayEventNo.Event10:
					return this.Relay10.IsAvailable();
				case RelayEventNo.Event11:
					return this.Relay11.IsAvailable();
				case RelayEventNo.Event12:
					return this.Relay12.IsAvailable();
				case RelayEventNo.Event13:
					return this.Relay13.IsAvailable();
				case RelayEventNo.Event14:
					return this.Relay14.IsAvailable();
				case RelayEventNo.Event15:
					return this.Relay15.IsAvailable();
				case RelayEventNo.Event16:
					return this.Relay16.IsAvailable();
				default:
					return false;
			}
		}

		/// <summary>
		/// UnitController情報から最新情報に更新します。
		/// </summary>
		/// <param name="gczCtrl"></param>
		/// <param name="isPreviewRun"></param>
		/// <param name="readyToRun">条件達成表示で使用されるReadyToRun()の結果</param>
		/// <param name="currentSystemCheckRunning">bool型：一連のシステムチェックが開始されているかどうかの瞬間値</param>
		internal void UpdateBy(CBMObjZ gczCtrl, bool isPreviewRun, bool readyToRun, bool currentSystemCheckRunning)
		{
			// The converter is built per call because its result depends on isPreviewRun.
			var converter = new GCStatusConverter(isPreviewRun);
			// The controller status is read once per call. It is then converted together with
			// readyToRun, so the summary can depend on readiness as well as on the raw unit
			// status.
			var gcStatus = gczCtrl.MonitGCStatus();
			var newStatus = converter.ToUCStatus(gcStatus, readyToRun);
			this.SystemStatus.UpdateByEnum(newStatus);

			// [自動システムチェック]の情報を更新
			this.SystemCheck.UpdateBy(gczCtrl, currentSystemCheckRunning);
      
			// 稼動時間を更新
			var converter2 = new DoubleFloatConverter();
			// The running time is read from the monitored float under the "RT" key and widened to
			// double before it is stored.
			this.RunningTime.UpdateByDoubleValue(converter2.ToDouble(gczCtrl.GetMonitoredValue<float>("RT")));

			// Each relay entry is refreshed from the controller by its own event number, in the
			// same order as the switch in IsAvailableRelayEvent. This happens whether or not the
			// entry is available.
			this.Relay91.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event91));
			this.Relay92.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event92));
			this.Relay93.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event93));
			this.Relay94.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event94));
			this.Relay1.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event1));
			this.Relay2.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event2));
			this.Relay3.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event3));
			this.Relay4.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event4));
			this.Relay5.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event5));
			this.Relay6.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event6));
			this.Relay7.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event7));
			this.Relay8.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event8));
			this.Relay9.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event9));
			this.Relay10.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event10));
			this.Relay11.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event11));
			this.Relay12.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event12));
			this.Relay13.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event13));
			this.Relay14.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event14));
			this.Relay15.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event15));
			this.Relay16.UpdateByEnum(gczCtrl.MonitRelay(RelayEventNo.Event16));

			// The three flags come from three separate controller queries made in the same poll.
			this.Connected.UpdateByBoolValue(gczCtrl.IsConnect());
			this.SystemOn.UpdateByBoolValue(gczCtrl.IsSystemOn());
			this.PowerOn.UpdateByBoolValue(gczCtrl.IsSoftSwitchOn());

			// Error messages take no controller input here. They are only aged through their TTL
			// on each poll.
			this.ErrorMessages.UpdateByTTL();

		}

		#endregion
    
		/// <summary>
		/// 拡張用ステータスサマリデータ生成
		/// </summary>
		/// <returns></returns>
		public IExtensionStatusSummary CreatePlugInStatus()
		{
			// The class name is the GC device-type text only when the ExtHSS auto-sampler module
			// is available; otherwise it is an empty string.
			string className = this._gcConfig.Modules.GCAutoSamplers.ExtHSS.IsAvailableModule() ? StatusResource.GCDeviceType : string.Empty;
			string status = this.SystemStatus.GetDisplayValue();
			EExtStatusType statusType = this.GetStatusType();
			EExtStatusTypeDisplay statusTypeDisplay = this.GetDisplayStatusType();
      
			// In monitor mode the summary carries only the texts and status types. Otherwise the
			// running time's decimal places, value and unit are attached as well.
			if (this.IsMonitor())
				return new ExtStatusSummary(className, status, statusType, statusTypeDisplay);
			else
				return new ExtStatusSummaryDet(className, status, statusType, statusTypeDisplay, this.RunningTime.GetDecimalPlaces(), this.RunningTime.GetDoubleValue(), this.RunningTime.GetUnitString());
		}

		/// <summary>
		/// プレビュー中だがモニターモードか否かの判定
		/// </summary>
		private bool IsMonitor()
		{
			// A new settings object is created on each call, so the option is read fresh every
			// time CreatePlugInStatus runs.
			GC2030OptionalSettings option = new GC2030OptionalSettings();
			EGCUCStatus statusEnum = this.SystemStatus.GetEnumValue();
			// True only when both conditions hold. Example: status PreviewRun with
			// PseudoRunOnPreviewRun false gives false, so CreatePlugInStatus builds the detailed
			// summary that includes running time.
			return statusEnum == EGCUCStatus.PreviewRun && option.PseudoRunOnPreviewRun;
		}
    
		/// <summary>
		/// ステータス種別判定
		/// </summary>
		public EExtStatusType GetStatusType()
		{
			// This mapping differs from GetDisplayStatusType: Power_Off and ReadyStandby fall to
			// NotReadyOrProcessing here but show as NoStatus and Ready.
			EGCUCStatus statusEnum = this.SystemStatus.GetEnumValue();
			// The checks run in order and the first match returns, so each status falls into
			// exactly one group.
			if ( statusEnum == EGCUCStatus.NotConnected )
				return EExtStatusType.NoStatusOrNotConnected;
			if ( statusEnum == EGCUCStatus.Ready )
				return EExtStatusType.Ready;
			// All four running-type states, including Prerun and PreviewRun, count as running
			// correctly for plug-ins.
			if (statusEnum == EGCUCStatus.Run || statusEnum == EGCUCStatus.Acquire
				|| statusEnum == EGCUCStatus.PreviewRun || statusEnum == EGCUCStatus.Prerun)
				return EExtStatusType.RunningCorrectly;
			// GC and AOC errors are merged into one Error type; the difference between them is not
			// kept in the result.
			if (statusEnum == EGCUCStatus.GCError || statusEnum == EGCUCStatus.AOCError)
				return EExtStatusType.Error;
			// Every status not listed above, including Power_Off and ReadyStandby, is reported as
			// NotReadyOrProcessing.
			return EExtStatusType.NotReadyOrProcessing;
		}
		/// <summary>
		/// ステータス表示種別判定
		/// </summary>
		private EExtStatusTypeDisplay GetDisplayStatusType()
		{
			// The enum is read once, and every comparison below uses that one value.
			EGCUCStatus statusEnum = this.SystemStatus.GetEnumValue();
			// Both a missing connection and a powered-off unit are shown with no status.
			if (statusEnum == EGCUCStatus.NotConnected || statusEnum == EGCUCStatus.Power_Off)
				return EExtStatusTypeDisplay.NoStatus;
			// ReadyStandby is shown as Ready here, even though GetStatusType reports it as not
			// ready.
			if (statusEnum == EGCUCStatus.Ready || statusEnum == EGCUCStatus.ReadyStandby)
				return EExtStatusTypeDisplay.Ready;
			// These are the same four states that GetStatusType treats as running correctly, so
			// both mappings agree on them.
			if (statusEnum == EGCUCStatus.Run || statusEnum == EGCUCStatus.Acquire
				|| statusEnum == EGCUCStatus.PreviewRun || statusEnum == EGCUCStatus.Prerun)
				return EExtStatusTypeDisplay.Running;
			// As in GetStatusType, both error kinds collapse into a single Error display.
			if (statusEnum == EGCUCStatus.GCError || statusEnum == EGCUCStatus.AOCError)
				return EExtStatusTypeDisplay.Error;
			// Every status not listed is shown as NotReady.
			return EExtStatusTypeDisplay.NotReady;
		}
	}

	#endregion
}
