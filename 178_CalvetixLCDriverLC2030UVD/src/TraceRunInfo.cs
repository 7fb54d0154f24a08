/*
 * Builds and maintains the per-run descriptions of chromatogram, auxiliary and monitor traces for
 * the detector. NotifyConfigChange discards the three arrays and rebuilds them with default values
 * from the configured trace info. NotifyMethodChange then fills in acquisition flags, sampling
 * frequency, scale and wavelength-based names, followed by run times. Run times are also
 * recomputed when the stop time changes. Monitor trace names start in a plain "name (unit)" form
 * and gain the live wavelength once UpdateMonitorTraceName receives online status.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using UC = Calvetix.UniversalControl.DataInterfaces;
using UCTypes = Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	/// クロマトグラフィック記録トレースに使用する情報を定義したクラスです。
	/// </summary>
	public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
	{
		/// <summary>
		/// 最大クロマトグラフィック記録トレース数を表す定数です。
		/// </summary>
		private const int MAX_CHROM_TRACES = 2;

		/// <summary>
		/// 最大補助トレース数を表す定数です。
		/// </summary>
		private const int MAX_AUX_TRACES = 1;

		/// <summary>
		/// TraceRunInfoクラスの新しいインスタンスを初期化します。
		/// </summary>
		public TraceRunInfo()
		{
		}

		/// <summary>
		/// 構成情報の変更通知を行います。
		/// </summary>
		public override void NotifyConfigChange()
		{
			// The base handling runs first. The arrays are then discarded and rebuilt from
			// _traceInfo, so the rebuild sees whatever state the base call leaves.
			base.NotifyConfigChange();

			if (_chromTraceRunInfo != null)
			{
				// When a configured count is zero, CreateTraceRunInfo does not allocate that
				// array, so the field stays null after the rebuild.
				Array.Clear(_chromTraceRunInfo, 0, _chromTraceRunInfo.Length);
				_chromTraceRunInfo = null;
			}

			if (_auxTraceRunInfo != null)
			{
				Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
				_auxTraceRunInfo = null;
			}

			if (_monitorTraceDataInfo != null)
			{
				Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
				_monitorTraceDataInfo = null;
			}

			// Only default values are set here. Acquire flags, frequencies, names and run times
			// from the method appear only after NotifyMethodChange.
			CreateTraceRunInfo();
		}

		/// <summary>
		/// 分析パラメータ変更通知を行います。
		/// </summary>
		public override void NotifyMethodChange()
		{
			// Both steps read _methodData. Names and frequencies are set before run times are
			// derived.
			UpdateTraceRunInfo();
			UpdateRunTime();
		}

		/// <summary>
		/// クロマトグラフィック記録トレース情報を更新します。
		/// </summary>
		private void UpdateTraceRunInfo()
		{
			// データ収集がOFFの場合は０本、
			// データ収集がONで測定波長がDualの場合は２本、測定波長がSingleの場合は１本です。
			int traceCnt = 0;
			if (_methodData != null && _methodData.DataAcquisition)
			{
				switch (_methodData.WavelengthMode)
				{
				// A WavelengthMode of 1 yields one acquiring trace and 2 yields two. Any other
				// value leaves traceCnt at 0, so no trace acquires.
				case 1:
					traceCnt = 1;
					break;
				case 2:
					traceCnt = 2;
					break;
				}
			}

			// Traces beyond traceCnt still receive a frequency, a scale and a name while method data
			// is set. Only Acquire is switched off for them.
			for (int i = 0; i < NumChromTraces; i++)
			{
				if (i < traceCnt)
				{
					_chromTraceRunInfo[i].Acquire = true;
				}
				else
				{
					_chromTraceRunInfo[i].Acquire = false;
				}
				// Without method data, traceCnt stays 0, so every trace is only switched off.
				// Frequency, scale and name keep their earlier values.
				if (_methodData == null)
				{
					continue;
				}
				// SampleFreq is 1000 divided by SamplingPeriod, so a period of 100 gives 10.0.
				// YAxisMult is the fixed 0.001 from GetScaleFactor.
				_chromTraceRunInfo[i].SampleFreq = GetSamplingFrequency();
				_chromTraceRunInfo[i].YAxisMult = GetScaleFactor();
				// トレース名設定
				double wavelength
					= i == 0 ? _methodData.Wavelength1 : _methodData.Wavelength2;
				// Index 0 takes Wavelength1 and every later index takes Wavelength2. A configured
				// name "Det" with 254 becomes "Det, 254 nm".
				string wavelengthSetting = this.FormatWavelengthSetting(wavelength);
				_chromTraceRunInfo[i].TraceName
					= string.Format("{0}, {1}", _traceInfo.ChromTraceInfo[i].TraceName, wavelengthSetting);
			}
		}

		/// <summary>
		/// サンプリング周波数を取得します。
		/// </summary>
		/// <returns>サンプリング周波数です。</returns>
		private double GetSamplingFrequency()
		{
			// (1 / (サンプリング周期)) * 1000
			return 1000.0 / _methodData.SamplingPeriod;
		}

		/// <summary>
		/// 測定波長設定を整形します。
		/// </summary>
		/// <param name="wavelength">測定波長：単位[nm]</param>
		/// <returns>測定波長設定</returns>
		private string FormatWavelengthSetting(double wavelength)
		{
			// The double uses default formatting, so 254 prints as "254 nm" and 254.5 as "254.5
			// nm" under the current culture.
			return string.Format("{0} nm", wavelength);
		}

		/// <summary>
		/// ストップ時間変更を通知します。
		/// </summary>
		protected override void OnStopTimeChanged()
		{
			// Only run times depend on the stop time, so names and frequencies are left alone.
			UpdateRunTime();
		}

		/// <summary>
		/// 各種トレースの情報を作成します。
		/// </summary>
		private void CreateTraceRunInfo()
		{
			// クロマトグラフィック記録トレース情報作成
			if (_traceInfo.NumChromTraces > 0)
			{
				_chromTraceRunInfo = new UC.IUCChromTraceRunInfo[_traceInfo.NumChromTraces];

				for (int i = 0; i < _chromTraceRunInfo.Length; i++)
				{
					UC.IUCChromTraceRunInfo chromTraceRunInfo
						= DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[i]);
					// Defaults until method data arrives: not acquiring, zero delay and run time,
					// and 10.0 sampling frequency.
					chromTraceRunInfo.Acquire = false;
					chromTraceRunInfo.RunDelayTime = 0.0;
					chromTraceRunInfo.RunTime = 0.0;
					chromTraceRunInfo.SampleFreq = 10.0;

					_chromTraceRunInfo[i] = chromTraceRunInfo;
				}
			}

			// 補助トレース情報作成
			if (_traceInfo.NumAuxTraces > 0)
			{
				_auxTraceRunInfo = new UC.IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];

				for (int i = 0; i < _auxTraceRunInfo.Length; i++)
				{
					UC.IUCAuxTraceRunInfo auxTraceRunInfo
						= DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
					// Auxiliary traces start with run-time adjustment on, zero run time and 1.0
					// sampling frequency.
					auxTraceRunInfo.AdjustRunTime = true;
					auxTraceRunInfo.RunTime = 0.0;
					auxTraceRunInfo.SampleFreq = 1.0;

					_auxTraceRunInfo[i] = auxTraceRunInfo;
				}
			}

			// モニタートレース情報作成
			if (_traceInfo.NumMonitorTraces > 0)
			{
				_monitorTraceDataInfo = new UC.IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

				for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
				{
					UC.IUCMonitorTraceDataInfo monTraceDataInfo = DataFactory.CreateMonitorTraceDataInfo();
					UC.IUCMonitorTraceInfo monTraceInfo = _traceInfo.MonitorTraceInfo[i];
					// A null status gives the plain "name (unit)" form, because no device state is
					// known yet.
					monTraceDataInfo.TraceName = GetTraceName(i, null);
					monTraceDataInfo.YAxisMult = monTraceInfo.YAxisMult;
					monTraceDataInfo.YAxisTitle = monTraceInfo.YAxisTitle;

					_monitorTraceDataInfo[i] = monTraceDataInfo;
				}
			}
		}

		/// <summary>
		/// モニタートレース情報を更新します。
		/// </summary>
		/// <param name="status">ステータス情報</param>
		public void UpdateMonitorTraceName(StatusData status)
		{
			// The guard uses the same configured count that sized the array in CreateTraceRunInfo,
			// so this must follow NotifyConfigChange.
			if (_traceInfo.NumMonitorTraces > 0)
			{
				for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
				{
					_monitorTraceDataInfo[i].TraceName = GetTraceName(i, status);
				}
			}
		}

		/// <summary>
		/// モニタートレース名を取得します。
		/// </summary>
		/// <param name="traceIndex">トレースInex</param>
		/// <param name="status">ステータスID</param>
		/// <returns>モニタートレース名</returns>
		private string GetTraceName(int traceIndex, StatusData status)
		{
			UC.IUCMonitorTraceInfo monTraceInfo = _traceInfo.MonitorTraceInfo[traceIndex];
			UC.IUCTraceInfoEx monTraceInfoEx = monTraceInfo as UC.IUCTraceInfoEx;

			if (status == null)
			{
				return string.Format("{0} ({1})", monTraceInfo.TraceName, monTraceInfo.YAxisTitle);
			}
			else
			{
				// When the device is offline, or for the cell temperature signal, the name keeps
				// the plain form without a wavelength.
				if (status.ConnectionState != UCTypes.EDeviceConnectionStates.eOnline ||
					monTraceInfoEx.SignalID == "CellTemperature_Actual")
				{
					return string.Format("{0} ({1})", monTraceInfo.TraceName, monTraceInfo.YAxisTitle);
				}

				// トレース名 (トレース単位), 波長　
				switch (monTraceInfoEx.SignalID)
				{
				// Signal1 uses status.Wavelength1 and Signal2 uses status.Wavelength2, giving for
				// example "Det (mAU), 254 nm".
				case "Signal1":
					return string.Format(
						"{0} ({1}), {2} nm", monTraceInfo.TraceName, monTraceInfo.YAxisTitle, status.Wavelength1);
				case "Signal2":
					return string.Format(
						"{0} ({1}), {2} nm", monTraceInfo.TraceName, monTraceInfo.YAxisTitle, status.Wavelength2);
				}
			}
			// Any other signal ID, while the device is online, produces an empty trace name.
			return string.Empty;
		}

		/// <summary>
		/// ストップ時間設定を更新します。
		/// </summary>
		private void UpdateRunTime()
		{
			// クロマトグラフィック記録トレースは取り込み終了時間。[sec]
			for (int i = 0; i < NumChromTraces; i++)
			{
				// Minutes are converted to seconds, so a stop time of 10 becomes 600. When
				// enabled, the acquisition stop time replaces the run stop time for chromatogram
				// traces only.
				if (_methodData != null && _methodData.UseAcquisitionStopTime)
				{
					_chromTraceRunInfo[i].RunTime = _methodData.AcquisitionStopTime * 60.0;
				}
				else
				{
					_chromTraceRunInfo[i].RunTime = _stopTime * 60.0;
				}
			}

			// 補助トレース
			for (int i = 0; i < NumAuxTraces; i++)
			{
				// Auxiliary traces always follow the run stop time and ignore the acquisition stop
				// time.
				_auxTraceRunInfo[i].RunTime = _stopTime * 60.0;
			}
		}

		/// <summary>
		/// スケールファクタを取得します。
		/// </summary>
		/// <returns>スケールファクタ</returns>
		private double GetScaleFactor()
		{
			// The scale is a constant and does not depend on method data.
			return 0.001;
		}
	}
}
