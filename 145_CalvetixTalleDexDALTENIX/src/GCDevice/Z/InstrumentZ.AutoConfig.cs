using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using System;
using System.Collections.Generic;

using Calvetix.TalleDex.DALTENIX.Command_ParameterID;

using System.Timers;


using Calvetix.Driver.CommunicationInterfaces; // For IDeviceNET
using Calvetix.GCDriver; // For IDeviceGC
using System.Diagnostics;



namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    internal partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck, IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        #region 戻り値付き内部I/F

        #region コンフィグ取得・設定

        /// <summary>
        /// The out parameter is set only on success. Every failure in the device path surfaces as
        /// an NCBMException whose inner exception is the original error.
        /// </summary>
        internal void AutoConfig(Unit_ID gcUnitID, out GCZConfig config)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Assigned up front so the out parameter is definitely assigned on every path,
            // including the one that throws.
            config = null;

            if (IsDemoMode())
            {
                #region DemoMode
                config = new GCZConfig(Unit_ID.GCZ);
                GCZGeneralConfig generalConfig = null;
                config.GetGCConfig(out generalConfig);

                GCZLineInfo lineInfo = null;
                config.GetLineInfo(out lineInfo);
                lineInfo.Line1Item.LineExist = true;
                generalConfig.LineInfo = lineInfo;

                config.SetGCConfig(generalConfig);
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                return;
                #endregion DemoMode
            }

            bool ret = false;
            Exception ex = null;
            try
            {
                // One buffer is shared by all six reads. Each read copies only readLen bytes into
                // a fresh array, so bytes left over from an earlier, longer file are never parsed.
                // For example, if INST returns 1200 bytes and CONFG returns 800, bytes 800 to 1199
                // still hold INST data but are not copied.
                int maxSendBufferSize = 20000;
                byte[] buff = new byte[maxSendBufferSize];

                uint readLen = 0;
                byte[] readBinary = null;

                // Instファイルの内容取得
                _crcomm.Read("INST", ref buff, (uint)maxSendBufferSize, out readLen);

                // If the device reported more than 20000 bytes, Buffer.BlockCopy would throw
                // ArgumentException, and the catch block below would handle it.
                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData instFile = new FileWithHeaderReadData();
                instFile.SetBytes(readBinary);

                // Configファイルの内容取得
                _crcomm.Read("CONFG", ref buff, (uint)maxSendBufferSize, out readLen);

                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData configFile = new FileWithHeaderReadData();
                configFile.SetBytes(readBinary);

                // ACfg1ファイルの内容取得(現時点では、Type1、Type2の判断がつかないので両方取得する)
                _crcomm.Read("ACFG1", ref buff, (uint)maxSendBufferSize, out readLen);

                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData aCfg1File = new FileWithHeaderReadData();
                aCfg1File.SetBytes(readBinary);

                // ACfg2ファイルの内容取得
                _crcomm.Read("ACFG2", ref buff, (uint)maxSendBufferSize, out readLen);

                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData aCfg2File = new FileWithHeaderReadData();
                aCfg2File.SetBytes(readBinary);

                // File0ファイルの内容取得
                _crcomm.Read("FILE0", ref buff, (uint)maxSendBufferSize, out readLen);

                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData file0 = new FileWithHeaderReadData();
                file0.SetBytes(readBinary);

                // Dsetitファイルの内容取得
                _crcomm.Read("DSET", ref buff, (uint)maxSendBufferSize, out readLen);

                readBinary = new byte[readLen];
                Buffer.BlockCopy(buff, 0, readBinary, 0, (int)readLen);

                FileWithHeaderReadData dsetit = new FileWithHeaderReadData();
                dsetit.SetBytes(readBinary);


                // Instファイルから機種情報を取得
                ushort gcTypeParamID = CommandParameterIDProvider.CommandToID("GC", ECommandType.Monit);
                // The GC model is looked up in the INST file by the parameter ID mapped from the
                // "GC" monitor command.
                GCtype gcType = instFile.GetValue<GCtype>(gcTypeParamID);

                // 指定された機種とGCが一致するか確認する
                IInstrumentDependentProc configLoader = InstrumentDependentProcFactory.Create(gcUnitID);
                // The same instrument-dependent object later runs ResolveConfig, so the type check
                // and the final adjustment use the same unit-specific logic.
                configLoader.CheckGCType(gcType, gcUnitID);

                // Configファイルからヒータ情報を取得
                List<GCZHeaterConfig> heaters = GetHeatersFromInstrument(instFile, configFile);
                // The slot types are queried live from the device rather than read from the files.
                // The map is shared by the injection-port, detector, aux-flow and general-config
                // helpers.
                Dictionary<FlowIFSlotNoInternal, FlowUnitType> slotTypes = GetFlowSlotToTypeDictionary();

                // Configファイルから気化室情報を取得
                List<GCZInjectionPortConfig> injectionPorts = GetInjectionPortsFromInstrument(instFile, configFile, file0, dsetit, heaters, slotTypes);

                // Configファイルから検出器情報を取得
                List<GCZDetectorConfig> detectors = GetDetectorsFromInstrument(instFile, configFile, file0, dsetit, heaters, slotTypes);

                // Configファイルから補助圧力/流量情報を取得
                List<GCZAPCConfig> auxAPCFlows = GetAuxAPCFlowsFromInstrument(instFile, configFile, file0, slotTypes);

                // ConfigファイルからAFT情報を取得
                List<GCZAFTConfig> afts = GetAFTsFromInstrument(instFile, configFile, file0);

                // Instファイルから自動注入口情報を取得
                List<GCZAutoInjectorConfig> aocs = GetAOCsFromInstrument(instFile, aCfg1File, aCfg2File, dsetit);

                // GC本体の設定を作成
                GCZConfig configBase = new GCZConfig();

                GCZGeneralConfig generalConfig = new GCZGeneralConfig();
                GetGCGeneralConfigFromInstrument(ref generalConfig, instFile, configFile, file0, dsetit, injectionPorts, heaters, slotTypes);

                // Line info is filled in last because it depends on the lists produced by the
                // earlier helpers.
                generalConfig.LineInfo = GetLineInfoFromInstrument(instFile, file0, aCfg1File, injectionPorts, detectors, heaters, auxAPCFlows, afts);

                configBase.SetGCConfig(generalConfig);

                // Ports are keyed by position. Index 0 becomes InjNo value 1, index 1 becomes
                // value 2, and so on.
                for (int i = 0; i < injectionPorts.Count; i++)
                {
                    InjNo injNo = (InjNo)Enum.ToObject(typeof(InjNo), i + 1);
                    configBase.SetInjectionPort(injNo, injectionPorts[i]);
                }

                // This loop is fixed at four, so the detector list must hold at least four
                // entries. A shorter list raises ArgumentOutOfRangeException, which the catch
                // block turns into an AutoConfig failure.
                for (int i = 0; i < 4; i++)
                {
                    DetNo detNo = (DetNo)Enum.ToObject(typeof(DetNo), i + 1);
                    configBase.SetDetector(detNo, detectors[i]);
                }

                for (int i = 0; i < heaters.Count; i++)
                {
                    // Heaters are keyed by their own Port value, not by their position in the
                    // list.
                    HeaterPort port = heaters[i].Port;
                    configBase.SetHeater(port, heaters[i]);
                }

                for (int i = 0; i < auxAPCFlows.Count; i++)
                {
                    // Aux flows map one-based, so index 0 becomes FlowPort_General value 1.
                    FlowPort_General flowPort = (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), i + 1);
                    configBase.SetAPCFlow(flowPort, auxAPCFlows[i]);
                }

                for (int i = 0; i < afts.Count; i++)
                {
                    // Unlike the other parts, each AFT is stored under its zero-based index.
                    configBase.SetAFT(i, afts[i]);
                }

                // Each entry in aocs at index i is paired with the unit ID at the same index here.
                // A fifth entry would index past this list and throw.
                List<Unit_ID> aocUnitIds = new List<Unit_ID>()
                {
                    Unit_ID.AOC20i,
                    Unit_ID.AOC20is,
                    Unit_ID.AOC20dMaster,
                    Unit_ID.AOC20dSlave
                };

                for (int i = 0; i < aocs.Count; i++)
                {
                    configBase.SetAOC(aocUnitIds[i], aocs[i]);
                }

                // Runs after every part has been set, and may replace configBase because it is
                // passed by ref.
                configLoader.ResolveConfig(ref configBase);

                config = configBase;

                _config = config;
                ret = true;
            }
            catch (Exception e)
            {
                ret = false;
                // The exception is only recorded here and thrown after the try/catch, so the
                // function-exit log entry is written before it propagates.
                ex = new NCBMException("Failed to AutoConfig", e);
                this.ClosePort();
                Trace.WriteLine("Failed to AutoConfig.");
                NCBMLogger.Logger.LogException(ELogLevel.Error, "Failed to AutoConfig", e);
            }

            if (!ret)
            {
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                throw ex;
            }

            // Runs only after a successful device read; both the demo path and the failure path
            // return before reaching it.
            this.Initialize(false);

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Returns four flags in command order AIJ1 to AIJ4, so index 0 holds AIJ1. Every value
        /// comes from the INST file, and nothing is queried from the device.
        /// </summary>
        private List<HeaterPortFlgs> GetAIJxValuesFromGC(FileWithHeaderReadData instFile)
        {
            List<HeaterPortFlgs> JxValues = new List<HeaterPortFlgs>();

            List<string> commands = new List<string>() { "AIJ1", "AIJ2", "AIJ3", "AIJ4" };
            foreach (string command in commands)
            {
                ushort paramID = CommandParameterIDProvider.CommandToID(command, ECommandType.Monit);
                HeaterPortFlgs Jx = instFile.GetValue<HeaterPortFlgs>(paramID);
                JxValues.Add(Jx);
            }

            return JxValues;
        }

        /// <summary>
        /// Same pattern as the AIJ helper, returning DEP1 to DEP4 as indices 0 to 3.
        /// </summary>
        private List<HeaterPortFlgs> GetDEPxValuesFromGC(FileWithHeaderReadData instFile)
        {
            List<HeaterPortFlgs> DEPxValues = new List<HeaterPortFlgs>();

            List<string> commands = new List<string>() { "DEP1", "DEP2", "DEP3", "DEP4" };
            foreach (string command in commands)
            {
                ushort paramID = CommandParameterIDProvider.CommandToID(command, ECommandType.Monit);
                HeaterPortFlgs DEPx = instFile.GetValue<HeaterPortFlgs>(paramID);
                DEPxValues.Add(DEPx);
            }

            return DEPxValues;
        }


        /// <summary>
        /// Queries FC1Z to FC6Z one at a time over the live connection. Each slot's type is the raw
        /// ushort converted with Enum.ToObject, which does not check the value. A code with no
        /// named FlowUnitType member is still stored under its slot.
        /// </summary>
        private Dictionary<FlowIFSlotNoInternal, FlowUnitType> GetFlowSlotToTypeDictionary()
        {
            Dictionary<FlowIFSlotNoInternal, FlowUnitType> dictionary = new Dictionary<FlowIFSlotNoInternal, FlowUnitType>();

            List<FlowIFSlotNoInternal> slots = new List<FlowIFSlotNoInternal>() { FlowIFSlotNoInternal.SLOT1, FlowIFSlotNoInternal.SLOT2, FlowIFSlotNoInternal.SLOT3, FlowIFSlotNoInternal.SLOT4, FlowIFSlotNoInternal.SLOT5, FlowIFSlotNoInternal.SLOT6 };
            List<string> commands = new List<string>() { "FC1Z", "FC2Z", "FC3Z", "FC4Z", "FC5Z", "FC6Z" };
            // The slots and commands lists are paired by index, so SLOT3 gets the answer to FC3Z.
            for (int i = 0; i < 6; i++)
            {
                FlowIFSlotNoInternal slot = slots[i];
                string command = commands[i];

                ushort value = 0;
                _crcomm.Get<ushort>(command, out value);
                FlowUnitType unitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), value);
                dictionary.Add(slot, unitType);
            }

            return dictionary;
        }

        #endregion コンフィグ取得・設定
        #endregion 戻り値付き内部I/F
    }
}
