/*
 * Wraps one injection port of the instrument and turns requests into firmware command names, which
 * it then reads or writes through the base unit's value accessors and the shared `_param`,
 * `_monit` and `_gcCmd` objects. Each command is addressed from a private copy of the port
 * configuration: the heater port, a second heater port (`HeaterPortPre`), the main flow port, or
 * the right/reference flow port. Single-value parameters go through `GetCommand`, and program-row
 * parameters go through `GetCommandForProgram` or `FormatProgramCommand`, which both encode the
 * row as a digit or a letter. The `CRGC` and `FCON` words hold several flags, so they are read,
 * masked and written back. Direct mode decides where the existing `CRGC` value is read from.
 */
using GC2Def = Calvetix.TalleDex.GC2Def;
using DALTENIX = Calvetix.TalleDex.DALTENIX;

using System;
using System.Linq; // C#3.0
using System.Text; // C#3.0

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// 注入口
    /// </summary>
    internal class GCInjectionPort : GCUnitBase, DALTENIX.IGCZInstrumentInjectionPort, DALTENIX.IDirectMode, DALTENIX.IGCZInjectionPort_ParameterOperationByCode
    {
        /// <summary>
        /// Every command this class sends is derived from this object's `HeaterPort`,
        /// `HeaterPortPre`, `FlowPort` or `GetRightOrRefGasCarPort()`. It is set once in the
        /// constructor and is never reassigned afterwards, so the ports this instance addresses
        /// stay fixed for its lifetime.
        /// </summary>
        private DALTENIX.DataClass.GCZInjectionPortConfig _injConfig;//注入口構成情報

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="gcMonit">GCMonit</param>
        /// <param name="gcParam">GCParam</param>
        /// <param name="gcCmd">GCCmd</param>
        /// <param name="injConfig">GCZ注入口構成情報</param>
        public GCInjectionPort(
              DALTENIX.GCDevice.Common.GCMonit gcMonit
            , DALTENIX.GCDevice.Common.GCParam gcParam
            , DALTENIX.Comn.GCCmd gcCmd
            , DALTENIX.DataClass.GCZInjectionPortConfig injConfig
            )
            : base(gcMonit, gcParam, gcCmd)
        {
            // Stores a new configuration object built from the argument instead of keeping the
            // caller's reference. The class therefore reads its ports from its own instance rather
            // than from the object the caller passed in.
            _injConfig = new DALTENIX.DataClass.GCZInjectionPortConfig(injConfig);
        }

        /// <summary>
        /// Maps a single-value parameter code to its firmware command name. Heater codes are built
        /// from `HeaterPort`, carrier and column codes from `FlowPort`, and R codes from the
        /// right/reference port. Fan and cryo codes use fixed names. A code without a case yields
        /// the empty string, and each caller handles that: `SetParameter` sends nothing, while
        /// `GetParameter` and `MonitParameter` return 0.
        /// </summary>
        private string GetCommand(GC2Def.ParamCodeGCInj id)
        {
            // The empty default is the "no command" signal that every caller tests with
            // `IsNullOrEmpty` before it sends anything.
            string cmd = string.Empty;//OCSが不明なものは空を返す
            switch (id)
            {
                // The three heater codes (maximum temperature, setpoint and program initial time)
                // are all addressed by the configured heater port, not by a flow port.
                case GC2Def.ParamCodeGCInj.TempMax: cmd = DALTENIX.Tools.GetFwCmd.GetHeaterMaxTempCommand(_injConfig.HeaterPort); break;
                case GC2Def.ParamCodeGCInj.Temp: cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(_injConfig.HeaterPort); break;
                case GC2Def.ParamCodeGCInj.TempProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(_injConfig.HeaterPort); break;
                // Fan on/off, fan temperature and the cryo flag use fixed command names that do
                // not depend on any configured port. The same strings appear in `SetFanOn`,
                // `SetFanTemperature` and `SetUseCRG`.
                case GC2Def.ParamCodeGCInj.FanOn: cmd = "OCIF"; break;
                case GC2Def.ParamCodeGCInj.FanTemp: cmd = "PTVF"; break;
                case GC2Def.ParamCodeGCInj.CRGOn: cmd = "CRGC"; break;

                // From here on, the carrier pressure, flow, purge, split, mode, high-pressure and
                // gas-save codes are all built for the main flow port.
                case GC2Def.ParamCodeGCInj.CarPress: cmd = DALTENIX.Tools.GetFwCmd.GetCarPressCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarPressProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetCarPressProgInitTimeCommand(_injConfig.FlowPort); break;

                case GC2Def.ParamCodeGCInj.CarFlow: cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarFlowProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.PurgeFlow: cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.PurgeProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowProgInitTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarLineVelo: cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarSplRatio: cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitRatioCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarSplMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarCtrlMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarCtrlModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarColmFlow: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarSmplTime: cmd = DALTENIX.Tools.GetFwCmd.GetCarSamplingTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarSplFixMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarSplFixTime: cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarHiPressMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarHiPressPress: cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressPressCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarHiPressTime: cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarGasSaveMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarGasSaveTime: cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarGasSaveRatio: cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveRatioCommand(_injConfig.FlowPort); break;

                // The R flow codes call the same command builders as the main-side codes, but pass
                // the right/reference port. As a result, one builder yields a different command
                // name for each side.
                case GC2Def.ParamCodeGCInj.CarRFlow: cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(_injConfig.GetRightOrRefGasCarPort()); break;
                case GC2Def.ParamCodeGCInj.CarRFlowProgITim2: cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(_injConfig.GetRightOrRefGasCarPort()); break;
                case GC2Def.ParamCodeGCInj.CarColmDiam: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnDiameterCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarColmFilmThick: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFilmThickCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarColmLen: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnLengthCommand(_injConfig.FlowPort); break;
                // The R column dimension codes mirror the main column codes on the lines above,
                // but address the right/reference port.
                case GC2Def.ParamCodeGCInj.CarRColmDiam: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnDiameterCommand(_injConfig.GetRightOrRefGasCarPort()); break;
                case GC2Def.ParamCodeGCInj.CarRColmFilmThick: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFilmThickCommand(_injConfig.GetRightOrRefGasCarPort()); break;
                case GC2Def.ParamCodeGCInj.CarRColmLen: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnLengthCommand(_injConfig.GetRightOrRefGasCarPort()); break;

                // Primary pressure monitoring, back-flush mode and the column-flow and
                // linear-velocity program initial times are addressed by the main flow port.
                case GC2Def.ParamCodeGCInj.MonitPrimePress: cmd = DALTENIX.Tools.GetFwCmd.GetCarMonitPrimaryPressureCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.BackFlushMode: cmd = DALTENIX.Tools.GetFwCmd.GetCarBackFlushModeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarColmFlowProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowProgInitTimeCommand(_injConfig.FlowPort); break;
                case GC2Def.ParamCodeGCInj.CarLineVeloProgITime: cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityProgInitTimeCommand(_injConfig.FlowPort); break;
            }
            return cmd;
        }

        /// <summary>
        /// Builds the command for one program row of one parameter. Heater-program codes delegate
        /// to the heater command builders and return at once. Gas-program codes pick a format in
        /// which `{1}` is the port's integer value and `{0}` is the row. For example,
        /// `CarPressProgRate` on a port whose value is 1 gives "P1R3" for row 3 and "P1RB" for row
        /// 11. Any other code returns the empty string, which `SetProgram` and `GetProgram` turn
        /// into an `ArgumentException`.
        /// </summary>
        private string GetCommandForProgram(GC2Def.ParamCodeGCInj code, Int16 row)
        {
            string cmd = string.Empty;

            string cmdFormat = string.Empty;
            // Only meaningful when a format is chosen below. Every case that sets `cmdFormat` also
            // sets `cp`, so this default is never formatted into a command.
            GC2Def.CARPort cp = default(GC2Def.CARPort);
            switch (code)
            {
                case GC2Def.ParamCodeGCInj.TempProgRate:
                    // The heater-program rows are encoded by the heater command builders
                    // themselves, so these cases skip the row encoding further down.
                    return DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramRateCommand(_injConfig.HeaterPort, row);
                case GC2Def.ParamCodeGCInj.TempProgFTemp:
                    return DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(_injConfig.HeaterPort, row);
                case GC2Def.ParamCodeGCInj.TempProgFTime:
                    return DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(_injConfig.HeaterPort, row);

                // Pressure-program letters: R is rate, F is final pressure and T is time. All
                // three address the main flow port.
                case GC2Def.ParamCodeGCInj.CarPressProgRate:
                    cmdFormat = "P{1}R{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarPressProgFPress:
                    cmdFormat = "P{1}F{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarPressProgFTime:
                    cmdFormat = "P{1}T{0}"; cp = _injConfig.FlowPort; break;

                // Main and R flow-program rates share one format. The port is then chosen by which
                // of the two codes arrived, so the same row yields a different command for each
                // side.
                case GC2Def.ParamCodeGCInj.CarFlowProgRate: // fall through
                case GC2Def.ParamCodeGCInj.CarRFlowProgRate:
                    cmdFormat = "F{1}R{0}";
                    if (code == GC2Def.ParamCodeGCInj.CarFlowProgRate)
                    {
                        cp = _injConfig.FlowPort;
                    }
                    else
                    {
                        cp = _injConfig.GetRightOrRefGasCarPort();
                    }
                    break;
                // The final-flow codes use the same main/R split as the rate codes above.
                case GC2Def.ParamCodeGCInj.CarFlowProgFFlow:  // fall through
                case GC2Def.ParamCodeGCInj.CarRFlowProgFFlow:
                    cmdFormat = "F{1}F{0}";
                    if (code == GC2Def.ParamCodeGCInj.CarFlowProgFFlow)
                    {
                        cp = _injConfig.FlowPort;
                    }
                    else
                    {
                        cp = _injConfig.GetRightOrRefGasCarPort();
                    }
                    break;
                // The hold-time codes use the same main/R split as the rate codes above.
                case GC2Def.ParamCodeGCInj.CarFlowProgFTime:    // fall through
                case GC2Def.ParamCodeGCInj.CarRFlowProgFTime:
                    cmdFormat = "F{1}T{0}";
                    if (code == GC2Def.ParamCodeGCInj.CarFlowProgFTime)
                    {
                        cp = _injConfig.FlowPort;
                    }
                    else
                    {
                        cp = _injConfig.GetRightOrRefGasCarPort();
                    }
                    break;

                // The split program has only a time (T) and a ratio (F) per row, with no rate
                // entry, which matches `SetSplitRatioProgram`.
                case GC2Def.ParamCodeGCInj.CarSplProgTime:
                    cmdFormat = "S{1}T{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarSplProgRatio:
                    cmdFormat = "S{1}F{0}"; cp = _injConfig.FlowPort; break;
                // Purge (G), column flow (C) and linear velocity (V) programs all follow the
                // prefix–port–letter–row layout on the main flow port.
                case GC2Def.ParamCodeGCInj.PurgeProgRate:
                    cmdFormat = "G{1}R{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.PurgeProgFValue:
                    cmdFormat = "G{1}F{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.PurgeProgFTime:
                    cmdFormat = "G{1}T{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarColmFlowProgRate:
                    cmdFormat = "C{1}R{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarColmFlowProgFFlow:
                    cmdFormat = "C{1}F{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarColmFlowProgFTime:
                    cmdFormat = "C{1}T{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarLineVeloProgRate:
                    cmdFormat = "V{1}R{0}"; cp = _injConfig.FlowPort; break;
                // The final value of the linear-velocity program uses the letter S rather than F,
                // and `SetLinearVelocityProgram` uses the same "V{1}S{0}" format.
                case GC2Def.ParamCodeGCInj.CarLineVeloProgFValue:
                    cmdFormat = "V{1}S{0}"; cp = _injConfig.FlowPort; break;
                case GC2Def.ParamCodeGCInj.CarLineVeloProgFTime:
                    cmdFormat = "V{1}T{0}"; cp = _injConfig.FlowPort; break;
            }

            // An unrecognised code leaves the format empty. Returning the still-empty `cmd` lets
            // callers detect the miss.
            if (string.IsNullOrEmpty(cmdFormat))
            {
                return cmd;
            }

            string rowStr = string.Empty;
            // Rows 1 to 9 are written as a single decimal digit. For example, row 4 gives "4".
            if (1 <= row && row <= 9)
            {
                rowStr = row.ToString();
            }
            else if (10 <= row)
            {
                // Rows from 10 upward are written as letters, counting from 'A'. Row 10 has offset
                // 0 and gives 'A', and row 12 has offset 2 and gives 'C'.
                int offset = row - 10;//row10は"A"、以降A,B,C...
                // Takes the bytes of the char 'A' and adds the offset to the first byte, then
                // reads the bytes back as a char. On a little-endian machine the first byte is the
                // low byte of the UTF-16 code, so for example 'A' plus 2 becomes 'C'.
                byte[] chars = System.BitConverter.GetBytes('A');
                chars[0] += (byte)offset;

                rowStr = System.BitConverter.ToChar(chars, 0).ToString();
            }

            // The port enum is written as its decimal integer value, so the port enum's underlying
            // numbers must match the numbering the firmware expects.
            var cpStr = ((int)cp).ToString();

            // Argument order matters: `rowStr` is index 0 and `cpStr` is index 1. For example,
            // "F{1}T{0}" with row "A" and port "2" gives "F2TA".
            cmd = string.Format(cmdFormat, rowStr, cpStr);

            return cmd;
        }

        /// <summary>
        /// プログラムコマンドを取得
        /// </summary>
        /// <param name="fmt">C# stringのFormatメソッドの第１引数(フォーマット書式)</param>
        /// <param name="row">行</param>
        /// <param name="carPort">申すまでもなくCARポート</param>
        /// <returns>コマンド文字列</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">row must be </exception>
        /// <remarks>
        /// 渡すフォーマットには{0}にプログラム行、{1}にCARポート番号が入るよう書いて下さい
        /// </remarks>
        private string FormatProgramCommand(string fmt, Int16 row, GC2Def.CARPort carPort)
        {
            // Applies the same row encoding as `GetCommandForProgram` to a caller-supplied format.
            // It differs in one way: a row below 1 throws instead of producing a command. Every
            // gas-program getter and setter further down builds its command names here.
            string rowStr = string.Empty;

            //row=99は末尾行取得コマンドであること
            if (1 <= row && row <= 9)
            {
                // Single-digit rows, such as 7, are written as the digit itself: "7".
                rowStr = row.ToString();
            }
            else if (10 <= row)
            {
                // Row 10 maps to 'A' and row 11 to 'B', using the same byte arithmetic as in
                // `GetCommandForProgram`.
                int offset = row - 10;//row10は"A"、以降A,B,C...
                byte[] chars = System.BitConverter.GetBytes('A');
                chars[0] += (byte)offset;

                rowStr = System.BitConverter.ToChar(chars, 0).ToString();
            }

            // `rowStr` stays empty only when `row` is 0 or negative, because every positive row is
            // caught by one of the two branches above.
            if (string.IsNullOrEmpty(rowStr)) throw new ArgumentOutOfRangeException("row must be > 0.");

            

            // The port is written as its enum's integer value in decimal, which fills the `{1}`
            // slot of the format.
            var cpStr = ((int)carPort).ToString();

            // Fills the row into `{0}` and the port into `{1}`. For example, "G{1}R{0}" with row 2
            // and port 3 gives "G3R2".
            var cmd = string.Format(fmt, rowStr, cpStr);

            return cmd;
        }

        #region IGCZInjectionPort_ParameterOperationByCode メンバ

        /// <summary>
        /// パラメータを設定する
        /// </summary>
        /// <param name="id">パラメータ呼出ID</param>
        /// <param name="value">設定値</param>
        public void SetParameter(GC2Def.ParamCodeGCInj id, float value)
        {
            // Looks up the command first. For codes without a command the cryo merging below does
            // not apply, and the method returns before sending.
            string cmd = GetCommand(id);

            // A separate copy of the input, because the cryo case replaces the value with a merged
            // flag word.
            float v = value;

            // リファレンス制御フラグのみ、他のフラグが存在するコマンドであるため
            // 送信値の加工を行います
            if (id == GC2Def.ParamCodeGCInj.CRGOn)
            {
                // Callers pass 0 or 1, which is turned into bit 1 of the `CRGC` word. For example,
                // 1.0 becomes 1 and then 0x02, and 0 stays 0.
                ushort flag = (ushort)value;
                flag <<= 1;

                // The other bits of `CRGC` must survive, so the current word is fetched first. In
                // direct mode it is read through `GetValue`. Otherwise it is taken from the
                // parameter store's download values, but only if one is held there.
                if (this.IsDirectMode())
                {
                    ushort org = this.GetValue<ushort>(cmd);
                    // Clears only bit 1 and keeps all other flags. For example, an existing 0x07
                    // becomes 0x05, and OR-ing with a flag of 0x02 then gives 0x07 again.
                    org &= unchecked((ushort)~0x02);

                    ushort comp = (ushort)(org | flag);
                    v = (float)comp;
                }
                else if (this._param.HasValueForDownload(cmd))
                {
                    ushort org = this._param.GetValueForDownload<ushort>(cmd);
                    org &= unchecked((ushort)~0x02);
                    ushort comp = (ushort)(org | flag);
                    v = (float)comp;
                }
            }

            // Unknown codes are dropped here without an error, unlike `SetProgram`, which throws
            // for unknown codes.
            if (string.IsNullOrEmpty(cmd)) return;

            // Sends the value, or the merged `CRGC` word for the cryo case, as a float.
            base.SetValue(cmd, v);
        }

        /// <summary>
        /// パラメータを取得する
        /// </summary>
        /// <param name="id">パラメータ呼出ID</param>
        /// <returns>パラメータ値</returns>
        public float GetParameter(GC2Def.ParamCodeGCInj id)
        {
            // Mirrors `SetParameter`: it resolves the command, returns 0 for unmapped codes, and
            // decodes the cryo flag from its bit.
            string cmd = GetCommand(id);

            // A 0 here cannot be told apart from a real stored value of 0.
            if (string.IsNullOrEmpty(cmd)) return 0;

            float v = 0;

            // リファレンス制御フラグのみ、他のフラグが存在するコマンドであるため
            // 送信値の加工を行います
            if (id == GC2Def.ParamCodeGCInj.CRGOn)
            {
                // Tests only bit 1 of `CRGC`, the bit that `SetParameter` and `SetUseCRG` write.
                // For example, a word of 0x06 gives 1, and 0x05 gives 0.
                ushort flag = GetValue<ushort>(cmd);
                v = (0 != (flag & 0x02)) ? 1 : 0;
            }
            else
            {
                // Every other code is read directly as a float through the base `GetValue`.
                v = this.GetValue<float>(cmd);
            }

            return v;
        }

        /// <summary>
        /// モニタパラメータ取得
        /// </summary>
        /// <param name="id">パラメータ識別子</param>
        /// <returns>モニタパラメータ値</returns>
        public float MonitParameter(GC2Def.ParamCodeGCInj id)
        {
            // Resolves the command the same way as `GetParameter`, but reads it through
            // `MonitValue` rather than `GetValue`. Unmapped codes give 0.
            string cmd = GetCommand(id);
            if (string.IsNullOrEmpty(cmd)) return 0;

            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// コマンドの準備ができたか判定
        /// </summary>
        /// <param name="id">判定対象コマンド</param>
        /// <returns>準備完了かどうかを示すbool値</returns>
        public bool IsReadyMonitparameter(GC2Def.ParamCodeGCInj id)
        {
            // Maps the code to a ready-status word and a bit mask. Heater codes use `FRDY` with
            // the heater port's flag. Carrier codes use `AFRD` with the main port's carrier flag,
            // purge codes use the main port's non-carrier flag, and R codes use the R port's
            // carrier flag. The port is ready when that bit is set.
            string cmd = string.Empty;
            ushort mask = 0;
            switch (id)
            {
                // The heater ready code and the heater temperature code both report the state of
                // the heater port's bit in `FRDY`.
                case GC2Def.ParamCodeGCInj.TempRdy:
                case GC2Def.ParamCodeGCInj.Temp://注入口温度
                    cmd = "FRDY";
                    mask = (ushort)DALTENIX.Tools.NCBMTools.GetFRDYFlagValue(this._injConfig.HeaterPort);
                    break;
                // Every main-side carrier quantity (pressure, flow, column flow, linear velocity
                // and split ratio) shares a single readiness bit, the carrier flag of the main
                // flow port in `AFRD`.
                case GC2Def.ParamCodeGCInj.CarRdy:
                case GC2Def.ParamCodeGCInj.CarColmFlow:
                case GC2Def.ParamCodeGCInj.CarLineVelo:
                case GC2Def.ParamCodeGCInj.CarPress://注入口圧力               内圧一定 キャリアガス　注入口圧力
                case GC2Def.ParamCodeGCInj.CarFlow://注入口ガス流速           内圧一定 キャリアガス　注入口流量
                case GC2Def.ParamCodeGCInj.CarSplRatio:
                    cmd = "AFRD";
                    mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, true);
                    break;
                // The purge codes read the same `AFRD` word, but with the flag requested with
                // `isCarrier` set to false for the main flow port.
                case GC2Def.ParamCodeGCInj.PurgeRdy:
                case GC2Def.ParamCodeGCInj.PurgeFlow:
                case GC2Def.ParamCodeGCInj.PurgePFMode:
                    cmd = "AFRD";
                    mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, false);
                    break;
                // The R-side codes use the carrier flag of the right/reference port in the same
                // `AFRD` word.
                case GC2Def.ParamCodeGCInj.CarRPress:
                case GC2Def.ParamCodeGCInj.CarRRdy:
                case GC2Def.ParamCodeGCInj.CarRFlow://注入口ガス流速            内圧一定 キャリアガス　注入口流量
                    cmd = "AFRD";
                    mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.GetRightOrRefGasCarPort(), true);
                    break;
                // For any code not listed above, `cmd` stays empty and `mask` stays 0. The AND
                // below is then 0, so the method returns false.
                default:
                    break;
            }

            // Ready means at least one masked bit is set. For example, a status of 0x0C with mask
            // 0x04 gives true, and the same status with mask 0x01 gives false.
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 昇温プログラムパラメータを設定する
        /// </summary>
        /// <param name="progCode">ProgCode</param>
        /// <param name="row">設定対象プログラム行</param>
        /// <param name="value">設定値</param>
        public void SetProgram(GC2Def.ParamCodeGCInj progCode, Int16 row, float value)
        {
            // Builds the command through `GetCommandForProgram`, so heater rows use the heater
            // builders and gas rows use the letter formats.
            string cmd = GetCommandForProgram(progCode, row);

            // An empty command means the code has no program form. Unlike `SetParameter`, this
            // setter throws rather than ignoring the call.
            if (string.IsNullOrEmpty(cmd)) throw new ArgumentException();

            base.SetValue(cmd, value);
        }

        /// <summary>
        /// カラム昇温プログラムパラメータを取得する
        /// </summary>
        /// <param name="progCode">取得するパラメータ種別ID</param>
        /// <param name="row">行</param>
        /// <returns>プログラムパラメータ値</returns>
        public float GetProgram(GC2Def.ParamCodeGCInj progCode, Int16 row)
        {
            // Builds the command the same way as `SetProgram` and throws `ArgumentException` when
            // no program command exists for the code. Otherwise it returns the value as a float.
            string cmd = GetCommandForProgram(progCode, row);

            if (string.IsNullOrEmpty(cmd)) throw new ArgumentException();

            return base.GetValue<float>(cmd);
        }

        #endregion

        #region IDirectMode メンバ

        /// <summary>
        /// 有効化(on)に切り替える(直接操作)
        /// </summary>
        public void SetDirect()
        {
            // Turns on the direct mode that `SetParameter` (for the cryo code) and `SetUseCRG`
            // check with `IsDirectMode` when they decide where to read the existing `CRGC` word
            // from.
            this.SetDirectMode(true);
        }

        /// <summary>
        /// 無効化(off)に切り替える
        /// </summary>
        public void SetUndirect()
        {
            // Turns direct mode off. After that, the `CRGC` merges draw the existing word from the
            // parameter store's download values, when one is held there.
            this.SetDirectMode(false);
        }

        /// <summary>
        /// 有効(on)・無効(off)の判定
        /// </summary>
        /// <returns>On : True, Off : False</returns>
        public bool IsDirect()
        {
            // Reports the same flag that `SetDirect` and `SetUndirect` change, read through
            // `IsDirectMode`.
            return this.IsDirectMode();
        }

        #endregion

        #region IGCZInjectionPort_ParameterOperationByCode メンバ


        /// <summary>
        /// 制御のON/OFFを設定(送出直後効果)
        /// ガス流量制御の ON/OFF を切り替えます
        /// </summary>
        /// <param name="code">制御種別</param>
        /// <param name="on"></param>
        public void SetControlOnOff(GC2Def.ParamCodeGCInj code, bool on)
        {
            // Switches one gas controller on or off by changing one bit of the `FCON` word. The
            // carrier code changes the main port's carrier flag, and the two purge codes change
            // the main port's non-carrier flag. Other codes fall out of the switch and change
            // nothing. Unlike `CarrierFlowOnOff`, only the main flow port is touched here.
            switch (code)
            {
                #region キャリアガスの制御

                case GC2Def.ParamCodeGCInj.CarrierGasOnOff:
                {
                    const string cmd = "FCON";
                    // Reads the whole word through the force-direct getter, so the flags of other
                    // controllers are written back unchanged.
                    uint current = base.GetValue_ForceDirect<uint>(cmd);

                    // The flag value is narrowed to 16 bits and then widened to `uint`. Clearing
                    // with `~flag` therefore keeps every other bit: with a flag of 0x04, the mask
                    // 0xFFFFFFFB clears only that bit.
                    uint flag =
                      (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, true);

                    // Setting ORs the bit in and clearing ANDs it out. For example, with current
                    // 0x11 and flag 0x04, "on" gives 0x15 and "off" gives 0x11.
                    if (on)
                    {
                        current |= flag;
                    }
                    else
                    {
                        current &= ~flag;
                    }
                    // Writes the modified word back with the force-direct setter, pairing the
                    // force-direct read above.
                    base.SetValue_ForceDirect<uint>(cmd, current);
                    return;
                }

                #endregion

                #region パージガスの制御

                // Both purge codes control the same non-carrier flag of the main flow port.
                case GC2Def.ParamCodeGCInj.PurgeFlow: // fall through
                case GC2Def.ParamCodeGCInj.PurgePFMode:
                {
                    // The same read-modify-write of `FCON` as in the carrier case, differing only
                    // in the flag requested.
                    const string cmd = "FCON";
                    uint current = base.GetValue_ForceDirect<uint>(cmd);

                    uint flag =
                      (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, false);

                    if (on)
                    {
                        current |= flag;
                    }
                    else
                    {
                        current &= ~flag;
                    }
                    base.SetValue_ForceDirect<uint>(cmd, current);
                    return;
                }

                #endregion
            }
        }


        /// <summary>
        /// 制御ONかOFFの判定
        /// </summary>
        /// <param name="code">制御種別</param>
        /// <returns>On : True, Off : False</returns>
        public bool IsControlOnOff(GC2Def.ParamCodeGCInj code)
        {
            // Reports whether the controller bit that `SetControlOnOff` changes is set. Codes
            // other than the carrier code and the two purge codes return false.
            bool result = false;

            switch (code)
            {
                #region キャリアガスの制御

                case GC2Def.ParamCodeGCInj.CarrierGasOnOff:
                {
                    const string cmd = "FCON";
                    // Reads `FCON` from the parameter store as a 16-bit value, whereas
                    // `SetControlOnOff` reads it through the force-direct getter.
                    ushort current = this._param.GetValue<ushort>(cmd);
                    ushort flag =
                      (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, true);
                    // True when the main port's carrier flag is set. For example, a word of 0x05
                    // with flag 0x04 gives true.
                    result = (0 != (current & flag));
                    break;
                }

                #endregion

                #region パージガスの制御

                case GC2Def.ParamCodeGCInj.PurgeFlow: // fall through
                case GC2Def.ParamCodeGCInj.PurgePFMode:
                {
                    const string cmd = "FCON";
                    // The purge check reads the same word, but tests the main port's non-carrier
                    // flag.
                    ushort current = this._param.GetValue<ushort>(cmd);
                    ushort flag =
                      (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, false);
                    result = (0 != (current & flag));
                    break;
                }

                #endregion
            }

            return result;
        }

        /// <summary>
        /// メインカラムのカラム寸法設定
        /// メインカラムの種類(diffLen考慮)プロパティ設定
        /// </summary>
        /// <param name="columnType"></param>
        /// <param name="length"></param>
        /// <param name="innerDiameter"></param>
        /// <param name="filmThick"></param>
        /// <param name="maxTemperature"></param>
        /// <param name="diffVirtualLength"></param>
        public void SetColumnParameterMainOrL(
            GC2Def.ColumnType columnType,
            float length,
            float innerDiameter,
            float filmThick,
            float maxTemperature,
            float diffVirtualLength)
        {
            // Sends the main (left) column's dimensions to the main flow port. The work is done by
            // `SetColumnParameter`.
            GC2Def.CARPort carPort = this._injConfig.FlowPort;

            this.SetColumnParameter(carPort, columnType, length, innerDiameter, filmThick, maxTemperature, diffVirtualLength);
        }

        /// <summary>
        /// リファレンスガス/Rカラムのカラム寸法設定
        /// リファレンスガス(リファレンス用カラム)の種類(diffLen考慮)プロパティ設定
        /// </summary>
        /// <param name="columnType"></param>
        /// <param name="length"></param>
        /// <param name="innerDiameter"></param>
        /// <param name="filmThick"></param>
        /// <param name="maxTemperature"></param>
        /// <param name="diffVirtualLength"></param>
        public void SetColumnParameterSubOrR(
            GC2Def.ColumnType columnType,
            float length,
            float innerDiameter,
            float filmThick,
            float maxTemperature,
            float diffVirtualLength)
        {
            // Sends the column dimensions to the right/reference port. If that port is `None`,
            // `SetColumnParameter` returns without sending anything.
            GC2Def.CARPort carPort = this._injConfig.GetRightOrRefGasCarPort();

            this.SetColumnParameter(carPort, columnType, length, innerDiameter, filmThick, maxTemperature, diffVirtualLength);
        }

        /// <summary>
        /// メインカラムのカラム寸法取得
        /// メインカラムの種類(diffLen考慮)プロパティ設定
        /// </summary>
        /// <param name="columnType"></param>
        /// <param name="length"></param>
        /// <param name="innerDiameter"></param>
        /// <param name="filmThick"></param>
        /// <param name="maxTemperature"></param>
        /// <param name="diffVirtualLength"></param>
        public void GetColumnParameterMainOrL(
            out GC2Def.ColumnType columnType,
            out float length,
            out float innerDiameter,
            out float filmThick,
            out float maxTemperature,
            out float diffVirtualLength)
        {
            // Reads the main column's dimensions from the main flow port. `GetColumnParameter`
            // throws if that port is `None`.
            GC2Def.CARPort carPort = this._injConfig.FlowPort;

            this.GetColumnParameter(
                carPort,
                out columnType,
                out length,
                out innerDiameter,
                out filmThick,
                out maxTemperature,
                out diffVirtualLength);
        }

        /// <summary>
        /// リファレンスガス/Rカラムのカラム寸法取得
        /// リファレンスガス(リファレンス用カラム)の種類(diffLen考慮)プロパティ設定
        /// </summary>
        /// <param name="columnType"></param>
        /// <param name="length"></param>
        /// <param name="innerDiameter"></param>
        /// <param name="filmThick"></param>
        /// <param name="maxTemperature"></param>
        /// <param name="diffVirtualLength"></param>
        public void GetColumnParameterSubOrR(
            out GC2Def.ColumnType columnType,
            out float length,
            out float innerDiameter,
            out float filmThick,
            out float maxTemperature,
            out float diffVirtualLength)
        {
            // Reads the right/reference column's dimensions. On a configuration without that port,
            // this throws `InvalidOperationException` from `GetColumnParameter`.
            GC2Def.CARPort carPort = this._injConfig.GetRightOrRefGasCarPort();

            this.GetColumnParameter(
                carPort,
                out columnType,
                out length,
                out innerDiameter,
                out filmThick,
                out maxTemperature,
                out diffVirtualLength);
        }

        /// <summary>
        /// Builds each column command for the given port and writes the column type and dimensions
        /// in a fixed order. The film thickness is written only in one branch.
        /// </summary>
        private void SetColumnParameter(
            GC2Def.CARPort carPort,
            GC2Def.ColumnType columnType,
            float length,
            float innerDiameter,
            float filmThick,
            float maxTemperature,
            float diffVirtualLength)
        {
            // A missing port is ignored silently here, whereas `GetColumnParameter` throws for the
            // same case.
            if (carPort == GC2Def.CARPort.None) return;

            #region カラムタイプ,カラム長さ,カラム内径,カラム膜厚,カラム使用最高温度,カラム追加長さ寸法取得
            string columnTypeCmd = DALTENIX.Tools.GetFwCmd.GetCarColumnTypeCommand(carPort);//カラムタイプ
            string columnLength = DALTENIX.Tools.GetFwCmd.GetCarColumnLengthCommand(carPort);//カラム長さ
            string columnDiameter = DALTENIX.Tools.GetFwCmd.GetCarColumnDiameterCommand(carPort);//カラム内径
            string columnFilmThick = DALTENIX.Tools.GetFwCmd.GetCarColumnFilmThickCommand(carPort);//カラム膜厚
            string columnMaxTemperature = DALTENIX.Tools.GetFwCmd.GetCarColumnMaxTemperatureCommand(carPort);//カラム使用最高温度
            string ColumnAdditionalLength = DALTENIX.Tools.GetFwCmd.GetCarColumnAdditionalLengthCommand(carPort);//カラム追加長さ
            #endregion

            // The type is written before the lengths and diameters, and the film thickness comes
            // last. The optional film-thickness write depends on the type sent here.
            this.SetValue<GC2Def.ColumnType>(columnTypeCmd, columnType);
            this.SetValue<float>(columnLength, length);
            this.SetValue<float>(columnDiameter, innerDiameter);
            this.SetValue<float>(columnMaxTemperature, maxTemperature);
            this.SetValue<float>(ColumnAdditionalLength, diffVirtualLength);
            if (columnType == GC2Def.ColumnType.Packed)
            {
                this.SetValue<float>(columnFilmThick, filmThick);
            }
        }

        /// <summary>
        /// The read counterpart of `SetColumnParameter`. It reads all six values for the given
        /// port, including the film thickness, whatever the column type is.
        /// </summary>
        private void GetColumnParameter(
            GC2Def.CARPort carPort,
            out GC2Def.ColumnType columnType,
            out float length,
            out float innerDiameter,
            out float filmThick,
            out float maxTemperature,
            out float diffVirtualLength
            )
        {
            // All outputs start at their defaults. When the port is valid, each one is overwritten
            // by a read further down.
            columnType = default(GC2Def.ColumnType);
            length = 0;
            innerDiameter = 0;
            filmThick = 0;
            maxTemperature = 0;
            diffVirtualLength = 0;

            // Unlike `SetColumnParameter`, a `None` port is an error when reading. Callers get
            // `InvalidOperationException` instead of zeros.
            if (carPort == GC2Def.CARPort.None)
            {
                throw new InvalidOperationException("CarPort is None");
            }

            #region カラムタイプ,カラム長さ,カラム内径,カラム膜厚,カラム使用最高温度,カラム追加長さ寸法取得
            string columnTypeCmd = DALTENIX.Tools.GetFwCmd.GetCarColumnTypeCommand(carPort);//カラムタイプ
            string columnLength = DALTENIX.Tools.GetFwCmd.GetCarColumnLengthCommand(carPort);//カラム長さ
            string columnDiameter = DALTENIX.Tools.GetFwCmd.GetCarColumnDiameterCommand(carPort);//カラム内径
            string columnFilmThick = DALTENIX.Tools.GetFwCmd.GetCarColumnFilmThickCommand(carPort);//カラム膜厚
            string columnMaxTemperature = DALTENIX.Tools.GetFwCmd.GetCarColumnMaxTemperatureCommand(carPort);//カラム使用最高温度
            string ColumnAdditionalLength = DALTENIX.Tools.GetFwCmd.GetCarColumnAdditionalLengthCommand(carPort);//カラム追加長さ
            // The column type is converted by the base `GetValue` into the `ColumnType` enum
            // directly. The five float dimensions follow.
            columnType = this.GetValue<GC2Def.ColumnType>(columnTypeCmd);
            length = this.GetValue<float>(columnLength);
            innerDiameter = this.GetValue<float>(columnDiameter);
            filmThick = this.GetValue<float>(columnFilmThick);
            maxTemperature = this.GetValue<float>(columnMaxTemperature);
            diffVirtualLength = this.GetValue<float>(ColumnAdditionalLength);
            #endregion
        }

        /// <summary>
        /// 注入口温度を設定する
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetHeaterTemperature(float value)
        {
            // Sets the heater setpoint through the command built for the configured heater port.
            // This is the same command `GetCommand` returns for the `Temp` code.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口温度を取得する
        /// </summary>
        /// <returns>注入口温度</returns>
        public float GetHeaterTemperature()
        {
            // Reads the heater setpoint through the same command that `SetHeaterTemperature`
            // writes.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口温度を取得する
        /// </summary>
        /// <returns>モニタパラメータ値</returns>
        public float MonitHeaterTemperature()
        {
            // The same command as the setpoint, but read through `MonitValue` rather than
            // `GetValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// 注入口の準備できたか判定
        /// </summary>
        /// <returns>true:Ready</returns>
        public bool IsReadyHeaterTemperature()
        {
            // Equivalent to `IsReadyMonitparameter(Temp)`: it tests the heater port's bit in the
            // `FRDY` word.
            string cmd = "FRDY";
            ushort mask = (ushort)DALTENIX.Tools.NCBMTools.GetFRDYFlagValue(this._injConfig.HeaterPort);
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 注入口昇温プログラム FIRSTの初期保持時間を設定する
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetHeaterTemperatureProgramInitHoldTime(float value)
        {
            // The program initial hold time is addressed by the heater port. This is the same
            // command as the `TempProgITime` code in `GetCommand`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(this._injConfig.HeaterPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口昇温プログラム FIRSTの初期保持時間を取得する
        /// </summary>
        /// <returns>設定値</returns>
        public float GetHeaterTemperatureProgramInitHoldTime()
        {
            // Reads back the value written by `SetHeaterTemperatureProgramInitHoldTime`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(this._injConfig.HeaterPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 昇温プログラム 指定行を設定する
        /// </summary>
        /// <param name="row">設定対象昇温行</param>
        /// <param name="rate">昇温速度</param>
        /// <param name="finalValue">到達温度</param>
        /// <param name="holdTime">保持時間</param>
        public void SetHeaterTemperatureProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // All three command names for the row are built before any value is sent. The row
            // encoding is left to the heater command builders rather than `FormatProgramCommand`.
            var heaterPort = this._injConfig.HeaterPort;
            string ratePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramRateCommand(heaterPort, row);
            string finalValuePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(heaterPort, row);
            string holdTimePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(heaterPort, row);
            // Writes rate, final temperature and hold time in that order, one command each.
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// 昇温プログラム 指定行を取得する
        /// </summary>
        /// <param name="row">取得対称行</param>
        /// <param name="rate">昇温速度</param>
        /// <param name="finalValue">到達温度</param>
        /// <param name="holdTime">保持時間</param>
        public void GetHeaterTemperatureProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads the three fields of one heater-program row, using the same command names that
            // `SetHeaterTemperatureProgram` builds.
            var heaterPort = this._injConfig.HeaterPort;
            string ratePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramRateCommand(heaterPort, row);
            string finalValuePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(heaterPort, row);
            string holdTimePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(heaterPort, row);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);
        }

        /// <summary>
        /// 注入口温度を設定する
        /// </summary>
        /// <param name="value">設定値</param>
        public void Set2ndHeaterTemperature(float value)
        {
            // The "2nd" heater methods repeat the heater methods above, but use `HeaterPortPre`
            // instead of `HeaterPort`, so they address the other heater.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPortPre);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口温度を取得する
        /// </summary>
        /// <returns>注入口温度</returns>
        public float Get2ndHeaterTemperature()
        {
            // Reads the setpoint of the second heater.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPortPre);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口温度を取得する
        /// </summary>
        /// <returns>モニタパラメータ値</returns>
        public float Monit2ndHeaterTemperature()
        {
            // The setpoint command of the second heater, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureCommand(this._injConfig.HeaterPortPre);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// 注入口の準備できたか判定
        /// </summary>
        /// <returns>true:Ready</returns>
        public bool IsReady2ndHeaterTemperature()
        {
            string cmd = "FRDY";
            // The mask comes from the second heater port's bit in the same `FRDY` word that the
            // first heater uses.
            ushort mask = (ushort)DALTENIX.Tools.NCBMTools.GetFRDYFlagValue(this._injConfig.HeaterPortPre);
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 注入口昇温プログラム FIRSTの初期保持時間を設定する
        /// </summary>
        /// <param name="value">設定値</param>
        public void Set2ndHeaterTemperatureProgramInitHoldTime(float value)
        {
            // The program initial hold time of the second heater, on `HeaterPortPre`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(this._injConfig.HeaterPortPre);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口昇温プログラム FIRSTの初期保持時間を取得する
        /// </summary>
        /// <returns>設定値</returns>
        public float Get2ndHeaterTemperatureProgramInitHoldTime()
        {
            // Reads back the second heater's program initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(this._injConfig.HeaterPortPre);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 昇温プログラム 指定行を設定する
        /// </summary>
        /// <param name="row">設定対象昇温行</param>
        /// <param name="rate">昇温速度</param>
        /// <param name="finalValue">到達温度</param>
        /// <param name="holdTime">保持時間</param>
        public void Set2ndHeaterTemperatureProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Builds all three row commands for the second heater before sending any value, just
            // as the first-heater version does.
            var heaterPort = this._injConfig.HeaterPortPre;
            string ratePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramRateCommand(heaterPort, row);
            string finalValuePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(heaterPort, row);
            string holdTimePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(heaterPort, row);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// 昇温プログラム 指定行を取得する
        /// </summary>
        /// <param name="row">取得対称行</param>
        /// <param name="rate">昇温速度</param>
        /// <param name="finalValue">到達温度</param>
        /// <param name="holdTime">保持時間</param>
        public void Get2ndHeaterTemperatureProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one program row of the second heater with the same builders as
            // `Set2ndHeaterTemperatureProgram`.
            var heaterPort = this._injConfig.HeaterPortPre;
            string ratePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramRateCommand(heaterPort, row);
            string finalValuePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(heaterPort, row);
            string holdTimePrm = DALTENIX.Tools.GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(heaterPort, row);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);
        }

        /// <summary>
        /// 注入口ガス流速を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetCarrierFlow(float value)
        {
            // Main-port carrier flow setpoint. This is the same command as the `CarFlow` code in
            // `GetCommand`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口ガス流速を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float GetCarrierFlow()
        {
            // Reads back the setpoint written by `SetCarrierFlow`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口ガス流速現在値を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float MonitCarrierFlow()
        {
            // The same flow command as the setpoint, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// 注入口ガス流速プログラムの初期保持時間を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetCarrierFlowProgramInitTime(float value)
        {
            // The initial time of the flow program on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口ガス流速プログラムの初期保持時間を取得
        /// </summary>
        /// <returns>注入口ガス流速プログラム</returns>
        public float GetCarrierFlowProgramInitTime()
        {
            // Reads back the flow program's initial time for the main port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口ガス流速プログラムを設定
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="rate">注入口内圧の昇圧速度</param>
        /// <param name="finalValue">注入口内圧の到達目標値</param>
        /// <param name="holdTime">注入口内圧の保持時間</param>
        public void SetCarrierFlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // All three names are built before any write. A row below 1 therefore throws in
            // `FormatProgramCommand` before anything is sent, so no row is left half-written. For
            // example, row 2 on port value 1 gives "F1R2", "F1F2" and "F1T2".
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("F{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("F{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("F{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// 注入口ガス流速プログラムを取得
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="rate">注入口内圧の昇圧速度</param>
        /// <param name="finalValue">注入口内圧の到達目標値</param>
        /// <param name="holdTime">注入口内圧の保持時間</param>
        public void GetCarrierFlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one flow-program row of the main port, using the same three formats as the
            // setter.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("F{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("F{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("F{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);

        }

        /// <summary>
        /// 注入口ガス流速を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetCarrier_R_Flow(float value)
        {
            // The R-side flow methods mirror the main-side ones, using the right/reference port
            // returned by the configuration.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.GetRightOrRefGasCarPort());
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口ガス流速を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float GetCarrier_R_Flow()
        {
            // Reads the R-side flow setpoint.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.GetRightOrRefGasCarPort());
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口ガス流速現在値を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float MonitCarrier_R_Flow()
        {
            // The R-side flow command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowCommand(this._injConfig.GetRightOrRefGasCarPort());
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// ガス流速プログラム初期保持時間を設定
        /// </summary>
        /// <param name="value">リファレンス/Rカラム流量値</param>
        public void SetCarrier_R_FlowProgramInitHoldTime(float value)
        {
            // The initial time of the R-side flow program. This is the same command as the
            // `CarRFlowProgITim2` code.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(this._injConfig.GetRightOrRefGasCarPort());
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// ガス流速プログラム初期保持時間を取得
        /// </summary>
        /// <returns>リファレンスガス/Rカラム流量</returns>
        public float GetCarrier_R_FlowProgramInitHoldTime()
        {
            // Reads back the R-side program's initial time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarFlowProgInitTimeCommand(this._injConfig.GetRightOrRefGasCarPort());
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// リファレンスガス/Rカラムガス流速プログラム設定
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void SetCarrier_R_FlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Uses the same "F" formats as the main-port flow program, so only the port digit in
            // the name differs between the two sides.
            var carPort = this._injConfig.GetRightOrRefGasCarPort();
            string ratePrm = FormatProgramCommand("F{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("F{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("F{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// リファレンスガス/Rカラムガス流速プログラム取得
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void GetCarrier_R_FlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one R-side flow-program row. The row is validated by `FormatProgramCommand`
            // before any read.
            var carPort = this._injConfig.GetRightOrRefGasCarPort();
            string ratePrm = FormatProgramCommand("F{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("F{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("F{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);
        }

        /// <summary>
        /// 注入口圧力を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetCarrierPressure(float value)
        {
            // Carrier pressure setpoint on the main flow port. This is the same command as the
            // `CarPress` code in `GetCommand`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPressCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口圧力を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float GetCarrierPressure()
        {
            // Reads back the pressure setpoint.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPressCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口圧力現在値を取得
        /// </summary>
        /// <returns>注入口圧力</returns>
        public float MonitCarrierPressure()
        {
            // The pressure command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPressCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// 注入口内圧プログラムの初期保持時間を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetCarrierPressureProgramInitHoldTime(float value)
        {
            // The pressure program's initial hold time on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPressProgInitTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 注入口内圧プログラムの初期保持時間を取得
        /// </summary>
        /// <returns>注入口内圧プログラム</returns>
        public float GetCarrierPressureProgramInitHoldTime()
        {
            // Reads back the pressure program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPressProgInitTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 注入口内圧プログラムを設定
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="rate">注入口内圧の昇圧速度</param>
        /// <param name="finalValue">注入口内圧の到達目標値</param>
        /// <param name="holdTime">注入口内圧の保持時間</param>
        public void SetCarrierPressureProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Pressure program rows use the "P" prefix. For example, row 10 on port value 2 gives
            // "P2RA", "P2FA" and "P2TA".
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("P{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("P{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("P{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// 注入口内圧プログラムを取得
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="rate">注入口内圧の昇圧速度</param>
        /// <param name="finalValue">注入口内圧の到達目標値</param>
        /// <param name="holdTime">注入口内圧の保持時間</param>
        public void GetCarrierPressureProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one pressure-program row with the same formats as the setter.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("P{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("P{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("P{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);

        }

        /// <summary>
        /// パージガス流量を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetPurgeFlow(float value)
        {
            // Purge flow setpoint on the main flow port. This is the same command as the
            // `PurgeFlow` code.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// パージガス流量を取得
        /// </summary>
        /// <returns>パージガス流量</returns>
        public float GetPurgeFlow()
        {
            // Reads back the purge flow setpoint.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// パージガス流量現在値を取得
        /// </summary>
        /// <returns>注入口ガス流速</returns>
        public float MonitPurgeFlow()
        {
            // The purge flow command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// パージ流量プログラム初期保持時間を設定
        /// </summary>
        /// <param name="value">パージ流量値</param>
        public void SetPurgeFlowProgramInitHoldTime(float value)
        {
            // The purge program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowProgInitTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// パージ流量プログラム初期保持時間を取得
        /// </summary>
        /// <returns>パージ流量</returns>
        public float GetPurgeFlowProgramInitHoldTime()
        {
            // Reads back the purge program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarPurgeFlowProgInitTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// パージ流量プログラム設定
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void SetPurgeFlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Purge program rows use the "G" prefix with the R, F and T letters. A row below 1
            // throws before any write.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("G{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("G{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("G{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// パージ流量プログラム取得
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void GetPurgeFlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one purge-program row.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("G{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("G{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("G{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);
        }

        /// <summary>
        /// カラム流量を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetColumnFlow(float value)
        {
            // Column flow setpoint on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// カラム流量を取得
        /// </summary>
        /// <returns>カラム流量</returns>
        public float GetColumnFlow()
        {
            // Reads back the column flow setpoint.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// カラム流量現在値を取得
        /// </summary>
        /// <returns>カラム流量</returns>
        public float MonitColumnFlow()
        {
            // The column flow command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// カラム流量プログラム初期保持時間を設定
        /// </summary>
        /// <param name="value">カラム流量値</param>
        public void SetColumnFlowProgamInitHoldTime(float value)
        {
            // The column-flow program's initial hold time. This is the same command as the
            // `CarColmFlowProgITime` code.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowProgInitTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// カラム流量プログラム初期保持時間を取得
        /// </summary>
        /// <returns>カラム流量</returns>
        public float GetColumnFlowProgramInitHoldTime()
        {
            // Reads back the column-flow program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarColumnFlowProgInitTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// カラム流量プログラム設定
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void SetColumnFlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Column-flow program rows use the "C" prefix. These are the formats
            // `GetCommandForProgram` uses for the `CarColmFlowProg` codes.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("C{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("C{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("C{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// カラム流量プログラム取得
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void GetColumnFlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one column-flow program row.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("C{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("C{1}F{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("C{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);

        }

        /// <summary>
        /// 直線速度を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetLinearVelocity(float value)
        {
            // Linear velocity setpoint on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 直線速度を取得
        /// </summary>
        /// <returns>直線速度</returns>
        public float GetLinearVelocity()
        {
            // Reads back the linear velocity setpoint.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 直線速度現在値を取得
        /// </summary>
        /// <returns>直線速度</returns>
        public float MonitLinearVelocity()
        {
            // The linear velocity command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// 直線速度プログラム初期保持時間を設定
        /// </summary>
        /// <param name="value">直線速度値</param>
        public void SetLinearVelocityProgramInitHoldTime(float value)
        {
            // The linear-velocity program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityProgInitTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 直線速度プログラム初期保持時間を取得
        /// </summary>
        /// <returns>直線速度プログラム初期保持時間</returns>
        public float GetLinearVelocityProgramInitHoldTime()
        {
            // Reads back the linear-velocity program's initial hold time.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarLinearVelocityProgInitTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 直線速度プログラム設定
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void SetLinearVelocityProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // The final value of a linear-velocity row uses the letter S. For example, row 3 on
            // port value 1 gives "V1R3", "V1S3" and "V1T3".
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("V{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("V{1}S{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("V{1}T{0}", row, carPort);
            this.SetValue<float>(ratePrm, rate);
            this.SetValue<float>(finalValuePrm, finalValue);
            this.SetValue<float>(holdTimePrm, holdTime);
        }

        /// <summary>
        /// 直線速度プログラム取得
        /// </summary>
        /// <param name="row">昇圧プログラム行</param>
        /// <param name="rate">昇圧速度</param>
        /// <param name="finalValue">到達値</param>
        /// <param name="holdTime">保持時間</param>
        public void GetLinearVelocityProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            // Reads one linear-velocity row using the same three formats, including the S letter
            // for the final value.
            var carPort = this._injConfig.FlowPort;
            string ratePrm = FormatProgramCommand("V{1}R{0}", row, carPort);
            string finalValuePrm = FormatProgramCommand("V{1}S{0}", row, carPort);
            string holdTimePrm = FormatProgramCommand("V{1}T{0}", row, carPort);
            rate = this.GetValue<float>(ratePrm);
            finalValue = this.GetValue<float>(finalValuePrm);
            holdTime = this.GetValue<float>(holdTimePrm);
        }

        /// <summary>
        /// スプリット比を設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetSplitRatio(float value)
        {
            // Split ratio setpoint on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitRatioCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// スプリット比を取得
        /// </summary>
        /// <returns>スプリット比</returns>
        public float GetSplitRatio()
        {
            // Reads back the split ratio.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitRatioCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// スプリット比現在値を取得
        /// </summary>
        /// <returns>スプリット比</returns>
        public float MonitSplitRatio()
        {
            // The split ratio command, read through `MonitValue`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitRatioCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// スプリット比プログラムを設定
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="time">プログラム行開始時間</param>
        /// <param name="splitRatio">スプリット比</param>
        public void SetSplitRatioProgram(Int16 row, float time, float splitRatio)
        {
            // A split-program row has only a start time (T) and a ratio (F). Both names are built
            // before either value is sent.
            var carPort = this._injConfig.FlowPort;
            string timePrm = FormatProgramCommand("S{1}T{0}", row, carPort);
            string splitRatioPrm = FormatProgramCommand("S{1}F{0}", row, carPort);
            this.SetValue<float>(timePrm, time);
            this.SetValue<float>(splitRatioPrm, splitRatio);
        }

        /// <summary>
        /// スプリット比プログラムを取得
        /// </summary>
        /// <param name="row">プログラム行</param>
        /// <param name="time">プログラム行開始時間</param>
        /// <param name="splitRatio">スプリット比</param>
        public void GetSplitRatioProgram(Int16 row, out float time, out float splitRatio)
        {
            // Reads the time and ratio of one split-program row.
            var carPort = this._injConfig.FlowPort;
            string timePrm = FormatProgramCommand("S{1}T{0}", row, carPort);
            string splitRatioPrm = FormatProgramCommand("S{1}F{0}", row, carPort);
            time = this.GetValue<float>(timePrm);
            splitRatio = this.GetValue<float>(splitRatioPrm);
        }

        /// <summary>
        /// 注入口(内圧一定)が準備できたか判定
        /// </summary>
        /// <returns>true:Ready</returns>
        public bool IsReadyCarrierFlow()
        {
            // The same test as `IsReadyMonitparameter` applies for the main carrier codes: it
            // checks the main port's carrier flag in `AFRD`.
            string cmd = "AFRD";
            ushort mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, true);
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 注入口(内圧一定)のリファレンスガス/Rカラムが準備できたか
        /// </summary>
        /// <returns>true:Ready</returns>
        public bool IsReadyCarrier_R_Flow()
        {
            // Tests the R port's carrier flag in `AFRD`, as `IsReadyMonitparameter` does for the R
            // codes.
            string cmd = "AFRD";
            ushort mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.GetRightOrRefGasCarPort(), true);
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 注入口(内圧一定)のパージガスが準備できたか判定
        /// </summary>
        /// <returns>true:Ready</returns>
        public bool IsReadyPurgeFlow()
        {
            // Tests the main port's non-carrier (purge) flag in `AFRD`.
            string cmd = "AFRD";
            ushort mask = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(this._injConfig.FlowPort, false);
            ushort comp = this.MonitValue<ushort>(cmd);
            bool isReady = ((comp & mask) != 0);

            return isReady;
        }

        /// <summary>
        /// 注入モードを設定する
        /// </summary>
        /// <param name="value">注入モード</param>
        public void SetSplitMode(GC2Def.SPLMode value)
        {
            // Modes are sent as their 16-bit integer values, so the values of `SPLMode` must match
            // the firmware's numbering.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)value));
        }

        /// <summary>
        /// 注入モードを取得する
        /// </summary>
        /// <returns>注入モード</returns>
        public GC2Def.SPLMode GetSplitMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitModeCommand(this._injConfig.FlowPort);
            Int16 value = this.GetValue<Int16>(cmd);
            // `Enum.ToObject` accepts any numeric value. A number with no matching member comes
            // back as an unnamed `SPLMode` value rather than causing an error.
            return (GC2Def.SPLMode)Enum.ToObject(typeof(GC2Def.SPLMode), value);
        }

        /// <summary>
        /// フロー制御モードを設定する
        /// </summary>
        /// <param name="value">フロー制御モード</param>
        public void SetFlowCtrlMode(GC2Def.CarrierFlowCtrlMode value)
        {
            // The flow control mode is sent as its `Int16` value on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarCtrlModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)value));
        }

        /// <summary>
        /// フロー制御モードを取得する
        /// </summary>
        /// <returns>フロー制御モード</returns>
        public GC2Def.CarrierFlowCtrlMode GetFlowCtrlMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarCtrlModeCommand(this._injConfig.FlowPort);
            Int16 value = this.GetValue<Int16>(cmd);
            // Converts the stored number back into the mode enum. Undefined numbers are not
            // rejected.
            return (GC2Def.CarrierFlowCtrlMode)Enum.ToObject(typeof(GC2Def.CarrierFlowCtrlMode), value);
        }

        /// <summary>
        /// カラム入口圧力現在値を取得する
        /// </summary>
        /// <returns>カラム入口圧力</returns>
        public float MonitPrimaryPressure()
        {
            // Primary pressure is only monitored. There is no matching setter or `GetValue` reader
            // here.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarMonitPrimaryPressureCommand(this._injConfig.FlowPort);
            return this.MonitValue<float>(cmd);
        }

        /// <summary>
        /// クライオ使用設定を設定する
        /// </summary>
        /// <param name="use"></param>
        public void SetUseCRG(bool use)
        {
         
            // Sets only bit 1 of the `CRGC` word, as `SetParameter` does for the cryo code, but
            // writes the word as a `ushort` instead of a float.
            ushort v = 0;
            
            const string cmd = "CRGC";
            // true maps to 0x0002 and false to 0, the bit that `GetUseCRG` tests.
            ushort flag = (ushort)(use ? 0x0002 : 0x0000);

            if (this.IsDirectMode())
            {
                // In direct mode the current word is read with `GetValue`, and bit 1 is cleared
                // before the new flag is OR-ed in. For example, an existing 0x05 with `use` set
                // becomes 0x07.
                ushort org = this.GetValue<ushort>(cmd);
                org &= unchecked((ushort)~0x0002);

                ushort comp = (ushort)(org | flag);
                v = comp;
            }
            else if (this._param.HasValueForDownload(cmd))
            {
                // Outside direct mode, the existing word comes from the pending download values,
                // when the parameter store holds one.
                ushort org = this._param.GetValueForDownload<ushort>(cmd);
                org &= unchecked((ushort)~0x0002);
                ushort comp = (ushort)(org | flag);
                v = comp;
            }
            
            // Sends the merged flag word as a 16-bit value.
            this.SetValue<ushort>(cmd, v);
        }

        /// <summary>
        /// クライオ使用設定を取得する
        /// </summary>
        public bool GetUseCRG()
        {
            // Reads `CRGC` and reports bit 1. For example, 0x02 or 0x03 gives true, and 0x01 gives
            // false.
            const string cmd = "CRGC";
            ushort flag = this.GetValue<ushort>(cmd);
            bool result = (0 != (flag & 0x0002)) ? true: false;
            return result;
        }

        /// <summary>
        /// 高圧注入モード設定を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetHighPressInjMode(GC2Def.HighPressInjMode value)
        {
            // High-pressure injection mode on the main flow port, sent as `Int16`.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)value));
        }

        /// <summary>
        /// 高圧注入モードを取得する
        /// </summary>
        /// <returns>高圧注入モード</returns>
        public GC2Def.HighPressInjMode GetHighPressInjMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressModeCommand(this._injConfig.FlowPort);
            Int16 value = this.GetValue<Int16>(cmd);
            // Undefined stored numbers come back as unnamed enum values rather than raising an
            // error.
            return (GC2Def.HighPressInjMode)Enum.ToObject(typeof(GC2Def.HighPressInjMode), value);
        }

        /// <summary>
        /// 高圧注入圧力を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetHighPressInjPressure(float value)
        {
            // High-pressure injection pressure on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressPressCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 高圧注入圧力を取得する
        /// </summary>
        /// <returns>高圧注入圧力</returns>
        public float GetHighPressInjPressure()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressPressCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// 高圧注入時間を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetHighPressInjTime(float value)
        {
            // High-pressure injection time on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 高圧注入時間を取得する
        /// </summary>
        /// <returns>高圧注入時間</returns>
        public float GetHighPressInjTime()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarHighPressTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// キャリアガス節約モードを設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetCarrierGasSaveMode(GC2Def.CarrierGasSaveMode value)
        {
            // Gas-save mode is sent as its `Int16` enum value on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)value));
        }

        /// <summary>
        /// キャリアガス節約モードを取得する
        /// </summary>
        /// <returns>キャリアガス節約モード</returns>
        public GC2Def.CarrierGasSaveMode GetCarrierGasSaveMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveModeCommand(this._injConfig.FlowPort);
            Int16 value = this.GetValue<Int16>(cmd);
            // Converts the stored number back into `CarrierGasSaveMode` without validating it.
            return (GC2Def.CarrierGasSaveMode)Enum.ToObject(typeof(GC2Def.CarrierGasSaveMode), value);
        }

        /// <summary>
        /// キャリアガス節約時スプリット比を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetCarrierGasSaveSplitRatio(float value)
        {
            // Split ratio used during gas saving, on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveRatioCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// キャリアガス節約時スプリット比を取得する
        /// </summary>
        /// <returns>キャリアガス節約時スプリット比</returns>
        public float GetCarrierGasSaveSplitRatio()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveRatioCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// キャリアガス節約時スプリット時間を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetCarrierGasSaveTime(float value)
        {
            // Gas-save time on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// キャリアガス節約時スプリット時間を取得する
        /// </summary>
        /// <returns>キャリアガス節約時スプリット時間</returns>
        public float GetCarrierGasSaveTime()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarGasSaveTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// スプリットパラメータ固定モードを設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetSplitterFixMode(GC2Def.SplitterFixMode value)
        {
            // Splitter fix mode is sent as its `Int16` enum value.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)value));
        }

        /// <summary>
        /// スプリットパラメータ固定モードを取得する
        /// </summary>
        /// <returns>スプリットパラメータ固定モード</returns>
        public GC2Def.SplitterFixMode GetSplitterFixMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixModeCommand(this._injConfig.FlowPort);
            Int16 value = this.GetValue<Int16>(cmd);
            // Converts the stored number back into `SplitterFixMode` without validating it.
            return (GC2Def.SplitterFixMode)Enum.ToObject(typeof(GC2Def.SplitterFixMode), value);
        }

        /// <summary>
        /// スプリットパラメータ固定時間を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetSplitterFixTime(float value)
        {
            // Splitter fix time on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// スプリットパラメータ固定時間を取得する
        /// </summary>
        /// <returns>スプリットパラメータ固定時間</returns>
        public float GetSplitterFixTime()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSplitterFixTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// ガス冷却ファンのON/OFFを設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetFanOn(bool value)
        {
            // The fan switch is a fixed command, independent of port, and is sent as the integer 1
            // or 0.
            string cmd = "OCIF";
            this.SetValue<Int32>(cmd, value ? 1 : 0);
        }

        /// <summary>
        /// ガス冷却ファンのON/OFFの取得
        /// </summary>
        /// <returns>true:ON/false:OFF</returns>
        public bool GetFanOn()
        {
            string cmd = "OCIF";
            int v = this.GetValue<Int32>(cmd);

            // Only exactly 1 counts as on. For example, a stored 2 reports false.
            if (v != 1) return false;

            return true;
        }

        /// <summary>
        /// ガス冷却ファンON温度を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetFanTemperature(float value)
        {
            // The fan switch-on temperature, a fixed command independent of port.
            string cmd = "PTVF";
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// ガス冷却ファンON温度を取得する
        /// </summary>
        /// <returns>ON温度</returns>
        public float GetFanTemperature()
        {
            string cmd = "PTVF";
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// バックフラッシュモードを設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetBackFlushMode(bool value)
        {
            // Back-flush is sent as the 16-bit value 1 or 0 on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarBackFlushModeCommand(this._injConfig.FlowPort);
            this.SetValue<Int16>(cmd, ((Int16)(value ? 1 : 0)));
        }

        /// <summary>
        /// バックフラッシュモードを取得する
        /// </summary>
        /// <returns>true: 有効/false: 無効</returns>
        public bool GetBackFlushMode()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarBackFlushModeCommand(this._injConfig.FlowPort);
            Int16 v = this.GetValue<Int16>(cmd);

            // As with the fan, only a stored value of exactly 1 reports true.
            if (v != 1) return false;

            return true;
        }

        /// <summary>
        /// SPLIT/SLIT SPLIT ON時間を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetSamplingTime(float value)
        {
            // Sampling time on the main flow port.
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSamplingTimeCommand(this._injConfig.FlowPort);
            this.SetValue<float>(cmd, value);
        }

        /// <summary>
        /// SPLIT/SLIT SPLIT ON時間を取得する
        /// </summary>
        /// <returns>SPLIT/SLIT SPLIT ON時間</returns>
        public float GetSamplingTime()
        {
            string cmd = DALTENIX.Tools.GetFwCmd.GetCarSamplingTimeCommand(this._injConfig.FlowPort);
            return this.GetValue<float>(cmd);
        }

        /// <summary>
        /// キャリアガスのON/OFFを設定する
        /// </summary>
        /// <param name="onOff"></param>
        public void CarrierFlowOnOff(bool onOff)
        {
            // Unlike `SetControlOnOff`, this applies the carrier flag to both the main and the
            // right/reference port, through `FlowOnOff`.
            this.FlowOnOff(onOff, true);
        }

        /// <summary>
        /// キャリアガスのON/OFFを取得する
        /// </summary>
        /// <returns></returns>
        public bool IsCarrierFlowOnOff()
        {
            // True if either side's carrier flag is set.
            return this.IsFlowOnOff(true);
        }

        /// <summary>
        /// パージガスのON/OFFを設定する
        /// </summary>
        /// <param name="onOff"></param>
        public void PurgeFlowOnOff(bool onOff)
        {
            // Switches the non-carrier (purge) flag of both ports, through `FlowOnOff`.
            this.FlowOnOff(onOff, false);
        }

        /// <summary>
        /// パージガスのON/OFFを取得する
        /// </summary>
        /// <returns></returns>
        public bool IsPurgeFlowOnOff()
        {
            // True if either side's purge flag is set.
            return this.IsFlowOnOff(false);
        }

        /// <summary>
        /// Changes the chosen controller flag of every configured port in one read-modify-write of
        /// `FCON`. For example, with main flag 0x01, R flag 0x04 and current 0x10, "on" writes 0x15
        /// and "off" writes 0x10.
        /// </summary>
        private void FlowOnOff(bool on, bool isCarrier)
        {
            // Records whether at least one port was configured, so the word is written back only
            // when something was applied.
            bool findTarget = false;

            const string cmd = "FCON";
            // Force-direct read of the full word, so bits belonging to other controllers are
            // written back as they were.
            uint current = base.GetValue_ForceDirect<uint>(cmd);

            // Reused for the main port first and then for the right/reference port.
            GC2Def.CARPort cp = default(GC2Def.CARPort);

            // 左側・MAIN側
            cp = this._injConfig.FlowPort;
            // A port of `None` is skipped, so a configuration with only a main side changes only
            // one bit.
            if (cp != GC2Def.CARPort.None)
            {
                // The flag is narrowed to 16 bits, then widened to `uint`. Clearing with `~flag`
                // therefore leaves all other bits of the 32-bit word intact.
                uint flag = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(cp, isCarrier);
                if (on) { current |= flag; }
                else { current &= ~flag; }

                findTarget = true;
            }

            // 右側・REF側
            cp = this._injConfig.GetRightOrRefGasCarPort();
            // The right/reference side is applied to the same `current` word, so both changes go
            // out in a single write.
            if (cp != GC2Def.CARPort.None)
            {
                uint flag = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(cp, isCarrier);
                if (on) { current |= flag; }
                else { current &= ~flag; }

                findTarget = true;
            }

            // If both ports are `None`, nothing is written.
            if (findTarget)
            {
                base.SetValue_ForceDirect<uint>(cmd, current);
            }
        }

        /// <summary>
        /// Reports whether the chosen flag is set for either configured port. A port of `None`
        /// counts as off.
        /// </summary>
        private bool IsFlowOnOff(bool isCarrier)
        {
            const string cmd = "FCON";
            // Reads `FCON` with the ordinary `GetValue`, whereas `FlowOnOff` writes it with the
            // force-direct accessors.
            uint v = this.GetValue<uint>(cmd);

            GC2Def.CARPort cp = default(GC2Def.CARPort);

            bool leftOrMain = false;
            cp = this._injConfig.FlowPort;
            if (cp != GC2Def.CARPort.None)
            {
                // The flag is narrowed to 16 bits before the test, as on the write side.
                var f = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(cp, isCarrier);
                // Set when any bit of the main port's flag is present in the word. For example,
                // 0x15 with flag 0x01 gives true.
                leftOrMain = (v & f) != 0;
            }

            bool rightOrRef = false;
            cp = this._injConfig.GetRightOrRefGasCarPort();
            if (cp != GC2Def.CARPort.None)
            {
                // The same test for the right/reference port, done on the same word.
                var f = (ushort)DALTENIX.Tools.NCBMTools.GetCarrierFlowControllerControlFlagValue(cp, isCarrier);
                rightOrRef = (v & f) != 0;
            }

            // Equivalent to `leftOrMain || rightOrRef`. For example, main off and R on gives true.
            bool isOnOff = leftOrMain ? true : rightOrRef;

            return isOnOff;
        }

        /// <summary>
        /// 使用回数取得コンテキスト設定値取得
        /// </summary>
        /// <param name="counterID">指定取得カウンターID</param>
        /// <returns>カウンター値</returns>
        public int MonitUsedCount(GC2Def.InjCounterID counterID)
        {
            // Selects the counter command: septum or insert, for the left side (main flow port) or
            // the right side (right/reference port). It is then read from the monitor object.
            string cmd = string.Empty;
            #region 指定IDに応じたコマンド設定
            switch (counterID)
            {
                // The L counters address the main flow port.
                case GC2Def.InjCounterID.Septum_L:
                    cmd = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountMonitCommand(this._injConfig.FlowPort);
                    break;
                case GC2Def.InjCounterID.Insert_L:
                    cmd = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountMonitCommand(this._injConfig.FlowPort);
                    break;
                // The R counters address the right/reference port.
                case GC2Def.InjCounterID.Septum_R:
                    cmd = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountMonitCommand(this._injConfig.GetRightOrRefGasCarPort());
                    break;
                case GC2Def.InjCounterID.Insert_R:
                    cmd = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountMonitCommand(this._injConfig.GetRightOrRefGasCarPort());
                    break;
            }
            #endregion

            // Reads through `_monit` directly rather than the base accessors. For an ID with no
            // case above, `cmd` is still empty when it is passed here.
            int counter = this._monit.GetValue<Int32>(cmd);
            return counter;
        }

        /// <summary>
        /// クライオガスのクーラント使用時間を[sec]で取得
        /// </summary>
        /// <returns>クーラント使用時間[sec]</returns>
        public int MonitCRGCoolantTime()
        {
            // The coolant timer is read only when the heater port is `INJ2`. Any other heater port
            // throws before the read.
            if (this._injConfig.HeaterPort != GC2Def.HeaterPort.INJ2)
            {
                throw new InvalidOperationException();
            }
            const string cmd = "CLAC";

            // The stored value is in milliseconds.
            int msec = this._monit.GetValue<Int32>(cmd);
            // Integer division truncates toward zero. For example, 2999 ms becomes 2 s.
            int sec = msec / 1000;

            return sec;
        }

        /// <summary>
        /// 使用回数取得コンテキスト設定値初期化
        /// </summary>
        /// <param name="counterID">使用回数取得コンテキスト種別ID</param>
        public void ResetUsedCount(GC2Def.InjCounterID counterID)
        {
            // Picks the value that identifies which counter to clear: septum or insert, left or
            // right. It starts as `CAR1Insert`, so an ID without a case clears that counter.
            DALTENIX.Def.CLASValue clas = DALTENIX.Def.CLASValue.CAR1Insert;
            switch (counterID)
            {
                case GC2Def.InjCounterID.Septum_L:
                    // The septum counters take their value from the port of the chosen side: the
                    // main port for L, and the right/reference port on the next case.
                    clas = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountCLASValue(this._injConfig.FlowPort);//SEPTUM_ON計数
                    break;
                case GC2Def.InjCounterID.Septum_R:
                    clas = DALTENIX.Tools.GetFwCmd.GetCarSeptumUsedCountCLASValue(this._injConfig.GetRightOrRefGasCarPort());//SEPTUM_ON計数
                    break;
                case GC2Def.InjCounterID.Insert_L:
                    // The insert counters follow the same main-or-R port selection as the septum
                    // counters.
                    clas = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountCLASValue(this._injConfig.FlowPort);//INSERT_ON計数
                    break;
                case GC2Def.InjCounterID.Insert_R:
                    clas = DALTENIX.Tools.GetFwCmd.GetCarInsertUsedCountCLASValue(this._injConfig.GetRightOrRefGasCarPort());//INSERT_ON計数
                    break;
            }

            // All four resets send the same `CLAS` command. Only the integer value of the selected
            // enum member says which counter is cleared.
            this._gcCmd.SetValue<int>("CLAS", (int)clas);
        }

        /// <summary>
        /// クライオガスのクーラント使用時間を初期化
        /// </summary>
        public void ResetCRGCoolantTime()
        {
            // The same `INJ2` guard as `MonitCRGCoolantTime`, so the reset is never run on another
            // heater port.
            if (this._injConfig.HeaterPort != GC2Def.HeaterPort.INJ2)
            {
                throw new InvalidOperationException();
            }
            // Resets by executing `CLAC` with no value, the same command name
            // `MonitCRGCoolantTime` reads.
            this._gcCmd.CmdExec("CLAC");
        }
        #endregion


    }
}
