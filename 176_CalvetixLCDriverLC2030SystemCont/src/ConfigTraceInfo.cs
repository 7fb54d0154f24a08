/*
 * Decides which chromatogram and monitor traces the system controller exposes: one of each when
 * the optional AD input is installed, none otherwise. NotifyConfigChange clears both slot arrays,
 * reads the current config, sets the counts and fills slot 0 with cached descriptors. Config must
 * be assigned before NotifyConfigChange is called, as ConfigIF does.
 */
using System;

using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.SystemController
{
	/// <summary>
	/// ConfigTraceInfo の概要の説明です。
	/// </summary>
	public class ConfigTraceInfo : UCTraceInfo<ConfigData>
	{
		/// <summary>
		/// The arrays are sized by the MAX values; the analog counts equal them, so slot 0 always
		/// exists.
		/// </summary>
		private const int MAX_CHROM_TRACES    = 1;
		private const int ANALOG_CHROM_TRACES = 1;

		private const int MAX_MONITOR_TRACES = 1;
		private const int ANALOG_MONITOR_TRACES = 1; 

		private IUCChromTraceInfo   _signal;
		private IUCMonitorTraceInfo _monitorSignal;


		/// <summary>
		/// ConfigTraceInfo のインスタンスを初期化する
		/// </summary>
		public ConfigTraceInfo()
		{
			// Before any config arrives, the counts report one trace of each kind while both slots
			// are still null.
			_numChromTraces   = MAX_CHROM_TRACES;
			_chromTraceInfo   = new IUCChromTraceInfo[MAX_CHROM_TRACES];

			_numMonitorTraces = MAX_MONITOR_TRACES;
			_monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
		}

		/// <summary>
		/// 通信設定変更時のコールバック
		/// </summary>
		public override void  NotifyConfigChange()
		{
			// Reset statuses
			Array.Clear(_chromTraceInfo,0,_chromTraceInfo.Length);
			// Slots are cleared first so that, without AD, no stale descriptor remains.
			Array.Clear(_monitorTraceInfo,0,_monitorTraceInfo.Length);

			// Dereferences _configData, so a config must already be assigned.
			if(_configData.OptionalADInstalled)
			{
				// AD installed
				_numChromTraces   = ANALOG_CHROM_TRACES;
				_numMonitorTraces = ANALOG_MONITOR_TRACES;
				CreateTraceInfo_AD();
			}
			else
			{
				// The counts drop to 0 while the arrays keep length 1, holding only nulls.
				_numChromTraces  =0;
				_numMonitorTraces=0;
			}
		}


		/// <summary>
		/// Descriptors are created once and reused on later notifications, so their names and axis
		/// settings are fixed at first creation.
		/// </summary>
		private void CreateTraceInfo_AD()
		{
			string detname = Properties.Resources.TabLabel_AD;

			if(_signal == null)
			{
				_signal = Calvetix.LCDriver.DataHelper.DataFactory.CreateChromTraceInfo(); 
				_signal.DetectorName = detname;
				_signal.TraceName    = string.Format(Properties.Resources.TraceName_Signal_Format,detname);
				_signal.YAxisMult    = 0.001;
				_signal.YAxisTitle   = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV;
				_signal.IsEquidistant= true;
				_signal.IsIntegrable = true;
				_signal.WantMultiChannnel=false;
				// The extended signal ID and index are set only if the factory's object implements
				// IUCTraceInfoEx.
				IUCTraceInfoEx infoex= _signal as IUCTraceInfoEx;
				if (infoex != null)
				{
					infoex.SignalID = "Signal";
					infoex.SignalIndex = 1;
					infoex.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
				}
			}
			_chromTraceInfo[0] = _signal;

			if(_monitorSignal == null)
			{
				_monitorSignal = Calvetix.LCDriver.DataHelper.DataFactory.CreateMonitorTraceInfo();
				_monitorSignal.DetectorName     = detname;
				// Takes its name from _signal, which is why the chromatogram descriptor is built
				// first.
				_monitorSignal.TraceName        = _signal.TraceName;
				_monitorSignal.YAxisMult        = 0.001;
				_monitorSignal.YAxisTitle       = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV;
				IUCTraceInfoEx infoex= _monitorSignal as IUCTraceInfoEx;
				if (infoex != null)
				{
					infoex.SignalID = "Signal";
					infoex.SignalIndex = 1;
					infoex.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
				}
			}
			_monitorTraceInfo[0] = _monitorSignal;
		}
	}
}
