/*
 * Builds and serves the GC instrument's unit objects (column oven, injection ports, detectors,
 * heaters, APC flows, AOC samplers, AFTs) from the current `_config`, and stores each kind in a
 * dictionary keyed by its port or unit number. The getters read these dictionaries back and return
 * null for keys that are absent. `SetConfig` merges an incoming configuration with what the
 * instrument reports, so `_config` must be replaced before units are rebuilt from it. The start,
 * stop and clock methods drive runs through `_gcCommand`, `_gcAD` and `_gcStatusManager`, and
 * return early in demo mode. The remaining methods pass raw values and files straight through
 * `_gcCommand`, `_gcMonit` or `_crcomm`.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.GCDriver;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.GCDriver.NCBMNET;
using IDeviceNET = Calvetix.Driver.CommunicationInterfaces.IDeviceNET;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// GCmini装置クラスZ
	/// </summary>
	partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck, IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
	{
		/// <summary>
		/// ユニットインスタンス(モニ・パラ・コマンド)を作成する。
		/// </summary>
		void CreateUnitObject()
		{
			// Each unit wrapper shares the same `_gcMonit`, `_gcParam` and `_gcCommand` objects.
			// Every dictionary is cleared before it is refilled, so calling this again rebuilds
			// all units from the present `_config`.
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

			//カラムオーブン
			_gcColumnOven = new GCColumnOven(_gcMonit, _gcParam, _gcCommand);

			// インジェクションポートを作成する。
			_dictInstalledGCInjectionPort.Clear();
			var injNos = Enum.GetValues(typeof(InjNo));
			foreach (InjNo injNo in injNos)
			{
				if (injNo == InjNo.None)
				{
					continue;
				}
					
				// `GetInjectionPort` is expected to fill `ipc` for every enum value. A null result
				// would throw on the `InjType` check below.
				GCZInjectionPortConfig ipc = null;
				this._config.GetInjectionPort(injNo, out ipc);

				GCInjectionPort injPort = null;
				if (ipc.InjType != Inj_ID.None)
				{
					injPort = new GCInjectionPort(_gcMonit, _gcParam, _gcCommand, ipc);
				}
				// The key is added even when the port type is `None`, so the dictionary holds a
				// null entry for an uninstalled port. `GetIGCInjectionPort` then returns null both
				// for unknown keys and for ports that are not installed.
				_dictInstalledGCInjectionPort.Add(injNo, injPort);
			}

			// 検出器を作成する。
			_dictInstalledGCDetector.Clear();
			var detNos = Enum.GetValues(typeof(DetNo));
			foreach (DetNo detNo in detNos)
			{
				if (detNo == DetNo.None)
				{
					continue;
				}

				GCZDetectorConfig dc = null;
				this._config.GetDetector(detNo, out dc);

				GCDetector det = null;
				if (dc.DetType != Det_ID.None)
				{
					det = new GCDetector(_gcMonit, _gcParam, _gcCommand, detNo, dc);
				}
				// As with injection ports, every detector number gets an entry, and the value is
				// null for detectors that are not installed.
				_dictInstalledGCDetector.Add(detNo, det);
			}

			// ヒータを作成する。
			_dictInstalledGCHeater.Clear();
			var heaterPorts = Enum.GetValues(typeof(HeaterPort));
			foreach (HeaterPort heaterPort in heaterPorts)
			{
				// The oven is skipped because it is handled by `_gcColumnOven` above, not by this
				// heater loop.
				if (heaterPort == HeaterPort.None || heaterPort == HeaterPort.Oven)
				{
					continue;
				}

				GCZHeaterConfig h = null;
				this._config.GetHeater(heaterPort, out h);
				
				GCHeater heater = null;
				if (h.UnitType != HeaterType.None)
				{
					// Heaters used as a second column oven or as the AFT main heater get no
					// `GCHeater` and no dictionary entry at all, so `GetIGCHeater` returns null
					// for them.
					if (h.ForUse != HeaterUseType.SecondColumnOven && h.ForUse != HeaterUseType.AFT_Main)
					{
						heater = new GCHeater(_gcMonit, _gcParam, _gcCommand, heaterPort, h);
						_dictInstalledGCHeater.Add(heaterPort, heater);
					}
				}
			}


			// APCを作成する。
			_dictInstalledGCAPC.Clear();
			var apcs = Enum.GetValues(typeof(FlowPort_General));
			foreach (FlowPort_General apcPort in apcs)
			{
				if (apcPort == FlowPort_General.None)
				{
					continue;
				}

				GCZAPCConfig ac = null;
				this._config.GetAPCFlow(apcPort, out ac);

				GCAPCFlow apc = null;
				if (ac.UnitType != FlowUnitType.None)
				{
					apc = new GCAPCFlow(_gcMonit, _gcParam, _gcCommand, ac);
					// Unlike detectors, only installed APC ports are added. An uninstalled port is
					// absent from the dictionary rather than stored as null.
					_dictInstalledGCAPC.Add(apcPort, apc);
				}
			}

			// AOC20を作成する。
			_dictGCAOC.Clear();
			{
				GCAOC aocUnit = null;
				GCZGeneralConfig gz = null;

				this._config.GetGCConfig(out gz);

				var aocunitids = new List<Unit_ID>();
				aocunitids.Add(gz.LineInfo.Line1Item.GetAOCUnitID());
				aocunitids.Add(gz.LineInfo.Line2Item.GetAOCUnitID());
				foreach (var unit in aocunitids)
				{
					// Only these AOC20 unit types create an entry; AOC20FID goes to AOC_B1 and the
					// rest to AOC_A1; when both lines map to the same port only the first line's
					// unit is kept.
					if (unit == Unit_ID.AOC20i ||
						unit == Unit_ID.AOC20is ||
						unit == Unit_ID.AOC20dMaster ||
						unit == Unit_ID.AOC20dSlave)
					{
						GCZAutoInjectorConfig unitConfig = null;
						this._config.GetAOC(unit, out unitConfig);

						AOCNo aocPort;

						if (unit == Unit_ID.AOC20dSlave)
						{
							aocPort = AOCNo.AOC2;
						}
						else
						{
							aocPort = AOCNo.AOC1;
						}

						// A null config is skipped, and the `ContainsKey` check keeps the first
						// line's unit when both lines map to the same port, so `Add` never throws
						// on a duplicate key.
						if (unitConfig != null && !_dictGCAOC.ContainsKey(aocPort))
						{
							aocUnit = new GCAOC(_gcMonit, _gcParam, _gcCommand, aocPort, unitConfig);
							_dictGCAOC.Add(aocPort, aocUnit);
						}
					}
				}
			}

			// AFTを作成する。
			_dictInstalledGCAFT.Clear();
			var afts = Enum.GetValues(typeof(AFTNo));
			foreach (AFTNo aftNo in afts)
			{
				if (aftNo == AFTNo.None)
				{
					continue;
				}

				GCZAFTConfig f = null;
				this._config.GetAFT(aftNo, out f);
				if (f.AFTType != AFTType.None)
				{
					GCZAPCConfig apcConfig = null;
					// `apcConfig` stays null when the AFT has no APC port, and `GCAFT` receives
					// that null.
					if (f.APCPort != FlowPort_General.None)
					{
						this._config.GetAPCFlow(f.APCPort, out apcConfig);
					}

					GCZInjectionPortConfig injConfig = null;
					GCZLineInfo lineInfo = null;

					this._config.GetLineInfo(out lineInfo);

					foreach (LineNo lineno in new LineNo[] { LineNo.Line1, LineNo.Line2 })
					{
						if (lineInfo.ExistLine(lineno))
						{
							var lineItem = lineInfo.GetLineItem(lineno);

							if (lineItem.GetAFTNo() == aftNo)
							{
								var injport = lineItem.GetInjPort();
								if (injport == InjNo.None)
								{
									break;
								}
								this._config.GetInjectionPort(injport, out injConfig);
							}
						}
					}
					

					GCAFT aft = new GCAFT(_gcMonit, _gcParam, _gcCommand, aftNo, f, apcConfig, injConfig);
					_dictInstalledGCAFT.Add(aftNo, aft);
				}
			}

			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		/// <summary>
		/// カラムオーブンのインスタンスを取得する
		/// </summary>
		/// <returns></returns>
		internal IGCZInstrumentColumnOven GetIGCColumnOven()
		{
			return this._gcColumnOven;
		}

		/// <summary>
		/// インジェクションポートを取得する
		/// </summary>
		/// <param name="injNo">ポート番号</param>
		/// <returns></returns>
		internal IGCZInstrumentInjectionPort GetIGCInjectionPort(InjNo injNo)
		{
			//装置コンフィグ上取得できないものを指定した場合はここでnullを返す。
			if (!(_dictInstalledGCInjectionPort.ContainsKey(injNo)))
			{
				// Also reached for `InjNo.None`, which `CreateUnitObject` never adds.
				return null;
			}
			// May still return null: uninstalled ports are stored with a null value.
			return _dictInstalledGCInjectionPort[injNo];
		}

		/// <summary>
		/// 検出器を取得する
		/// </summary>
		/// <param name="detNo">検出器番号</param>
		/// <returns></returns>
		internal IGCZInstrumentDetector GetIGCDetector(DetNo detNo)
		{
			//装置コンフィグ上取得できないものを指定した場合はここでnullを返す。
			if (!(_dictInstalledGCDetector.ContainsKey(detNo)))
			{
				return null;
			}
			// May return null for a detector that is listed but not installed.
			return _dictInstalledGCDetector[detNo];
		}

		/// <summary>
		/// ヒータを取得する
		/// </summary>
		/// <param name="heaterPort">ヒータポート</param>
		/// <returns></returns>
		internal IGCZInstrumentHeater GetIGCHeater(HeaterPort heaterPort)
		{
			//装置コンフィグ上取得できないものを指定した場合はここでnullを返す。
			if (!(_dictInstalledGCHeater.ContainsKey(heaterPort)))
			{
				return null;
			}
			// Absent for uninstalled heaters and for those used as a second oven or AFT main
			// heater.
			return _dictInstalledGCHeater[heaterPort];
		}

		/// <summary>
		/// APCを取得する
		/// </summary>
		/// <param name="apcPort">APCポート</param>
		/// <returns></returns>
		internal IGCZInstrumentAPCFlow GetIGCAPCFlow(FlowPort_General apcPort)
		{
			//装置コンフィグ上取得できないものを指定した場合はここでnullを返す。
			if (!(_dictInstalledGCAPC.ContainsKey(apcPort)))
			{
				return null;
			}
			// Only installed APC ports are present, so a non-null dictionary lookup result means
			// the port exists.
			return _dictInstalledGCAPC[apcPort];
		}

		/// <summary>
		/// AOCを取得する
		/// </summary>
		/// <param name="aocNo">AOC番号</param>
		/// <returns></returns>
		internal IGCZInstrumentAOC20 GetIGCAOC20(AOCNo aocNo)
		{
			//装置コンフィグ上取得できないものを指定した場合はここでnullを返す。
			if (!(_dictGCAOC.ContainsKey(aocNo)))
			{
				return null;
			}
			// Only `AOC1` and `AOC2` can be present, and only when a line has an accepted AOC20
			// unit type.
			return _dictGCAOC[aocNo];
		}

		/// <summary>
		/// AFTを取得する
		/// </summary>
		/// <param name="aftNo">AFT番号</param>
		/// <returns></returns>
		internal IGCZInstrumentAFT GetIGCAFT(AFTNo aftNo)
		{
			if (!(_dictInstalledGCAFT.ContainsKey(aftNo)))
			{
				// Only AFTs whose type is not `None` are stored.
				return null;
			}
			return _dictInstalledGCAFT[aftNo];
		}

		/// <summary>
		/// 装置時刻を設定する
		/// </summary>
		private void SetCurrentDateTime()
		{ 
			if (this.IsDemoMode())
			{
				return;
			}

			//コンフィグでオフならやらない
			if (!_optionalSettings.SendCurrentTime)
			{
				return; 
			}

			//コネクションを張るたびにやる必要はないので、ドライバインスタンスごとに1回だけやり直す
			if (!_setCurrentDateTime)
			{
                // Runs at most once per instance: `_setCurrentDateTime` is set only after a
                // successful read and compare. An exception leaves it false, so the next call
                // tries again.
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "SetCurrentDateTime start");
				try
				{
					int year = 0; _gcCommand.GetMonitValue<int>("RTYR", out year);
					int month = 0; _gcCommand.GetMonitValue<int>("RTMO", out month);
					int day = 0; _gcCommand.GetMonitValue<int>("RTDA", out day);
					int hour = 0; _gcCommand.GetMonitValue<int>("RTHR", out hour);
					int minute = 0; _gcCommand.GetMonitValue<int>("RTMI", out minute);
					int second = 0; _gcCommand.GetMonitValue<int>("RTSE", out second);

					// Builds the instrument clock as local time. Out-of-range component values
					// make the `DateTime` constructor throw, which the catch block logs as a
					// warning.
					var gastime = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
					var compuTime = DateTime.Now;

					var timeup = gastime - compuTime;
					// The clock is rewritten only when the two clocks differ by more than 3
					// seconds in either direction. Example: GC 10:00:10 against PC 10:00:00 is a
					// 10 s difference, so the PC time minus 2 s, 09:59:58, is written.
					if (timeup.Duration().TotalSeconds > 3)
					{
						compuTime = compuTime.AddSeconds(-2); //ガスセットにかかる時間をざっくり見積もって補正

						// Fields are written from seconds up to year, each taken from the same
						// adjusted `compuTime` value.
						_gcCommand.SetValue<int>("RTSE", compuTime.Second);
						_gcCommand.SetValue<int>("RTMI", compuTime.Minute);
						_gcCommand.SetValue<int>("RTHR", compuTime.Hour);
						_gcCommand.SetValue<int>("RTDA", compuTime.Day);
						_gcCommand.SetValue<int>("RTMO", compuTime.Month);
						_gcCommand.SetValue<int>("RTYR", compuTime.Year);
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, "SetCurrentDateTime end");
                    }
                    // Set even when no write was needed, because the clocks already agreed within
                    // 3 seconds.
                    this._setCurrentDateTime = true;
				}
				catch(Exception ex)
				{
					NCBMLogger.Logger.LogException(ELogLevel.Warn, "SetCurrentDateTime failed", ex);
				}
			}
		}

		/// <summary>
		/// デバイスがデモモードか取得する
		/// </summary>
		/// <returns>[true]装置はデモモードです [false]装置は実機モードです</returns>
		private bool IsDemoMode()
		{
			return this._isDemoMode;
		}

		/// <summary>
		/// オートコンフィグか取得する
		/// </summary>
		/// <returns>[true]自動化構成です [false]手動で構成しています</returns>
		private bool IsAutoConf()
		{
			return this._isAutoConfig;
		}

		/// <summary>
		/// 装置側のDファイルを保存する
		/// </summary>
		internal void SaveWorkingDat()
		{
		}

		/// <summary>
		/// 装置設定の取得
		/// </summary>
		/// <returns>装置設定</returns>
		public GCZConfig GetConfig()
		{
			return this._config;
		}

		/// <summary>
		/// 装置設定の設定
		/// </summary>
		/// <param name="config">装置設定</param>
		/// <param name="diff">差異情報伝播用</param>
		public void SetConfig(GCZConfig config, out DifferentConfigFlags diff)
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			diff = DifferentConfigFlags.None;

			if (this.IsDemoMode())
			{
				// In demo mode the incoming config is taken as the starting point with no device
				// traffic. It is then compared against itself below.
				this._config = config;
			}
			else
			{
				var cd = new ConfigDownloader(config, this._gcParam, this._crcomm, this.IsDemoMode(), _optionalSettings);
				// Sends only the AOC line settings and waits for the AOC link before the
				// configuration is auto-detected.
				cd.DownloadAOCLineSettingsOnlyAndWaitAOCLink();

				//外部から渡された設定情報を統合して、自分のいまというか内部処理用のコンフィグ情報を作る
				{
					GCZGeneralConfig gc = null;
					config.GetGCConfig(out gc);
					GCZConfig modconfig = null;
					// The internal config is rebuilt by `AutoConfig` using the GC type unit ID
					// from the incoming config. It replaces `_config` before the comparison.
					this.AutoConfig(gc.GCType.UnitID, out modconfig);
					this._config = modconfig;
				}
			}

			//最終的な比較時に2に置き換わったりする可能性があるのでHPCは除く
			Dictionary<string, int> gas = new Dictionary<string, int>();
			// Reads three monitored values into the map passed to the comparer. In demo mode each
			// value stays at its default of 15.
			foreach (var val in new String[] { "QCLC", "QDLC", "QALC" })
			{
				var qlc = 15;
				if (!IsDemoMode())
				{
					_crcomm.Monit<int>(val, out qlc);
				}
				gas.Add(val, qlc);
			}

			//比較、調整
			var comparer = new GCZConfigComparer(this._config, config, gas);
			// Compares the internal (detected) config with the incoming one. The returned flags
			// are also handed back to the caller through `diff`.
			diff = comparer.CompareInstallInfo();

			if (diff != DifferentConfigFlags.None)
			{
				NCBMLogger.Logger.LogMessage(ELogLevel.Warn, string.Format("InstrumentZ.SetConfig has Different, {0}", diff.ToString()));
				GCZConfig adjconfig = null;
				// When differences exist, the comparer's adjusted config becomes `_config`.
				// Otherwise the caller's config is adopted as is.
				comparer.AdjustConfig(out adjconfig); //内部でUnitInfoの影響含めて調整した結果内部用config情報としてもつ
				this._config = adjconfig;
			}
			else
			{
				this._config = config;
			}

			// `Initialize(true)` is skipped whenever the GC type flag is among the differences.
			if ((diff & DifferentConfigFlags.GCType) == 0)
			{
				Initialize(true);
			}
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		private void CompareConfig(GCZConfig instConfig, GCZConfig config, out DifferentConfigFlags diff)
		{
			diff = DifferentConfigFlags.None;

			GCZGeneralConfig instGc = null;
			instConfig.GetGCConfig(out instGc);

			GCZGeneralConfig conf = null;
			config.GetGCConfig(out conf);
		}

		/// <summary>
		/// 装置に任意のコンフィグを転送する
		/// </summary>
		private void DownloadConfig()
		{
			ConfigDownloader cd = new ConfigDownloader(this._config, this._gcParam, this._crcomm, this.IsDemoMode(), _optionalSettings);
			cd.Download();
		}

		/// <summary>
		/// 対象装置起動要求を行う(GC側にとってはAfterPrerunBeforeRUNイベント)
		/// コアマネージャでTimeScheduleからの実行時に呼ばれる
		/// </summary>
		public void Start()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
		
			// The status manager is moved to standby-run before the demo branch, so both demo and
			// real runs pass through it.
			_gcStatusManager.InstrumentStandbyRun();

			if (IsDemoMode())
			{
				this._gcAD.DemoStartRun();
				// In demo mode the monitored STTS value is overwritten locally to `Run`, and no
				// command is sent.
				this._gcMonit.OverwriteValue<Stts>("STTS", Stts.Run);
				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
				return;
			}

			//スケジュールスレッドを立ち下げて、GCドライバStart関数から飛んでくるか
			//あるいは呼び出しAPIでなく、LSSからスケジュール実行開始したときに起動する
			if(_sendScheduleThread == null)
			{
				// The thread object is created once per instance and reused. Subscribing only at
				// creation keeps the warning handler from being attached more than once.
				this._sendScheduleThread = new SendStartScheduleThread(_gcCommand, _gcMonit, _gcParam, _gcAD);
				_sendScheduleThread.WarningStartTimeInfinite += new EventHandler(this.SendScheduleThread_WarningStartTimeInfinite);
			}
			else
			{
				// A previously created schedule thread is aborted before being started again.
				_sendScheduleThread.Abort();
			}

			_sendScheduleThread.Start();

			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		/// <summary>
		/// 非分析時設定時間無限警告OnStartイベントの伝播(GCドライバ層からコアマネージャ層へ)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SendScheduleThread_WarningStartTimeInfinite(object sender, EventArgs e)
		{
			// The event is raised only if someone has subscribed. The original `EventArgs` is
			// forwarded with this instrument as the sender.
			if (this.WarningStartTimeInfiniteOnStart != null)
			{
				NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Fire WarningStartTimeInfiniteOnStart event");
				this.WarningStartTimeInfiniteOnStart(this, e);
			}
		}

		/// <summary>
		/// 即時起動を行う(装置です)
		/// </summary>
		public void StartImmediately()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			
			_gcStatusManager.InstrumentStandbyRun();

			if (IsDemoMode())
			{
				this._gcAD.DemoStartRun();
				this._gcMonit.OverwriteValue<Stts>("STTS", Stts.Run);
				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
				return;
			}
			bool waitAtPrerun = false;
			WSTimeProgramData progdat = null;
			// Picks the start command from the prerun program: STPR when its first row has a time
			// above 0, otherwise STAR. Example: a first row at 1.5 sends STPR; a first row at 0,
			// an empty program or no program sends STAR.
			GetGCPrerunProgram(out progdat);
			if (progdat == null)
			{
				waitAtPrerun = false;
			}
			else
			{
				var rows = progdat.GetDataList();
				if (rows.Count == 0)
				{
					waitAtPrerun = false;
				}
				else
				{
					var row0 = rows[0];
					if (row0.Time > 0)
					{
						waitAtPrerun = true;
					}
					else
					{
						waitAtPrerun = false;
					}
				}
			}

			if (waitAtPrerun)
			{
				_gcCommand.CmdExec("STPR");
				NCBMLogger.Logger.LogMessage(ELogLevel.Info, "STPR");
			}
			else
			{
				_gcCommand.CmdExec("STAR");
				NCBMLogger.Logger.LogMessage(ELogLevel.Info, "STAR");
			}

			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		/// <summary>
		/// 対象装置の停止要求を行う。
		/// </summary>
		/// <param name="stopMode">停止のモード</param>
		public void Stop(AnalysisStopMode stopMode)
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			NCBMLogger.Logger.LogValue(ELogLevel.Info, "stopMode", stopMode.ToString());

			// A pseudo run is stopped first, in both demo and real mode.
			if (this._gcAD != null && this._gcAD.IsPseudoRun())
			{
				this._gcAD.StopPseudoRun();
			}

			if (IsDemoMode())
			{
				if (this._gcAD != null)
				{
					this._gcAD.DemoStopRun();
				}

				_gcStatusManager.RequestedAbortRun();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
				return;
			}

			// Without a command object, no stop command is sent and the schedule thread and status
			// manager are left untouched.
			if (this._gcCommand == null)
			{
				NCBMLogger.Logger.LogMessage(ELogLevel.Info, "GCCommand==null");
				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
				return;
			}

			switch (stopMode)
			{
				// Abort and stop-current-analysis both send the same STOP command.
				case AnalysisStopMode.Abort:
					this._gcCommand.CmdExec("STOP");
					break;
				case AnalysisStopMode.StopCurrentAnalysis:
					this._gcCommand.CmdExec("STOP");
					break;
				case AnalysisStopMode.StopCurrentDataAcqOnly:
					//“現在のデータ収集を中止してACQ OFFのみ実行する” の場合は データ収集時間を 0.01min に変更
					this._gcCommand.SetValue<float>("ANTM", 0.01f);
					
					//全チャンネルのデータ収集時間も 0.01min に切り替える
					this._gcAD.ChangeDataAcqTimeAll(0.01f);
					// Any other stop mode sends nothing to the instrument, but still falls through
					// to the thread abort and status update below.
					break;
			}

			if (this._sendScheduleThread != null)
			{
				this._sendScheduleThread.Abort();
			}

			// Reached for every non-demo stop that has a command object, whatever the stop mode.
			_gcStatusManager.RequestedAbortRun();
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		private List<HPC> GetHePurConnectList()
		{
			var ret = new List<HPC>();
			float sw1, sw2;
			// If either read fails, both switches are treated as 0.
			var result1 = this._crcomm.Get<float>("HPC1", out sw1);
			var result2 = this._crcomm.Get<float>("HPC2", out sw2);
			if (result1 != CRError.OK || result2 != CRError.OK)
			{
				sw1 = 0;
				sw2 = 0;
			}
			// Each float is truncated to an int and then cast to `HPC`. Example: 1.0 becomes
			// `(HPC)1`, and a failed read gives `(HPC)0`.
			ret.Add((HPC)((int)sw1));
			ret.Add((HPC)((int)sw2));
			return ret;
		}

		private List<string> GetAftNameList()
		{
			string a1, a2, a3, a4;
			var ret = new List<string>();
			var result1 = this._crcomm.Monit<string>("AF1$", out a1);
			var result2 = this._crcomm.Monit<string>("AF2$", out a2);
			var result3 = this._crcomm.Monit<string>("AF3$", out a3);
			var result4 = this._crcomm.Monit<string>("AF4$", out a4);
			// One failed read discards all four results. The list always holds four entries, which
			// are four empty strings on failure.
			if (result1 != CRError.OK || result2 != CRError.OK || result3 != CRError.OK || result4 != CRError.OK)
			{
				for (int ix = 0; ix < 4; ix++)
				{
					ret.Add("");
				}
				return ret;
			}
			ret.Add(a1);
			ret.Add(a2);
			ret.Add(a3);
			ret.Add(a4);
			return ret;
		}

		/// <summary>
		/// リレー信号を取得する。
		/// </summary>
		/// <param name="relayNo">リレー番号</param>
		/// <returns>リレー信号のON/OFF</returns>
		public RelayStatus MonitRelay(RelayEventNo relayNo)
		{
			return this._gcMonit.MonitRelay(relayNo);
		}

		/// <summary>
		/// 装置へのデータ送信を行う
		/// </summary>
		/// <param name="command">モニタ・パラメータ識別子</param>
		/// <param name="value">パラメータ値</param>
		public void SetValue<T>(string command, T value)
		{
			if(this._gcCommand == null)
			{
				// Thrown when no command object exists. `GetValue` and `MonitValue` below use the
				// same check.
				throw new System.InvalidOperationException();
			}

			this._gcCommand.SetValue<T>(command, value);
		}

		/// <summary>
		/// 装置へのデータ送信を行う
		/// </summary>
		/// <param name="command">モニタ・パラメータ識別子</param>
		public T GetValue<T>(string command)
		{
			if(this._gcCommand == null)
			{
				throw new System.InvalidOperationException();
			}

			// Returns `default(T)` if the command layer does not assign the out value.
			T val = default(T);
			this._gcCommand.GetValue<T>(command, out val);
			return val;
		}

		/// <summary>
		/// 装置へのデータ送信を行う
		/// </summary>
		/// <param name="command">モニタ値識別子</param>
		public T MonitValue<T>(string command)
		{
			if(this._gcCommand == null)
			{
				throw new System.InvalidOperationException();
			}

			T val = default(T);
			this._gcCommand.GetMonitValue<T>(command, out val);
			return val;
		}

		/// <summary>
		/// モニタ値を取得する
		/// </summary>
		/// <param name="command">モニタ値識別子</param>
		/// <returns>モニタ値</returns>
		public T GetMonitoredValue<T>(string command)
		{
			// Reads through `_gcMonit` rather than `_gcCommand`, so there is no null check on the
			// command object here.
			return this._gcMonit.GetValue<T>(command);
		}

		/// <summary>
		/// 装置からのファイル読み込みを行う
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="readData">読み込みバッファ</param>
		/// <param name="actual">実際に読み込んだサイズ</param>
		public void ReadFileFromInstrument(string fileName, ref byte[] readData, out uint actual)
		{
			// The caller's buffer length is the maximum read size, so `readData` must be non-null
			// and presized. `actual` holds the byte count actually read.
			var result = _crcomm.Read(fileName, ref readData, (uint)readData.Length, out actual);
			if (result != CRError.OK)
				throw new NCBMException(result.ToString());
			return;
		}

		/// <summary>
		/// 装置へファイル書き込みを行う
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="sendData">書き込みデータ</param>
		public void WriteFileToInstrument(string fileName, byte[] sendData)
		{
			uint actual = 0;
			// Sends the whole array. Any non-OK result is raised as an `NCBMException` carrying
			// the error name, and the written count is not returned.
			var result = _crcomm.Write(fileName, sendData, (uint)sendData.Length, out actual);
			if (result != CRError.OK)
				throw new NCBMException(result.ToString());
			return;
		}
	}
}
