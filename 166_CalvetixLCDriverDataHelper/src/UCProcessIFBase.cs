/*
 * Provides the base for a device driver's process interface. It holds a configuration object and a
 * method object, both parsed from XML, and serves many interface calls by delegating to virtual
 * hooks that subclasses override. Configuration must be set first: setting, resolving and
 * consistency-checking method settings throw InvalidOperationException while it is missing. Method
 * settings are copied into one long-lived _methodData instance bound to the method property
 * manager, whose change events are routed to OnNotfyMethodPropertyChanged. Reports are built by a
 * fresh report manager over a clone of the method, with default settings that embed the serialized
 * configuration. Run time is exchanged in seconds and kept in minutes.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper.Properties;
using Calvetix.LCDriver.DataHelper.ReportAttribute;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// Device Box プロセスI/Fのベースとなる基底クラス。
	/// </summary>
	public abstract class UCProcessIFBase<TConfigData, TMethodData, TConfigPropertyManager, TMethodPropertyManager,
		TMethodReportManager> :
		IUCProcessIFBase,
		IUCProcessIFBaseEvents,
		IUCProcessIFMethod,
		IUCProcessIFChromTrace,
		IUCProcessIFAuxTrace,
		IUCProcessIFExpectedTrace,
		IUCProcessIFMethodResolution,
		IUCProcessIFFormatMethodSettingsXML,
		IUCProcessIFFormatMethodSettings,
		IUCProcessDeviceGroupRuntime,
		IUCResourcesProvider,
		IUCProcessIFMethodSettingsAuditTrail,
		IUCProcessIFMethodSettingsAuditTrailXML
		where TConfigData : class, ICloneable, new()
		where TMethodData : class, ICloneable, new()
		where TConfigPropertyManager : UCPropertiyManager<TConfigData>, new()
		where TMethodPropertyManager : UCPropertiyManager<TMethodData>, new()
		where TMethodReportManager : UCReportManagerBase<TMethodData, TMethodPropertyManager>, new()
	{
		private const string PROPERTYID_CONFIGURATIONXML = "ConfigurationXml";

		#region フィールド
		/// <summary>
		/// このドライバの包括的情報の識別子。
		/// </summary>
		/// <remarks>
		/// 他のドライバ(装置)とのマッチング判定に使用。
		/// 保持するメソッドのマッチングに使用される(e.g. Auto Resolveの判定等)
		/// </remarks>
		protected string _systemType = "CalvetixLC";

		/// <summary>
		/// コンフィグ設定クラス
		/// </summary>
		protected TConfigData _configData;

		/// <summary>
		/// メソッド設定クラス
		/// </summary>
		protected TMethodData _methodData;

		/// <summary>
		/// 装置プロパティマネージャ
		/// </summary>
		protected TConfigPropertyManager _configManager;

		/// <summary>
		/// 装置プロパティマネージャ
		/// </summary>
		protected TMethodPropertyManager _propManager;

		/// <summary>
		/// システム停止時間(単位[min])
		/// </summary>
		private double _systemStopTime;
		#endregion

		#region 定数
		/// <summary>
		/// 代替テンポラリーメソッドの時間に加算される最少エキスペクトレースの時間。
		/// </summary>
		public static readonly int MIN_EXPECTED_TRACEDATA_TIME = 5; // 分単位
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UCProcessIFBase()
		{
			// Both property managers exist before any settings arrive. Only the method manager's
			// PropertyChanged is subscribed, and it forwards each property ID to the
			// OnNotfyMethodPropertyChanged hook.
			this._configManager = new TConfigPropertyManager();
			this._propManager = new TMethodPropertyManager();
			this._propManager.PropertyChanged += new UCPropertyChangedEventHandler(this.NotifyMethodPropertyChanged);
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 装置の最大運転時間を取得する
		/// </summary>
		/// <returns>運転時間(単位[s])</returns>
		public double GetDeviceMaximumRunTime()
		{
			// Reads the virtual DeviceMaximumRunTime, so a subclass override changes the value
			// reported here. The unit is seconds.
			return this.DeviceMaximumRunTime;
		}

		/// <summary>
		/// システム停止時間を取得する
		/// </summary>
		protected double SystemStopTime
		{
			get
			{
				return this._systemStopTime;
			}
		}
		#endregion

		#region IUCProcessIFBase メンバ
		/// <summary>
		/// このコントロールが停止可能かを調べます
		/// </summary>
		/// <param name="status">停止してよいかを調べたい時点のステータス</param>
		/// <param name="whyNot">停止できない場合に、その理由を返すパラメータ</param>
		/// <returns>停止して良い場合はtrue、停止できない場合はfalse</returns>
		public bool IsOKToExit(string status, out string whyNot)
		{
			// Shutdown is never vetoed: whatever status is passed, whyNot is empty and the result
			// is true.
			whyNot = string.Empty;
			return true;
		}
		#endregion

		#region IUCProcessIFMethod メンバ
		/// <summary>
		/// XML形式のコンフィグ設定を変更する。
		/// 設定が不正な場合にはArgumentExceptionを送出する。
		/// </summary>
		/// <param name="xmlConfigSettings">XML形式のコンフィグ設定</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// コンフィグ設定をデシリアライズする。
			TConfigData data = null;

			object deserialized;
			// data stays null when parsing fails or the object is not a TConfigData. Both cases
			// throw ArgumentException before _configData is touched.
			if (XmlUtil.TryParse(xmlConfigSettings, ConfigDataSerializer, out deserialized))
			{
				data = deserialized as TConfigData;
			}

			if (data == null)
			{
				// コンフィグ設定は不正です。
				throw ExceptionHelper.CreateArgumentException(true);
			}

			// コンフィグ設定を変更する。
			this.SetConfigData(data);
		}
		#endregion

		#region IUCProcessIFBaseEvents メンバ
		/// <summary>
		/// ドライバリクエストを行うためのイベント
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// ドライバリクエストのイベントを発生させる
		/// </summary>
		/// <param name="identifier">イベント対象を特定するための識別子。コントロール名。</param>
		/// <param name="driverRequestList">ドライバリクエストリスト</param>
		private void FireDriverRequest(string[] identifier, IUCDriverRequest[] driverRequestList)
		{
			// The null check skips raising the event when there are no subscribers, which would
			// otherwise throw NullReferenceException.
			if (this.DriverRequest != null)
			{
				// 注： 個々のイベントハンドラからの例外は全て捕捉され無視されます
				this.DriverRequest(identifier, ref driverRequestList);
			}
		}
		#endregion

		#region 直接myPLCとやり取りするタイプのIUCProcessIFBaseEvents メンバ
		/// <summary>
		/// ログ出力を行うためのイベント
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// ログ出力のイベントを発生させる
		/// </summary>
		/// <remarks>LC用ドライバ</remarks>
		/// <param name="logMessage">ログ出力するメッセージ（日本語）</param>
		/// <param name="logEnMessage">ログ出力するメッセージ（英語）</param>
		private void FireLogEntry(string logMessage, string logEnMessage)
		{
			if (this.LogEntry != null)
			{
				// ログイベントを発生させる
				// 注： 個々のイベントハンドラからの例外は全て捕捉され無視されます
				this.LogEntry(logMessage, logEnMessage);
			}
		}
		#endregion

		#region IUCProcessIFMethod メンバ
		/// <summary>
		/// 初期化状態のメソッド設定値をXML形式で取得する。
		/// </summary>
		/// <param name="xmlMethodSettings">格納するための変数</param>
		public void GetDefaultMethodSettings(out string xmlMethodSettings)
		{
			// The out value is set first so that every early return yields an empty string.
			// Without configuration, no default method is produced.
			xmlMethodSettings = string.Empty;

			if (this._configData == null)
			{
				return;
			}

			// コンフィグ設定を文字列化する。
			string serializedConfig =
				XmlUtil.GetSerializedString(this.ConfigDataSerializer, this._configData);

			// Defaults come from the property manager and then the OnGetDefaultMethodData hook.
			// The serialized configuration is written into a public property named
			// ConfigurationXml, found by reflection, when TMethodData has one; otherwise that step
			// is skipped.
			TMethodData data = this.GetDefaultMethodData();
			PropertyInfo configurationXml = data.GetType().GetProperty(PROPERTYID_CONFIGURATIONXML);
			if (configurationXml != null)
			{
				configurationXml.SetValue(data, serializedConfig, null);
			}

			xmlMethodSettings = XmlUtil.GetSerializedString(this.MethodDataSerializer, data);
		}

		/// <summary>
		/// 現在のメソッド設定値をXML形式で取得する。
		/// </summary>
		/// <param name="xmlMethodSettings">格納するための変数</param>
		/// <remarks>
		/// メソッド設定が行われていない場合に、空の文字列（string.Empty）にする。
		/// </remarks>
		public void GetMethodSettings(out string xmlMethodSettings)
		{
			// Returns empty until a method has been set, so callers can tell "no method" from a
			// serialized one.
			xmlMethodSettings = string.Empty;

			if (this._methodData == null)
			{
				return;
			}

			xmlMethodSettings = XmlUtil.GetSerializedString(this.MethodDataSerializer, this._methodData);
		}

		/// <summary>
		/// XML形式でメソッド設定値を設定する。
		/// コンフィグ設定が行われていない場合にはInvalidOperationExceptionを送出する。
		/// </summary>
		/// <param name="xmlMethodSettings">XML形式のメソッド設定</param>
		/// <remarks>
		/// メソッドを識別するための一意な値(Universal IDなど)を調べるのは下位レイヤの責任であり、
		/// このメソッドが呼ばれる前に済ませておくことを想定。
		/// </remarks>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			// The stop time is reset on every call, before the configuration check. Even a call
			// that throws, or whose XML fails to parse, clears the value given by
			// SetDeviceRuntime.
			this._systemStopTime = 0;

			// コンフィグ設定されていなければ、メソッド設定も行えない。
			if (this._configData == null)
			{
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
			}

			// メソッド設定をデシリアライズする。
			object deserialized;
			// When the XML cannot be parsed, the call returns quietly and the existing method
			// settings stay as they were. A parsed object is cast straight to TMethodData.
			if (XmlUtil.TryParse(xmlMethodSettings, this.MethodDataSerializer, out deserialized))
			{
				// メソッド設定を変更する。
				this.SetMethodData((TMethodData)deserialized);
			}
		}

		/// <summary>
		/// 全メソッド設定値が正しいかのチェックを行う。
		/// メソッド設定が行われていない場合は、いかなる場合もfalseを返す。
		/// </summary>
		/// <returns>全メソッドの値が正しい場合はtrue、そうでない場合はfalse</returns>
		public bool ValidateEntireMethod()
		{
			if (this._methodData == null)
			{
				return false;
			}

			// With a method set, the result comes from ValidateMethodData, which returns true in
			// the base. A set method therefore counts as valid unless a subclass rejects it.
			return this.ValidateMethodData(this._methodData);
		}
		#endregion

		#region IUCProcessIFChromTrace メンバ
		/// <summary>
		/// クロマトグラムトレースの測定の開始時に、校正情報を取得する。
		/// イベント報告手段を持つ物理的に別の通信路を用いての情報報告は対象外。
		/// </summary>
		/// <param name="traceNumber">1から始まるトレース番号。</param>
		/// <param name="traceRunInfo">トレース報告情報格納用</param>
		public void GetChromTraceRunInfo(
			int traceNumber,
			out IUCChromTraceRunInfo traceRunInfo)
		{
			// トレース番号は1から始まる
			if (traceNumber <= 0 || this.NumChromTraces < traceNumber)
			{
				// Trace numbers run from 1 to NumChromTraces. The base count is 0, so every number
				// throws until a subclass raises it. With NumChromTraces = 2, numbers 1 and 2 pass
				// and 3 throws.
				throw ExceptionHelper.CreateArgumentException(true);
			}

			traceRunInfo = this.GetChromTraceRunInfo(traceNumber);
		}
		#endregion

		#region IUCProcessIFAuxTrace メンバ
		/// <summary>
		/// 補助的トレースの測定の開始時に、校正情報を取得する。
		/// イベント報告手段を持つ物理的に別の通信路を用いての情報報告は対象外。
		/// </summary>
		/// <param name="traceNumber">1から始まるトレース番号。</param>
		/// <param name="traceRunInfo">トレース報告情報格納用</param>
		public void GetAuxTraceRunInfo(
			int traceNumber,
			out IUCAuxTraceRunInfo traceRunInfo)
		{
			// トレース番号は1から始まる
			if (traceNumber <= 0 || this.NumAuxTraces < traceNumber)
			{
				// Same 1-based range check, here against NumAuxTraces, which is also 0 in the
				// base.
				throw ExceptionHelper.CreateArgumentException(true);
			}

			traceRunInfo = this.GetAuxTraceRunInfo(traceNumber);
		}
		#endregion

		#region IUCProcessIFMethodResolution メンバ
		/// <summary>
		/// Life Science用インターフェース。
		/// 現在の装置制御用条件が仮想的な外部システムと互換のある形式となる当該外部システムの条件
		/// を生成する。
		/// </summary>
		/// <param name="oldMethod">旧メソッド設定</param>
		/// <param name="resolvedMethod">新メソッド設定</param>
		/// <exception cref="System.InvalidOperationException">configを受け取っていない場合</exception>
		/// <exception cref="System.ArgumentException">メソッドパラメータの整合性が不正の場合</exception>
		public void AutomaticallyResolveMethod(
			string oldMethod,
			out string resolvedMethod)
		{
			// コンフィグ設定されていなければ、Resolve処理を行えない。
			if (this._configData == null)
			{
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
			}

			// メソッド設定をデシリアライズする。
			TMethodData oldMethodData = null;

			object deserialized;
			// Unlike IsConsistentMethod(string), an unparseable old method here throws
			// ArgumentException instead of returning a status.
			if (XmlUtil.TryParse(oldMethod, this.MethodDataSerializer, out deserialized))
			{
				oldMethodData = deserialized as TMethodData;
			}

			if (oldMethodData == null)
			{
				// メソッド設定が不正です。
				throw ExceptionHelper.CreateArgumentException(true);
			}

			var methodConsistency = IsConsistentMethod(oldMethodData);

			// There are three outcomes. eConsistent returns the input string untouched, without
			// reserializing it; eAutomaticallyResolveable goes to ResolveMethod; any other value
			// throws. The base ResolveMethod returns null, so resolvedMethod is null unless a
			// subclass overrides it.
			if (methodConsistency == EConsistentMethod.eConsistent)
			{
				// メソッド設定が合致した場合は、そのまま返す。
				resolvedMethod = oldMethod;
				return;
			}
			else if (methodConsistency != EConsistentMethod.eAutomaticallyResolveable)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			// コンシステントだけど違うメソッド値を持っている場合はResolveする。
			resolvedMethod = this.ResolveMethod(oldMethodData);
		}
		#endregion

		#region IUCProcessIFMethodResolution メンバ
		/// <summary>
		/// 現在のメソッド設定値とコンシステントであるか?
		/// </summary>
		/// <param name="methodSettings">メソッド設定</param>
		/// <param name="inconsistencies">不一致メソッド</param>
		/// <returns>コンシステント判定</returns>
		/// <exception cref="System.InvalidOperationException">configを受け取っていない場合</exception>
		public EConsistentMethod IsConsistentMethod(
			string methodSettings,
			out string inconsistencies)
		{
			// コンフィグ設定されていなければ、メソッド設定が行えない。
			if (this._configData == null)
			{
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
			}

			// inconsistencies is always empty in the base; only the enum result carries
			// information.
			inconsistencies = string.Empty;

			// メソッド設定をデシリアライズする。
			TMethodData deserializedMethodData = null;
			object deserialized;

			if (XmlUtil.TryParse(methodSettings, this.MethodDataSerializer, out deserialized))
			{
				deserializedMethodData = deserialized as TMethodData;
			}

			// Text that cannot be parsed is reported as eNotResolvable rather than thrown, so
			// callers see bad XML as one more kind of mismatch.
			if (deserializedMethodData == null)
			{
				// NotConsistentにもっていく。
				return EConsistentMethod.eNotResolvable;
			}

			// Calls the protected overload, which returns eConsistent in the base.
			return IsConsistentMethod(deserializedMethodData);
		}
		#endregion

		#region IUCProcessIFFormatMethodSettingsXML メンバ
		/// <summary>
		/// Printing before StartUp: メソッド設定の印刷・表示を行う前に、Format Method Settings XML()は、ドライバに印刷用のデータを作成させるために使用されます。
		/// 戻り値はXMLフォーマットされた文字列です。
		/// 一般にXMLはXSL/XSLT変換プログラム経由でフォーマットが整形されます。
		/// ドライバはIUCProcessIFMethodインタフェースのGetMethodSettingsメソッドに対応する、XMLの作成に責任を持ちます。
		/// </summary>
		/// <returns>メソッド設定の内容を記述した、XMLフォーマットされた文字列</returns>
		public string FormatMethodSettingsXML()
		{
			if (this._methodData == null)
			{
				// 空のstringを返す。
				return string.Empty;
			}

			string result = string.Empty;
			// The report is rebuilt on every call from a clone of the current method. If the
			// report comes back null, the result stays an empty string.
			ReportData rep = this.GetReportData();
			if (rep != null)
			{
				result = XmlUtil.GetSerializedString(ReportData.Serializer, rep);
			}

			return result;
		}
		#endregion

		#region IUCProcessIFFormatMethodSettings メンバ
		/// <summary>
		/// If Format Method Settings XML() is not implemented, Format Method Settings() is used to get
		/// a formatted ASCII stream for printing.
		/// </summary>
		/// <returns>メソッド設定の内容を記述した、ASCII記号で整形された文字列</returns>
		public string FormatMethodSettings()
		{
			// Checking _methodData first matters because building the report clones _methodData.
			if (this._methodData == null)
			{
				// 空のstringを返す。
				return string.Empty;
			}

			// ReportDataから、ASCII文字列を作成して返す。
			return this.GetReportData().GetAllReportString();
		}
		#endregion

		#region IUCProcessDeviceGroupRuntime メンバ
		/// <summary>
		/// Deviceに対して、Runtimeの取得を行う。
		/// </summary>
		/// <param name="deviceRuntime">Runtimeのメソッドで指定した時間[s]</param>
		/// <param name="manufacturerDeviceGroupID">DeviceのグループIDを返す</param>
		public void GetDeviceRuntime(
			out double deviceRuntime,
			out string manufacturerDeviceGroupID)
		{
			// The group ID is a fixed literal rather than _systemType, so it stays the same even
			// if a subclass changes _systemType.
			manufacturerDeviceGroupID = "CalvetixLC";
			// GetStopTime gives minutes, which are converted to seconds; for example, 12.5 min
			// becomes 750 s. The base GetStopTime returns 0, so this reports 0 s unless
			// overridden, whatever SetDeviceRuntime stored.
			double stopTime = this.GetStopTime();
			deviceRuntime = stopTime * 60;
		}

		/// <summary>
		/// Deviceに対して、Runtimeの設定を行う。
		/// </summary>
		/// <param name="deviceRuntime">Runtimeのメソッドで指定した時間[s]</param>
		public void SetDeviceRuntime(double deviceRuntime)
		{
			// Incoming seconds are stored as minutes for SystemStopTime; for example, 750 s is
			// stored as 12.5. The value is stored without range checks, and then the hook runs.
			this._systemStopTime = deviceRuntime / 60.0;

			// プロパティ変更通知
			this.OnSystemStopTimeChanged();
		}
		#endregion

		#region IUCResourcesProvider メンバ
		/// <summary>
		/// 装置情報を取得する
		/// </summary>
		/// <param name="identifier">
		/// 必要な装置情報を識別する識別子("config" または "method")
		/// </param>
		/// <param name="resources">取得した装置情報</param>
		public virtual void GetResourceInterface(
			string identifier,
			out IUCResources resources)
		{
			// Virtual so a subclass can answer differently. By default the lookup is done by
			// GetResources.
			resources = this.GetResources(identifier);
		}
		#endregion

		#region メソッド

		#region config関係 オーバーライド可能なメソッド
		/// <summary>
		/// 装置の最大運転時間を取得する。
		/// </summary>
		protected virtual double DeviceMaximumRunTime
		{
			get
			{
				return 599940.0;//9999分＝599940秒
			}
		}

		/// <summary>
		/// コンフィグ設定を行う
		/// </summary>
		/// <param name="data">設定するオブジェクト</param>
		private void SetConfigData(TConfigData data)
		{
			// The parsed object is stored by reference before the hook runs, so an override of
			// OnConfigDataChanged already sees the new _configData.
			this._configData = data;
			this.OnConfigDataChanged();
		}

		/// <summary>
		/// コンフィグ変更時の処理が必要な場合、オーバーライドしてください。
		/// </summary>
		protected virtual void OnConfigDataChanged()
		{ }
		#endregion

		#region 設定値に依存して動く機能関係 テンポラリートレースメソッド
		/// <summary>
		/// メソッドの初期値を返す
		/// </summary>
		/// <returns>初期化されたメソッド設定値</returns>
		private TMethodData GetDefaultMethodData()
		{
			// A fresh instance is made on each call. Manager defaults are filled in before the
			// subclass hook gets a chance to adjust them.
			TMethodData data = new TMethodData();
			this._propManager.SetDefaultPropertyValue(data);

			this.OnGetDefaultMethodData(data);

			return data;
		}

		/// <summary>
		/// デフォルトメソッドの取得後に何かすることがあったらオーバーライドして記述。
		/// </summary>
		protected virtual void OnGetDefaultMethodData(TMethodData data)
		{ }

		/// <summary>
		/// メソッド設定を行う
		/// </summary>
		/// <param name="data">設定するオブジェクト</param>
		private void SetMethodData(TMethodData data)
		{
			// The first call creates a default-filled instance and binds it as the property
			// manager's DataSource. Later calls reuse that same instance, so the manager stays
			// bound to the live object. Values from the parsed data are then copied into it
			// through ApplyMethodData instead of replacing the reference, and OnMethodDataChanged
			// runs last.
			if (this._methodData == null)
			{
				this._methodData = this.GetDefaultMethodData();
				this._propManager.DataSource = _methodData;
			}

			this.ApplyMethodData(this._methodData, data);

			this.OnMethodDataChanged();
		}

		/// <summary>
		/// メソッドのプロパティ値更新通知を受け取る
		/// </summary>
		/// <param name="id">プロパティID</param>
		private void NotifyMethodPropertyChanged(string id)
		{
			this.OnNotfyMethodPropertyChanged(id);
		}

		/// <summary>
		/// メソッド設定のディープコピーを行う。
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="src"></param>
		protected virtual void ApplyMethodData(TMethodData dst, TMethodData src)
		{
			// The method property manager does the copy from src into dst. Overriding this method
			// replaces how the fields are transferred.
			this._propManager.SetPropertyValue(dst, src);
		}

		/// <summary>
		/// メソッドデータ変更時の処理が必要な場合、オーバーライドしてください。
		/// </summary>
		protected virtual void OnMethodDataChanged()
		{ }

		/// <summary>
		/// オーバーライドして利用可。
		/// </summary>
		/// <param name="id"></param> 
		protected virtual void OnNotfyMethodPropertyChanged(string id)
		{ }

		/// <summary>
		/// メソッド値がOKか否かの判定を行う。
		/// </summary>
		/// <param name="methodData">判定したいmethodData</param>
		/// <returns>OKならtrue、NGならfalse</returns>
		protected virtual bool ValidateMethodData(TMethodData methodData)
		{
			return true;
		}

		#endregion

		#region サブトレース関係 オーバーライド可能なメソッド
		/// <summary>
		/// 利用可能なサブトレース（クロマトグラム）数。
		/// クロマトグラムを返さない場合は0を返す。
		/// </summary>
		protected virtual int NumChromTraces
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// 利用可能なサブトレース（ステータス）数。
		/// ステータストレースを返さない場合は0を返す。
		/// </summary>
		protected virtual int NumAuxTraces
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// クロマトグラムトレースの測定の開始時に、校正情報の取得を行う。
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected virtual IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
		{
			return null;
		}

		/// <summary>
		/// 補助的トレースの測定の開始時に、校正情報の取得を行う。
		/// </summary>
		/// <param name="traceNumber"></param>
		/// <returns></returns>
		protected virtual IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
		{
			return null;
		}
		#endregion

		#region プロセスI/F関係 オーバーライド可能なメソッド
		/// <summary>
		/// メソッド設定の自動解決を行う。
		/// </summary>
		/// <param name="oldMethod">置き換え前メソッド設定値</param>
		/// <returns>置き換え後メソッド設定値</returns>
		protected virtual string ResolveMethod(TMethodData oldMethod)
		{
			// do nothing
			return null;
		}

		/// <summary>
		/// ドライバで保持するメソッドと引数のメソッドのマッチングを判定する。
		/// 詳細な判定が必要な場合はオーバーライドすること。
		/// </summary>
		/// <remarks>
		/// 判定メソッドを挟むことで、たとえば、systemTypeは合致したがstoptimeだけ合致しなかった、
		/// というような場合に、autoresolve対象とすることができる。
		/// </remarks>
		/// <param name="methodData"></param>
		/// <returns></returns>
		protected virtual EConsistentMethod IsConsistentMethod(TMethodData methodData)
		{
			return EConsistentMethod.eConsistent;
		}

		/// <summary>
		/// テンポラリーメソッドの時間を取得する
		/// </summary>
		/// <returns>時間値</returns>
		protected virtual double GetStopTime()
		{
			return 0;
		}

		/// <summary>
		/// 装置の運転時間が変更されたときの処理が必要な場合、オーバーライドしてください。
		/// </summary>
		protected virtual void OnSystemStopTimeChanged()
		{
		}


		#endregion

		#region メソッド設定フォーマット表示フォーマット作成系
		/// <summary>
		/// レポートデータを作成する。
		/// </summary>
		/// <param name="isAuditTrail">true: AuditTrail / false: レポート印刷用</param>
		/// <returns>レポートデータ</returns>
		private ReportData GetMethodReportData(bool isAuditTrail)
		{
			// A new report manager is made per report. It gets the system type and the method
			// property manager, and is switched to audit-trail mode when requested, before any
			// data is given to it.
			TMethodReportManager manager = new TMethodReportManager();
			manager.SystemType = this._systemType;
			manager.SetPropertyManager(this._propManager);
			if (isAuditTrail)
			{
				manager.SetAuditTrailMode();
			}
			string defaultMethodSettings;
			// The default settings XML is empty when no configuration is set, so in that case the
			// manager receives an empty default.
			this.GetDefaultMethodSettings(out defaultMethodSettings);
			manager.SetDefaultData(defaultMethodSettings);

			// The manager works on a clone, so report creation cannot alter the live _methodData.
			// _methodData must be non-null here; the public formatting methods check this before
			// calling.
			TMethodData currentMethod = (TMethodData)this._methodData.Clone();
			ReportData repData = manager.CreateReportData(currentMethod);

			AttributeMethod attr = new AttributeMethod();
			repData.SetUp(attr);

			return repData;
		}

		/// <summary>
		/// ReportDataを取得する
		/// </summary>
		/// <returns></returns>
		protected ReportData GetReportData()
		{
			return this.GetMethodReportData(false);
		}

		/// <summary>
		/// 監査証跡向けのレポートデータ取得
		/// </summary>
		/// <returns>監査証跡用レポートデータ</returns>
		protected ReportData GetReportDataForAuditTrail()
		{
			return this.GetMethodReportData(true);
		}
		#endregion

		#region Serializer関係 オーバーライド可能なメソッド
		/// <summary>
		/// コンフィグ設定要素のシリアライザを取得する。
		/// </summary>
		protected XmlSerializer ConfigDataSerializer
		{
			get
			{
				// The virtual hook is consulted on every access. When it returns null, a warning
				// is logged and a new default XmlSerializer for TConfigData is built each time.
				XmlSerializer serializer = GetConfigDataSerializer();
				if (serializer == null)
				{
					// シリアライザを取得できない(GetConfigDataSerializer()で null を返した)場合は、
					// デフォルトの XmlSerializer を取得して返す。
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn,
						"There is no custom serializer. type:" + typeof(TConfigData).ToString());

					serializer = new XmlSerializer(typeof(TConfigData));
				}
				return serializer;
			}
		}

		/// <summary>
		/// コンフィグ設定要素のシリアライザを取得する。
		/// </summary>
		/// <returns></returns>
		protected virtual XmlSerializer GetConfigDataSerializer()
		{
			return null;
		}


		/// <summary>
		/// メソッド設定要素のシリアライザを取得する。
		/// </summary>
		protected XmlSerializer MethodDataSerializer
		{
			get
			{
				// Same fallback for method data: a warning, then a new default serializer for
				// TMethodData on each access.
				XmlSerializer serializer = GetMethodDataSerializer();
				if (serializer == null)
				{
					// シリアライザを取得できない(GetMethodDataSerializer()で null を返した)場合は、
					// デフォルトの XmlSerializer を取得して返す。
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn,
						"There is no custom serializer. type:" + typeof(TMethodData).ToString());

					serializer = new XmlSerializer(typeof(TMethodData));
				}
				return serializer;
			}
		}

		/// <summary>
		/// メソッド設定要素のシリアライザを取得する。
		/// </summary>
		/// <returns></returns>
		protected virtual XmlSerializer GetMethodDataSerializer()
		{
			return null;
		}
		#endregion

		#region リソース関係 オーバーライド可能なメソッド
		protected virtual IUCResources GetResources(
			string identifier)
		{
			// Identifiers are compared case-sensitively with "config" and "method". Null, empty or
			// any other text gives null, and both resource properties also return null in the
			// base.
			if (string.IsNullOrEmpty(identifier))
			{
				return null;
			}

			if (identifier == "config")
			{
				return this.ConfigResources;
			}
			else if (identifier == "method")
			{
				return this.MethodResources;
			}
			else
			{
				return null;
			}
		}

		protected virtual IUCResources ConfigResources
		{
			get
			{
				return null;
			}
		}

		protected virtual IUCResources MethodResources
		{
			get
			{
				return null;
			}
		}
		#endregion

		#region 擬似トレース関係
		public bool GetExpectedTraceData(int traceNumber, out double[] time, out double[] data)
		{
			// Only forwards to the virtual creator. In the base, the creator returns false with
			// null arrays, meaning there is no expected trace to draw.
			return CreateExpectedTraceData(traceNumber, out time, out data);
		}

		public void GetExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
		{
			CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
		}

		/// <summary>
		/// 擬似的なデータを作成する。
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="time">時間</param>
		/// <param name="data">データ</param>
		/// <returns>描画可能なデータが作成できた場合は真、そうでない場合は偽</returns>
		protected virtual bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
		{
			time = null;
			data = null;
			return false;
		}

		/// <summary>
		/// 擬似トレースの縦軸を指定する場合には、このメソッドをオーバーライドする。
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="scaleType">目盛りタイプ</param>
		/// <param name="minScaleRange">最低目盛</param>
		/// <param name="maxScaleRange">最高目盛</param>
		protected virtual void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
		{
			// Only the lower bound is checked. The base answers every trace number from 1 upward
			// with a fixed scale from 0 to 0.
			if (traceNumber < 1)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			scaleType = (int)EScaleType.Fix;
			minScaleRange = 0.0;
			maxScaleRange = 0.0;
		}
		#endregion

		#region MethodSettingsAuditTrail 関係
		/// <summary>
		/// メソッドの変更情報を取得する
		/// </summary>
		/// <param name="oldMethodSettings">変更前メソッド</param>
		/// <param name="newMethodSettings">変更後メソッド</param>
		/// <returns>メソッドの変更情報</returns>
		public virtual string GetMethodSettingsAuditTrail(
			string oldMethodSettings,
			string newMethodSettings)
		{
			// Returns an empty string in the base, whatever old and new settings are passed.
			return string.Empty;
		}

		/// <summary>
		/// メソッドの変更情報を取得する
		/// </summary>
		/// <param name="xmlOldSettings">変更前メソッドXML</param>
		/// <param name="xmlNewSettings">変更後メソッドXML</param>
		/// <returns></returns>
		public virtual string GetMethodSettingsAuditTrailXML(
			string xmlOldSettings,
			string xmlNewSettings)
		{
			// The XML variant also returns an empty string in the base, regardless of input.
			return string.Empty;
		}
		#endregion

		#endregion
	}
}
