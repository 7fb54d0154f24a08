/*
 * Connects to a CBM20A controller, runs a timed status-monitor loop, and drives a per-device
 * system check over the same device channel. Connect opens the device, checks its type and loads
 * configuration and parameter blocks in a fixed chain, where each step runs only while every
 * earlier step returned 0. On success it starts the monitor thread and resets the system-check
 * state. Standby, Start and Stop send run commands, and data buffering begins in Standby. Many
 * device calls lock _cbmDevice so that commands from different threads do not interleave.
 * Disconnect stops buffering, the monitor thread and any system check before closing the channel.
 */
using System;
using System.Linq;
using System.Threading;
using System.Timers;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
	/// <summary>
	/// CBM20Aクラスライブラリを使用するクラスです。
	/// </summary>
	public partial class CommunicationEngine : ICbmConnection
	{
		/// <summary>
		/// プロパティリスト
		/// </summary>
		public String Address
		{
			get { return this._address; }
			set { this._address = value; }
		}

		/// <summary>
		/// 機器構成の組み合わせが不正でないか判定する
		/// </summary>
		/// <returns>判定結果(T:明らかな機器構成不正,F:明らかな不正が見つからない)</returns>
		public bool CheckConfig()
		{
			//初期値は正常(明らかな不正が見つからないものは正とする)
			bool ret = true;

			//SySConが無効
			if (this._componentConfig.Syscon.UseFlag == false)
			{
				return false;
			}

			//ポンプA~Dに無効設定→有効設定が紛れているか
			int useCount = 0;
			// Enabled pumps must fill the slots from index 0 with no gaps. This pass counts them,
			// and the next pass requires the first useCount slots to be enabled. For example,
			// flags T,F,T,F give a count of 2, slot 1 is disabled, and the method returns false.
			for (int i = 0; i < 4; i++)
			{
				if (this._componentConfig.Pump(i).UseFlag == true)
				{
					useCount++;
				}
			}
			for (int i = 0; i < useCount; i++)
			{
				if (this._componentConfig.Pump(i).UseFlag == false)
				{
					return false;
				}
			}

			//オーブン1~4に無効設定→有効設定が紛れているか
			useCount = 0;
			// Ovens follow the same rule as the pumps: the enabled ones must occupy slots 0 to
			// count-1.
			for (int i = 0; i < 4; i++)
			{
				if (this._componentConfig.Oven(i).UseFlag == true)
				{
					useCount++;
				}
			}
			for (int i = 0; i < useCount; i++)
			{
				if (this._componentConfig.Oven(i).UseFlag == false)
				{
					return false;
				}
			}

			//Detectorが2個設定されている場合、Detector1が無効でDetector2が有効 (GC)
			if (this._componentConfig.Detector(1).UseFlag == true && this._componentConfig.Detector(0).UseFlag == false)
			{
				return false;
			}

			//Subconが2個設定されている場合、Subcon1が無効でSubcon2が有効 (GC)
			if (this._componentConfig.Subcon(1).UseFlag == true && this._componentConfig.Subcon(0).UseFlag == false)
			{
				return false;
			}

			return ret;
		}

		/// <summary>
		/// プロパティリスト
		/// </summary>
		internal Boolean IsOvenUsed
		{
			// True when any of the four ovens is online and its parameter in _lpar (keyed by
			// OVENTCODES[i]) is nonzero. It reads _lpar, which Connect reloads from the device
			// file lpar.0.
			get
			{
				for (int i = 0; i < 4; i++)
				{
					if (this._componentConfig.Oven(i).IsOnline &&
						this._lpar.GetValue(OVENTCODES[i]) != 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		public Boolean Connect()
		{
			// Each later block runs only while ret is still 0, so the first failing step skips
			// everything after it and leads to the disconnect branch at the end.
			Int32 ret = this._cbmDevice.Open(this._address, this._wsaProt);
			if (ret == 0)
			{
				ret = this._cbmCommand.Exec("FIX.CH -1");
				// The fixed 800 ms pause follows the channel command before the device is queried.
				Thread.Sleep(800);
			}
			if (ret == 0)
			{
				String cbmType;
				ret = this._cbmCommand.GetHandleID(out cbmType);
				// A handle ID without "CBM20A" is turned into failure code -1 even though the
				// query itself succeeded.
				if ((ret == 0) && (cbmType.Contains("CBM20A") == false))
				{
					ret = -1;
				}
				if (ret == 0)
				{
					ret = this._cbmCommand.Exec("SETCBM");
				}
			}

			if (ret == 0)
			{
				String address = String.Empty;
				ret = this._cbmCommand.Exec("FIX.CH 1");
				if (ret == 0)
				{
					ret = this._cbmFile.Open("lcnf.", 'R');
				}
				if (ret == 0)
				{
					ret = this._cbmFile.Read(this._lcnf.Buffer, this._lcnf.Buffer.Length);
					this._cbmFile.Close();
				}
				if (ret == 0)
				{
					ret = this.GetPdaAddress(out address);
				}
				if (ret == 0)
				{
					// The configuration is cleared before the new lcnf and PDA address are
					// applied, so nothing from an earlier connection remains when CheckLCCnf
					// validates it.
					this._componentConfig.ClearLCnf();
					this._componentConfig.SetLCnf(this._lcnf);
					this._componentConfig.SetPdaAddress(address);
					ret = this.CheckLCCnf();
				}

				// The LMONLVL and LBUFLVL settings depend on attribute bits of the configuration
				// just read. The monitor level is 2 when STATUS1_PURGE is set and 1 otherwise.
				if ((ret == 0) && this._lcnf.SclInf.CheckCbmAttr(0x00000040))
				{
					if (this._lcnf.SclInf.CheckCbmAttr(STATUS1_PURGE))
					{
						ret = this._cbmCommand.Set("LMONLVL", 2);
					}
					else
					{
						ret = this._cbmCommand.Set("LMONLVL", 1);
					}
				}

				if ((ret == 0) && this._lcnf.SclInf.CheckCbmAttr(STATUS1_ACTIVATE))
				{
					ret = this._cbmCommand.Set("LBUFLVL", 0);
					// The local copy of the buffer level is kept equal to the value just sent to
					// the device.
					this._lbufSt.Level = 0;
				}

				if (ret == 0)
				{
					if (this._lcnf.SclInf.CheckCbmAttr(0x00000200))
					{
						ret = this.SetupSecurityExtension();
					}
				}
			}

			if (ret == 0)
			{
				Single fval;
				ret = this._cbmCommand.Get("SLOOP.V", out fval);
				if (ret == 0)
				{
					this._auxCnf.MaximumInjectionVolume = fval;
				}
				if (ret == 0)
				{
					ret = this._cbmCommand.Get("VLOOP.V", out fval);
				}
				if (ret == 0)
				{
					this._auxCnf.NeedleLoopVolume = fval;
				}
				if (ret == 0)
				{
					ret = this._cbmCommand.Get("VLV.LPV", out fval);
				}
				if (ret == 0)
				{
					this._auxCnf.ValveLoopVolume = fval;
				}
				if (ret == 0)
				{
					ret = this._cbmFile.Open("lmon.", 'R');
					if (ret == 0)
					{
						ret = this._cbmFile.Read(this._lmon.Buffer, (Int32)this._lmon.Buffer.Length);
						this._cbmFile.Close();
					}
				}
				if (ret == 0)
				{
					// RackOrder is taken from bit 0x0002 of STATUS4 in the monitor block: 0 when
					// the bit is clear and 1 when it is set.
					this._auxCnf.RackOrder = ((this._lmon.STATUS4 & 0x0002) == 0) ? 0 : 1;
				}
			}
			if (ret == 0)
			{
				ret = this._cbmCommand.Set("SLVMOD", (Int32)this.GetSlvMod());
			}

			if (ret == 0)
			{
				ret = this.UploadEnvPar();
			}
			if (ret == 0)
			{
				ret = this.DownloadEnvPar();
			}
			if (ret == 0)
			{
				// lpar.0 is loaded after the environment parameters are sent, and IsOvenUsed reads
				// it later from the monitor thread.
				ret = this._cbmFile.Open("lpar.0", 'R');
				if (ret == 0)
				{
					Byte[] bytes;
					ret = this._cbmFile.Read(out bytes);
					this._cbmFile.Close();
					if (ret == 0)
					{
						this._lpar = LPAR.FromByteArray(bytes);
					}
				}
			}

			if (ret == 0)
			{
				ret = this.UploadCtoSel();
			}

			if (ret == 0)
			{
				ret = this.UploadSilPar();
			}

			if (ret == 0)
			{
				ret = this.UploadRckInf();
			}

			if (ret == 0)
			{
				ret = this.UploadEluCnf();
			}

			if (ret == 0)
			{
				ret = this.LoadLPIF();
			}

			if (ret == 0)
			{
				ret = this.DownloadChkPar();
			}

			if (ret == 0)
			{
				// The BUFEND result is not assigned to ret, so it cannot undo a successful
				// connect. The monitor thread starts only after every configuration block above
				// has been loaded.
				this._cbmCommand.Exec("BUFEND");

                //モニタースレッド開始
                this.StartStatusMonitor();

				//システムチェック初期化

                this.InitializeSystemCheck();
			}
			else
			{
				//切断
				this._cbmCommand.Exec("FIX.CH -1");
				// On any failure the channel is released, so a failed Connect leaves the device
				// closed.
				this._cbmDevice.Close();
			}

			//オーバーラップ注入を無効に
			this._keyLock = false;
			// These flags are cleared whether or not the connect succeeded.
			this._enableOverlapInjection = false;

			this._connected = (0 == ret);

			return this._connected;
		}

		/// <summary>
		/// Teardown order: buffering ends before the monitor thread stops, and a running system
		/// check is aborted before the channel is closed. The channel commands are sent without
		/// checking Opened.
		/// </summary>
		public void Disconnect()
		{
			//データバッファリングを停止
			StopDataBuffering();

			//モニター用データバッファをリセット
			this._monitorDataBuffer.Reset();

			//モニタースレッド停止
			this.StopStatusMonitor();

			//システムチェック終了処理
			TerminateSystemCheck();

			this._cbmCommand.Exec("FIX.CH -1");

			//切断
			this._cbmDevice.Close();

			this._connected = false;
		}

		public void Activate(Boolean activate = true)
		{
			// Does nothing while the device channel is closed.
			if (this._cbmDevice.Opened == false)
			{
				return;
			}

			SetActOn(activate);
		}

		public void Standby(Boolean preview = false)
		{
			// The preview flag is stored before the Opened check, so a later Start uses it even if
			// this call returns early.
			this._previewRun = preview;

			if (this._cbmDevice.Opened == false)
			{
				return;
			}

			// Sends the environment, the program, and, when SIL is in use, the pre-program. It
			// then sets the stop time for the chosen mode and starts buffering only if every step
			// returned 0.
			Int32 ret = this.DownloadEnvPar();
			if (ret == 0)
			{
				ret = this.DownloadProgram(this._previewRun);
			}
			if (ret == 0 && this._useSIL)
			{
				ret = this.DownloadPreProg(this._previewRun);
			}
			if (ret == 0)
			{
                lock (this._cbmDevice)
                {
                    ret = this._cbmCommand.Set("STOP.TM", this.GetStopTime(this._previewRun));
                }
			}

			//データバッファリング開始
			if (ret == 0)
			{
				StartDataBuffering();
			}
		}

		/// <summary>
		/// Marks the end of the monitor trace before anything else, even when the channel is
		/// closed. Standby's preview flag chooses between preview setup and injection setup, and
		/// RUN is sent only if that setup returned 0.
		/// </summary>
		public void Start()
		{
			//データバッファーに終了コードを送る
			this._monitorDataBuffer.SetEnd();

			if (this._cbmDevice.Opened == false)
			{
				return;
			}

			Int32 ret;
			if (this._previewRun)
			{
				ret = this.SetupPreviewRun();
			}
			else
			{
				ret = this.SetupInjection();
			}

			if (ret == 0)
			{
                lock (this._cbmDevice)
                {
                    this._cbmCommand.Exec("RUN");
                }
			}
		}

		public void Stop()
		{
			// STOP is sent only on an open channel, but the overlap-injection and wait-rack state
			// is cleared in every case.
			if (this._cbmDevice.Opened)
			{
                lock (this._cbmDevice)
                {
                    this._cbmCommand.Exec("STOP");
                }
			}

			ClearOverlapInjection();

			ClearWaitRack();
		}

		public void ResetBuffer()
		{
			// All 11 channels are reset. Index 6 is the status log, which has its own buffer and
			// takes its sampling period from _smpRate[6] instead of using _dataBuffer[6].
			for (int i = 0; i < 11; i++)
			{
				if (i == 6)
				{
					this._stLogBuffer.Reset();
					this._lbufSt.SamplingPeriod = this._smpRate[i];
				}
				else
				{
					this._dataBuffer[i].Reset();
				}
			}
		}

		private Boolean IsSystemCheckRunning
		{
			get
			{
				return this._systemCheckRunning;
			}
		}

		private Boolean IsAutoPurgeRunning
		{
			get
			{
				// True only in the Run state.
				if (this._autoPurge.State == EnumAutoPurgeRunState.Run)
				{
					return true;
				}

				return false;
			}
		}

		private void StartStatusMonitor()
		{
			// Both events are created new on each start, so a stop signal left over from an
			// earlier monitor thread cannot end the new one at once.
			this._stopMonitorThreadEvent = new AutoResetEvent(false);
			this._monitorTimerEvent = new AutoResetEvent(false);

			this._monitorThread = new Thread(new ThreadStart(this.MonitorThreadProc));
			this._monitorThread.IsBackground = true;
			this._monitorThread.Start();
		}

		private void StopStatusMonitor()
		{
			if (this._monitorThread != null)
			{
				// Asks the loop to exit, waits up to 1000 ms, then aborts the thread. Exceptions
				// from the join or abort are swallowed. Clearing the field makes a second call do
				// nothing.
				this._stopMonitorThreadEvent.Set();

                try
				{
					if (!this._monitorThread.Join(1000))
					{
						this._monitorThread.Abort();
					}
				}
				catch (Exception)
				{
				}

				this._monitorThread = null;
			}
		}

		private void TimerElapsed(Object sender, ElapsedEventArgs e)
		{
			// Runs on a timer thread and only wakes the monitor loop. The timer is one-shot and
			// the loop restarts it after each cycle.
			this._monitorTimerEvent.Set();
		}

		private void StartDataBuffering()
		{
			// Holds _acqData for the whole setup and takes _cbmDevice inside it. StopDataBuffering
			// uses the same order.
			lock (this._acqData)
			{
				Boolean isActive = false;
				for (Int32 i = 0; i < 11; i++)
				{
					// Only the channels flagged in _bufUse are reset. If none are flagged, nothing
					// is sent to the device and acquisition stays off.
					if (this._bufUse[i])
					{
						if (i == 6)
						{
							this._stLogBuffer.Reset();
							this._lbufSt.SamplingPeriod = this._smpRate[i];
						}
						else
						{
							this._dataBuffer[i].Reset();
						}
						isActive = true;
					}
				}

				if (isActive)
				{
					Int32 ret = this.DownloadEnvPar();
					if (ret == 0)
					{
                        lock (this._cbmDevice)
                        {
                            ret = this._cbmCommand.Set("BUFSTR", 1);
                        }
					}

					if (ret == 0)
					{
						for (Int32 i = 0; i < 11; i++)
						{
							// Running flags are copied from _bufUse only after BUFSTR succeeds, so
							// a failed start leaves the earlier running set unchanged.
							this._bufRunning[i] = this._bufUse[i];
						}

						this._acquisitionRunning = true;

						if (this._bufRunning.All(x => !x))
						{
							this._monitorDataBuffer.SetStart();
						}
					}
				}
			}
		}

		private void StopDataBuffering()
		{
			lock (this._acqData)
			{
                lock (this._cbmDevice)
                {
                    this._cbmCommand.Exec("BUFEND");
                }
			}
		}

		/// <summary>
		/// A first status, parameter and injection check runs at once. After that, each cycle waits
		/// for the timer, runs the checks again, and runs buffer acquisition while it is active.
		/// </summary>
		private void MonitorThreadProc()
		{
			Int32 ret = 0;
			Int32 startTime = 0;
			Int32 endTime = 0;
			Int32 span = 0;
			Int32 waitTime = 0;

			// The mask clears the sign bit so that ticks stay in 0..Int32.MaxValue. The span
			// formula below handles wraparound: with start = Int32.MaxValue-100 and end = 50, span
			// = 100+50 = 150.
			startTime = Environment.TickCount & Int32.MaxValue;
			this.CheckStatus();
			this.CheckParameter();
			this.CheckInjection();

			System.Timers.Timer timer = new System.Timers.Timer();
			timer.AutoReset = false;
			timer.Elapsed += TimerElapsed;
			endTime = Environment.TickCount & Int32.MaxValue;
			// The timer is set to the time left in the cycle. For example, a 1000 ms cycle whose
			// checks took 300 ms waits 700 ms, and an overrun waits a full cycle. The result is
			// then bounded by FLOWPROGRAM_START_INDEX.
			span = (endTime > startTime) ? endTime - startTime : Int32.MaxValue - startTime + endTime;
			if (span < this._monitorCycle)
			{
				waitTime = this._monitorCycle - span;
			}
			else
			{
				waitTime = this._monitorCycle;
			}
			if (waitTime > FLOWPROGRAM_START_INDEX)
			{
				waitTime = FLOWPROGRAM_START_INDEX;
			}
			timer.Interval = waitTime;
			timer.Start();

			this._monitorThreadRunning = true;

			this._monitorDataBuffer.Reset();
			this._monitorDataBuffer.SetStart();

			while (true)
			{
				WaitHandle[] handles = new WaitHandle[]
				{
					this._stopMonitorThreadEvent,
					this._monitorTimerEvent
				};

				// Index 0 is the stop event and ends the loop. Index 1 (the timer) and 258, the
				// WaitHandle.WaitTimeout value returned after a full _monitorCycle with no signal,
				// both run another cycle.
				Int32 waitRet = WaitHandle.WaitAny(handles, this._monitorCycle);
				if (waitRet != 1 && waitRet != 258)
				{
					break;
				}

				startTime = Environment.TickCount & Int32.MaxValue;
				this.CheckStatus();
				// SetData returns true when the trace buffer reports purged data, and that is
				// raised as a CBM error so the caller sees it.
				if (this._monitorDataBuffer.SetData(this._lmon))
				{
					//エラーが設定されていた場合は認識させるためにエラー発行
					this.NotifyCbmError(CbmError.ERRORCODE_MONITOR_TRACE_DATA_PURGED, null);
				}

				this.CheckParameter();
				this.CheckInjection();

				if (this._acquisitionRunning)
				{
					this.AcquireBufferData();
				}

				if (ret != 0)
				{
					break;
				}

				endTime = Environment.TickCount & Int32.MaxValue;
				span = (endTime > startTime) ? endTime - startTime : Int32.MaxValue - startTime + endTime;
				if (span < this._monitorCycle)
				{
					waitTime = this._monitorCycle - span;
				}
				else
				{
					waitTime = this._monitorCycle;
				}
				if (waitTime < FLOWPROGRAM_START_INDEX)
				{
					waitTime = FLOWPROGRAM_START_INDEX;
				}
				// The event is reset before the timer is rearmed, so a signal left over from this
				// cycle cannot start the next cycle early.
				this._monitorTimerEvent.Reset();
				timer.Interval = waitTime;
				timer.Start();
			}

			this._monitorThreadRunning = false;

			timer.Close();
		}

		/// <summary>
		/// Each start signal checks the devices one at a time and stops at the first failure. A
		/// result is created only when every device passes. A cancel signal that arrives while no
		/// check is running is consumed here and ignored. An exception from the wait ends the
		/// thread.
		/// </summary>
		private void SystemCheckThreadProc()
		{
			WaitHandle[] handles = new WaitHandle[]
			{
				this._systemCheckCancelEvent,
				this._systemCheckStartEvent,
			};

			while (true)
			{
				Int32 waitRet;
				try
				{
					waitRet = WaitHandle.WaitAny(handles);
				}
				catch (Exception)
				{
					break;
				}

				if (waitRet != 1)
				{
					continue;
				}
				// KeyLock is held for the whole run and released after the state is settled.
				this.KeyLock = true;
				this._systemCheckRunning = true;
				this._systemCheckRunState = EnumSystemCheckState.Running;
				this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_STARTED, null);

				Boolean isError = false;
				ComponentDevice[] devices = this._componentConfig.GetSystemCheckComponents();
				for (Int32 i = 0; i < devices.Length; i++)
				{
					Int32 nowTime = Environment.TickCount & Int32.MaxValue;
					// The current index and start time are written under the _systemCheck lock so
					// that a reader on another thread sees a matching pair.
					lock (this._systemCheck)
					{
						this._systemCheck.CurrentIndex = i;
						this._systemCheck.CurrentStartTime = nowTime;
					}

					if (this.GetVPReport(devices[i]) == false)
					{
						isError = true;
						break;
					}
				}

				if (isError == false)
				{
					this.CreateSystemCheckResult(devices);
					this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_FINISHED, null);
				}

				// An Error state is kept after the run so callers can see it. Every other state
				// goes back to Idle.
				if (this._systemCheckRunState != EnumSystemCheckState.Error)
				{
					this._systemCheckRunState = EnumSystemCheckState.Idle;
				}

				this._systemCheckRunning = false;
				this.KeyLock = false;
			}
		}

		private Boolean GetVPReport(ComponentDevice device)
		{
			// Returns true on success. On failure it returns false, usually after setting the
			// Error state and raising an abort notice. A cancel also returns false, with the state
			// settled to Idle or Error.
			if (this._cbmDevice.Opened == false)
			{
				this._systemCheckRunState = EnumSystemCheckState.Error;
				this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
				return false;
			}

			if (device.ID == LCID.SPDM30A)
			{
				return this.GetVPReport_PDA();
			}

			Int32 ch = device.CH;
			// A device without a channel is skipped and counts as passed.
			if (ch < 0)
			{
				return true;
			}

			Int32 ret = 0;
			Boolean isCancel = false;
			String monitorKey;
			Int32 timeout;
			// In NoCheck mode no check command is sent, and only the stored report lvpr.{ch} is
			// read.
			if (this._systemCheck.Mode != EnumSystemCheckMode.NoCheck)
			{
				switch (device.ID)
				{
					case LCID.SPD20A:
					case LCID.SPD20AV:
						if (this._systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
						{
							monitorKey = "VPEXE";
							// Timeouts are in milliseconds. Execute mode allows 300000 ms for the
							// UV detectors and 600000 ms for the fluorescence detector. Report mode uses
							// PREVIEW_STOPTIME.
							timeout = 300000;
						}
						else
						{
							monitorKey = "VPREPO";
							timeout = PREVIEW_STOPTIME;
						}
						break;

					case LCID.RF20AXS:
						if (this._systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
						{
							monitorKey = "VPEXE";
							timeout = 600000;
						}
						else
						{
							monitorKey = "VPREPO";
							timeout = PREVIEW_STOPTIME;
						}
						break;

					default:
						monitorKey = "VPREPO";
						timeout = PREVIEW_STOPTIME;
						break;
				}

                lock (this._cbmDevice)
                {
                    //システムチェック実行
                    ret = this._cbmCommand.Exec(String.Format("{0} {1}", monitorKey, ch));
                }
				if (ret != 0)
				{
					this._systemCheckRunState = EnumSystemCheckState.Error;
					this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
					return false;
				}
				// Waits 1 s before polling, then polls Monit every 500 ms through the cancel-event
				// wait. A nonzero monitor value means the check is still running, and zero or a
				// failed query ends the wait.
				Thread.Sleep(1000);

				//システムチェック終了待ち
				Int32 startTime = Environment.TickCount & Int32.MaxValue;
				while (true)
				{
					Int32 monitor;
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Monit(monitorKey, out monitor);
                    }
					if ((ret != 0) || (monitor == 0))
					{
						break;
					}

					// A cancel coming from AbortSystemCheck has already set Error, so it is
					// reported as an abort rather than a user stop.
					if (this._systemCheckCancelEvent.WaitOne(500))
					{
						isCancel = true;
						if (this._systemCheckRunState == EnumSystemCheckState.Error)
						{
							this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
						}
						else
						{
							this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_STOPPED, null);
						}
						break;
					}

					Int32 nowTime = Environment.TickCount & Int32.MaxValue;
					Int32 span = (nowTime > startTime) ? nowTime - startTime : Int32.MaxValue - startTime + nowTime;
					if (span > timeout)
					{
						this._systemCheckRunState = EnumSystemCheckState.Error;
						isCancel = true;
						this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
						break;
					}
				}
				if (isCancel)
				{
					// cancelledByError records whether the cancel came from an error. In that case the
					// state ends as Error even if VPSTOP stops the check normally.
					Boolean cancelledByError = (this._systemCheckRunState == EnumSystemCheckState.Error);
					this._systemCheckRunState = EnumSystemCheckState.Stopping;

					//終了中
                    lock (this._cbmDevice)
                    {
                        // VPSTOP is followed by polling until the monitor reads 0. The timeout
                        // still counts from the original startTime, so the stop phase only gets
                        // whatever is left of the same budget.
                        ret = this._cbmCommand.Exec("VPSTOP");
                    }
					if (ret == 0)
					{
						Thread.Sleep(1000);
						while (true)
						{
							// An Error state set by the timeout below or by another thread ends
							// the stop wait.
							if (this._systemCheckRunState == EnumSystemCheckState.Error)
							{
								break;
							}

							Int32 monitor;
                            lock (this._cbmDevice)
                            {
                                ret = this._cbmCommand.Monit(monitorKey, out monitor);
                            }
							if ((ret == 0) && (monitor == 0))
							{
								break;
							}
							Int32 nowTime = Environment.TickCount & Int32.MaxValue;
							Int32 span = (nowTime > startTime) ? nowTime - startTime : Int32.MaxValue - startTime + nowTime;
							if (span > timeout)
							{
								this._systemCheckRunState = EnumSystemCheckState.Error;
							}
							Thread.Sleep(500);
						}
					}
					else
					{
						this._systemCheckRunState = EnumSystemCheckState.Error;
					}
					// Idle is kept only for a user cancel whose stop finished without error. Every
					// other path ends as Error, and a cancelled check always returns false.
					if (!cancelledByError && this._systemCheckRunState == EnumSystemCheckState.Stopping)
					{
						this._systemCheckRunState = EnumSystemCheckState.Idle;
					}
					else
					{
						this._systemCheckRunState = EnumSystemCheckState.Error;
					}
					return false;
				}
			}

			if (ret == 0)
			{
                lock (this._cbmDevice)
                {
                    // The report file is read under the device lock and parsed into _lvpr[ch]. The
                    // result of this read decides the return value.
                    ret = this._cbmFile.Open(String.Format("lvpr.{0}", ch), 'R');
				    if (ret == 0)
				    {
					    Byte[] bytes;
					    ret = this._cbmFile.Read(out bytes);
					    this._cbmFile.Close();
					    if (ret == 0)
					    {
						    this._lvpr[ch] = LVPR.FromByteArray(bytes);
					    }
				    }
                }
			}
			return (0 == ret);
		}

		private Boolean GetVPReport_PDA()
		{
			// The PDA is driven through its own object rather than device commands. Its
			// SystemCheck.State is polled: Idle means the check finished and Error means it
			// failed.
			if ((this._pda == null) || (this._pda.Connected == false))
			{
				this._systemCheckRunState = EnumSystemCheckState.Error;
				this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
				return false;
			}

			Boolean ret = true;

			Int32 timeout;
			if (this._systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
			{
				// Strict mode allows 300000 ms, and other modes use PREVIEW_STOPTIME.
				timeout = 300000;
			}
			else
			{
				timeout = PREVIEW_STOPTIME;
			}

			//システムチェック実行
			ret = this._pda.DoSystemCheck(this._systemCheck.Mode, this._systemCheck.ReportType);
			if (ret == false)
			{
				this._systemCheckRunState = EnumSystemCheckState.Error;
				this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
				return false;
			}
			Thread.Sleep(1000);

			//システムチェック終了待ち
			Int32 startTime = Environment.TickCount & Int32.MaxValue;
			Boolean isCancel = false;
			Boolean isError = false;
			while (true)
			{
				// The state is read before the cancel wait, so a PDA that has already finished is
				// never cancelled.
				EnumSystemCheckState state = this._pda.SystemCheck.State;
				if (state == EnumSystemCheckState.Idle)
				{
					break;
				}
				if (state == EnumSystemCheckState.Error)
				{
					isError = true;
					break;
				}

				if (this._systemCheckCancelEvent.WaitOne(500))
				{
					isCancel = true;
					if (this._systemCheckRunState == EnumSystemCheckState.Error)
					{
						this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
					}
					else
					{
						this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_STOPPED, null);
					}
					break;
				}
				

				Int32 nowTime = Environment.TickCount & Int32.MaxValue;
				Int32 span = (nowTime > startTime) ? nowTime - startTime : Int32.MaxValue - startTime + nowTime;
				if (span > timeout)
				{
					this._systemCheckRunState = EnumSystemCheckState.Error;
					isCancel = true;
					this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
					break;
				}
			}

			if (isError)
			{
				this._systemCheckRunState = EnumSystemCheckState.Error;
				this.NotifyCbmError(CbmError.ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR, null);
				return false;
			}

			if (isCancel)
			{
				Boolean cancelledByError = (this._systemCheckRunState == EnumSystemCheckState.Error);
				this._systemCheckRunState = EnumSystemCheckState.Stopping;

				//終了中
				this._pda.CancelSystemCheck();
				Thread.Sleep(1000);

				while (true)
				{
					if (this._systemCheckRunState == EnumSystemCheckState.Error)
					{
						break;
					}

					EnumSystemCheckState state = this._pda.SystemCheck.State;
					if ((state == EnumSystemCheckState.Idle) || (state == EnumSystemCheckState.Error))
					{
						break;
					}

					Int32 nowTime = Environment.TickCount & Int32.MaxValue;
					Int32 span = (nowTime > startTime) ? nowTime - startTime : Int32.MaxValue - startTime + nowTime;
					if (span > timeout)
					{
						this._systemCheckRunState = EnumSystemCheckState.Error;
					}

					Thread.Sleep(500);
				}

				if (!cancelledByError && this._systemCheckRunState == EnumSystemCheckState.Stopping)
				{
					this._systemCheckRunState = EnumSystemCheckState.Idle;
				}
				else
				{
					this._systemCheckRunState = EnumSystemCheckState.Error;
				}
				// A cancelled detector check always returns false. The state goes back to Idle only
				// for a cancel that was not an error and that ended cleanly; else it ends as Error.
				return false;
			}

			// The PDA result is stored only when the check finished without error or cancel.
			if (ret)
			{
				//システムチェック結果取得
				this._systemCheck.PdaResult = this._pda.GetSystemCheckResult();
			}

			return ret;
		}

		private void AbortSystemCheck()
		{
			// Error is set before the cancel signal, so the polling loops report an abort rather
			// than a user stop and end in the Error state.
			this._systemCheckRunState = EnumSystemCheckState.Error;

			//取得中断
			this._systemCheckCancelEvent.Set();
		}

		/// <summary>
		/// Called from Connect once the monitor thread is running. It resets the state to Idle and
		/// reloads the last stored result.
		/// </summary>
		private void InitializeSystemCheck()
		{
			//コンポーネントの初期状態設定
			this._systemCheckRunState = EnumSystemCheckState.Idle;

			this.LoadSystemCheckLastResult();
		}

		private void TerminateSystemCheck()
		{
			//システムチェック中なら中断
			if (this.IsSystemCheckRunning)
			{
				this.AbortSystemCheck();
			}
		}
	}
}
