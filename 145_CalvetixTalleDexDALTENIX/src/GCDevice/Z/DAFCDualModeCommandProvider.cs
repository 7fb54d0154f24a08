/*
 * Numbers the injection ports that use DAFC flow control and turns that number into the dual-mode
 * command string for a port. The constructor walks the port list once, giving each port that has
 * an injector type and DAFC flow the next number starting at 1, in list order. IsValid and
 * GetDualModeCommand then look ports up in that map. The command supports only two units: more are
 * accepted with a warning, and any number above two is sent as 2.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// DAFCの2CH実装仕様を、GC-2030 / Z 既存のコマンド体系で実現するための機能を提供します。
    /// </summary>
    class DAFCDualModeCommandProvider
    {
        /// <summary>
        /// The highest number the command can carry. Numbers above it are clamped when the command
        /// is built.
        /// </summary>
        private const int MAX_DAFC_NUM = 2;

        private int _dafcNum;
        /// <summary>
        /// Maps a DAFC port to its 1-based position among the DAFC ports in the list passed to the
        /// constructor.
        /// </summary>
        Dictionary<InjNo, int> _dictInjNoToDAFCNo = new Dictionary<InjNo, int>();

        public DAFCDualModeCommandProvider(List<GCZInjectionPortConfig> listInj)
        {
            Clear();
            for (int i = 0; i < listInj.Count; i++)
            {
                GCZInjectionPortConfig config = listInj[i];
                if (config.InjType != Inj_ID.None && config.FlowType == FlowUnitType.DAFC)
                {
                    ++_dafcNum;
                    // Dictionary.Add throws on a repeated port number, so a list naming the same
                    // DAFC port twice stops construction.
                    _dictInjNoToDAFCNo.Add(config.InjNo, _dafcNum);
                }
            }

            // Exceeding two only logs a warning. Each extra port keeps its own number, and that
            // number is clamped later.
            if (_dafcNum > MAX_DAFC_NUM)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "DAFC num > 2");
            }
        }

        private void Clear()
        {
            _dafcNum = 0;
            _dictInjNoToDAFCNo.Clear();
        }

        /// <summary>
        /// 指定したINJ PortがDAFCに割り当てられているかを調べます。
        /// </summary>
        /// <param name="injNo"></param>
        /// <returns>DAFCの場合true</returns>
        public bool IsValid(InjNo injNo)
        {
            return _dictInjNoToDAFCNo.ContainsKey(injNo);
        }

        /// <summary>
        /// DAFC機能を2CH仕様下で使用開始するように、指定したINJ PortのDAFCによる制御を開始させるコマンドを取得します。
        /// </summary>
        /// <param name="injNo"></param>
        /// <returns></returns>
        public string GetDualModeCommand(InjNo injNo)
        {
            string command = string.Empty;
            if (IsValid(injNo))
            {
                int dafcNum = _dictInjNoToDAFCNo[injNo];
                // For example, a third DAFC port holds 3 here and gets DFM2, the same command as
                // the second port.
                if (dafcNum > MAX_DAFC_NUM)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Warn, string.Format("Use DAFC Mode Command 'DFM2' (DAFC No is {0})", dafcNum));
                    dafcNum = MAX_DAFC_NUM;
                }
                command = string.Format("DFM{0}", dafcNum);
            }
            else
            {
                // Asking for a port that is not DAFC is a caller error and throws, rather than
                // returning an empty command.
                throw new InvalidOperationException(string.Format("{0} is NOT DAFC", injNo.ToString()));
            }
            return command;
        }
    }
}
