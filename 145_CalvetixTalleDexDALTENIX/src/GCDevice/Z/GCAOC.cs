/*
 * Drives one autoinjector unit, AOC1 or AOC2, by translating parameter requests into
 * four-character command IDs that are read and written through the base class's SetValue, GetValue
 * and MonitValue. Command IDs are written in their AOC1 form and rewritten for AOC2: get/set IDs
 * become "2" plus their first three characters, and monitor IDs become their first three
 * characters plus "2". Parameters can be reached in two ways, by code through SetParameter and
 * GetParameter or through typed per-parameter methods, and both apply the same unit conversions.
 * Injection volume is scaled by a factor taken from the syringe capacity, wait times are stored in
 * tenths of a second, and a signed syringe suction position is split across a high and a low
 * command.
 */
using System;

using Sys = System;
using GC2 = Calvetix.TalleDex.GC2Def;
using NCBM3ZGC = Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using DALTENIXCmd = Calvetix.TalleDex.DALTENIX.Comn;
using DALTENIXConfig = Calvetix.TalleDex.DALTENIX.DataClass;
using DALTENIXTools = Calvetix.TalleDex.DALTENIX.Tools;
using System.Globalization;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z {
    /// <summary>
    /// AOC向けにIGCZInstrumentAOC20を実装したもの
    /// </summary>
    internal class GCAOC : GCUnitBase, IGCZInstrumentAOC20, IDirectMode, IGCZAOC20_ParameterOperationByCode {
        /// <summary>各オブジェクトから命令を実行する時に利用</summary>
        /// <param name="gcMonit">GCモニタ</param>
        /// <param name="gcParam">GCパラメータ</param>
        /// <param name="gcCmd">GC命令</param>
        /// <param name="aocNo">AOC番号</param>
        /// <param name="aocConfig">AOC構成</param>
        public GCAOC(NCBM3ZGC.GCMonit gcMonit, NCBM3ZGC.GCParam gcParam, DALTENIXCmd.GCCmd gcCmd, GC2.AOCNo aocNo, DALTENIXConfig.GCZAutoInjectorConfig aocConfig) : base(gcMonit, gcParam, gcCmd) {
            _aocNo = aocNo;
            _aocConfig = aocConfig;
        }

        #region 共通ユーティリティメソッド

        /// <summary>
        /// フロントAOCのAOC番号により命令IDを書き換える
        /// </summary>
        /// <param name="aoc1Command">AOC1の命令</param>
        /// <returns>AOCNoにより変えた命令</returns>
        private string GetCommand_GetSet(string aoc1Command) {
            // AOC1
            string ret = aoc1Command;

            // AOC2
            // AOC2の場合、命令IDの１文字目が「2」かつ２文字目以降の3文字が命令IDになる
            if (_aocNo == GC2.AOCNo.AOC2) {
                // Example: "WRPT" becomes "2WRP" for AOC2. Substring(0, 3) needs an ID of at least
                // three characters, which every literal passed in here has.
                ret = "2" + aoc1Command.Substring(0, 3);
            }

            // 返す
            return ret;
        }

        /// <summary>モニタ命令IDをAOC番号により書き換える</summary>
        /// <param name="aoc1Command">AOC1の命令</param>
        /// <returns>AOCNoにより変えた命令</returns>
        private string GetCommand_Monit(string aoc1Command) {
            // AOC1
            string ret = aoc1Command;

            // AOC2
            // AOC2の場合、命令IDの先頭3文字の後に「2」を付ける
            if (_aocNo == GC2.AOCNo.AOC2) {
                // Example: "ISNO" becomes "ISN2" for AOC2.
                ret = aoc1Command.Substring(0, 3) + "2";
            }

            // 返す
            return ret;
        }

        /// <summary>GC2向けのように引数を受ける</summary>
        /// <param name="id">パラメータID</param>
        /// <returns>動作命令文字列</returns>
        private string GetCommand(GC2.ParamCodeGCAOC20 id) {
            // Codes not handled by the switch, such as SyrSuctionPos, leave an empty string.
            // Callers use that to skip a write or throw on a read.
            string ret = string.Empty;

            switch (id) {
                // Sample Wash Times (WRPT)
                case GC2.ParamCodeGCAOC20.SmplWash:
                    ret = "WRPT";
                    break;
                // Pre-solvent Wash Times (WPRS)
                case GC2.ParamCodeGCAOC20.SolvWashPre:
                    ret = "WPRS";
                    break;
                // Viscosity Time (WTPP)
                case GC2.ParamCodeGCAOC20.ViscTime:
                    ret = "WTPP";
                    break;
                // Plunger Injection Speed (ISPD)
                case GC2.ParamCodeGCAOC20.PlungInjSpeed:
                    ret = "ISPD";
                    break;
                // Syringe Injection Speed (SSPD)
                case GC2.ParamCodeGCAOC20.SyrInjSpeed:
                    ret = "SSPD";
                    break;
                // Dwell Time (WAIT)
                case GC2.ParamCodeGCAOC20.DwellTime:
                    ret = "WAIT";
                    break;
                // Washing Times (WMOD)
                case GC2.ParamCodeGCAOC20.SolvWashPost:
                    ret = "WMOD";
                    break;
                // Injection Mode (SAND)
                case GC2.ParamCodeGCAOC20.InjMode:
                    ret = "SAND";
                    break;
                // Solvent Pumping Times (PUMP)
                case GC2.ParamCodeGCAOC20.PumpTimes:
                    ret = "PUMP";
                    break;
                // Solvent Select (SOLV)                    
                case GC2.ParamCodeGCAOC20.SolvSell:
                    ret = "SOLV";
                    break;
                // Plunger Suction Speed (USPD)
                case GC2.ParamCodeGCAOC20.PlungSuctionSpeed:
                    ret = "USPD";
                    break;
                // Plunger Washing Speed (DSPD)
                case GC2.ParamCodeGCAOC20.PlungLowerSpeed:
                    ret = "DSPD";
                    break;
                // Solvent Flush Mode Washing Times (SLMD)
                case GC2.ParamCodeGCAOC20.Use3Solv:
                    ret = "SLMD";
                    break;
                // Washing Volume (UVOL)
                case GC2.ParamCodeGCAOC20.WashVol:
                    ret = "UVOL";
                    break;
                // Air Volume (AAIR) 
                case GC2.ParamCodeGCAOC20.TermAirGap:
                    ret = "AAIR";
                    break;
                // Injection Volume (IVOL) 
                case GC2.ParamCodeGCAOC20.InjVolume:
                    ret = "IVOL";
                    break;
                // Multi Injection Count (STRI) 
                case GC2.ParamCodeGCAOC20.MultiInj:
                    ret = "STRI";
                    break;
                // Solvent Flush Mode Wash Times (WKEY)
                case GC2.ParamCodeGCAOC20.WashKEY:
                    ret = "WKEY";
                    break;
                // Inject Heigt (INJH) 
                case GC2.ParamCodeGCAOC20.SyrInjPos:
                    ret = "INJH";
                    break;
                // 検体No. (ISNO)
                case GC2.ParamCodeGCAOC20.VialNo:
                    ret = "ISNO";
                    break;
            }

            // AOC2の場合、命令IDの１文字目が「2」かつ２文字目以降の3文字が命令IDになる
            if (_aocNo == GC2.AOCNo.AOC2 && !string.IsNullOrEmpty(ret)) {
                string tmpStr = ret;
                ret = "2" + tmpStr.Substring(0, 3);
            }

            // 返す
            return ret;
        }

        /// <summary>シリンジ容量による注入量の倍率を取得する</summary>
        /// <returns>マルチプライヤ</returns>
        private float GetInjVolumeMultiplier() {
            // The default of 10 also covers any capacity not listed below, so it acts the same as
            // uL10.
            float multiplier = 10.0f;

            // Example: with a uL5 syringe, a UI volume of 1.0 is written as 2.0, and reading 2.0
            // back gives 1.0. No branch yields zero, so the getters never divide by zero.
            switch (_aocConfig.SyringeCapacity) {
                case GC2.AOCSyringeSize.uL10:
                    multiplier = 10.0f;
                    break;
                case GC2.AOCSyringeSize.uL5:
                    multiplier = 2.0f;
                    break;
                case GC2.AOCSyringeSize.nL500:
                    multiplier = 0.4f;
                    break;
                case GC2.AOCSyringeSize.uL50:
                    multiplier = 20.0f;
                    break;
                case GC2.AOCSyringeSize.uL250:
                    multiplier = 100.0f;
                    break;
            }

            return multiplier;
        }

        /// <summary>
        /// シリンジの吸引位置をどちらの命令IDで取り扱うかを判断する
        /// </summary>
        /// <param name="highCommand">シリンジ吸引位置のComment</param>
        /// <param name="lowCommand">シリンジ吸引位置のComment</param>
        private void GetSyringeSuctionPosCommands(out string highCommand, out string lowCommand) {
            // AOC2 uses fixed strings here. They agree with the "2" plus first three characters
            // rule that GetCommand_GetSet applies to "HIGH" and "LOWS".
            highCommand = "HIGH";
            lowCommand = "LOWS";
            if (_aocNo == GC2.AOCNo.AOC2) {
                highCommand = "2HIG";
                lowCommand = "2LOW";
            }
        }

        /// <summary>
        /// シリンジの吸引位置を設定する
        /// </summary>
        /// <param name="value">吸引位置</param>
        private void SetSyringeSuctionPos(float value) {
            float high = 0.0f;
            float low = 0.0f;

            // The sign chooses which command carries the magnitude, and the other command gets 0.
            // For example, -3.5 gives high 0 and low 3.5, while 2.0 gives high 2.0 and low 0.
            if (value < 0.0f) {
                high = 0.0f;
                low = value * -1.0f;
            } else {
                high = value;
                low = 0.0f;
            }

            // どちらの命令で取得するか判断する
            string highCommandStr = string.Empty;
            string lowCommandStr = string.Empty;
            GetSyringeSuctionPosCommands(out highCommandStr, out lowCommandStr);

            // Both commands are written on every call, so the side that is not in use is cleared
            // to 0 and GetSyringeSuctionPos can decode the pair.
            this.SetValue<float>(highCommandStr, high);
            this.SetValue<float>(lowCommandStr, low);
        }

        /// <summary>
        /// シリンジの吸引位置を取得する
        /// </summary>
        /// <returns></returns>
        private float GetSyringeSuctionPos() {
            // どちらの命令で取得するか判断する
            string highCommandStr = string.Empty;
            string lowCommandStr = string.Empty;
            GetSyringeSuctionPosCommands(out highCommandStr, out lowCommandStr);

            float high = this.GetValue<float>(highCommandStr);
            float low = this.GetValue<float>(lowCommandStr);

            float ret = 0.0f;
            // This is the inverse of SetSyringeSuctionPos: a high of 0 means the position is the
            // low value negated, so high 0 and low 3.5 read back as -3.5. If both are nonzero,
            // high wins.
            if (high == 0.0f) {
                ret = low * -1.0f;
            } else {
                ret = high;
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// GCに設定するメソッド（IGCZAOC20_ParameterOperationByCode）
        /// </summary>
        /// <param name="id">gcparam id</param>
        /// <param name="value">gcparam value</param>
        public void SetParameter(GC2.ParamCodeGCAOC20 id, float value) {
            // Conversions that depend on the code are applied before the command lookup. All cases
            // except SyrSuctionPos fall through to the generic write below.
            switch (id) {
                case GC2.ParamCodeGCAOC20.InjVolume:
                    value *= GetInjVolumeMultiplier();
                    break;
                case GC2.ParamCodeGCAOC20.SyrSuctionPos:
                    // SyrSuctionPos has no entry in GetCommand, so it is written entirely here
                    // through the high and low commands, and the method returns.
                    SetSyringeSuctionPos(value);
                    return;
                case GC2.ParamCodeGCAOC20.ViscTime:
                case GC2.ParamCodeGCAOC20.DwellTime:
                    // The time is turned into whole tenths of a second and is then written with
                    // SetValue<float>. SetViscosityTime and SetDwellTime write the same converted
                    // value with SetValue<int>.
                    int intValue = ConvertWaitTimeToInst(value);
                    value = intValue;
                    break;
            }
            string cmd = GetCommand(id);
            // Codes with no command are silently ignored on set, while GetParameter throws
            // ArgumentException for the same codes.
            if (string.IsNullOrEmpty(cmd)) {
                return;
            }

            this.SetValue<float>(cmd, value);
        }
        /// <summary>
        ///  GCから値を取得するメソッド（IGCZAOC20_ParameterOperationByCode）
        /// </summary>
        /// <param name="id">gcparam id</param>
        /// <returns></returns>
        public float GetParameter(GC2.ParamCodeGCAOC20 id) {
            float ret = 0.0f;
            
            // Each case mirrors the matching conversion in SetParameter, so a value that is set
            // and then read comes back in UI units.
            switch (id) {
                case GC2.ParamCodeGCAOC20.InjVolume:
                    {
                        string cmd = GetCommand(id);
                        ret = this.GetValue<float>(cmd);
                        float param = GetInjVolumeMultiplier();
                        // Undoes the scaling from SetParameter; for example, a uL250 syringe turns
                        // a raw 100 into 1.0.
                        ret /= param;
                        break;
                    }
                case GC2.ParamCodeGCAOC20.SyrSuctionPos:
                    {
                        ret = GetSyringeSuctionPos();
                        break;
                    }
                case GC2.ParamCodeGCAOC20.ViscTime:
                case GC2.ParamCodeGCAOC20.DwellTime: {
                        string cmd = GetCommand(id);
                        int data = this.GetValue<int>(cmd);
                        // Example: a raw value of 25 tenths is returned as 2.5 seconds.
                        ret = ConvertWaitTimeFromInst(data);
                        break;
                    }
                default:
                    string cmd1 = GetCommand(id);
                    if (string.IsNullOrEmpty(cmd1)) {
                        // Reached for codes that have no mapped command.
                        throw new ArgumentException();
                    }
                    ret = this.GetValue<float>(cmd1);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// GCから値をモニタするメソッド
        /// </summary>
        /// <param name="id">gcparam id</param>
        /// <returns></returns>
        public float MonitParameter(GC2.ParamCodeGCAOC20 id) {
            // VialNo is the only code with a monitored value; any other code throws
            // InvalidOperationException.
            switch (id) {
                //--------------------------------------------------
                // 検体No.
                // Monit-Only.
                //--------------------------------------------------
                case GC2.ParamCodeGCAOC20.VialNo: {
                        // The vial number is read through the monitor command and widened from
                        // short to float.
                        short vialNo = MonitVialNo();
                        float ret = vialNo;
                        return ret;
                    }
                default:
                    throw new InvalidOperationException("Not Supported Code : " + id.ToString());
            }
        }

        #region IDirectMode メンバ

        public void SetDirect() {
            SetDirectMode(true);
        }

        public void SetUndirect() {
            SetDirectMode(false);
        }

        public bool IsDirect() {
            return IsDirectMode();
        }

        #endregion

        #region IGCZInstrumentAOC20 メンバ

        #region ユーティリティや単位変換のメソッド

        private int ConvertWaitTimeToInst(float value) {
            //  int wtppValue   : プランジャ粘度待ち時間（0.1秒単位） 
            float rtn = value * 10.0f + 0.5f; // UI値からインストゥルメント値
            int ret = (int)rtn;
            return ret;
        }

        private float ConvertWaitTimeFromInst(int instValue) {
            // Example: 13 becomes 1.3 seconds.
            float ret = instValue / 10.0f;
            return ret;
        }

        #endregion

        #region Comssand GetSet

        public void SetSampleWashTimes(short value) {
            // Each typed accessor passes the AOC1 ID through GetCommand_GetSet, so a getter and
            // its setter always hit the same command for the configured unit.
            string command = GetCommand_GetSet("WRPT");
            this.SetValue<short>(command, value);
        }

        public short GetSampleWashTimes() {
            string command = GetCommand_GetSet("WRPT");
            return this.GetValue<short>(command);
        }

        public void SetSolventWashTimes(short value) {
            string command = GetCommand_GetSet("WMOD");
            this.SetValue<short>(command, value);
        }

        public short GetSolventWashTimes() {
            string command = GetCommand_GetSet("WMOD");
            return this.GetValue<short>(command);
        }

        public void SetPreSolventWashTimes(short value) {
            string command = GetCommand_GetSet("WPRS");
            this.SetValue<short>(command, value);
        }

        public short GetPreSolventWashTimes() {
            string command = GetCommand_GetSet("WPRS");
            return this.GetValue<short>(command);
        }

        public void SetInjectionVolume(float value) {
            string command = GetCommand_GetSet("IVOL");
            // This is the same scaling SetParameter applies for InjVolume, so both paths store the
            // same raw value.
            float multipliedValue = value * GetInjVolumeMultiplier();
            this.SetValue<float>(command, multipliedValue);
        }

        public float GetInjectionVolume() {
            string command = GetCommand_GetSet("IVOL");
            float orgValue = this.GetValue<float>(command);
            float multiplier = GetInjVolumeMultiplier();
            float retValue = orgValue / multiplier;
            return retValue;
        }

        public void SetPumpingTimes(short value) {
            string command = GetCommand_GetSet("PUMP");
            this.SetValue<short>(command, value);
        }

        public short GetPumpingTimes() {
            string command = GetCommand_GetSet("PUMP");
            return this.GetValue<short>(command);
        }

        public void SetViscosityTime(float value) {
            string command = GetCommand_GetSet("WTPP");
            int intValue = ConvertWaitTimeToInst(value);
            this.SetValue<int>(command, intValue);
        }

        public float GetViscosityTime() {
            string command = GetCommand_GetSet("WTPP");
            int intValue = this.GetValue<int>(command);
            float ret = ConvertWaitTimeFromInst(intValue);
            return ret;
        }

        public void SetDwellTime(float value) {
            string command = GetCommand_GetSet("WAIT");
            int intValue = ConvertWaitTimeToInst(value);
            this.SetValue<int>(command, intValue);
        }

        public float GetDwellTime() {
            string command = GetCommand_GetSet("WAIT");
            int intValue = this.GetValue<int>(command);
            float ret = ConvertWaitTimeFromInst(intValue);
            return ret;
        }

        public void SetPlungerInjectionSpeed(GC2.AOCPlungerSpeed value) {
            string command = GetCommand_GetSet("ISPD");
            // The enum is written as its integer value. The getter converts it back with
            // Enum.ToObject, which does not check that the number is a defined member.
            this.SetValue<int>(command, (int)value);
        }

        public GC2.AOCPlungerSpeed GetPlungerInjectionSpeed() {
            string command = GetCommand_GetSet("ISPD");
            int value = this.GetValue<int>(command);
            GC2.AOCPlungerSpeed ret = (GC2.AOCPlungerSpeed)System.Enum.ToObject(typeof(GC2.AOCPlungerSpeed), value);
            return ret;
        }

        public void SetSyringeInjectionSpeed(GC2.AOCSyringeSpeed value) {
            string command = GetCommand_GetSet("SSPD");
            this.SetValue<int>(command, (int)value);
        }

        public GC2.AOCSyringeSpeed GetSyringeInjectionSpeed() {
            string command = GetCommand_GetSet("SSPD");
            int value = this.GetValue<int>(command);
            GC2.AOCSyringeSpeed ret = (GC2.AOCSyringeSpeed)System.Enum.ToObject(typeof(GC2.AOCSyringeSpeed), value);
            return ret;
        }

        public void SetInjectionMode(GC2.AOCInjectionMode value) {
            string command = GetCommand_GetSet("SAND");
            this.SetValue<int>(command, (int)value);
        }

        public GC2.AOCInjectionMode GetInjectionMode() {
            string command = GetCommand_GetSet("SAND");
            int value = this.GetValue<int>(command);
            GC2.AOCInjectionMode ret = (GC2.AOCInjectionMode)System.Enum.ToObject(typeof(GC2.AOCInjectionMode), value);
            return ret;
        }

        public void SetSolventSelect(GC2.AOCSolventSelect value) {
            string command = GetCommand_GetSet("SOLV");
            this.SetValue<int>(command, (int)value);
        }

        public GC2.AOCSolventSelect GetSolventSelect() {
            string command = GetCommand_GetSet("SOLV");
            int value = this.GetValue<int>(command);
            GC2.AOCSolventSelect ret = (GC2.AOCSolventSelect)System.Enum.ToObject(typeof(GC2.AOCSolventSelect), value);
            return ret;
        }

        public void SetSolventVialNum(GC2.AOCSolventVialNum value) {
            string command = GetCommand_GetSet("SLMD");
            // For enum types, SetCommandValue writes the integer value, which matches the explicit
            // casts used by the speed and mode setters above.
            this.SetCommandValue<GC2.AOCSolventVialNum>(command, value);
        }

        public GC2.AOCSolventVialNum GetSolventVialNum() {
            string command = GetCommand_GetSet("SLMD");
            GC2.AOCSolventVialNum ret = this.GetCommandValue<GC2.AOCSolventVialNum>(command);
            return ret;
        }

        public void SetTerminalAirGap(GC2.AOCTerminalAirGap value) {
            string command = GetCommand_GetSet("AAIR");
            this.SetCommandValue<GC2.AOCTerminalAirGap>(command, value);
        }

        public GC2.AOCTerminalAirGap GetTerminalAirGap() {
            string command = GetCommand_GetSet("AAIR");
            GC2.AOCTerminalAirGap ret = this.GetCommandValue<GC2.AOCTerminalAirGap>(command);
            return ret;
        }

        public void SetPlungerSuctionSpeed(GC2.AOCPlungerSpeed value) {
            string command = GetCommand_GetSet("USPD");
            this.SetCommandValue<GC2.AOCPlungerSpeed>(command, value);
        }

        public GC2.AOCPlungerSpeed GetPlungerSuctionSpeed() {
            string command = GetCommand_GetSet("USPD");
            GC2.AOCPlungerSpeed ret = this.GetCommandValue<GC2.AOCPlungerSpeed>(command);
            return ret;
        }

        public void SetPlungerWashingSpeed(GC2.AOCPlungerSpeed value) {
            string command = GetCommand_GetSet("DSPD");
            this.SetCommandValue<GC2.AOCPlungerSpeed>(command, value);
        }

        public GC2.AOCPlungerSpeed GetPlungerWashingSpeed() {
            string command = GetCommand_GetSet("DSPD");
            GC2.AOCPlungerSpeed ret = this.GetCommandValue<GC2.AOCPlungerSpeed>(command);
            return ret;
        }

        public void SetSyringeSuctionPosition(short value) {
            short injectionVolHigh = 0;
            short injectionVolLow = 0;
            // This is the short-valued form of SetSyringeSuctionPos: a negative value goes to the
            // low command as a positive magnitude, and the other command gets 0.
            if (value < 0) {
                injectionVolHigh = 0;
                injectionVolLow = (short)(value * -1);
            }
            else {
                injectionVolHigh = value;
                injectionVolLow = 0;
            }

            // Both commands are written so the unused side is cleared. For AOC2 they become "2HIG"
            // and "2LOW", the same IDs GetSyringeSuctionPosCommands picks.
            string cmdHigh = GetCommand_GetSet("HIGH");
            this.SetValue<short>(cmdHigh, injectionVolHigh);
            string cmdLow = GetCommand_GetSet("LOWS");
            this.SetValue<short>(cmdLow, injectionVolLow);
        }

        public short GetSyringeSuctionPosition() {
            string cmdHigh = GetCommand_GetSet("HIGH");
            short dataHigh = this.GetValue<short>(cmdHigh);
            string cmdLow = GetCommand_GetSet("LOWS");
            short dataLow = this.GetValue<short>(cmdLow);

            short data = 0;
            // A high of 0 means the position is the low value negated; for example, high 0 and low
            // 4 give -4.
            if (dataHigh == 0) {
                data = (short)(dataLow * -1);
            }
            else {
                data = dataHigh;
            }

            return data;
        }

        public void SetSyringeInjectionPosition(short value) {
            string command = GetCommand_GetSet("INJH");
            this.SetValue<short>(command, value);
        }

        public short GetSyringeInjectionPosition() {
            string command = GetCommand_GetSet("INJH");
            short ret = this.GetValue<short>(command);
            return ret;
        }

        public void SetMultiInjectionCount(short value) {
            string command = GetCommand_GetSet("STRI");
            this.SetValue<short>(command, value);
        }

        public short GetMultiInjectionCount() {
            string command = GetCommand_GetSet("STRI");
            short ret = this.GetValue<short>(command);
            return ret;
        }

        public void SetWashingVolume(GC2.AOCWashingVolume value) {
            string command = GetCommand_GetSet("UVOL");
            this.SetCommandValue<GC2.AOCWashingVolume>(command, value);
        }

        public GC2.AOCWashingVolume GetWashingVolume() {
            string command = GetCommand_GetSet("UVOL");
            GC2.AOCWashingVolume ret = this.GetCommandValue<GC2.AOCWashingVolume>(command);
            return ret;
        }

        public void SetSolventFlushModeWashTimes(GC2.AOCSolventFlushModeWashTimes value) {
            string command = GetCommand_GetSet("WKEY");
            this.SetCommandValue<GC2.AOCSolventFlushModeWashTimes>(command, value);
        }

        public GC2.AOCSolventFlushModeWashTimes GetSolventFlushModeWashTimes() {
            string command = GetCommand_GetSet("WKEY");
            GC2.AOCSolventFlushModeWashTimes ret = this.GetCommandValue<GC2.AOCSolventFlushModeWashTimes>(command);
            return ret;
        }

        #endregion
        #region Command Monit

        public short MonitVialNo() {
            // This uses the monitor path rather than get/set, and for AOC2 the ID becomes "ISN2".
            string command = GetCommand_Monit("ISNO");
            short ret = this.MonitValue<short>(command);
            return ret;
        }

        #endregion

        /// <summary>enum型も扱えるようにしたGetValue</summary>
        /// <param name="command">命令ID</param>
        /// <returns>value</returns>
        private T GetCommandValue<T>(string command) {
            T ret = default(T);
            // Enums are read as int and mapped with Enum.ToObject. Other types are read as float
            // and converted with Convert.ChangeType under the invariant culture, so conversion to
            // an integer type rounds to the nearest value instead of truncating.
            if (typeof(T).IsEnum) {
                int data = this.GetValue<int>(command);
                ret = (T)System.Enum.ToObject(typeof(T), data);
            }
            else {
                float data = this.GetValue<float>(command);
                ret = (T)System.Convert.ChangeType(data, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret;
        }

        private void SetCommandValue<T>(string command, T value) {
            if (typeof(T).IsEnum) {
                // Enums go through Convert.ChangeType to their integer value and are written as
                // int. Everything else is converted to float, matching how GetCommandValue reads
                // it back.
                int data = (int)System.Convert.ChangeType(value, typeof(int));
                this.SetValue<int>(command, data);
            }
            else {
                float data = System.Convert.ToSingle(value);
                this.SetValue<float>(command, data);
            }
        }

        /// <summary>
        /// This is fixed at construction and chooses between AOC1 and AOC2 command IDs on every
        /// call.
        /// </summary>
        private Calvetix.TalleDex.GC2Def.AOCNo _aocNo;
        /// <summary>
        /// Only SyringeCapacity is read from this configuration, when choosing the injection volume
        /// factor.
        /// </summary>
        private DALTENIXConfig.GCZAutoInjectorConfig _aocConfig;

        #region シリンジ使用回数モニタ

        public int GetSyringeUsedCount() {
            // The command comes from GetFwCmd for this unit and is read directly through _monit
            // rather than through the base SetValue and GetValue.
            string command = DALTENIXTools.GetFwCmd.GetAOCSyringeUsedCountMonitCommand(_aocNo);
            int ret = this._monit.GetValue<int>(command);
            return ret;
        }

        public void ResetSyringeUsedCount() {
            Def.CLASValue classValue = DALTENIXTools.GetFwCmd.GetAOCSyringeUsedCountCLASValue(_aocNo);
            // The reset is sent as a CLAS command through _gcCmd, with the value that GetFwCmd
            // picks for this unit.
            this._gcCmd.SetValue<short>("CLAS", (short)classValue);
        }

        #endregion

        #endregion
    }
}
