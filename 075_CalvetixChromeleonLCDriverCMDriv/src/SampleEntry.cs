/*
 * Describes one sample from the sample list for processing. Identity, injection number, injection
 * info, sample type and device-initialization flags are fixed at construction. The method info,
 * overlap flag, state and ready-trigger flag can change during the run. Static factories build
 * entries with an empty ID for baseline checks, manual runs, online flow and numbered checks. Two
 * queries scan every device's acquisition infos to tell when acquisition and trace data are
 * finished.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// processingのために、サンプルリストから一つのサンプルの情報
	/// </summary>
	public class SampleEntry
	{
		#region Private reaodonly members

		private readonly String _id;
		private readonly int _number;
		private SystemMethodInfo _ststemMethodInfo;
		private readonly IUCInitializeDeviceFlags _initializedDeviceFlag;
		private readonly UCInjectionInfo _injectionInfo;
		private readonly SampleType _sampleType;

		#endregion Private reaodonly members

		public String ID { get { return _id; } }

		public int Number { get { return _number; } }

		public SystemMethodInfo SystemMethodInfo { get { return _ststemMethodInfo; } set { _ststemMethodInfo = value; } }

		public IUCInitializeDeviceFlags InitializedDeviceFlag { get { return _initializedDeviceFlag; } }

		public UCInjectionInfo InjectionInfo { get { return _injectionInfo; } }

		public SampleType SampleType { get { return _sampleType; } }

		public bool IsManualRun { get { return (SampleType.ManualRun == _sampleType); } }

		public bool EnableOverlapInjection { get; set; }

		public SampleState State { get; set;}

		public bool IsSystemIsReadyForRunTriggered { get; set; }

		#region Methods of instance creation

		/// <summary>
		/// Baseline checkのための、サンプルエントリーを作成する
		/// </summary>
		/// <param name="methodInfo">working info</param>
		/// <returns>baseline check のための、サンプルエントリー</returns>
		public static SampleEntry CreateEntryForBaselineCheck(SystemMethodInfo methodInfo)
		{
			// Baseline-check and manual-run entries are built the same way: empty ID, number 0, a
			// fresh injection info, ManualRun type and preview-run flags.
			return new SampleEntry("", 0, methodInfo, new UCInjectionInfo(), SampleType.ManualRun, UCInitializedDeviceFlags.PreviewRun());
		}

		/// <summary>
		/// 手動を実行する
		/// </summary>
		/// <param name="methodInfo">working info</param>
		/// <returns>サンプルエントリー用の手動ラン</returns>
		public static SampleEntry CreateEntryForManualRun(SystemMethodInfo methodInfo)
		{
			return new SampleEntry("", 0, methodInfo, new UCInjectionInfo(), SampleType.ManualRun, UCInitializedDeviceFlags.PreviewRun());
		}

		/// <summary>
		/// オンラインフローのため、サンプルエントリーを作る
		/// </summary>
		/// <param name="methodInfo">working info</param>
		/// <returns>オンラインフローのため、サンプルエントリー</returns>
		public static SampleEntry CreateEntryForOnlineFlow(SystemMethodInfo methodInfo)
		{
			// Online-flow entries use BlankRun with normal-run flags; CreateEntryForCheck differs
			// only in taking the injection number.
			return new SampleEntry("", 0, methodInfo, new UCInjectionInfo(), SampleType.BlankRun, UCInitializedDeviceFlags.NormalRun());
		}

		public static SampleEntry CreateEntryForCheck(int number, SystemMethodInfo methodInfo)
		{
			return new SampleEntry("", number, methodInfo, new UCInjectionInfo(), SampleType.BlankRun, UCInitializedDeviceFlags.NormalRun());
		}

		#endregion Methods of instance creation


		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="id">サンプルのID</param>
		/// <param name="number">サンプル注入番号</param>
		/// <param name="systemMethodInfo">メソッドにシステムのために実行情報</param>
		/// <param name="injectionInfo">インジェクター情報</param>
		/// <param name="sampleType">サンプルのタイプ</param>
		/// <param name="initializeDeviceFlags"></param>
		public SampleEntry(string id, int number, SystemMethodInfo systemMethodInfo, UCInjectionInfo injectionInfo, SampleType sampleType, IUCInitializeDeviceFlags initializeDeviceFlags)
		{
			_id = id;
			_number = number;
			_injectionInfo = injectionInfo;
			_sampleType = sampleType;
			_ststemMethodInfo = systemMethodInfo;
			_initializedDeviceFlag = initializeDeviceFlags;
			// A new entry starts in SampleState.None, with overlap injection off and the ready
			// trigger not yet fired.
			IsSystemIsReadyForRunTriggered = false;

			EnableOverlapInjection = false;
			State = SampleState.None;
		}

		/// <summary>
		/// このサンプルエントリーの後、実行されるサンプルエントリーを入れる
		/// </summary>
		/// <param name="nextSampleEntry">後のサンプルエントリー</param>
		public void SetNextInjection(SampleEntry nextSampleEntry)
		{
			// Links only the injection infos; nextSampleEntry is dereferenced, so it must not be
			// null.
			InjectionInfo.SetNextInjection(nextSampleEntry.InjectionInfo);
		}

		public bool IsAcquisitionForChromeleonComplete()
		{
			if (null == SystemMethodInfo) { return true; }

			// Flattens the acquisition infos of all devices and counts those whose AcquisitionFlag
			// is still set; two devices with one flagged channel give a count of 1, so the result
			// is false. A missing method info counts as complete.
			return (0 == SystemMethodInfo.DeviceMethodInfos.SelectMany(info => info.Value.AcquisitionInfos).Count(x => x.Value.AcquisitionFlag));
		}

		/// <summary>
		/// Called instrument when to acquisition of all device was finished.
		/// </summary>
		/// <returns>True device finished to acquisition.</returns>
		public bool IsEndOfAllTraceData()
		{
			if (null == SystemMethodInfo) { return true; }

			// True once every acquisition info across all devices reports IsEndOfTraceData; one
			// channel without it makes the count 1 and the result false. A missing method info or
			// no acquisition infos at all yields true.
			return 0 == SystemMethodInfo.DeviceMethodInfos.SelectMany(info => info.Value.AcquisitionInfos).Count(x => !x.Value.IsEndOfTraceData);
		}

	}

}
