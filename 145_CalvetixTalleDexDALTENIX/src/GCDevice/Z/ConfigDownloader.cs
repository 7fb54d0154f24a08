/*
 * Copies a GC configuration into a shared parameter set and then sends it to the instrument.
 * Download clears the name list and runs the staging methods in a fixed order. Each one either
 * calls _gcParam.SetValueForDownload or adds tag/name pairs to _names. It then calls
 * _gcParam.Download and Update on _crComm, and sends the collected names one at a time with Set.
 * Detectors, AddHeaters and AFTs read installed-unit masks from the instrument with Monit, but use
 * fixed masks in demo mode. DownloadAOCLineSettingsOnlyAndWaitAOCLink is a separate path: it
 * writes only the line AOC assignments straight to _crComm, turns on AOPW/SAMU when they read
 * zero, then waits for the AOC link, logging every exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// Keeps one configuration, parameter set and communication object for its whole life; all
	/// staging methods write into the same _gcParam and _names.
	/// </summary>
	internal class ConfigDownloader
	{
		private GCZConfig _config;
		private GCParam _gcParam;
		private ICRComm _crComm;
		/// <summary>
		/// Tag/name pairs gathered during staging. They go out through _crComm.Set after the
		/// parameter download rather than through _gcParam, in the order they were added, and
		/// duplicates are kept.
		/// </summary>
		private List<KeyValuePair<string, string>> _names = new List<KeyValuePair<string, string>>();
		/// <summary>
		/// When true, the Monit queries (QDLC, ATPS, QALC) are skipped and fixed masks of 15, 511
		/// and 15 are used; the flag is also passed to WaitAOCLinkManager.
		/// </summary>
		private bool _demoMode;
		private IOptionalSettings _optionalSettings;

		/// <summary>
		/// References are stored as given with no checks; a null argument shows up as a
		/// NullReferenceException when a method first uses it.
		/// </summary>
		public ConfigDownloader(GCZConfig gczConfig, GCParam gcParam, ICRComm crComm, bool demoMode, IOptionalSettings optionalSettings)
		{
			this._config = gczConfig;
			this._gcParam = gcParam;
			this._crComm = crComm;
			this._demoMode = demoMode;
			this._optionalSettings = optionalSettings;
		}

		public void Download()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

			// Cleared so a repeated Download does not resend names staged by an earlier call.
			this._names.Clear();
			Generals();
			LineInfo();
			InjectionPorts();
			Detectors();
			AddHeaters();
			AddFlows();
			AFTs();
			WaitAOCLinkManager wm = null;
			// AOCs runs last among the staging steps; it stages syringe, vial, rack and sampler
			// settings for each configured AOC.
			this.AOCs(out wm);

			// Staged values are sent first and Update follows on the same connection; an exception
			// from either call leaves the names below unsent, because nothing here catches it.
			this._gcParam.Download(this._crComm);
            this._gcParam.Update(this._crComm);

			// Each name is sent as its own Set call with the string value as is.
			foreach (KeyValuePair<string, string> pair in this._names)
			{
				this._crComm.Set(pair.Key, pair.Value);
			}

			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}
		
		/// <summary>
		/// A line contributes only if it exists, has an AOC number and GetAOC returns a config.
		/// configDic uses Add, so if both lines report the same AOCNo it throws ArgumentException,
		/// which propagates out of Download.
		/// </summary>
		private void AOCs(out WaitAOCLinkManager waitAOCLinkManager)
		{
			waitAOCLinkManager = null;
			bool existSampler = false;
			GCZGeneralConfig gcConfig = null;
			// gcConfig is dereferenced right away; GetGCConfig must return a non-null config.
			this._config.GetGCConfig(out gcConfig);
			GCZLineInfo lineInfo = gcConfig.LineInfo;
			// The configuration holds only two lines, so at most AOC1 and AOC2 are handled here.
			List<GCZLineItem> lines = new List<GCZLineItem>();
			lines.Add(lineInfo.Line1Item);
			lines.Add(lineInfo.Line2Item);
			Dictionary<AOCNo, GCZAutoInjectorConfig> configDic = new Dictionary<AOCNo, GCZAutoInjectorConfig>();

			// AOC
			foreach (var line in lines)
			{
				if (!line.LineExist)
				{
					continue;
				}

				AOCNo aocNo = line.GetAOCNo();
				if (aocNo == AOCNo.None)
				{
					continue;
				}

				GCZAutoInjectorConfig config = null;
				Unit_ID unitID = line.GetAOCUnitID();
				this._config.GetAOC(unitID, out config);

				if (config == null)
				{
					continue;
				}

				configDic.Add(aocNo, config);
				string commandTag = string.Empty;

				// syringe type / vial test / rack type
				commandTag = "LSYR";
				// AOC2 uses the "2"-prefixed tag and every other AOC number keeps the base tag;
				// for example AOC2 gets 2LSY, 2VIA and 2TLE instead of LSYR, VIAL and TLET.
				if (aocNo == AOCNo.AOC2)
				{
					commandTag = "2LSY";
				}
				// Capacity and rack type are narrowed to short before staging.
				this._gcParam.SetValueForDownload<short>(commandTag, (short)config.SyringeCapacity);

				commandTag = "VIAL";
				if (aocNo == AOCNo.AOC2)
				{
					commandTag = "2VIA";
				}
				this._gcParam.SetValueForDownload<short>(commandTag, (short)config.VialCapacity);

				commandTag = "TLET";
				if (aocNo == AOCNo.AOC2)
				{
					commandTag = "2TLE";
				}
				this._gcParam.SetValueForDownload<short>(commandTag, (short)config.RackType);

				// UsedCountThreshold
				string cmd = DALTENIX.Tools.GetFwCmd.GetAOCSyringeUsedCountThresholdCommand(aocNo);
				this._gcParam.SetValueForDownload<short>(cmd, config.SyringUsedCountThreshold);
			}

			// LSAL
			if (configDic.ContainsKey(AOCNo.AOC1))
			{
				GCZAutoInjectorConfig aoc1 = configDic[AOCNo.AOC1];
				short samu = 0;
				// AOC20is and AOC20s units count as having a sampler whatever UseSampler says; for
				// any other unit, UseSampler decides.
				if (aoc1.AOCType.UnitID == Unit_ID.AOC20is || aoc1.AOCType.UnitID == Unit_ID.AOC20s || aoc1.UseSampler)
				{
					samu = 1;
					existSampler = true;
				}

				short barc = aoc1.UseBarcode ? (short)1 : (short)0;
				string cmd = "SAMU";
				this._gcParam.SetValueForDownload<short>(cmd, samu);
				cmd = "BARC";
				this._gcParam.SetValueForDownload<short>(cmd, barc);

				if (configDic.ContainsKey(AOCNo.AOC2))
				{
					cmd = "2SAM";
					this._gcParam.SetValueForDownload<short>(cmd, samu);
					cmd = "2BAR";
					this._gcParam.SetValueForDownload<short>(cmd, barc);
				}
			} // LSAL

			// existSampler can only become true through the AOC1 branch above.
			waitAOCLinkManager = new WaitAOCLinkManager(this._demoMode, configDic.ContainsKey(AOCNo.AOC1), configDic.ContainsKey(AOCNo.AOC2), existSampler);
		}

		/// <summary>
		/// Copies general settings one to one onto fixed four-letter tags, with no dependence on
		/// what is installed.
		/// </summary>
		private void Generals()
		{
			GCZGeneralConfig config = null;
			this._config.GetGCConfig(out config);

			// ROT1 etc.
			this._gcParam.SetValueForDownload<RelayOutUseType>("ROT1", config.RelayOut1Type);
			this._gcParam.SetValueForDownload<RelayPolarity>("ROP1", config.RelayOut1Polarity);
			this._gcParam.SetValueForDownload<RelayOutUseType>("ROT2", config.RelayOut2Type);
			this._gcParam.SetValueForDownload<RelayPolarity>("ROP2", config.RelayOut2Polarity);
			this._gcParam.SetValueForDownload<RelayOutUseType>("ROT3", config.RelayOut3Type);
			this._gcParam.SetValueForDownload<RelayPolarity>("ROP3", config.RelayOut3Polarity);
			this._gcParam.SetValueForDownload<RelayOutUseType>("ROT4", config.RelayOut4Type);
            this._gcParam.SetValueForDownload<RelayPolarity>("ROP4", config.RelayOut4Polarity);

			// RIT1 etc.
			this._gcParam.SetValueForDownload<RelayInUseType>("RIT1", config.RelayIn1Type);
			this._gcParam.SetValueForDownload<RelayPolarity>("RIP1", config.RelayIn1Polarity);
			this._gcParam.SetValueForDownload<RelayInUseType>("RIT2", config.RelayIn2Type);
			this._gcParam.SetValueForDownload<RelayPolarity>("RIP2", config.RelayIn2Polarity);

			// PUNT / PDNM
			this._gcParam.SetValueForDownload<PressUnit>("PUNT", config.GasPressUnit);
			this._gcParam.SetValueForDownload<short>("PDNM", config.PressUnitView);

			// STRT
			float startTime = config.SystemTime.StartTimeOn ? config.SystemTime.StartTime : 9999.0F;
			this._gcParam.SetValueForDownload<float>("STRT", startTime);

			// STPT
			this._gcParam.SetValueForDownload<float>("STPT", config.SystemTime.StopTime);

			// SLPT
			float sleepTime = config.SystemTime.SleepTimeOn ? config.SystemTime.SleepTime : 9999.0F;
			this._gcParam.SetValueForDownload<float>("SLPT", sleepTime);

			//OFFT
			float offTime = config.SystemTime.FlowOffTimeOn ? config.SystemTime.FlowOffTime : 9999.0F;
			this._gcParam.SetValueForDownload<float>("OFFT", offTime);

			// SBCS
			this._gcParam.SetValueForDownload<float>("SBCS", config.SamplePeriod);

			// ACON
			this._gcParam.SetValueForDownload<int>("ACON", config.Atmosphere ? 1 : 0);

			// PWOW
			this._gcParam.SetValueForDownload<PowerOnWay>("PWOW", config.WhenPowerOn);

			// GSAL
			this._gcParam.SetValueForDownload<short>("GSAL", config.GasSaverAOC);

			// SSVR
			float lcdOffTime = config.LCDBackLight ? config.LCDBackLightOffTime : 0.0F;
			this._gcParam.SetValueForDownload<float>("SSVR", lcdOffTime);

			// PWOF
			this._gcParam.SetValueForDownload<int>("PWOF", config.AutoPowerOff ? 1 : 0);

			// STUW
			this._gcParam.SetValueForDownload<SysOnWay>("STUW", config.SystemOnWay);

			// CCRG
			this._gcParam.SetValueForDownload<float>("CCRG", config.CRGCoolantTime_Oven);
			
			// ACRG
			this._gcParam.SetValueForDownload<float>("ACRG", config.CRGCoolantTime_INJ2);
			
			// PRTM
			this._gcParam.SetValueForDownload<float>("PRTM", config.PrepRunWaitingTime);
		}

		private void LineInfo()
		{
			GCZGeneralConfig config = null;
			this._config.GetGCConfig(out config);
			GCZLineInfo lineInfo = config.LineInfo;

			List<GCZLineItem> lines = new List<GCZLineItem>();
			lines.Add(lineInfo.Line1Item);
			lines.Add(lineInfo.Line2Item);

			// These lists run parallel to the lines: index i picks the tag for line i+1.
			List<string> linesCommands = new List<string> { "LHA1", "LHA2", "LHA3", "LHA4" };
			List<string> carsCommands = new List<string> { "LNC1", "LNC2", "LNC3", "LNC4" };
			List<string> detsCommands = new List<string> { "LND1", "LND2", "LND3", "LND4" };
			List<string> aftsCommands = new List<string> { "LAF1", "LAF2", "LAF3", "LAF4" };
			IAP1Flgs iap1 = IAP1Flgs.None;
			IAP2Flgs iap2 = IAP2Flgs.None;

			for (int i = 0; i < lines.Count; i++)
			{
				GCZLineItem line = lines[i];

				// AOC1 gives 1, AOC2 gives 2 and anything else gives 0.
				ushort aocValue = 0;
				AOCNo aocNo = line.GetAOCNo();
				if (aocNo == AOCNo.AOC1)
				{
					aocValue = 1;
				}
				else if (aocNo == AOCNo.AOC2)
				{
					aocValue = 2;
				}

				this._gcParam.SetValueForDownload<ushort>(linesCommands[i], aocValue);

				ushort injPortValue = 0;
				InjNo injNo = line.GetInjPort();
				// With no injection port the carrier value stays 0. Otherwise the port's carrier
				// maps to one bit: Car1 1, Car2 2, Car3 4, Car4 8, and anything else 0. injConfig
				// is used without a null check.
				if (injNo != InjNo.None)
				{
					GCZInjectionPortConfig injConfig = null;
					this._config.GetInjectionPort(injNo, out injConfig);

					CARPort car = injConfig.FlowPort;
					switch (car)
					{
						case CARPort.Car1:
							injPortValue = 1;
							break;
						case CARPort.Car2:
							injPortValue = 2;
							break;
						case CARPort.Car3:
							injPortValue = 4;
							break;
						case CARPort.Car4:
							injPortValue = 8;
							break;
						default:
							injPortValue = 0;
							break;
					}
				}

				this._gcParam.SetValueForDownload<ushort>(carsCommands[i], injPortValue);

				ushort detPortValue = 0;
				// Up to four detector slots are ORed into one mask; for example Det1 and Det3 give
				// 1 | 4 = 5, and a repeated detector sets the same bit again with no further
				// effect.
				for (int j = 0; j < 4; j++)
				{
					DetNo detNo = line.GetDetNo(j);
					if (detNo == DetNo.None)
					{
						continue;
					}

					switch (detNo)
					{
						case DetNo.Det1:
							detPortValue |= 1;
							break;
						case DetNo.Det2:
							detPortValue |= 2;
							break;
						case DetNo.Det3:
							detPortValue |= 4;
							break;
						case DetNo.Det4:
							detPortValue |= 8;
							break;
						default:
							break;
					}
				}

				this._gcParam.SetValueForDownload<ushort>(detsCommands[i], detPortValue);

				AFTNo aft = line.GetAFTNo();
				// LAFn is sent as the raw AFTNo value, and that includes None, before the None
				// check below.
				int aftNo = (int)aft;
				this._gcParam.SetValueForDownload<int>(aftsCommands[i], aftNo);

				if (aft == AFTNo.None)
				{
					// This skips only the APC flag step for this line; its four tags have already
					// been staged.
					continue;
				}

				GCZAFTConfig aftConfig = null;
				this._config.GetAFT(aft, out aftConfig);

				// The AFT's APC port adds its GetAuxAPCFlagValue bit to IAP2 for AUX_APC17/18 and
				// to IAP1 for every other port. The continue for None moves on to the next line.
				FlowPort_General apcFlowPort = aftConfig.APCPort;
				switch (apcFlowPort)
				{
					case FlowPort_General.None:
						continue;
					case FlowPort_General.AUX_APC17:
					case FlowPort_General.AUX_APC18:
						iap2 |= (IAP2Flgs)Enum.ToObject(typeof(IAP2Flgs), NCBMTools.GetAuxAPCFlagValue(apcFlowPort));
						break;
					default:
						iap1 |= (IAP1Flgs)Enum.ToObject(typeof(IAP1Flgs), NCBMTools.GetAuxAPCFlagValue(apcFlowPort));
						break;
				}
			}

			HeaterPortFlgs addHeater = HeaterPortFlgs.None;
			// Each AddHeater entry is masked to its low 16 bits before being converted to
			// HeaterPort; every port other than None is ORed into ITMP.
			foreach (uint v in lineInfo.AddHeater)
			{
				HeaterPort heater = (HeaterPort)Enum.ToObject(typeof(HeaterPort), v & 0xFFFF);
				if (heater != HeaterPort.None)
				{
					addHeater |= NCBMTools.HeaterPortToHeaterPortFlgs(heater);
				}
			}

			ushort itmp = (ushort)addHeater;
			this._gcParam.SetValueForDownload<ushort>("ITMP", itmp);

			IAP1Flgs iap1Tmp = IAP1Flgs.None;
			IAP2Flgs iap2Tmp = IAP2Flgs.None;
			// Added flows use the same AUX_APC17/18 split. Their flags are gathered on their own
			// and then ORed into the AFT-derived flags, so IAP1/IAP2 carry the union of both
			// sources.
			foreach (uint v in lineInfo.AddFlow)
			{
				FlowPort_General flow = (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), v & 0xFFFF);
				switch (flow)
				{
					case FlowPort_General.None:
						continue;
					case FlowPort_General.AUX_APC17:
					case FlowPort_General.AUX_APC18:
						iap2Tmp |= (IAP2Flgs)Enum.ToObject(typeof(IAP2Flgs), DALTENIX.Tools.NCBMTools.GetAuxAPCFlagValue(flow));
						break;
					default:
						iap1Tmp |= (IAP1Flgs)Enum.ToObject(typeof(IAP1Flgs), DALTENIX.Tools.NCBMTools.GetAuxAPCFlagValue(flow));
						break;
				}
			}
			iap1 |= iap1Tmp;
			iap2 |= iap2Tmp;

			this._gcParam.SetValueForDownload<ushort>("IAP1", (ushort)iap1);
			this._gcParam.SetValueForDownload<ushort>("IAP2", (ushort)iap2);

			int value = 0;
			for (int i = 2; i < 4; i++)
			{
				this._gcParam.SetValueForDownload<int>(linesCommands[i], value);
				this._gcParam.SetValueForDownload<int>(carsCommands[i], value);
				this._gcParam.SetValueForDownload<int>(detsCommands[i], value);
				this._gcParam.SetValueForDownload<int>(aftsCommands[i], value);
			}

		}
		
		/// <summary>
		/// The dual-mode provider is built from the full injection-port list and then asked per
		/// port whether a dual-mode tag applies.
		/// </summary>
		private void InjectionPorts()
		{
			List<GCZInjectionPortConfig> configList = null;
			this._config.GetInjectionPorts(out configList);
			DAFCDualModeCommandProvider dualProvider = new DAFCDualModeCommandProvider(configList);

			// Loops over every defined InjNo except None, not just the ports in configList; the
			// config GetInjectionPort returns is dereferenced without a null check.
			Array injNoList = Enum.GetValues(typeof(InjNo));

			foreach (InjNo injNo in injNoList)
			{
				if (injNo == InjNo.None)
				{
					continue;
				}

				GCZInjectionPortConfig config = null;
				this._config.GetInjectionPort(injNo, out config);

				if (config.InjType == Inj_ID.None)
				{
					continue;
				}

				string commandTag = string.Empty;
				HeaterPort heaterPort = 0;

				heaterPort = config.HeaterPort;
				// The name goes to the heater-name tag when a heater is attached and to the
				// carrier-name tag of FlowPort when none is; the maximum temperature is staged
				// only with a heater.
				if (heaterPort != HeaterPort.None)
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterNameCommand(heaterPort);
					this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));

					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(heaterPort);
					this._gcParam.SetValueForDownload<float>(commandTag, config.HeaterMaxTemp);
				}
				else
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetCarNameCommand(config.FlowPort);
					this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));
				}

				// For the pre-heater only the maximum temperature is staged, with no name.
				heaterPort = config.HeaterPortPre;
				if (heaterPort != HeaterPort.None)
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(heaterPort);
					this._gcParam.SetValueForDownload<float>(commandTag, config.MaxTempPre);
				}

				CARPort carPort = config.FlowPort;
				if (config.IsCarGasAvailable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetCarGasTypeCommand(carPort);
					this._gcParam.SetValueForDownload<CarGasType>(commandTag, config.CarrierGasType);
				}

				// Right carrier gas and reference gas share one tag; when both are available,
				// RefGasType is staged after CarrierGasTypeR on that same tag.
				CARPort rightCarGasPort = config.GetRightOrRefGasCarPort();
				if (rightCarGasPort != CARPort.None)
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetCarGasTypeCommand(rightCarGasPort);
					if (config.IsRightCarGasAvailable())
					{
						this._gcParam.SetValueForDownload<CarGasType>(commandTag, config.CarrierGasTypeR);
					}

					if (config.IsRefGasAvailable())
					{
						this._gcParam.SetValueForDownload<CarGasType>(commandTag, config.RefGasType);
					}
				}

				if (config.IsPrimaryPressureAvaiable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetCarPrimaryPressureCommand(carPort);
					this._gcParam.SetValueForDownload<PrimaryPressure>(commandTag, config.PrimPress);
				}

				if (dualProvider.IsValid(config.InjNo))
				{
					commandTag = dualProvider.GetDualModeCommand(config.InjNo);
					this._gcParam.SetValueForDownload<DualMode>(commandTag, config.Mode);
				}

				// If the port has no carrier flow port, the carrier with the injector's number is
				// used (Inj1 to Car1 and so on). Any other InjNo leaves it None.
				if (config.IsConsumablesAvailable())
				{
					CARPort rcarPort = carPort;
					if (rcarPort == CARPort.None)
					{
						switch (injNo)
						{
							case InjNo.Inj1:
								rcarPort = CARPort.Car1;
								break;
							case InjNo.Inj2:
								rcarPort = CARPort.Car2;
								break;
							case InjNo.Inj3:
								rcarPort = CARPort.Car3;
								break;
							case InjNo.Inj4:
								rcarPort = CARPort.Car4;
								break;
							default:
								break;
						}
					}
					commandTag = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountThresholdCommand(rcarPort);
					this._gcParam.SetValueForDownload<short>(commandTag, config.SeptumUsedCounts);

					commandTag = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountThresholdCommand(rcarPort);
					this._gcParam.SetValueForDownload<short>(commandTag, config.InsertUsedCounts);

					// A right carrier gets the same septum and insert thresholds as the main
					// carrier.
					if (config.IsRightCarGasAvailable())
					{
						commandTag = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountThresholdCommand(rightCarGasPort);
						this._gcParam.SetValueForDownload<short>(commandTag, config.SeptumUsedCounts);

						commandTag = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountThresholdCommand(rightCarGasPort);
						this._gcParam.SetValueForDownload<short>(commandTag, config.InsertUsedCounts);
					}
				}
			}
		}

		/// <summary>
		/// Reads the installed-detector mask from QDLC, or uses 15 in demo mode. A detector is
		/// handled only when its DetNum bit from DetNoToDetNum is set in that mask and its type is
		/// not None.
		/// </summary>
		private void Detectors()
		{
			int detNumValue = 15;
			if( !this._demoMode )
			{
				// No try here, so a failed Monit propagates out of Download.
				this._crComm.Monit<int>("QDLC", out detNumValue);
			}
			DetNum detNum = (DetNum)Enum.ToObject(typeof(DetNum), detNumValue);

			Array detNoList = Enum.GetValues(typeof(DetNo));
			foreach (DetNo detNo in detNoList)
			{
				if (detNo == DetNo.None)
				{
					continue;
				}

				GCZDetectorConfig config = null;
				this._config.GetDetector(detNo, out config);

				if (config.DetType == Det_ID.None)
				{
					continue;
				}

				DetNum singleDetNum = NCBMTools.DetNoToDetNum(detNo);

				if ((detNum & singleDetNum) == 0)
				{
					continue;
				}

				string commandTag = string.Empty;
				HeaterPort heaterPort;

				heaterPort = config.HeaterPort;
				if (heaterPort != HeaterPort.None)
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterNameCommand(heaterPort);
					this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));

					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(heaterPort);
					this._gcParam.SetValueForDownload<float>(commandTag, config.HeaterMaxTemp);
				}

				heaterPort = config.PreheaterPort;
				if (heaterPort != HeaterPort.None)
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterNameCommand(heaterPort);
					this._names.Add(new KeyValuePair<string, string>(commandTag, config.PreheaterName));

					commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(heaterPort);
					this._gcParam.SetValueForDownload<float>(commandTag, config.PreheaterMaxTemp);
				}

				// The base-rate tag is chosen by chromatogram channel, not by detector. The
				// channel comes from the SDN value already held in _gcParam, not from this
				// configuration.
				commandTag = DALTENIX.Tools.GetFwCmd.GetDetSignalChannelCommands(detNo);
				SDNValue sdn = this._gcParam.GetValue<SDNValue>(commandTag);
				EChromDataChannel channel = DetNoChromChannelConversionTable.GetChromDataChannelFromSDNValue(sdn);

				commandTag = DALTENIX.Tools.GetFwCmd.GetDetBaseRateCommand(channel);
				this._gcParam.SetValueForDownload<float>(commandTag, config.BaseRate);

				commandTag = DALTENIX.Tools.GetFwCmd.GetDetFilterTimeConstCommand(detNo);
				this._gcParam.SetValueForDownload<CutOffFreq>(commandTag, config.FilterTimeConst);

				commandTag = DALTENIX.Tools.GetFwCmd.GetDetFPDFilterCommand(detNo);
				this._gcParam.SetValueForDownload<InterferenceFilter>(commandTag, config.InterferenceFilter);

				// Preamp and input range write the same tag; if both checks pass, InputRange is
				// staged second.
				if (config.IsPreampAvailable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetDetPreampInputRangeCommand(detNo);
					this._gcParam.SetValueForDownload<PreampX>(commandTag, config.Preamprifier);
				}

				if (config.IsInputRangeAvailable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetDetPreampInputRangeCommand(detNo);
					this._gcParam.SetValueForDownload<InputRangeUnit>(commandTag, config.InputRange);
				}

				// Make-up gas tags are chosen by the detector's APC ports, DetAPCPort for the main
				// gas and DetAPCPortR for the right one.
				if (config.IsMakeupGasAvailable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetDetMakeupGasCommand(config.DetAPCPort);
					this._gcParam.SetValueForDownload<CarGasType>(commandTag, config.MakeupGasType);
				}

				if (config.IsMakeupGasRAvailable())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetDetMakeupGasCommand(config.DetAPCPortR);
					this._gcParam.SetValueForDownload<CarGasType>(commandTag, config.MakeupGasTypeR);
				}

				// Frequency is staged only for ECD detectors.
				if (config.IsECD())
				{
					commandTag = DALTENIX.Tools.GetFwCmd.GetDetECDFrequencyCommand(detNo);
					this._gcParam.SetValueForDownload<float>(commandTag, config.ECDFrequency);
				}
			}
		}

		/// <summary>
		/// Reads the installed-heater mask from ATPS, or uses 511 in demo mode. None, the oven and
		/// unconfigured ports are skipped. Each remaining heater whose flag is in the mask gets its
		/// name queued and its MaxTemp staged.
		/// </summary>
		private void AddHeaters()
		{
			int heaterValue = 511;
			if (!this._demoMode)
			{
				this._crComm.Monit<int>("ATPS", out heaterValue);
			}

			HeaterPortFlgs heaterFlg = (HeaterPortFlgs)Enum.ToObject(typeof(HeaterPortFlgs), heaterValue);

			Array heaterPortList = Enum.GetValues(typeof(HeaterPort));
			foreach (HeaterPort port in heaterPortList)
			{
				if (port == HeaterPort.None || port == HeaterPort.Oven)
				{
					continue;
				}

				GCZHeaterConfig config = null;
				this._config.GetHeater(port, out config);

				if (config.UnitType == HeaterType.None)
				{
					continue;
				}

				// Injection and detector heaters are skipped because InjectionPorts and Detectors
				// already stage names and maximum temperatures for heaters attached to those
				// units.
				if (config.ForUse == HeaterUseType.Inj || config.ForUse == HeaterUseType.Det)
				{
					continue;
				}

				HeaterPortFlgs flg = NCBMTools.HeaterPortToHeaterPortFlgs(port);

				if ((flg & heaterFlg) == 0)
				{
					continue;
				}

				string commandTag = string.Empty;
				commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterNameCommand(port);
				this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));

				commandTag = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(port);
				this._gcParam.SetValueForDownload<float>(commandTag, config.MaxTemp);
			}
		}

		/// <summary>
		/// Builds two bit masks from every configured flow port: OPF1 for ports other than
		/// AUX_APC17/18 and OPF2 for those two. A port in Press mode clears its bit and any other
		/// mode sets it. Each port's name is queued and its gas type is staged as int.
		/// </summary>
		private void AddFlows()
		{
			bool car = false;
			UInt16 val = 0;
			bool aux = false;
			UInt16 val2 = 0;
			Array flowPortList = Enum.GetValues(typeof(FlowPort_General));
			foreach (FlowPort_General port in flowPortList)
			{
				if (port == FlowPort_General.None)
				{
					continue;
				}

				GCZAPCConfig config = null;
				this._config.GetAPCFlow(port, out config);

				if (config.UnitType == FlowUnitType.None)
				{
					continue;
				}

				string commandTag = string.Empty;
				commandTag = DALTENIX.Tools.GetFwCmd.GetAuxAPCNameCommand(port);
				this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));

				commandTag = DALTENIX.Tools.GetFwCmd.GetAuxAPCGasTypeCommand(port);
				this._gcParam.SetValueForDownload<int>(commandTag, (int)config.GasType);

				AuxAPCControlMode mode = config.ControlMode;
				UInt16 flg = 0;

				if (port == FlowPort_General.AUX_APC17 || port == FlowPort_General.AUX_APC18)
				{
					aux = true;
					flg = NCBMTools.GetAuxAPCFlagValue(port);
					if (mode == AuxAPCControlMode.Press)
					{
						// Both masks start at 0, so clearing only matters if an earlier port set
						// the same bit; for example flags 1 (non-Press) and 4 (Press) give 1.
						val2 &= (ushort)~flg;
					}
					else
					{
						val2 |= flg;
					}
				}
				else
				{
					car = true;
					flg = NCBMTools.GetAuxAPCFlagValue(port);
					if (mode == AuxAPCControlMode.Press)
					{
						val &= (ushort)~flg;
					}
					else
					{
						val |= flg;
					}
				}
			}

			// A mask is staged only when at least one configured port of its group was seen;
			// otherwise OPF1/OPF2 are left as they were.
			if (car)
			{
				this._gcParam.SetValueForDownload<ushort>("OPF1", val);
			}

			if (aux)
			{
				this._gcParam.SetValueForDownload<ushort>("OPF2", val2);
			}
		}

		/// <summary>
		/// Reads the installed-AFT mask from QALC, or uses 15 in demo mode; for each AFT that is
		/// configured and present, only its name is queued.
		/// </summary>
		private void AFTs()
		{
			int aftValue = 15;
			if (!this._demoMode)
			{
				this._crComm.Monit<int>("QALC", out aftValue);
			}
			AFTNum aftNum = (AFTNum)Enum.ToObject(typeof(AFTNum), aftValue);

			Array aftNoList = Enum.GetValues(typeof(AFTNo));
			foreach (AFTNo aft in aftNoList)
			{
				if (aft == AFTNo.None)
				{
					continue;
				}

				GCZAFTConfig config = null;
				this._config.GetAFT(aft, out config);

				if (config.AFTType == AFTType.None)
				{
					continue;
				}

				AFTNum singleAftNum = NCBMTools.AFTNoToAFTNum(aft);

				if ((aftNum & singleAftNum) == 0)
				{
					continue;
				}

				string commandTag = string.Empty;

				commandTag = DALTENIX.Tools.GetFwCmd.GetAFTNameCommand(aft);
				this._names.Add(new KeyValuePair<string, string>(commandTag, config.Name));
			}
		}

		/// <summary>
		/// Sends LHA1 and LHA2 straight through _crComm instead of staging them in _gcParam, so
		/// they take effect without the full Download.
		/// </summary>
		public void DownloadAOCLineSettingsOnlyAndWaitAOCLink()
		{
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			try
			{
				GCZGeneralConfig config = null;
				this._config.GetGCConfig(out config);
				GCZLineInfo lineInfo = config.LineInfo;

				List<GCZLineItem> lines = new List<GCZLineItem>();
				lines.Add(lineInfo.Line1Item);
				lines.Add(lineInfo.Line2Item);

				List<string> linesCommand = new List<string> { "LHA1", "LHA2", "LHA3", "LHA4" };
				Unit_ID aocUnitId = default(Unit_ID);
				bool existAOC1 = false;
				bool existAOC2 = false;

				for (int i = 0; i < lines.Count; i++)
				{
					GCZLineItem line = lines[i];

					ushort aocValue = 0;
					AOCNo aocNo = line.GetAOCNo();
					if (aocNo == AOCNo.AOC1)
					{
						aocValue = 1;
						// The unit ID is recorded only for the AOC1 line, so the sampler choice
						// below depends on AOC1 alone.
						aocUnitId = line.GetAOCUnitID();
						existAOC1 = true;
					}
					else if (aocNo == AOCNo.AOC2)
					{
						aocValue = 2;
						existAOC2 = true;
					}

					// One Set per line is sent right away; LHA3 and LHA4 are not touched.
					this._crComm.Set(linesCommand[i], aocValue);
				}

				bool existSampler = false;
				// AOC20s gives no sampler, AOC20is always has one, AOC20i follows its config's
				// UseSampler, and any other unit gives none.
				switch (aocUnitId)
				{
					case Unit_ID.AOC20s:
						existSampler = false;
						break;
					case Unit_ID.AOC20is:
						existSampler = true;
						break;
					case Unit_ID.AOC20i:
						GCZAutoInjectorConfig autoConfig = null;
						this._config.GetAOC(aocUnitId, out autoConfig);
						existSampler = autoConfig.UseSampler;
						break;
					default:
						existSampler = false;
						break;
				}
				
				// AOPW is read and set to 1 only when it reads 0; a failure is logged as a warning
				// and the method carries on.
				if (existAOC1 || existAOC2)
				{
					try
					{
						int usingAoc = 0;
						this._crComm.Get("AOPW", out usingAoc);
						if (usingAoc == 0)
						{
							usingAoc = 1;
							this._crComm.Set("AOPW", usingAoc);
						}
					}
                    catch (Exception ex)
					{
                        NCBMLogger.Logger.LogException(ELogLevel.Warn, "DownloadAOCLineSettingsOnlyAndWaitAOCLink() <AOPW>", ex);
					}
				}

				// SAMU follows the same read-then-set-if-zero rule and is tried only when a
				// sampler was found.
				if (existSampler)
				{
					try
					{
						int usesSampler = 0;
						this._crComm.Get("SAMU", out usesSampler);
						if (usesSampler == 0)
						{
							usesSampler = 1;
							this._crComm.Set("SAMU", usesSampler);
						}
					}
                    catch (Exception ex)
					{
                        NCBMLogger.Logger.LogException(ELogLevel.Warn, "DownloadAOCLineSettingsOnlyAndWaitAOCLink() <SAMU>", ex);
					}
				}
				
				// The outer catch covers the wait as well, so exceptions from this method are
				// logged as warnings and not rethrown.
				WaitAOCLinkManager wm = new WaitAOCLinkManager(this._demoMode, existAOC1, existAOC2, existSampler);
				wm.WaitAOCLink(this._crComm);
			}
            catch (Exception ex)
			{
                NCBMLogger.Logger.LogException(ELogLevel.Warn, "DownloadAOCLineSettingsOnlyAndWaitAOCLink()", ex);
			}

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}
	}
}
