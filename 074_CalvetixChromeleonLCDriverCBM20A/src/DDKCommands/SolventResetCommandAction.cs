/*
 * Resets mobile-phase solvent rack entries so that only one port of one pump keeps its capacity.
 * It runs only on manual invocation, only while the module is idle, and only on a direct-control
 * module. It reads the MobilePhaseSettings XML from the solvent setting resource. It sets
 * CapacityA to CapacityD to -1 on every other pump and on the chosen pump's other three ports,
 * then writes the rebuilt XML back and logs the command name.
 */
using System;

using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{

    /// <summary>
    /// 溶媒ラック情報リセット処理
    /// （使用しない溶媒ポートのリセット実行時）
    /// </summary>
    internal class SolventResetCommandAction : ICommandAction
    {
        private IDeviceControl _control;
        private int _pumpOrder;
        private int _portOrder;
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pumpNum"></param>
        /// <param name="portNum"></param>
        /// <param name="logger"></param>
        public SolventResetCommandAction(IDeviceControl control, int pumpNum, int portNum, DriverLogger logger)
        {
            _control = control;
            _pumpOrder = pumpNum;
            _portOrder = portNum;
            _logger = logger;
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="args"></param>
        public void Execute(CommandEventArgs args)
        {
            // Automatic execution returns without logging anything.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // Runのとき実行してはならない
            if (_control.DDKRunState != DDKRunState.Idle)
            {
                // The run-state check comes before the direct-control cast, so during a run this
                // warning is the only one logged.
                _logger.LogMessage(EAuditLevel.Warning,
                    string.Format(Message.Error_NotExecuteDuringRun, args.Command.Name));
                return;
            }

            // ポプログラム情報を取得する
            IDeviceControlDirect control = _control as IDeviceControlDirect;
            if (control == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }

            // Settings for all pumps come back as one XML string, so the edit below rewrites every
            // pump in a single SetProperty call.
            IUCKeyValueString rackInfo = control.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;

            if (rackInfo == null)
            {
                // On a null read only a trace is written, plus an error in simulation mode, and
                // the rack is left unchanged.
                _logger.Trace("Failed to get Solvent Settigs. Can not set the MobilePhaseSettings");

                //シミュレーションモードでは実行不可
                if (_control.IsSimulationMode)
                {
                    _logger.LogMessage(EAuditLevel.Error,
                        Message.Error_NotAvalilableOnDemo);
                }
                return;
            }

            var phaseSolutionList = MobilePhaseSettings.Parse(rackInfo.Value);

            // Here _pumpOrder is one-based. With a count of 2, pumps 1 and 2 pass, and pump 3
            // stops with a warning.
            if (phaseSolutionList.Count < _pumpOrder)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }

            //選択したポンプのポート以外はリセットする

            for (int index = 0; index < phaseSolutionList.Count; index++)
            {
                // The chosen pump sits at index _pumpOrder - 1. If _pumpOrder is 0, no index
                // matches, so every pump loses all four capacities.
                if (index == _pumpOrder - 1)
                {
                    // _portOrder 1 to 4 picks which of A to D to keep. For example, pump 2 and
                    // port 3 resets A, B and D at index 1 and leaves C. Any other port value
                    // resets nothing on the chosen pump.
                    switch (_portOrder)
                    {
                        case 1:
                            phaseSolutionList[index].CapacityB = -1;
                            phaseSolutionList[index].CapacityC = -1;
                            phaseSolutionList[index].CapacityD = -1;
                            break;
                        case 2:
                            phaseSolutionList[index].CapacityA = -1;
                            phaseSolutionList[index].CapacityC = -1;
                            phaseSolutionList[index].CapacityD = -1;
                            break;
                        case 3:
                            phaseSolutionList[index].CapacityA = -1;
                            phaseSolutionList[index].CapacityB = -1;
                            phaseSolutionList[index].CapacityD = -1;
                            break;
                        case 4:
                            phaseSolutionList[index].CapacityA = -1;
                            phaseSolutionList[index].CapacityB = -1;
                            phaseSolutionList[index].CapacityC = -1;
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // Every pump other than the chosen one has all four ports reset to -1.
                    phaseSolutionList[index].CapacityA = -1;
                    phaseSolutionList[index].CapacityB = -1;
                    phaseSolutionList[index].CapacityC = -1;
                    phaseSolutionList[index].CapacityD = -1;
                }
            }

            //XML形式に再構築
            string xml = MobilePhaseSettings.GetRackInfoXml(phaseSolutionList);

            // ポプログラムを設定する
            rackInfo.Value = xml;

            // ポコマンドを設定する
            control.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), rackInfo);

            // コマンド実行成功のログを記録
            var port = AlphaNumConverter.NumToAlpha(_portOrder);
            // Both numbers pass through AlphaNumConverter.NumToAlpha before being joined into the
            // logged command name, which is recorded at Warning level.
            var pump = AlphaNumConverter.NumToAlpha(_pumpOrder);
            _logger.LogMessage(EAuditLevel.Warning,
                string.Format("Executed {0} command.", String.Concat("MobilePhaseSettings_Pump", pump, ".Reset", port)));
        }
    }
}
