/*
 * Exposes a Chromeleon command named "PrerunProgramBegin" that the constructor creates on the
 * device, with a preflight handler and an execution handler attached. When the command executes
 * outside simulation, it clears the WaitForChromeleon flag of the sample engine supplied through
 * SetEngine. For manual runs, preflight queues a deferred error-level audit message on the run
 * context; automated runs add nothing. SetEngine has to be called before the command executes with
 * simulation off, because the execution handler reads _sampleEngine directly.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
	/// <summary>
	/// GC時間プログラム_プレラン開始コマンドプロパティ
	/// </summary>
	public class GCTimeProgramPrerunBeginCommand : ICMCommand, ICMSymbolSampleEngine
	{
		#region プロパティ情報
		/// <summary>
		/// プロパティID
		/// </summary>
		private CMPropertyId _id;

		/// <summary>
		/// コマンドプロパティ
		/// </summary>
		private ICommand _command;

		/// <summary>
		/// ロガー
		/// </summary>
		private LoggingAndSystemAudit _logger;
		#endregion

		#region サンプルエンジンデバイス情報
		/// <summary>
		/// サンプルエンジン
		/// </summary>
		private SampleEngine _sampleEngine;

		/// <summary>
		/// シミュレーション状態
		/// </summary>
		private bool _isSimulation;
		#endregion

		#region ICMProperty メンバ

		/// <summary>
		/// プロパティ情報
		/// </summary>
		public CMPropertyId ID
		{
			get { return _id; }
		}

		/// <summary>
		/// Chromeleonシンボル
		/// </summary>
		public ISymbol Symbol
		{
			get { return _command; }
		}
		#endregion

		#region ICMCommand メンバ

		/// <summary>
		/// シンボルが有効かチェックする
		/// </summary>
		/// <returns>true:有効 false:無効</returns>
		public bool IsValid()
		{
			// Returns true only when both the command symbol and its id are non-null.
			return ((null != _command) && (null != _id));
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ifID">UCIF固有ID</param>
		/// <param name="logicalID">論理ID</param>
		/// <param name="device">ドライバインスタンス</param>
		/// <param name="logger">システム監査メッセージ登録</param>
		public GCTimeProgramPrerunBeginCommand(
			UCIFUniqueID ifID,
			string logicalID,
			IDevice device,
			LoggingAndSystemAudit logger)
		{
			// コマンド名
			const string DDK_NAME = "PrerunProgramBegin";

			// The id has to exist before the help lookup below, because the help text is looked up
			// by this id.
			_id = new CMPropertyId(
				ifID,
				logicalID,
				true,
				false,
				true,
				DDK_NAME,
				string.Empty);
			
			//プロパティ生成
			PropertyHelpList helpList = new PropertyHelpList(ifID);
			string helpValue = helpList.Get(_id);
			// Both handlers are attached once, here, for the lifetime of this object.
			_command = device.CreateCommand(DDK_NAME, helpValue);
			_command.OnPreflightCommand += new CommandEventHandler(_command_OnPreflightCommand);
			_command.OnCommand += new CommandEventHandler(_command_OnCommand);

			// ロガー
			_logger = logger;
		}

		/// <summary>
		/// コマンド実行
		/// </summary>
		/// <param name="args">コマンド情報</param>
		void _command_OnCommand(CommandEventArgs args)
		{
			// シミュレーション中はなにもしない
			if (_isSimulation)
			{
				// In simulation the sample engine flag stays as it is.
				return;
			}

			// Only this flag is changed; how the engine reacts to it is decided inside
			// SampleEngine.
			_sampleEngine.WaitForChromeleon = false;
		}

		/// <summary>
		/// コマンド実行前の検査
		/// </summary>
		/// <param name="args">コマンド情報</param>
		void _command_OnPreflightCommand(CommandEventArgs args)
		{
			// Only manual execution gets the audit entry.
			if (args.RunContext.IsManual == false)
			{
				// 手動以外はなにもしない
				return;
			}

			// The as-cast assumes CustomData holds a RunContextData; the next line uses the result
			// without a null check.
			RunContextData runContextData = args.RunContext.CustomData as RunContextData;
			// The lambda is only registered here; the logger is called when RunContextData invokes
			// it later, and the command name is read from the captured args at that time.
			runContextData.AddManualExecutionAuditMessage(() => _logger.Execute(EAuditLevel.Error,
					string.Format(PreflightSetMethodPropertyAction.ERROR_MESSAGE, args.Command.Name)));
		}

		/// <summary>
		/// サンプルエンジンを設定する
		/// </summary>
		/// <param name="sampleEngine">サンプルエンジン</param>
		/// <param name="isSimulationMode">シミュレーションモード</param>
		public void SetEngine(SampleEngine sampleEngine, bool isSimulationMode)
		{
			// The simulation flag stored here decides whether the execution handler touches the
			// engine at all.
			_sampleEngine = sampleEngine;
			_isSimulation = isSimulationMode;
		}
	}
}
