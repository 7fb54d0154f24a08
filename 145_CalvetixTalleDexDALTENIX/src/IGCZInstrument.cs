/*
 * Top-level contract for one GC instrument connection. It combines the connection and event
 * interfaces with configuration, run control, status monitoring, sample setup and general
 * parameters. Per-unit operations are not declared here. Callers fetch injection port, detector,
 * heater, column oven, APC flow, AOC and AFT interfaces through the Get methods, each chosen by a
 * number or port enum, and then make their calls on that object.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.DALTENIX.GCDevice;

namespace Calvetix.TalleDex.DALTENIX
{
	public interface IGCZInstrument : IGCConnection, IGCZInstrumentEvents 
	{
		/// <summary>
		/// Applies the given configuration and returns difference flags through diff, so the caller
		/// learns the result without a return value.
		/// </summary>
		void SetConfig(GCZConfig gcConfig, out DifferentConfigFlags diff);
		GCZConfig GetConfig();

		/// <summary>
		/// Produces a configuration for the given unit ID and hands it back through conf.
		/// </summary>
		void AutoConfig(Unit_ID gcUnitID, out GCZConfig conf);

		void Start();
		/// <summary>
		/// The mode sets how much work halts: Abort stops everything, StopCurrentAnalysis lets
		/// samples in progress finish, and StopCurrentDataAcqOnly discards only the in-flight data
		/// collection.
		/// </summary>
		void Stop(AnalysisStopMode stopMode);
		void StartImmediately();
		void StartAD();
		void StopAD();
		void ChangeAnalysisTime();
		void Download();
		void Upload();
		void SoftSwitchOn();
		void SoftSwitchOff();
		void SystemOn();
		void SystemOff();

		bool IsSystemOn();
		bool IsSoftSwitchOn();

		void KeyLock(bool onOff);
		void RelayOnOff(RelayEventNo relayNo, RelayStatus value);
		void GCEvent(short eventNo);
        void GetStatusInformation(out AnalysisLogReadData analysisLog);

		void SetAOCReadySignalPolarity(ReadySignalPolarity signalPolarity);

		RelayStatus MonitRelay(RelayEventNo relayNo);
		float MonitAtmPress();		//hPa
		GCStatus MonitGCStatus();
		float MonitRT();		//単位分

		/// <summary>
		/// Running samples and next samples are passed as separate arrays, with lineUse holding one
		/// flag per line.
		/// </summary>
		void SetSample(
           bool[] lineUse,					//5番目はoptional
           SampleInfo[] sampleInfo,    // 走行中のサンプル
           SampleInfo[] nextSampleInfo
            );
        /// <summary>
        /// Time and prerun programs share the WSTimeProgramData type, and each getter fills it
        /// through an out parameter.
        /// </summary>
        void SetGCTimeProgram(WSTimeProgramData gcProg);
        void GetGCTimeProgram(out WSTimeProgramData gcProg);
        void SetGCPrerunProgram(WSTimeProgramData gcProg);
        void GetGCPrerunProgram(out WSTimeProgramData gcProg);

		void SetGeneralParameter(ParamCodeGCGeneral id, float value);
		float GetGeneralParameter(ParamCodeGCGeneral id);


		/// <summary>
		/// Each getter returns the sub-interface for one numbered unit or port, and later per-unit
		/// calls go through that returned object.
		/// </summary>
		IGCZInstrumentInjectionPort GetIGCInjection(InjNo injNo);
		IGCZInstrumentDetector GetIGCDetector(DetNo detNo);
		IGCZInstrumentHeater GetIGCHeater(HeaterPort portNo);
		IGCZInstrumentColumnOven GetIGCColumnOven();
		IGCZInstrumentAPCFlow GetIGCAPCFlow(FlowPort_General flowPort);
        IGCZInstrumentAOC20 GetIGCAOC20(AOCNo aocNo);
        IGCZInstrumentAFT GetIGCAFT(AFTNo aftNo);

		bool IsDemoMode();
		ErrorCodeVal GetGCError();
		void ClearGCError();

		/// <summary>
		/// Adhoc run permission is a settable flag with a matching query, and the StoppedAdhocRun
		/// event pairs with it.
		/// </summary>
		void EnableAdhocRun(bool enable);
		bool IsEnableAdhocRun();
        void HePurifierOnOff(HePurifierNo hePurifierNo, bool onOff);
        bool IsHePurifierOnOff(HePurifierNo hePurifierNo);

        //macAddress取得
        string GetMACAddress();
		//プレラン実行タイミング
		void SetPrepStartMode(PrepStartMode mode);
		PrepStartMode GetPrepStartMode();

		void StartUp();
    }
}
