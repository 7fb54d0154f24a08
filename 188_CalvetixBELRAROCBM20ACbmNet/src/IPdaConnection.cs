/*
 * Declares the contracts for talking to a PDA instrument. IPdaConnection bundles error and
 * data-received events, status flags, instrument info, method access, per-index trace, spectrum
 * and monitor buffering, system checks and run-sequence calls. IPdaModule receives a connection
 * through SetPda. ICalvetixPdaConnection extends the connection with connect, disconnect and
 * device-info lookup. Buffered data is read through out parameters that also report whether the
 * last data has been reached.
 */
using System.Collections.Generic;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    public interface IPdaConnection {
        //イベント
        event PdaCommErrorEventHandler CommErrorEvent;
        event PdaErrorEventHandler ErrorEvent;
        event MonitorDataReceivedEventHandler MonitorDataReceived;
        event MethodDataReceivedEventHandler MethodDataReceived;

        // ステータスプロパティ
        bool Connected { get; }
        bool IsBusy { get; }
        bool IsReady { get; }
        bool IsError { get; }
        bool IsRunning { get; }
        bool IsWaitingStatus { get; }
        bool KeyLock { get; set; }
        bool SystemKeyLock { get; set; }
        bool SequenceRunning { get; set; }

        // 機器情報プロパティ
        PdaInstInfo InstInfo { get; }
        IPdaInstInfoPC InstInfoPC { get; }
        string RomVersion { get; }
        PdaServerInfo ServerInfo { get; }
        PdaCellMemory CellInfo { get; }

        // 操作プロパティ
        PdaStatusPC_BELRARO Status { get; }
        IPdaMonitorData Monitor { get; }
        PdaMethod_BELRARO Method { get; }
        /// <summary>
        /// Method is read-only, so a method is replaced through SetMethod; GetMethod offers a
        /// call-form read alongside the property.
        /// </summary>
        PdaMethod_BELRARO GetMethod();
        void SetMethod(PdaMethod_BELRARO method);
        void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom);

        int StopTime { get; set; }

        // バッファリング
        ITraceDataBuffer GetDataBuffer(int index);
        ISpectrumTraceDataBuffer GetSpectrumDataBuffer(int index);
        IMonitorTraceDataBuffer GetMonitorDataBuffer(int index);
        /// <summary>
        /// Each Setup call takes the same int index as its matching Get…DataBuffer call.
        /// </summary>
        void SetupBuffering(int index, bool bufUse);
        /// <summary>
        /// Start, end and integer step set here; ISpectrumTraceDataBuffer reports them back as
        /// doubles.
        /// </summary>
        void SetupSpectrumBuffering(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep);
        void SetupMonitorBuffering(int index, bool bfUse);

        // 操作
        bool ClearError();  // 機器エラー状態を解除する
        bool SetLamp(int lamp); // 指定したランプ点灯状態にする
        bool ConnectInstrument(); // 通信を開く
        bool DisconnectInstrument(); // 通信を切る
        bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType);
        void CancelSystemCheck();
        SystemCheckResult GetSystemCheckResult();
        SystemCheckProgress GetSystemCheckProgress();
        ICbmSystemCheck SystemCheck { get; }
        IPdaSystemCheckParameter ChkPar { get; }

        //採取シーケンス
        void InitializeForRun();
        void Standby(bool preview = false);
        void AcquisitionIsComplete();
        void AbortRun();
        void StartRun();
    }

    public interface IPdaInstInfoPC {
        string SerialNumber { get; }
    }

    /// <summary>
    /// PDAのターゲットモジュールが実装すべきインターフェース
    /// </summary>
    public interface IPdaModule {
        /// <summary>
        /// PDAインスタンスを注入する
        /// </summary>
        /// <param name="pda"></param>
        void SetPda(IPdaConnection pda);

        string Address { get; }
        string SubAddress { get; }
        string ConnectionType { get; }
        bool DemoMode { get; }
    }

    /// <summary>
    /// Adds Connect and Disconnect next to the inherited ConnectInstrument and
    /// DisconnectInstrument, which have a different signature: Disconnect returns void.
    /// </summary>
    public interface ICalvetixPdaConnection : IPdaConnection {
        bool Connect();
        void Disconnect();
        bool GetInfoFromDevice(string address);
    }

    public interface IPdaMonitorData {
        double Signal(int chNo);
        double Reference { get; }
        int D2LampOperatingTime { get; }
        int WLampOperatingTime { get; }
    }

    // ユーザーが編集するメソッド情報
    public interface IPdaMultiChromatogram {
        bool UseReference { get; }
        void SetElementWavelengthTable(PdaEleToWaveTable table);
        /// <summary>
        /// Reduces one PdaSpectrum to a single double; the element-to-wavelength table is supplied
        /// separately through SetElementWavelengthTable.
        /// </summary>
        double GetData(PdaSpectrum spectrum);
    }

    public interface IPdaSystemCheckParameter {
        int D2LampChangeInterval { get; set; }
        int WLampChangeInterval { get; set; }
        int MinimumD2LampEnergy { get; set; }
        int MinimumWLampEnergy { get; set; }
    }

    public delegate void PressureUnitChangedEventHandler(EnumPressureUnitType unit);
    public delegate void MonitorDataReceivedEventHandler();
    public delegate void MethodDataReceivedEventHandler();
    /// <summary>
    /// The communication-error event carries only an int code, while the instrument-error event
    /// below also passes a PdaErrorInfo.
    /// </summary>
    public delegate void PdaCommErrorEventHandler(int code);
    public delegate void PdaErrorEventHandler(int code, PdaErrorInfo error);


    public interface ISpectrumData {
        int Time { get; }
        double[] Data { get; }
    }

    public interface ITraceDataBuffer {
        double StartOffset { get; }

        // データを取得する
        // endOfData : これ呼出しで最後のデータと解かったらtrue
        void GetTraceData(out double[] time, out double[] data, out bool endOfData);
    }

    public interface ISpectrumTraceDataBuffer {
        double WavelengthStart { get; }
        double WavelengthTo { get; }
        double WavelengthStep { get; }

        double StartOffset { get; }

        /// <summary>
        /// Each spectrum in the list carries its own int Time and a double array of values.
        /// </summary>
        void GetTraceData(out List<ISpectrumData> data, out bool endOfData);
    }
}
