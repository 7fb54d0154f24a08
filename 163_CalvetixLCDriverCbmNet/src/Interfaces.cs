/*
 * Contracts for the CBM side of the driver: a raw byte transport, the CBM connection with its
 * events, settings, commands and data buffers, model-specific extensions, and helpers for auto
 * purge, system check, parameters, errors and trace data. ICbmConnection is the hub; its events
 * use the delegate types from Defs.cs, its buffer getters return ITraceDataBuffer and
 * IMonitorTraceDataBuffer, and SetPda links it to an IPdaConnection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Every operation returns an int status and ErrorCode is also exposed; Read and Write use the
    /// buffer, offset, count pattern and report the count actually transferred in actual.
    /// </summary>
    public interface IDeviceNET
    {
        int Open(string address);
        int Close();

        int Read(byte[] buffer, int offset, int count, out int actual);
        int Write(byte[] buffer, int offset, int count, out int actual);

        int MaxPacketSize { get; }
        int ErrorCode { get; }
    }

    public interface ICbmAutoPurge
    {
        /// <summary>
        /// Standalone mode exists both as this property and as the argument to DoAutoPurge.
        /// </summary>
        bool ExecuteBeforeRun { get; set; }
        bool IsStandAlone { get; set; }

        EnumAutoPurgeRunState State { get; }
        bool DoAutoPurge(bool isStandAlone);
        void CancelAutoPurge(int line);

        AutoPurgeStatusData Status { get; }

        AutoPurgeMethodData Method { get; set; }

    }

    /// <summary>
    /// The same DoSystemCheck and CancelSystemCheck signatures appear on IPdaConnection, which also
    /// exposes an ICbmSystemCheck through its SystemCheck property.
    /// </summary>
    public interface ICbmSystemCheck
    {
        EnumSystemCheckState State { get; }
        string LastResult { get; }
        string LastDateChecked { get; }

        bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType);
        void CancelSystemCheck();

        SystemCheckReportData GetResult();

        SystemCheckTimeTable GetTimeTable();
        SystemCheckProgress GetProgress();
    }

    /// <summary>
    /// Parallels IPdaModule: both receive their connection through a setter and expose address,
    /// sub-address, connection type and demo mode; this one adds IsSyscon where the PDA module has
    /// Model.
    /// </summary>
    public interface ICbmModule
    {
        void SetCbm(ICbmConnection cbm);

        bool IsSyscon { get; }
        string Address { get; }
        string SubAddress { get; }
        string ConnectionType { get; }
        bool DemoMode { get; }
    }

    /// <summary>
    /// Each method pairs an object with a PropertyInfo, so one implementation can work on whichever
    /// property is chosen at run time through reflection; GetValue also receives the connection,
    /// and GetLCPar and SetLCPar convert between that property and an LCPAR.
    /// </summary>
    public interface ICbmParameter
    {
        int Code { get; }

        void GetValue(object dst, PropertyInfo info, ICbmConnection cbm);

        LCPAR GetLCPar(object src, PropertyInfo info);
        void SetLCPar(object dst, PropertyInfo info, LCPAR par);
    }

    public interface ICbmConnection : IDisposable
    {
        event CbmCommErrorEventHandler CbmCommErrorEvent;
        event CbmErrorEventHandler CbmErrorEvent;
        event CbmKeyOperationEventHandler CbmKeyOperationEvent;
        event PressureUnitChangedEventHandler PressureUnitChanged;
        event BufferDataReceivedEventHandler BufferDataReceived;
        event MonitorDataReceivedEventHandler MonitorDataReceived;
        event MethodDataReceivedEventHandler MethodDataReceived;

        ICbmAuxConfig AuxConfig { get; }


        LCNF Cnf { get; }
        /// <summary>
        /// Per-configuration details are looked up by cnfNo rather than exposed as collections.
        /// </summary>
        LcnfSt StInf(int cnfNo);
        bool StUseFlag(int cnfNo);

        EnumSolventDeliveryMode SlvMod { get; set; }
        EnumPressureUnit PressureUnit { get; set; }
        bool SyncInj { get; set; }
        bool UseSIL { get; set; }
        bool UseFRC { get; set; }
        bool EnableOverlapInjection { get; set; }

        bool Connected { get; }

        int ErrorStatus { get; }
        int NotReadyStatus { get; }


        bool IsBusy { get; }
        bool IsReady { get; }
        bool IsError { get; }

        bool KeyLock { get; set; }
        int StopTime { get; set; }

        bool WaitRack { get; }
        bool InjectionOverlapped { get; }



        string PdaServerName { get; }

        LMON Mon { get; }
        LPAR Par { get; }
        LTBL SilPar { get; }
        LCHK ChkPar { get; }
        LRCK Rck { get; }

        ICbmSystemCheck SystemCheck { get; }
        ICbmAutoPurge AutoPurge { get; }

        /// <summary>
        /// Trace buffers are keyed by channel number, status-log and monitor buffers by index; each
        /// has a Setup method of the same kind below.
        /// </summary>
        ITraceDataBuffer GetDataBuffer(int chNo);
        ITraceDataBuffer GetStLogBuffer(int index);
        IMonitorTraceDataBuffer GetMonitorDataBuffer(int index);
        void SetParameters(List<LCPAR> parameters);
        /// <summary>
        /// Overload that takes a pressure unit along with the parameter list.
        /// </summary>
        void SetParameters(List<LCPAR> parameters, EnumPressureUnit pressureUnit);
        /// <summary>
        /// waitReady defaults to true, so SetCtoSel(port) passes true.
        /// </summary>
        void SetCtoSel(int port, bool waitReady = true);
        void SetProgram(int cnfNo, LPRG program);
        void SetFlowProgram(int portNum, LPRG program);
        void SetSilPar(List<SilPar> paramList);
        void SetSilTbl(SilTbl silTbl);
        void SetOvlPar(List<SilPar> paramList);
        void SetOvlTbl(SilTbl ovlTbl);
        void SetPreProg(LPRP[] program);
        void SetWaitRack(int rackNo, int rackCode);
        void SetFrcPar(LFRC frcPar);
        void EnableAutoZero(int port, bool enable = true);
        void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime);
        void SetupStatusLog(int index, bool bufUse);
        void SetupMonitorBuffering(int index, bool bfUse);

        //Modules
        int ConnectModule(EnumComponentID type, int port, string[] unitID);
        /// <summary>
        /// Takes an IPdaConnection, the same type that IPdaModule.SetPda receives.
        /// </summary>
        void SetPda(IPdaConnection pda);

        bool Sleep { get; set; }
        bool PowerOn { get; set; }
        bool ActOn { get; set; }
        bool PumpOn { get; set; }
        bool OvenOn { get; set; }
        bool PowerOffAfterShutDown { get; set; }

        bool Shutdown();
        bool ClearError();
        bool Rinse();
        bool Purge();
        bool LCStop();
        bool DetZero(int port);
        bool ADZero(int port);
        bool ADFree(int port);
        bool Balance(int port);
        bool RIDPurge(int port);
        bool RIDAutoPurge(int port);
        bool SetRIDAutoPurgeTime(int port, int time);
        bool ConnectInstrument();
        bool DisconnectInstrument();
        bool SetRckInf(List<RckDef> rackdefList);
        bool SequenceRunning { get; set; }

        SilElu GetSilElu();
        bool SetSilElu(SilElu silElu);
        bool FrcOn { get; set; }
    }

    /// <summary>
    /// The LC2030 and CBM20A extensions use the same member names Env, Elu, SetEnvPar and SetEluCnf
    /// with different types; SetEnvPar returns nothing while SetEluCnf returns a bool.
    /// </summary>
    public interface ICbmConnection_LC2030 : ICbmConnection, IDisposable
    {
        float DelayVol { get; set; }
        Byte UseSVial { get; set; }
        Byte SVialNdstk { get; set; }
        Byte Silent { get; set; }
        Byte FastInj { get; set; }

        bool GradientAdjustmentEnabled { get; set; }

        LENV_LC2030 Env { get; }
        LEL2 Elu { get; }
        void SetEnvPar(LENV_LC2030 envPar);
        bool SetEluCnf(LEL2 eluCnf);
    }

    public interface ICbmConnection_CBM20A : ICbmConnection, IDisposable
    {
        LENV Env { get; }
        LELU Elu { get; }
        void SetEnvPar(LENV envPar);
        bool SetEluCnf(LELU eluCnf);

        bool OverrideWaitCto { get; set; }
    }

    public interface ICbmAuxConfig
    {
        double MaximumInjectionVolume { get; }
        double NeedleLoopVolume { get; }
        double ValveLoopVolume { get; }

        int RackOrder { get; }
    }

    public interface ICbmErrorInfo
    {
        /// <summary>
        /// Fixed-width integer fields; this record arrives with CbmErrorEvent next to the numeric
        /// code.
        /// </summary>
        ushort    Code  { get; }
        ushort    Time  { get; }
        ushort    Date  { get; }
        byte      CH    { get; }
        byte      ID    { get; }
        byte      Port  { get; }
        byte      PFILE { get; }
        byte      PLINE { get; }
        ushort Attr { get; }
        ushort Errst { get; }

    }

    public interface ITraceDataBuffer
    {
        double StartOffset { get; }
        /// <summary>
        /// Times and values come back as two separate arrays; the second overload adds a gain
        /// argument.
        /// </summary>
        void GetTraceData(out double[] time, out double[] data, out bool endOfData);
        void GetTraceData(out double[] time, out double[] data, out bool endOfData, double gain);
    }

    public interface IMonitorTraceDataBuffer
    {
        /// <summary>
        /// Has no end flag, returning containsStart and startIndex instead.
        /// </summary>
        void GetTraceData(out double[] time, out double[] data, out bool containsStart, out int startIndex);
    }
}
