/*
 * Runs a device system check and builds its report, and runs the auto purge worker for the same
 * engine. GetVPReport_PDA starts a check on _pda and polls its state every 500 ms until it
 * finishes, fails, is cancelled through _systemCheckCancelEvent, or runs out of time.
 * CreateSystemCheckResult then merges that PDA result with report lines parsed per channel from
 * _lvpr into one pass/fail report and saves the last result. AutoPurgeThreadProc waits for start
 * or cancel events and drives SetupAutoPurge, StartAutoPurge and ProcessAutoPurge in that order.
 * These share the _autoPurge.Status slots: 0-3 are lines, 4 is the sampler, 5 is init
 * concentration and 6 is the timed wait.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
	public partial class CommunicationEngine : ICbmConnection
	{
		#region System Check
		/// <summary>
		/// Returns true only when the device reached Ready and its result was stored in
		/// _systemCheck.PdaResult. A lost connection, a rejected start, an Abnormal device state, a
		/// cancel or a timeout returns false and leaves _systemCheckRunState at Abnormal, Canceling
		/// or Ready.
		/// </summary>
		private bool GetVPReport_PDA()
		{
			if(_pda == null || !_pda.Connected)
			{
				_systemCheckRunState = EnumSystemCheckState.Abnormal;
				NotifyCbmError(-2, null);
				return false;
			}
			
			bool result = true;
			int stopTime;

			// Report mode gets 5 * 60 * 1000 = 300000 ms before the poll loop gives up. Other
			// modes use PREVIEW_STOPTIME.
			if(_systemCheck.Mode == EnumSystemCheckMode.Report)
				stopTime = 5 * 60 * 1000;
			else
				stopTime = PREVIEW_STOPTIME;
			result = _pda.DoSystemCheck(_systemCheck.Mode, _systemCheck.ReportType);

			if(!result)
			{
				_systemCheckRunState = EnumSystemCheckState.Abnormal;
				NotifyCbmError(-2, null);
				return false;
			}
			Thread.Sleep(1000);
			
			// Masking with Int32.MaxValue keeps tick values non-negative, so the elapsed-time
			// formula below also covers the wrap at 0x7fffffff. For example, start = 2147483392
			// and now = 100 gives (2147483647 - 2147483392) + 100 = 355 ms.
			int start = Environment.TickCount & Int32.MaxValue;
			bool isStopped = false;
			bool isAbnormal = false;
			while(true)
			{
				EnumSystemCheckState state = _pda.SystemCheck.State;
				if(state == EnumSystemCheckState.Ready)
					break;
				if(state == EnumSystemCheckState.Abnormal)
				{
					isAbnormal = true;
					break;
				}
				// The 500 ms wait both paces the polling and detects a cancel. If AbortSystemCheck
				// already set the state to Abnormal, error -2 is reported. Otherwise the stop
				// counts as a plain cancel and reports -4.
				if(_systemCheckCancelEvent.WaitOne(500))
				{
					isStopped = true;
					if(_systemCheckRunState == EnumSystemCheckState.Abnormal)
						NotifyCbmError(-2, null);
					else
						NotifyCbmError(-4, null);
					break;
				}
				// system check can take for a few minutes for EnumSystemCheckMode.Report.
				int now = Environment.TickCount & Int32.MaxValue;
				int currentElapsedTime = now > start ?
					now - start : (0x7fffffff - start) + now;
				// A timeout is handled like a cancel: the state is marked Abnormal and the cancel
				// path below tells the device to stop.
				if(currentElapsedTime > stopTime)
				{
					_systemCheckRunState = EnumSystemCheckState.Abnormal;
					isStopped = true;
					NotifyCbmError(-2, null);
					break;
				}
			}
			if(isAbnormal)
			{
				_systemCheckRunState = EnumSystemCheckState.Abnormal;
				NotifyCbmError(-2, null);
				return false;
			}
			
			if(isStopped)
			{
				// Records whether the stop came from an abort or a timeout, because the next line
				// overwrites the state with Canceling.
				bool saveCanceling = (_systemCheckRunState == EnumSystemCheckState.Abnormal);
				_systemCheckRunState = EnumSystemCheckState.Canceling;
				_pda.CancelSystemCheck();
				Thread.Sleep(1000);
				// Ends when the device reports Ready or Abnormal, or when _systemCheckRunState
				// turns Abnormal, either through AbortSystemCheck or through the timeout below.
				// Elapsed time still counts from the original start. So after a timeout stop, the
				// first pass already exceeds stopTime, sets Abnormal, sleeps 500 ms, and the next
				// pass breaks.
				while(true)
				{
					if(_systemCheckRunState == EnumSystemCheckState.Abnormal)
						break;
					EnumSystemCheckState state = _pda.SystemCheck.State;
					if(state == EnumSystemCheckState.Ready ||
						state == EnumSystemCheckState.Abnormal)
					{
						break;
					}
					int now = Environment.TickCount & Int32.MaxValue;
					int currentElapsedTime = now > start ?
						now - start : (0x7fffffff - start) + now;
					if(currentElapsedTime > stopTime)
					{
						_systemCheckRunState = EnumSystemCheckState.Abnormal;
					}
					System.Threading.Thread.Sleep(500);
				}
				// Only a plain user cancel that finished within the time limit returns the state
				// to Ready. Timeouts and aborts set it back to Abnormal.
				if(saveCanceling)
				{
					_systemCheckRunState = EnumSystemCheckState.Abnormal;
				}
				else if(_systemCheckRunState == EnumSystemCheckState.Canceling)
				{
					_systemCheckRunState = EnumSystemCheckState.Ready;
				}
				return false;
			}
			if(result)
				_systemCheck.PdaResult = _pda.GetSystemCheckResult();
			return result;
		}
		/// <summary>
		/// Sets Abnormal before signalling the event, so the poll loop in GetVPReport_PDA sees
		/// Abnormal and reports error -2 rather than -4.
		/// </summary>
		private void AbortSystemCheck()
		{
			_systemCheckRunState = EnumSystemCheckState.Abnormal;
			_systemCheckCancelEvent.Set();
		}
		/// <summary>
		/// Resets the run state to Ready and reloads the persisted last result and date.
		/// </summary>
		private void InitializeSystemCheck()
		{
			_systemCheckRunState = EnumSystemCheckState.Ready;
			LoadSystemCheckLastResult();
		}
		private void TerminateSystemCheck()
		{
			// Aborts only while a check is running, so calling this when idle changes nothing.
			if(IsSystemCheckRunning)
				AbortSystemCheck();
		}
		/// <summary>
		/// Builds _systemCheck.Result from the checked devices in array order. The overall result
		/// fails if any item of any device fails. The summary date is the last non-empty date found
		/// in that order. A device whose channel has no report in _lvpr is skipped, and an empty
		/// device list yields a PASS summary with no results.
		/// </summary>
		private void CreateSystemCheckResult(ComponentDevice[] checkedDevices)
		{
			SystemCheckReportData data = new SystemCheckReportData();
			List<SystemCheckResult> reportList = new List<SystemCheckResult>();
			bool isDeviceHealthy = true;
			string dateChecked = String.Empty;
			FlagSystemCheckReportType type = _systemCheck.ReportType;
			foreach(ComponentDevice device in checkedDevices)
			{
				// Device ID 67 takes the result already fetched by GetVPReport_PDA instead of
				// parsing report lines. It adds nothing when that result is null.
				if(device.ID == 67)
				{
					SystemCheckResult pdaresult = _systemCheck.PdaResult;
					if(pdaresult != null)
					{
						if(!String.IsNullOrEmpty(pdaresult.Info.DateChecked))
							dateChecked = pdaresult.Info.DateChecked;
	
						foreach(SystemCheckResultItem item in pdaresult.CheckItems)
						{
							// VPReport.
							if(VPReport.IsFailResult(item.Result))
								isDeviceHealthy = false;
						}
	
						// make unit id.
						pdaresult.Info.UnitID = device.UnitID;
						// UnitID is written onto the stored PDA result object itself before it is
						// added to the report.
						reportList.Add(pdaresult);
					}
				}
				else
				{
					if(_lvpr[device.CH] == null)
						continue;
					
					// Make result.
					SystemCheckResult result = new SystemCheckResult();
						
					List<SystemCheckResultItem> vpItems =
						new List<SystemCheckResultItem>();
					WavelengthCheckData vpWavelengths = null;
					List<WavelengthCheckItem> vpUpLeftItems =
						new List<WavelengthCheckItem>();
					List<WavelengthCheckItem> vpUpRightItems =
						new List<WavelengthCheckItem>();
					List<SystemCheckResultLogItem> vpLogItems =
						new List<SystemCheckResultLogItem>();
					List<SystemCheckResultLogItem> vpOperationItems =
						new List<SystemCheckResultLogItem>();
					List<SystemCheckResultLogItem> vpErrorItems =
						new List<SystemCheckResultLogItem>();
					// ParseLine's return code decides where each line goes. Codes 1-3 are
					// detector, pump and sampler items, each gated by its report-type flag. Codes
					// 4-8 fill the header info. Codes 9-11 are maintenance, operation and error
					// logs gated by the Log flag. Code 12 opens the wavelength data, 13 adds a
					// left bar and 14 a right bar. Any other code is ignored.
					for(int line = 0; line < _lvpr[device.CH].Count; line++)
					{
						VPReport.VPReportItem item;
						// Inside this switch, continue moves to the next line of the for loop.
						// Only case 14 uses break, which reaches the right-bar code after the
						// switch.
						switch(VPReport.ParseLine(_lvpr[device.CH].GetLine(line), out item))
						{
							case 1:
								if((type & FlagSystemCheckReportType.Detector)
									!= FlagSystemCheckReportType.Detector)
								{
									continue;
								}
	
								// vpItem.
								SystemCheckResultItem detbl = new SystemCheckResultItem();
								detbl.Key = item.Key;
								detbl.Name = item.Name;
								detbl.DateChecked = item.Date;
								detbl.ResultValue = item.Value;
								detbl.CriterionValue = item.Criterion;
								detbl.Percentage = item.Percentage;
								detbl.Result = item.Result;
								vpItems.Add(detbl);
								continue;
							case 2:
								if((type & FlagSystemCheckReportType.Pump)
									!= FlagSystemCheckReportType.Pump)
								{
									continue;
								}
	
								// vpItem.
								SystemCheckResultItem pump = new SystemCheckResultItem();
								pump.Key = item.Key;
								pump.Name = item.Name;
								pump.DateChecked = item.Date;
								pump.ResultValue = item.Value;
								pump.CriterionValue = item.Criterion;
								pump.Percentage = item.Percentage;
								pump.Result = item.Result;
								vpItems.Add(pump);
								continue;
							case 3:
								if((type & FlagSystemCheckReportType.Sampler)
									!= FlagSystemCheckReportType.Sampler)
								{
									continue;
								}

								// vpItem.
								SystemCheckResultItem sam = new SystemCheckResultItem();
								sam.Key = item.Key;
								sam.Name = item.Name;
								sam.DateChecked = item.Date;
								sam.ResultValue = item.Value;
								sam.CriterionValue = item.Criterion;
								sam.Percentage = item.Percentage;
								sam.Result = item.Result;
								vpItems.Add(sam);
								continue;
							case 4:
								result.Info.Model = item.Value;
								continue;
							case 5:
								result.Info.LinkAddress = item.Value;
								continue;
							case 6:
								result.Info.DateChecked = item.Value;
								continue;
							case 7:
								result.Info.SerialNumber = item.Value;
								continue;
							case 8:
								result.Info.ROMVersion = item.Value;
								continue;
							case 9:
								if((type & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log)
								{
									continue;
								}
								SystemCheckResultLogItem log = new SystemCheckResultLogItem();
								log.Date = item.Date;
								log.Message = item.Value;
								vpLogItems.Add(log);
								continue;
							case 10:
								if((type & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log)
								{
									continue;
								}
								SystemCheckResultLogItem operationLogItem = new SystemCheckResultLogItem();
								operationLogItem.Date = item.Date;
								operationLogItem.Message = item.Value;
								vpOperationItems.Add(operationLogItem);
								continue;
							case 11:
								if((type & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log)
								{
									continue;
								}
								SystemCheckResultLogItem errorLogItem = new SystemCheckResultLogItem();
								errorLogItem.Date = item.Date;
								errorLogItem.Message = item.Value;
								vpErrorItems.Add(errorLogItem);
								continue;
							case 12:
								if((type & FlagSystemCheckReportType.Wavelength)
									!= FlagSystemCheckReportType.Wavelength)
								{
									continue;
								}

								SystemCheckResultItem vpWavelengthItem = new SystemCheckResultItem();
								vpWavelengthItem.Key = item.Key;
								vpWavelengthItem.Name = item.Name;
								vpWavelengthItem.DateChecked = item.Date;
								vpWavelengthItem.Result = item.Result;
								vpItems.Add(vpWavelengthItem);

								// Each code-12 line replaces vpWavelengths, so only the last one
								// is kept. Bars collected before or after it are still attached to
								// it.
								vpWavelengths = new WavelengthCheckData();
								vpWavelengths.Title = item.Value;
								vpWavelengths.Unit = item.Criterion;
								continue;
							case 13:
								if((type & FlagSystemCheckReportType.Wavelength)
									!= FlagSystemCheckReportType.Wavelength)
								{
									continue;
								}
								
								WavelengthCheckItem vpWaveItem = new WavelengthCheckItem();
								vpWaveItem.Name = item.Name;
								vpWaveItem.ResultValue = item.Value;
								vpUpLeftItems.Add(vpWaveItem);
								continue;
							case 14:
								break;
							default:
								continue;
						}
						// Reached only for code 14 lines. They are kept only when the Wavelength
						// flag is set, like codes 12 and 13.
						if((type & FlagSystemCheckReportType.Wavelength)
							== FlagSystemCheckReportType.Wavelength)
						{
							WavelengthCheckItem wave = new WavelengthCheckItem();
							wave.Name = item.Name;
							wave.ResultValue = item.Value;
							vpUpRightItems.Add(wave);
						}
					}
					
					// Because each device overwrites dateChecked, the summary date comes from the
					// last device that reported one.
					if(!String.IsNullOrEmpty(result.Info.DateChecked))
						dateChecked = result.Info.DateChecked;

					// vpCheckResult.
					if(vpItems.Count > 0)
					{
						foreach(SystemCheckResultItem item in vpItems)
						{
							// VPReport.
							if(VPReport.IsFailResult(item.Result))
								isDeviceHealthy = false;
						}
						result.CheckItems = vpItems.ToArray();
					}
					
					// wavelengthCheckData.
					if(vpWavelengths != null)
					{
						// Wavelength data is attached only when a code-12 line was seen and at
						// least one bar exists. Graph bars are computed separately for each side,
						// then stored as left items followed by right items in one array. The
						// index loops expect GetGraphBar to return at least as many entries as it
						// was given.
						if(vpUpLeftItems.Count > 0 || vpUpRightItems.Count > 0)
						{
							List<string> upLeftBars = new List<string>();
							List<string> upRightBars = new List<string>();
							foreach(WavelengthCheckItem item in vpUpLeftItems)
							{
								upLeftBars.Add(item.ResultValue);
							}
							foreach(WavelengthCheckItem item in vpUpRightItems)
							{
								upRightBars.Add(item.ResultValue);
							}
							List<string> upLeftGraph = VPReport.GetGraphBar(upLeftBars);
							List<string> upRightGraph = VPReport.GetGraphBar(upRightBars);
							for(int j = 0; j < vpUpLeftItems.Count; j++)
							{
								vpUpLeftItems[j].Graph = upLeftGraph[j];
							}
							for(int j = 0; j < vpUpRightItems.Count; j++)
							{
								vpUpRightItems[j].Graph = upRightGraph[j];
							}
							vpUpLeftItems.AddRange(vpUpRightItems);
							vpWavelengths.WavelengthCheckItems = vpUpLeftItems.ToArray();
							result.WavelengthCheckDataList = new WavelengthCheckData[] { vpWavelengths };
						}
					}
					
					// vpLog.
					if(vpLogItems.Count > 0)
						result.MaintenanceLog = vpLogItems.ToArray();

					if(vpOperationItems.Count > 0)
						result.OperationLog = vpOperationItems.ToArray();

					if(vpErrorItems.Count > 0)
						result.ErrorLog = vpErrorItems.ToArray();

					// make unit id.
					result.Info.UnitID = device.UnitID;
					reportList.Add(result);
				}
			}
			// overall result.
			data.CheckSummary.SystemName = _lmon.SYSTEM_NAME;
			data.CheckSummary.DateChecked = dateChecked;
			data.CheckSummary.Result = isDeviceHealthy ?
										SystemCheckSummary.RESULT_PASS :
										SystemCheckSummary.RESULT_FAIL;
			data.CheckResults = reportList.ToArray();
			_systemCheck.Result = data;

			// store last results.
			this._systemCheckLastResult = data.CheckSummary.Result;
			this._systemCheckLastDateChecked = data.CheckSummary.DateChecked;
			SaveSystemCheckLastResult();
		}
		#endregion
		#region Auto Purge
		/// <summary>
		/// WaitAny returns 0 for the cancel event and 1 for the start event. Any exception from
		/// WaitAny ends the thread. After a cancel signal received outside a run, the inner loop
		/// exits and the queued cancel requests are emptied, so they do not reach the next purge.
		/// </summary>
		private void AutoPurgeThreadProc()
		{
			WaitHandle[] handles = new WaitHandle[2];
			handles[0] = _autoPurgeCancelEvent;
			handles[1] = _autoPurgeStartEvent;

			while(true)
			{
				while(true)
				{
					int wait;
					try
					{
						wait = WaitHandle.WaitAny(handles);
					}
					catch(Exception)
					{
						return;
					}
					if(wait == 1)
					{
						// A start request that arrives while the run state is Canceling is
						// ignored.
						if(_autoPurge.State == EnumAutoPurgeRunState.Canceling)
							continue;
						
						// Start purge.
						NotifyCbmError(-5, null);
						// A purge runs in a fixed order: notify -5, pre phase, setup, a 2 s pause,
						// start, process, post phase. If setup or start fails, the run skips to
						// the post phase with Abnormal.
						DoPreAutoPurgePhase();

						// Set.
						int errorCode = SetupAutoPurge();
						if(errorCode != 0)
						{
							DoPostAutoPurgePhase(EnumAutoPurgeRunState.Abnormal);
							continue;
						}
						
						// Wait two seconds.
						Thread.Sleep(2000);

						// Start.
						errorCode = StartAutoPurge();
						if(errorCode != 0)
						{
							DoPostAutoPurgePhase(EnumAutoPurgeRunState.Abnormal);
							continue;
						}

						// Do purge.
						EnumAutoPurgeRunState state = ProcessAutoPurge();
						
						DoPostAutoPurgePhase(state);
					}
					else if(wait == 0)
					{
						// Cancel from event.
						break;
					}
				}

				// Cancel from queue.
				lock(_autoPurgeCancelQueue)
				{
					while(_autoPurgeCancelQueue.Count > 0)
					{
						_autoPurgeCancelQueue.Dequeue();
					}
				}
			}
		}
		/// <summary>
		/// Returns 0, or -1 when there is no method or a PurgeLine value is outside 1-4, or the
		/// first nonzero error from _cbmCommand.Set. Each enabled step sets its status slot to
		/// NotStarted, and StartAutoPurge uses these marks to decide what to start.
		/// </summary>
		private int SetupAutoPurge()
		{
			int errorCode = 0;
			AutoPurgeMethodData method = _autoPurge.Method;
			if(method == null)
				return -1;

			// Line FlowProgram command.
			for(int index = 0; index <= 3; index++)
			{
				// Set the value if testing.
				if(method.PurgeLine[index] != 0)
				{
					string fcommand = String.Empty;
					switch(method.PurgeLine[index])
					{
						case 1:
							fcommand = "DPURG.A";
							break;
						case 2:
							fcommand = "DPURG.B";
							break;
						case 3:
							fcommand = "DPURG.C";
							break;
						case 4:
							fcommand = "DPURG.D";
							break;
						default:
							return -1;
					}
					// Locking _cbmDevice keeps each command exchange from overlapping with other
					// users of the device.
					lock(_cbmDevice)
					{
						// Line Purge[ABCD].
						errorCode = _cbmCommand.Set(
							fcommand,
							(float)method.PurgeTime[index]);
					}
					if(errorCode != 0)
						return errorCode;
					
					// Change Status.
					_autoPurge.Status.LineStatus[index] = EnumAutoPurgeStatus.NotStarted;
					_autoPurge.Status.LineProgress[index] = 0;
				}
				else if(_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.OutsideTarget)
				{
					// just set progress.
					_autoPurge.Status.LineProgress[index] = FLOWPROGRAM_START_INDEX;
				}
			}

			// Sampler FlowProgram command.
			if(method.PurgeSampler)
			{
				// With RNSTYPE 2, three timed commands are sent: SamplerPurgeTime[3] goes to
				// PRGTR0, [1] to PRGTR1 and [2] to PRGTR2. Sampler slot 3 is marked only when
				// RNSDSOL is 0. The other branch sends PRGTRP with [3] and PRGTML with [0], and
				// marks slots 0 and 3.
				if(_ltbl.Par2.RNSTYPE == 2)
				{
					// Sampler Purge1.
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PRGTR0",
							(float)method.SamplerPurgeTime[3]);
					}
					if(errorCode != 0)
						return errorCode;

					// Sampler Purge2.
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PRGTR1",
							(float)method.SamplerPurgeTime[1]);
					}
					if(errorCode != 0)
						return errorCode;

					// Sampler Purge3.
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PRGTR2",
							(float)method.SamplerPurgeTime[2]);
					}
					if(errorCode != 0)
						return errorCode;

					// FCs are not returned when FCs are done.
					// So change Status manually.
					_autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.NotStarted;
					_autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.NotStarted;
					_autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.NotStarted;

					if(_ltbl.Par2.RNSDSOL == 0)
					{
						// caluculating sampler purge only the case of sampler CH0.
						_autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.NotStarted;
					}
				}
				else
				{
					// Sampler Purge
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PRGTRP",
							(float)method.SamplerPurgeTime[3]);
					}
					if(errorCode != 0)
						return errorCode;
					
					// Sampler Tube
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PRGTML",
							(float)method.SamplerPurgeTime[0]);
					}
					if(errorCode != 0)
						return errorCode;

					// FCs are not returned when FCs are done.
					// So change Status manually.
					_autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.NotStarted;
					_autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.NotStarted;
				}

				// The FC that is now ready elapses at once returning with no action, as after the elapse, IL1 and IL2 rinsing are terminated.
				_autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.NotStarted;
				_autoPurge.Status.LineProgress[4] = 0;
			}

			// Init Conc FlowProgram command.
			if(method.InitConc)
			{
				// Init Conc.
				lock(_cbmDevice)
				{
					errorCode = _cbmCommand.Set(
						"DPURG.I",
						(float)method.InitConcTime);
				}
				if(errorCode != 0)
					return errorCode;

				// Change Status.
				_autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.NotStarted;
				_autoPurge.Status.LineProgress[5] = 0;
			}

			// Wait FlowProgram command.
			if(method.WaitTime > 0)
			{
				// dummy.
				_autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.NotStarted;
				_autoPurge.Status.LineProgress[6] = 0;
			}
			else
			{
				_autoPurge.Status.LineProgress[6] = FLOWPROGRAM_START_INDEX;
			}

			return errorCode;
		}
		private int StartAutoPurge()
		{
			int errorCode = 0;
			AutoPurgeMethodData method = _autoPurge.Method;
			if(method == null)
				return -1;

			// Start line purge.
			for(int index = 0; index < 4; index++)
			{
				if(_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.NotStarted)
				{
					// Start.
					lock(_cbmDevice)
					{
						errorCode = _cbmCommand.Set(
							"PPURGE",
							(float)method.PurgeLine[index]);
					}
					if(errorCode != 0)
						return errorCode;
				}
			}

			// Start sampler purge.
			if(_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.NotStarted)
			{
				// Start.
				lock(_cbmDevice)
				{
					errorCode = _cbmCommand.Exec(
						"SIL.APG");
				}
				if(errorCode != 0)
					return errorCode;
			}

			// Start init concentration.
			if(_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.NotStarted)
			{
				// Start.
				lock(_cbmDevice)
				{
					errorCode = _cbmCommand.Set(
						"INICONC",
						1f);
				}
				if(errorCode != 0)
					return errorCode;
			}

			return errorCode;
		}
		/// <summary>
		/// First polls UpdateAutoPurgeStatus until it returns false. Every 500 ms it checks the
		/// cancel event, drains the queue and passes each request to DoCancelAutoPurge. If waiting
		/// on the event throws, Abnormal is returned. Then the optional timed wait runs, and the
		/// result is Completed if any slot completed, otherwise Aborted.
		/// </summary>
		private EnumAutoPurgeRunState ProcessAutoPurge()
		{
			AutoPurgeMethodData method = _autoPurge.Method;
			bool stopFlag = false;

			while(true)
			{
				if(!UpdateAutoPurgeStatus())
				{
					break;
				}

				try
				{
					if(_autoPurgeCancelEvent.WaitOne(500))
					{
						// Cancel Request from Queue or Event.
						List<int> fcs = new List<int>();
						lock(_autoPurgeCancelQueue)
						{
							while(_autoPurgeCancelQueue.Count > 0)
							{
								fcs.Add(_autoPurgeCancelQueue.Dequeue());
							}
						}
						// Cancel all.
						foreach(int fc in fcs)
						{
							DoCancelAutoPurge(fc);
						}
						continue;
					}
				}
				catch(Exception)
				{
					return EnumAutoPurgeRunState.Abnormal;
				}
			}
				
			// The timed wait applies the method flows, turns the pump on, and loops until WaitTime
			// minutes have passed or a cancel request of -2 or 6 arrives. For example, WaitTime 3
			// ends after 3 * 60 * 1000 = 180000 ms.
			if(_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.NotStarted)
			{
				// Start Wait FlowProgram.
				int errorCode = 0;
				Thread.Sleep(2000);
				_autoPurge.CurrentStartTime = System.Environment.TickCount & Int32.MaxValue;
				_autoPurge.CurrentElapsedTime = 0;
				_autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Purging;

				// Backup.
				bool pumpState = this.PumpOn;

				// Set Purge Flow.
				lock(_cbmDevice) {
					// Return codes of these flow commands are not checked. Only SetPumpOn decides
					// errorCode.
					_cbmCommand.Set("A.FLOW", (float)method.Flow);
					_cbmCommand.Set("B.FLOW", (float)method.FlowB);
					_cbmCommand.Set("C.FLOW", (float)method.FlowC);
					_cbmCommand.Set("D.FLOW", (float)method.FlowD);
					_cbmCommand.Set("T.FLOW", (float)method.Flow);
					_cbmCommand.Set("T.FLOW2", (float)method.FlowB);
					_cbmCommand.Set("T.FLOW3", (float)method.FlowC);
					_cbmCommand.Set("T.FLOW4", (float)method.FlowD);
				}
				errorCode = SetPumpOn(true);

				// START
				if(errorCode == 0)
				{
					while(true)
					{
						// Wait Cancel Event.
						if(_autoPurgeCancelEvent.WaitOne(500))
						{
							// Wait.
							List<int> fcs = new List<int>();
							lock(_autoPurgeCancelQueue)
							{
								while(_autoPurgeCancelQueue.Count > 0)
								{
									fcs.Add(_autoPurgeCancelQueue.Dequeue());
								}
							}
							// During the wait, queued requests other than -2 and 6 are drained and
							// dropped without action.
							foreach(int fc in fcs)
							{
								if(fc == -2 ||
									fc == 6)
								{
									stopFlag = true;
									break;
								}
							}
							if(stopFlag)
								break;
							continue;
						}
						
						// Self check.
						int now = Environment.TickCount & Int32.MaxValue;
						int currentElapsedTime = now > _autoPurge.CurrentStartTime ?
							now - _autoPurge.CurrentStartTime : (0x7fffffff - _autoPurge.CurrentStartTime) + now;
						if(currentElapsedTime >= method.WaitTime * 60 * 1000)
							break;

						// Stores the elapsed time before each status update so progress can be
						// reported during the wait.
						_autoPurge.CurrentElapsedTime = currentElapsedTime;
						UpdateAutoPurgeStatus();
					}
				}
				if(!pumpState && !_autoPurge.Method.PumpOnAfterPurge)
				{
					SetPumpOn(false);
				}

				// Set Runnning Flow.
				lock(_cbmDevice)
				{
					// Running flows are restored from _lpar whether the wait ended normally, was
					// cancelled or the pump failed to start.
					_cbmCommand.Set("A.FLOW", _lpar.GetValue(0));
					_cbmCommand.Set("B.FLOW", _lpar.GetValue(1));
					_cbmCommand.Set("C.FLOW", _lpar.GetValue(2));
					_cbmCommand.Set("D.FLOW", _lpar.GetValue(3));
					_cbmCommand.Set("T.FLOW", _lpar.GetValue(4));
					_cbmCommand.Set("T.FLOW2", _lpar.GetValue(132));
					_cbmCommand.Set("T.FLOW3", _lpar.GetValue(196));
					_cbmCommand.Set("T.FLOW4", _lpar.GetValue(197));
				}
				// If SetPumpOn failed, stopFlag is still false, so slot 6 is marked Completed. The
				// method then returns Abnormal before the after-purge pump and oven steps.
				if(stopFlag)
				{
					// Cancel.
					_autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Aborted;
				}
				else
				{
					// Normal.
					_autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Completed;
				}

				// ERROR
				if(errorCode != 0)
				{
					return EnumAutoPurgeRunState.Abnormal;
				}
			}
			UpdateAutoPurgeStatus();

			// Check.
			bool hasCompleted = false;
			// A single Completed slot out of the seven is enough for the purge to count as
			// Completed.
			for(int i = 0; i < 7; i++)
			{
				if(_autoPurge.Status.LineStatus[i] ==
					EnumAutoPurgeStatus.Completed)
				{
					hasCompleted = true;
					break;
				}
			}

			// Pump On.
			if(_autoPurge.Method.PumpOnAfterPurge)
				SetPumpOn(true);

			// Oven On.
			if(_autoPurge.Method.OvenOnAfterPurge)
				SetOvenOn(true);

			if(!hasCompleted)
			{
				return EnumAutoPurgeRunState.Aborted;
			}
			else
			{
				return EnumAutoPurgeRunState.Completed;
			}
		}
		#endregion
	}
}
