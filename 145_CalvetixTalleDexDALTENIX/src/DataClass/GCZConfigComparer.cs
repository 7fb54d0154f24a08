/*
 * Compares two GCZConfig objects, one for the instrument and one for the control module, section
 * by section, and can build a control-module config that follows the instrument side. Each Compare
 * method reads the matching section from both configs, logs every field that differs through
 * LogDifference, and returns DifferentConfigFlags bits; the section methods also return the port
 * numbers or indexes that differ. AdjustConfig runs every comparison, then copies the instrument
 * values into a new config, whole entries for the ports found, field by field for general, AOC and
 * AFT data. Line consistency is checked against instrument parts or against queried command bit
 * masks, depending on the constructor used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// 装置情報と制御モジュール情報の比較クラス
    /// </summary>
    public class GCZConfigComparer
    {
        #region private
        /// <summary>装置情報</summary>
        private GCZConfig _instConfig = null;
        /// <summary>制御モジュール情報</summary>
        private GCZConfig _config = null;
        /// <summary>コマンドの値</summary>
        private Dictionary<string, int> _dictCommandValue = null;
        /// <summary>LineInfo無しブロックの確認を、取得済みのコマンドの値を使うかどうか</summary>
        private bool _checkInvalidLineInfoWithCommand = false;
        #endregion private

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instConfig">装置情報</param>
        /// <param name="config">制御モジュール情報</param>
        public GCZConfigComparer(GCZConfig instConfig, GCZConfig config)
        {
            // No command dictionary is kept and the flag stays false, so IsInvalidLineInfo always
            // uses the instrument-config lookup in IsInvalidLineInfo_NoUseCommand rather than the
            // bit masks.
            _instConfig = instConfig;
            _config = config;
            _dictCommandValue = null;
            _checkInvalidLineInfoWithCommand = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instConfig">装置情報</param>
        /// <param name="config">制御モジュール情報</param>
        /// <param name="dictCommandValue">コマンドの値</param>
        internal GCZConfigComparer(GCZConfig instConfig, GCZConfig config, Dictionary<string, int> dictCommandValue)
        {
            // Sets the flag, so IsInvalidLineInfo checks lines against the QCLC, QDLC and QALC
            // masks in dictCommandValue. If null is passed here, that check logs a warning and
            // reports no line problem instead of falling back to the instrument lookup.
            _instConfig = instConfig;
            _config = config;
            _dictCommandValue = dictCommandValue;
            _checkInvalidLineInfoWithCommand = true;
        }

        #endregion Constructor

        #region Method
        /// <summary>
        /// 装置情報とPC上の情報を比較して違いを検索する
        /// </summary>
        /// <returns>発見した違いのフラグ</returns>
        public DifferentConfigFlags CompareInstallInfo()
        {
            // Every section comparison runs, even after an earlier one has found a difference, so
            // all differences get logged and all flag bits are ORed into the result. For example,
            // a ROM version change plus one differing detector gives GCRomVersion | Detector.
            DifferentConfigFlags ret = DifferentConfigFlags.None;

            // GC単体の違い
            ret |= this.CompareGCGeneralInstallInfo();

            // AOCの違い
            ret |= this.CompareAOCInstallInfo();

            // Injセクション情報の違い
            List<InjNo> differentInjNos;
            // The port and index lists are only needed by AdjustConfig; this method collects them
            // through the out parameters and then drops them.
            ret |= this.CompareInjInstallInfo(out differentInjNos);

            // Detセクション情報の違い
            List<DetNo> differentDetNos;
            ret |= this.CompareDetInstallInfo(out differentDetNos);

            // Heaterセクション情報の違い
            List<HeaterPort> differentHeaterPorts;
            ret |= this.CompareHeaterInstallInfo(out differentHeaterPorts);

            // APC Flowセクション情報の違い
            List<FlowPort_General> differentAPCPorts;
            ret |= this.CompareAPCFlowInstallInfo(out differentAPCPorts);

            // AFTセクション情報の違い
            List<Int32> differentAFTIndexes;
            ret |= this.CompareAFTInstallInfo(out differentAFTIndexes);

            // None means no compared field differs and no line problem was found. Any other value
            // is the bitwise OR of the flags from each section.
            return ret;
        }

        /// <summary>
        /// 装置情報に合わせて制御モジュール情報を修正する
        /// </summary>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        public void AdjustConfig(out GCZConfig adjustedConfig)
        {
            // The result starts as a GCZConfig built from _config. The Adjust methods below write
            // the instrument values into that object through its Set calls.
            adjustedConfig = new GCZConfig(_config);

            // The comparisons run again here and not through CompareInstallInfo, because the lists
            // of differing ports they return are needed to choose what to copy. The difference
            // logs and line-check warnings are written again on each call.
            DifferentConfigFlags diffFlags = DifferentConfigFlags.None;

            // GC単体の違い
            diffFlags |= this.CompareGCGeneralInstallInfo();

            // AOCの違い
            diffFlags |= this.CompareAOCInstallInfo();

            // Injセクション情報の違い
            List<InjNo> differentInjNos;
            diffFlags |= this.CompareInjInstallInfo(out differentInjNos);

            // Detセクション情報の違い
            List<DetNo> differentDetNos;
            diffFlags |= this.CompareDetInstallInfo(out differentDetNos);

            // Heaterセクション情報の違い
            List<HeaterPort> differentHeaterPorts;
            diffFlags |= this.CompareHeaterInstallInfo(out differentHeaterPorts);

            // APC Flowセクション情報の違い
            List<FlowPort_General> differentAPCPorts;
            diffFlags |= this.CompareAPCFlowInstallInfo(out differentAPCPorts);

            // AFTセクション情報の違い
            List<Int32> differentAFTIndexes;
            diffFlags |= this.CompareAFTInstallInfo(out differentAFTIndexes);

            // With no difference at all, the caller gets _config itself, not the constructed copy,
            // so the caller must not treat the output as a separate object in that case.
            if (diffFlags == DifferentConfigFlags.None)
            {
                adjustedConfig = _config;
                return;
            }

            // GC単体
            this.AdjustGeneralConfig(ref adjustedConfig);

            // AOCの違い
            this.AdjustAOCConfig(ref adjustedConfig);

            // Injセクション
            foreach (InjNo injNo in differentInjNos)
            {
                // AdjustGeneralConfig and AdjustAOCConfig above run whenever any flag is set, even
                // if, say, only one detector differs. These loops replace only the ports and
                // indexes the compare step listed, so matching sections keep their control-module
                // values.
                this.AdjustInjConfig(injNo, ref adjustedConfig);
            }

            // Detセクション
            foreach (DetNo detNo in differentDetNos)
            {
                // Each detector number in the list gets its whole entry replaced with one built
                // from the instrument detector config.
                this.AdjustDetConfig(detNo, ref adjustedConfig);
            }

            // Heaterセクション
            foreach (HeaterPort port in differentHeaterPorts)
            {
                // Ports reach this list only if their ForUse, UnitType or Position differed. Oven
                // and None never appear because the compare step skips them.
                this.AdjustHeaterConfig(port, ref adjustedConfig);
            }

            // APC Flowセクション
            foreach (FlowPort_General port in differentAPCPorts)
            {
                // The APC ports listed had a difference in UnitType, ForUse or Slot.
                this.AdjustAPCConfig(port, ref adjustedConfig);
            }

            // AFTセクション
            foreach (Int32 aftIndex in differentAFTIndexes)
            {
                // The indexes run from 0 to 3. Only AFTType and APCPort are copied for each, as
                // AdjustAFTConfig shows.
                this.AdjustAFTConfig(aftIndex, ref adjustedConfig);
            }
        }

        /// <summary>
        /// GC単体情報の違いをチェックする
        /// </summary>
        /// <returns>GC単体の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareGCGeneralInstallInfo()
        {
            // General settings are read from both configs through GetGCConfig. Fields fall into
            // three groups: ROM versions, which set GCRomVersion; the serial number, which sets
            // GCSerialNo; and physical parameters, which together set only one GCGeneral bit.
            GCZGeneralConfig instGeneral = null;
            _instConfig.GetGCConfig(out instGeneral);

            GCZGeneralConfig pcGeneral = null;
            _config.GetGCConfig(out pcGeneral);

            DifferentConfigFlags ret = DifferentConfigFlags.None;

            // ROM Version
            if (instGeneral.GCType.ROMVersion != pcGeneral.GCType.ROMVersion)
            {
                // A string or value mismatch in the main ROM version sets GCRomVersion. The six
                // flow ROM version checks below set this same bit, so the caller cannot tell which
                // version changed except from the log.
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "ROMVersion",
                                    instGeneral.GCType.ROMVersion,
                                    pcGeneral.GCType.ROMVersion);
            }

            // ROMVersionが違って見えているとき、制御モジュール情報を修正するために装置情報としてSerialNoもチェックする
            if (instGeneral.GCType.SerialNo != pcGeneral.GCType.SerialNo)
            {
                // The serial number has its own flag bit. A serial mismatch is reported even when
                // every ROM version matches.
                ret |= DifferentConfigFlags.GCSerialNo;
                this.LogDifference(DifferentConfigFlags.GCSerialNo,
                                    "GCSerialNo",
                                    instGeneral.GCType.SerialNo,
                                    pcGeneral.GCType.SerialNo);
            }

            // 制御モジュールにパラメータが無いので、ハードウェア情報が異なったために
            // 制御モジュール情報に書き込むパラメータ（H/W調整、機能フラグ、ライン設定を除く）のどれか1つでも
            // 全部GaGの違いにする
            bool isPhysicalParameterDifferent = false;

            // CRG
            if (instGeneral.CRG != pcGeneral.CRG)
            {
                // Physical parameter differences are only recorded here and logged with the
                // GCGeneral label. The bit is added once after every such field has been compared,
                // so the log lists each differing field while the result holds a single bit.
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "CRG", instGeneral.CRG, pcGeneral.CRG);
            }

            // ECD最大温度
            if (instGeneral.ECDMaxTemp != pcGeneral.ECDMaxTemp)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "ECDMaxTemp",
                                    instGeneral.ECDMaxTemp,
                                    pcGeneral.ECDMaxTemp);
            }

            // 冷却FAN
            if (instGeneral.Fan != pcGeneral.Fan)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "Fan",
                                    instGeneral.Fan,
                                    pcGeneral.Fan);
            }

            // APC/AFC主配管制御 ROMバージョン1
            if (instGeneral.FlowROMVersion1 != pcGeneral.FlowROMVersion1)
            {
                // Flow ROM version 1 is grouped with the GC ROM version rather than with the
                // physical parameters, so a difference only here still yields GCRomVersion.
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion1", instGeneral.FlowROMVersion1, pcGeneral.FlowROMVersion1);
            }

            // APC/AFC主配管制御 ROMバージョン2
            if (instGeneral.FlowROMVersion2 != pcGeneral.FlowROMVersion2)
            {
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion2", instGeneral.FlowROMVersion2, pcGeneral.FlowROMVersion2);
            }

            // APC/AFC主配管制御 ROMバージョン3
            if (instGeneral.FlowROMVersion3 != pcGeneral.FlowROMVersion3)
            {
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion3", instGeneral.FlowROMVersion3, pcGeneral.FlowROMVersion3);
            }

            // APC/AFC主配管制御 ROMバージョン4
            if (instGeneral.FlowROMVersion4 != pcGeneral.FlowROMVersion4)
            {
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion4", instGeneral.FlowROMVersion4, pcGeneral.FlowROMVersion4);
            }

            // APC/AFC主配管制御 ROMバージョン5
            if (instGeneral.FlowROMVersion5 != pcGeneral.FlowROMVersion5)
            {
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion5", instGeneral.FlowROMVersion5, pcGeneral.FlowROMVersion5);
            }

            // APC/AFC主配管制御 ROMバージョン6
            if (instGeneral.FlowROMVersion6 != pcGeneral.FlowROMVersion6)
            {
                ret |= DifferentConfigFlags.GCRomVersion;
                this.LogDifference(DifferentConfigFlags.GCRomVersion,
                                    "FlowROMVersion6", instGeneral.FlowROMVersion6, pcGeneral.FlowROMVersion6);
            }

            // Non-Voltage Relay Type
            if (instGeneral.Relay != pcGeneral.Relay)
            {
                // The relay type is a physical parameter like CRG, ECDMaxTemp and Fan above, and
                // shares the one GCGeneral bit with them.
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "Relay", instGeneral.Relay, pcGeneral.Relay);
            }

            // DAFC
            if (instGeneral.UseDAFC != pcGeneral.UseDAFC)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "UseDAFC", instGeneral.UseDAFC, pcGeneral.UseDAFC);
            }

            // MS
            if (instGeneral.UseMS != pcGeneral.UseMS)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "UseMS", instGeneral.UseMS, pcGeneral.UseMS);
            }

            // 主配管制御 1
            if (instGeneral.FlowType1 != pcGeneral.FlowType1)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType1", instGeneral.FlowType1, pcGeneral.FlowType1);
            }

            // 主配管制御 2
            if (instGeneral.FlowType2 != pcGeneral.FlowType2)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType2", instGeneral.FlowType2, pcGeneral.FlowType2);
            }

            // 主配管制御 3
            if (instGeneral.FlowType3 != pcGeneral.FlowType3)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType3", instGeneral.FlowType3, pcGeneral.FlowType3);
            }

            // 主配管制御 4
            if (instGeneral.FlowType4 != pcGeneral.FlowType4)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType4", instGeneral.FlowType4, pcGeneral.FlowType4);
            }

            // 主配管制御 5
            if (instGeneral.FlowType5 != pcGeneral.FlowType5)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType5", instGeneral.FlowType5, pcGeneral.FlowType5);
            }

            // 主配管制御 6
            if (instGeneral.FlowType6 != pcGeneral.FlowType6)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "FlowType6", instGeneral.FlowType6, pcGeneral.FlowType6);
            }

            // 主配管最大背圧
            if (instGeneral.PressureMaxKPa != pcGeneral.PressureMaxKPa)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "PressureMaxKPa", instGeneral.PressureMaxKPa, pcGeneral.PressureMaxKPa);
            }

            // ガス流量計算タイプ
            if (instGeneral.GasFlowCalcType != pcGeneral.GasFlowCalcType)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "GasFlowCalcType", instGeneral.GasFlowCalcType, pcGeneral.GasFlowCalcType);
            }

            // He社内規格圧ポート 1
            if (instGeneral.HePort1 != pcGeneral.HePort1)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "HePort1", instGeneral.HePort1, pcGeneral.HePort1);
            }

            // He社内規格圧ポート 2
            if (instGeneral.HePort2 != pcGeneral.HePort2)
            {
                isPhysicalParameterDifferent = true;
                this.LogDifference(DifferentConfigFlags.GCGeneral,
                                    "HePort2", instGeneral.HePort2, pcGeneral.HePort2);
            }

            // 物理パラメータ
            if (isPhysicalParameterDifferent)
            {
                // Example: if Fan and FlowType3 both differ, two log lines are written, and only
                // GCGeneral is added here.
                ret |= DifferentConfigFlags.GCGeneral;
            }

            // ラインの不整合
            ret |= this.IsInvalidLineInfo();

            // The result also includes the line check just above. It runs in whichever mode the
            // constructor chose, and it adds LineInfoInvalidUnit when a line refers to a part that
            // fails that check.
            return ret;
        }

        /// <summary>
        /// ラインに不整合が無いか確認する（コマンドを使わない）
        /// </summary>
        /// <returns>ラインで使われている部品が装置情報に無い場合はIllegalLineInfo、不整合が無ければ0を返す</returns>
        private DifferentConfigFlags IsInvalidLineInfo_NoUseCommand()
        {
            // Runs when there is no command dictionary. Each part referenced by the control-module
            // LineInfo is looked up in the instrument config, and the part counts as invalid when
            // the instrument shows no unit type for it.
            DifferentConfigFlags ret = DifferentConfigFlags.None;

            GCZGeneralConfig pcGeneral = null;
            this._config.GetGCConfig(out pcGeneral);
            // The line settings come from the control-module side, _config. The parts they name
            // are then looked up in _instConfig below.
            GCZLineInfo pcLineInfo = pcGeneral.LineInfo;

            // LineInfoから情報を取得する
            List<GCZLineItem> lineItemList = new List<GCZLineItem>(
                new GCZLineItem[]{
                    pcLineInfo.Line1Item,
                    pcLineInfo.Line2Item}
            );
            // This mode checks only Line1Item and Line2Item. The command mode below walks every
            // LineNo value instead.
            foreach (GCZLineItem targetLine in lineItemList)
            {
                // ラインに設定されているInjNoポートを取得する
                if (targetLine.LineExist)
                {
                    // A line that does not exist is skipped entirely, including its detectors and
                    // AFT.
                    InjNo injNo = targetLine.GetInjPort();
                    if (injNo != InjNo.None)
                    {
                        GCZInjectionPortConfig injConfigPC = null;
                        // The variable is named for the PC side, but it holds the instrument entry
                        // for the injection port the line uses. An Inj_ID of None there marks the
                        // line as invalid.
                        _instConfig.GetInjectionPort(injNo, out injConfigPC);

                        if (injConfigPC.InjType == Inj_ID.None)
                        {
                            // ラインで使われているが、C/SL部が取り付けられていない、あるいは設定されていない（コマンドで取得できない場合もあるはず）
                            ret |= DifferentConfigFlags.LineInfoInvalidUnit;
                        }
                    }

                    // ラインに設定されているDetNoポートを取得する（最大2つ）
                    for (Int32 index = 0; index < targetLine.Det.Length; index++)
                    {
                        // Each detector slot of the line is checked. Slots with DetNo.None are
                        // ignored, so a line using one detector passes if that one is present.
                        DetNo detNo = targetLine.GetDetNo(index);
                        if (detNo != DetNo.None)
                        {
                            GCZDetectorConfig detConfigPC = null;
                            _instConfig.GetDetector(detNo, out detConfigPC);

                            if (detConfigPC.DetType == Det_ID.None)
                            {
                                // ラインで使われているが、検出器部が取り付けられていない、あるいは設定されていない（コマンドで取得できない場合もあるはず）
                                ret |= DifferentConfigFlags.LineInfoInvalidUnit;
                            }
                        }
                    }

                    // ラインに設定されているAFTNoポートを取得する
                    AFTNo aftNo = targetLine.GetAFTNo();
                    // An AFT referenced by the line must have an AFTType other than None in the
                    // instrument config.
                    if (aftNo != AFTNo.None)
                    {
                        GCZAFTConfig aftConfigPC = null;
                        this._instConfig.GetAFT(aftNo, out aftConfigPC);

                        if (aftConfigPC.AFTType == AFTType.None)
                        {
                            // ラインで使われているが、AFTが取り付けられていない、あるいは設定されていない（コマンドで取得できない場合もあるはず）
                            ret |= DifferentConfigFlags.LineInfoInvalidUnit;
                        }
                    }
                }
            }

            // 増設ヒーター
            {
                // Each nonzero AddHeater entry names a heater port in its low 16 bits. Zero
                // entries are treated as unused.
                foreach (UInt32 value in pcLineInfo.AddHeater)
                {
                    // 増設ヒーターの設定値
                    // HeaterTypeが0はヒーター部のHeatUnit-1に対応、1はHeatUnit-2に対応。
                    if (value != 0)
                    {
                        // Example: the value 0x00050002 masks to 2, which is converted to the
                        // HeaterPort member whose underlying value is 2. The upper 16 bits play no
                        // part in this check.
                        UInt32 uiPort = (value & (UInt32)0x0000FFFF); // 下位16ビットを抽出
                        HeaterPort port = (HeaterPort)Enum.ToObject(typeof(HeaterPort), uiPort);
                        // Oven and None are never checked against the instrument, so a value whose
                        // low bits map to either of them never invalidates the line.
                        if (port != HeaterPort.Oven &&
                            port != HeaterPort.None)
                        {
                            GCZHeaterConfig heaterConfigPC = null;
                            _instConfig.GetHeater(port, out heaterConfigPC);

                            // The only test is that the instrument has some heater unit on that
                            // port. This mode does not check what the heater is used for.
                            if (heaterConfigPC.UnitType == HeaterType.None)
                            {
                                ret |= DifferentConfigFlags.LineInfoInvalidUnit;
                            }
                        }
                    }
                }
            }

            // 増設流量
            {
                // AddFlow entries follow the same layout as AddHeater: zero means unused, and the
                // low 16 bits give the flow port.
                foreach (UInt32 value in pcLineInfo.AddFlow)
                {
                    // 増設流量の設定値
                    if (value != 0)
                    {
                        // Example: 0x00010003 masks to 3, which is then cast to FlowPort_General.
                        UInt32 uiPort = (value & (UInt32)0x0000FFFF); // 下位16ビットを抽出
                        FlowPort_General port = (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), uiPort);

                        // A value that maps to FlowPort_General.None is ignored, like Oven and
                        // None for heaters.
                        if (port != FlowPort_General.None)
                        {
                            GCZAPCConfig apcConfigPC = null;
                            _instConfig.GetAPCFlow(port, out apcConfigPC);

                            // The flow port must have a unit type other than None in the
                            // instrument config; otherwise the line is marked invalid.
                            if (apcConfigPC.UnitType == FlowUnitType.None)
                            {
                                ret |= DifferentConfigFlags.LineInfoInvalidUnit;
                            }
                        }
                    }
                }
            }

            // Any number of invalid parts still yields the single LineInfoInvalidUnit bit, and
            // this mode writes no list of which parts failed.
            return ret;
        }

        /// <summary>
        /// AOC情報の違いをチェックする
        /// </summary>
        /// <returns>AOC情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareAOCInstallInfo()
        {
            // The same four auto-injector units are checked that AdjustAOCConfig later updates.
            // Only ROM version strings are compared; no other AOC field is looked at.
            DifferentConfigFlags ret = DifferentConfigFlags.None;

            List<Unit_ID> unitList = new List<Unit_ID>(
                new Unit_ID[]
                {
                    Unit_ID.AOC20i,
                    Unit_ID.AOC20is,
                    Unit_ID.AOC20dMaster,
                    Unit_ID.AOC20dSlave
                }
            );

            // Each unit is read from both configs by Unit_ID, so a unit that is missing on one
            // side is compared through whatever values GetAOC returns for it.
            foreach (Unit_ID unitID in unitList)
            {
                GCZAutoInjectorConfig instAutoInjector;
                GCZAutoInjectorConfig pcAutoInjector;
                _instConfig.GetAOC(unitID, out instAutoInjector);
                _config.GetAOC(unitID, out pcAutoInjector);

                // This is a plain string comparison, so null and an empty string count as
                // different and reach the check below.
                if (instAutoInjector.AOCType.ROMVersion != pcAutoInjector.AOCType.ROMVersion)
                {
                    // When the instrument string is null or empty, the difference is logged with
                    // flag None and adds nothing to the result. A control-module version for a
                    // unit the instrument did not report therefore does not set AOCRomVersion on
                    // its own.
                    if (!string.IsNullOrEmpty(instAutoInjector.AOCType.ROMVersion))
                    {
                        // 装置情報側のROMバージョン情報が有効な場合（=装置情報が検出されている場合）だけ、装置側が正しいとする
                        ret |= DifferentConfigFlags.AOCRomVersion;
                        this.LogDifference(DifferentConfigFlags.AOCRomVersion,
                                           unitID.ToString() + ".AOC.ROMVersion",
                                           instAutoInjector.AOCType.ROMVersion,
                                           pcAutoInjector.AOCType.ROMVersion);
                    }
                    else
                    {
                        // フラグは立てずにログだけ残す
                        this.LogDifference(DifferentConfigFlags.None,
                                           unitID.ToString() + ".AOC.ROMVersion",
                                           instAutoInjector.AOCType.ROMVersion,
                                           pcAutoInjector.AOCType.ROMVersion);
                    }
                }

                // The sampler ROM version is compared for AOC20is, AOC20dMaster and AOC20dSlave
                // only. AOC20i is compared on its AOC ROM version alone.
                if (unitID != Unit_ID.AOC20i)
                {
                    // 試作試料導入部
                    if (instAutoInjector.SamplerType.ROMVersion != pcAutoInjector.SamplerType.ROMVersion)
                    {
                        if (!string.IsNullOrEmpty(instAutoInjector.SamplerType.ROMVersion))
                        {
                            // 装置情報側のROMバージョン情報が有効な場合（=装置情報が検出されている場合）だけ、装置側が正しいとする
                            ret |= DifferentConfigFlags.AOCRomVersion;
                            this.LogDifference(DifferentConfigFlags.AOCRomVersion,
                                               unitID.ToString() + ".Sampler.ROMVersion",
                                               instAutoInjector.SamplerType.ROMVersion,
                                               pcAutoInjector.SamplerType.ROMVersion);
                        }
                        else
                        {
                            // フラグは立てずにログだけ残す
                            this.LogDifference(DifferentConfigFlags.None,
                                               unitID.ToString() + ".Sampler.ROMVersion",
                                               instAutoInjector.SamplerType.ROMVersion,
                                               pcAutoInjector.SamplerType.ROMVersion);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// キャピラリーインジェクション部情報の違いをチェックする
        /// </summary>
        /// <param name="differentCarPorts">装置とPCで違いが見つかったCARPortポートの一覧</param>
        /// <returns>キャピラリーインジェクション部情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareInjInstallInfo(out List<InjNo> differentCarPorts)
        {
            // The list is created even when nothing differs, so callers can loop over it without a
            // null check.
            differentCarPorts = new List<InjNo>();

            DifferentConfigFlags ret = DifferentConfigFlags.None;
            GCZInjectionPortConfig instInjConfig = null;
            GCZInjectionPortConfig pcInjConfig = null;

            Array aVal = Enum.GetValues(typeof(InjNo));
            // Every InjNo value except None is visited in enum order, so adding a member to InjNo
            // adds it to the comparison without changes here.
            foreach (InjNo injNo in aVal)
            {
                if (injNo == InjNo.None)
                {
                    continue;
                }

                _instConfig.GetInjectionPort(injNo, out instInjConfig);
                _config.GetInjectionPort(injNo, out pcInjConfig);
                // A port with no injection unit on either side is skipped, so whatever else it
                // stores is never compared. A port with a unit on only one side is compared and
                // will differ at least in InjType.
                if (instInjConfig.InjType == Inj_ID.None && pcInjConfig.InjType == Inj_ID.None)
                {
                    continue;
                }

                String logNamePrefix = injNo.ToString() + ".";

                // All nine fields are compared and each mismatch is logged before the port is
                // judged, so the log names every differing field, not just the first.
                Boolean isDifferent = false;
                if (instInjConfig.InjType != pcInjConfig.InjType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "InjType", instInjConfig.InjType, pcInjConfig.InjType);
                }
                if (instInjConfig.FlowPort != pcInjConfig.FlowPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "FlowPort", instInjConfig.FlowPort, pcInjConfig.FlowPort);
                }
                if (instInjConfig.FlowSlot != pcInjConfig.FlowSlot)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "FlowSlot", instInjConfig.FlowSlot, pcInjConfig.FlowSlot);
                }
                if (instInjConfig.FlowType != pcInjConfig.FlowType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "FlowType", instInjConfig.FlowType, pcInjConfig.FlowType);
                }
                if (instInjConfig.HeaterPort != pcInjConfig.HeaterPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "HeaterPort", instInjConfig.HeaterPort, pcInjConfig.HeaterPort);
                }
                if (instInjConfig.HeaterPortPre != pcInjConfig.HeaterPortPre)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "HeaterPortPre", instInjConfig.HeaterPortPre, pcInjConfig.HeaterPortPre);
                }
                if (instInjConfig.HeaterUnitType != pcInjConfig.HeaterUnitType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "HeaterUnitType", instInjConfig.HeaterUnitType, pcInjConfig.HeaterUnitType);
                }
                if (instInjConfig.HeaterUnitTypePre != pcInjConfig.HeaterUnitTypePre)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "HeaterUnitTypePre", instInjConfig.HeaterUnitTypePre, pcInjConfig.HeaterUnitTypePre);
                }
                if (instInjConfig.Position != pcInjConfig.Position)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Inj, logNamePrefix + "Position", instInjConfig.Position, pcInjConfig.Position);
                }

                // A port is listed once no matter how many of its fields differ, and
                // AdjustInjConfig then replaces its whole entry.
                if (isDifferent)
                {
                    ret |= DifferentConfigFlags.Inj;

                    // The list is in InjNo enum order, and AdjustConfig applies the entries in
                    // that order.
                    differentCarPorts.Add(injNo);
                }
            }

            return ret;
        }

        /// <summary>
        /// 検出器部情報の違いをチェックする
        /// </summary>
        /// <returns>検出器部情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareDetInstallInfo(out List<DetNo> differentDetNos)
        {
            // The detector pass works like the injection pass: the list is always created,
            // DetNo.None is skipped, and every DetNo value is visited.
            differentDetNos = new List<DetNo>();

            DifferentConfigFlags ret = DifferentConfigFlags.None;
            GCZDetectorConfig instDetConfig = null;
            GCZDetectorConfig pcDetConfig = null;

            Array aVal = Enum.GetValues(typeof(DetNo));
            foreach (DetNo detNo in aVal)
            {
                if (detNo == DetNo.None)
                {
                    continue;
                }

                this._instConfig.GetDetector(detNo, out instDetConfig);
                this._config.GetDetector(detNo, out pcDetConfig);
                // Detector numbers with DetType None on both sides are skipped. A detector present
                // on one side only is reported through a DetType mismatch.
                if (instDetConfig.DetType == Det_ID.None && pcDetConfig.DetType == Det_ID.None)
                {
                    continue;
                }

                String logNamePrefix = detNo.ToString() + ".";

                Boolean isDifferent = false;
                if (instDetConfig.DetType != pcDetConfig.DetType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "DetType", instDetConfig.DetType, pcDetConfig.DetType);
                }
                if (instDetConfig.DetAPCPort != pcDetConfig.DetAPCPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "DetAPCPort", instDetConfig.DetAPCPort, pcDetConfig.DetAPCPort);
                }
                if (instDetConfig.DetAPCSlot != pcDetConfig.DetAPCSlot)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "DetAPCSlot", instDetConfig.DetAPCSlot, pcDetConfig.DetAPCSlot);
                }
                if (instDetConfig.DetAPCType != pcDetConfig.DetAPCType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "DetAPCType", instDetConfig.DetAPCType, pcDetConfig.DetAPCType);
                }
                if (instDetConfig.HeaterPort != pcDetConfig.HeaterPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "HeaterPort", instDetConfig.HeaterPort, pcDetConfig.HeaterPort);
                }
                if (instDetConfig.HeaterUnitType != pcDetConfig.HeaterUnitType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "HeaterUnitType", instDetConfig.HeaterUnitType, pcDetConfig.HeaterUnitType);
                }
                if (instDetConfig.PreheaterPort != pcDetConfig.PreheaterPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "PreheaterPort", instDetConfig.PreheaterPort, pcDetConfig.PreheaterPort);
                }
                if (instDetConfig.PreheaterUnitType != pcDetConfig.PreheaterUnitType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "PreheaterUnitType", instDetConfig.PreheaterUnitType, pcDetConfig.PreheaterUnitType);
                }
                if (instDetConfig.Position != pcDetConfig.Position)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.Detector, logNamePrefix + "Position", instDetConfig.Position, pcDetConfig.Position);
                }

                // Any of the nine fields differing adds the Detector bit and lists the number
                // once, for a whole-entry replacement in AdjustDetConfig.
                if (isDifferent)
                {
                    ret |= DifferentConfigFlags.Detector;

                    differentDetNos.Add(detNo);
                }
            }

            return ret;
        }

        /// <summary>
        /// ヒーター部情報の違いをチェックする
        /// </summary>
        /// <param name="differentHeaterPorts">装置とPCで違いが見つかったHeaterPortポートの一覧</param>
        /// <returns>ヒーター部情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareHeaterInstallInfo(out List<HeaterPort> differentHeaterPorts)
        {
            // Each heater port other than Oven and None is compared on ForUse, UnitType and
            // Position. The flag bit comes from what the heater is used for, not from a fixed
            // heater bit.
            differentHeaterPorts = new List<HeaterPort>();

            DifferentConfigFlags ret = DifferentConfigFlags.None;
            GCZHeaterConfig instHeaterConfig = null;
            GCZHeaterConfig pcHeaterConfig = null;

            Array aVal = Enum.GetValues(typeof(HeaterPort));
            foreach (HeaterPort heaterPort in aVal)
            {
                // Oven is excluded from both comparison and adjustment, so its configuration is
                // never taken from the instrument by this class.
                if ((heaterPort == HeaterPort.Oven) ||
                    (heaterPort == HeaterPort.None))
                {
                    continue;
                }

                _instConfig.GetHeater(heaterPort, out instHeaterConfig);
                _config.GetHeater(heaterPort, out pcHeaterConfig);
                // Ports with no heater unit on either side are skipped.
                if (instHeaterConfig.UnitType == HeaterType.None && pcHeaterConfig.UnitType == HeaterType.None)
                {
                    continue;
                }

                String logNamePrefix = heaterPort.ToString() + ".";

                Boolean isDifferent = false;
                // The flag is built from the ForUse of each side that has a unit. When the sides
                // disagree, both bits can be set: a PC heater used for Inj and an instrument
                // heater used for Det give Inj | Detector.
                DifferentConfigFlags flag = DifferentConfigFlags.None;
                // The PC side counts only when it has a unit. ForUse values other than Inj and Det
                // map to AddHeater.
                if (pcHeaterConfig.UnitType != HeaterType.None)
                {
                    switch (pcHeaterConfig.ForUse)
                    {
                        case HeaterUseType.Inj:
                            {
                                flag |= DifferentConfigFlags.Inj;
                            }
                            break;

                        case HeaterUseType.Det:
                            {
                                flag |= DifferentConfigFlags.Detector;
                            }
                            break;

                        default:
                            {
                                // 上記以外はカラム側として扱う
                                flag |= DifferentConfigFlags.AddHeater;
                            }
                            break;
                    }
                }

                // The instrument side is mapped the same way, so a heater that exists only on the
                // instrument still decides which section flag is raised.
                if (instHeaterConfig.UnitType != HeaterType.None)
                {
                    switch (instHeaterConfig.ForUse)
                    {
                        case HeaterUseType.Inj:
                            {
                                flag |= DifferentConfigFlags.Inj;
                            }
                            break;

                        case HeaterUseType.Det:
                            {
                                flag |= DifferentConfigFlags.Detector;
                            }
                            break;

                        default:
                            {
                                // 上記以外はカラム側として扱う
                                flag |= DifferentConfigFlags.AddHeater;
                            }
                            break;
                    }
                }

                // The log labels all three fields as AddHeater whatever flag is finally returned,
                // so the log label and the result bit can differ for Inj or Det heaters.
                if (instHeaterConfig.ForUse != pcHeaterConfig.ForUse)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddHeater,
                                        logNamePrefix + "ForUse",
                                        instHeaterConfig.ForUse,
                                        pcHeaterConfig.ForUse);
                }
                if (instHeaterConfig.UnitType != pcHeaterConfig.UnitType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddHeater,
                                        logNamePrefix + "UnitType",
                                        instHeaterConfig.UnitType,
                                        pcHeaterConfig.UnitType);
                }
                if (instHeaterConfig.Position != pcHeaterConfig.Position)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddHeater,
                                        logNamePrefix + "Position",
                                        instHeaterConfig.Position,
                                        pcHeaterConfig.Position);
                }

                // The flag is applied only when a field differs. Example: a PC heater with ForUse
                // Inj matched field for field by the instrument adds nothing, while a different
                // Position adds Inj and lists the port.
                if (isDifferent)
                {
                    ret |= flag;

                    differentHeaterPorts.Add(heaterPort);
                }
            }

            return ret;
        }

        /// <summary>
        /// APCフロー部情報の違いをチェックする
        /// </summary>
        /// <param name="differentAPCPorts">装置とPCで違いが見つかったAPCPortポートの一覧</param>
        /// <returns>APCフロー部情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareAPCFlowInstallInfo(out List<FlowPort_General> differentAPCPorts)
        {
            // Each FlowPort_General port other than None is compared on UnitType, ForUse and Slot.
            // A difference always reports the AddFlow bit.
            differentAPCPorts = new List<FlowPort_General>();

            DifferentConfigFlags ret = DifferentConfigFlags.None;
            GCZAPCConfig instAPCConfig = null;
            GCZAPCConfig pcAPCConfig = null;

            Array aVal = Enum.GetValues(typeof(FlowPort_General));
            foreach (FlowPort_General apcPort in aVal)
            {
                if (apcPort == FlowPort_General.None)
                {
                    continue;
                }

                _instConfig.GetAPCFlow(apcPort, out instAPCConfig);
                _config.GetAPCFlow(apcPort, out pcAPCConfig);
                // Ports with no flow unit on either side are skipped. So at least one side has a
                // unit whenever the flag logic below runs.
                if (instAPCConfig.UnitType == FlowUnitType.None && pcAPCConfig.UnitType == FlowUnitType.None)
                {
                    continue;
                }

                String logNamePrefix = apcPort.ToString() + ".";

                Boolean isDifferent = false;
                // Both branches of each ForUse test add AddFlow, so once a port gets past the skip
                // above, flag always ends up as AddFlow.
                DifferentConfigFlags flag = DifferentConfigFlags.None;
                // The instrument side contributes only when it has a unit; the PC side is handled
                // the same way just below.
                if (instAPCConfig.UnitType != FlowUnitType.None)
                {
                    if (instAPCConfig.ForUse == AddFlowUseType.AddFlow)
                    {
                        flag |= DifferentConfigFlags.AddFlow;
                    }
                    else
                    {
                        // AddFlowUseType.Gasと、今は定義されていないが（定義したときのために）ここに留めておく
                        flag |= DifferentConfigFlags.AddFlow;
                    }
                }
                if (pcAPCConfig.UnitType != FlowUnitType.None)
                {
                    if (pcAPCConfig.ForUse == AddFlowUseType.AddFlow)
                    {
                        flag |= DifferentConfigFlags.AddFlow;
                    }
                    else
                    {
                        // AddFlowUseType.Gasと、今は定義されていないが（定義したときのために）ここに留めておく
                        flag |= DifferentConfigFlags.AddFlow;
                    }
                }

                // Each of the three fields is compared and logged separately, so a unit present on
                // one side only is logged at least for UnitType.
                if (instAPCConfig.UnitType != pcAPCConfig.UnitType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddFlow,
                                        logNamePrefix + "UnitType",
                                        instAPCConfig.UnitType,
                                        pcAPCConfig.UnitType);
                }
                if (instAPCConfig.ForUse != pcAPCConfig.ForUse)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddFlow,
                                        logNamePrefix + "ForUse",
                                        instAPCConfig.ForUse,
                                        pcAPCConfig.ForUse);
                }
                if (instAPCConfig.Slot != pcAPCConfig.Slot)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AddFlow,
                                        logNamePrefix + "Slot",
                                        instAPCConfig.Slot,
                                        pcAPCConfig.Slot);
                }

                // The port is added before the flag here, which is the reverse of the other
                // sections. The order has no effect on the result.
                if (isDifferent)
                {
                    differentAPCPorts.Add(apcPort);
                    ret |= flag;
                }
            }

            return ret;
        }

        /// <summary>
        /// AFT情報の違いをチェックする
        /// </summary>
        /// <param name="diffferntAFTIndexes">装置とPCで違いが見つかったAFTの番号の一覧</param>
        /// <returns>AFTの情報の違いに対応したフラグ（違いが無ければ0）</returns>
        private DifferentConfigFlags CompareAFTInstallInfo(out List<Int32> diffferntAFTIndexes)
        {
            // AFT entries are read by integer index rather than by an enum, and the indexes
            // returned are the ones AdjustAFTConfig later uses.
            diffferntAFTIndexes = new List<Int32>();

            DifferentConfigFlags ret = DifferentConfigFlags.None;
            GCZAFTConfig instAftConfig = null;
            GCZAFTConfig pcAftConfig = null;

            // Exactly four AFT indexes, 0 through 3, are compared. An AFT beyond index 3 is
            // neither compared nor adjusted here.
            for (Int32 aftIndex = 0; aftIndex < 4; aftIndex++)
            {
                _instConfig.GetAFT(aftIndex, out instAftConfig);
                _config.GetAFT(aftIndex, out pcAftConfig);
                // Indexes where neither side has an AFTType are skipped. Only AFTType and APCPort
                // are compared for the rest.
                if (instAftConfig.AFTType == AFTType.None && pcAftConfig.AFTType == AFTType.None)
                {
                    continue;
                }

                Boolean isDifferent = false;
                if (instAftConfig.AFTType != pcAftConfig.AFTType)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AFT,
                                        "AFTType",
                                        instAftConfig.AFTType,
                                        pcAftConfig.AFTType);
                }
                if (instAftConfig.APCPort != pcAftConfig.APCPort)
                {
                    isDifferent = true;
                    this.LogDifference(DifferentConfigFlags.AFT,
                                        "APCPort",
                                        instAftConfig.APCPort,
                                        pcAftConfig.APCPort);
                }

                // A differing index adds the AFT bit and is listed once.
                if (isDifferent)
                {
                    ret |= DifferentConfigFlags.AFT;

                    diffferntAFTIndexes.Add(aftIndex);
                }
            }

            return ret;
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustGeneralConfig(ref GCZConfig adjustedConfig)
        {
            // Every general field that CompareGCGeneralInstallInfo compares is copied from the
            // instrument, whichever of them actually differed. The result is written back with
            // SetGCConfig, after the line info has been handled.
            GCZGeneralConfig instGeneral = null;
            GCZGeneralConfig adjustedGeneral = null;
            _instConfig.GetGCConfig(out instGeneral);
            // These changes are made to the general section read from adjustedConfig, not to
            // _config. They take effect through the SetGCConfig call at the end.
            adjustedConfig.GetGCConfig(out adjustedGeneral);

            // ROM Version
            adjustedGeneral.GCType.ROMVersion = instGeneral.GCType.ROMVersion;
            // GC Serial No
            adjustedGeneral.GCType.SerialNo = instGeneral.GCType.SerialNo;

            // CRG
            adjustedGeneral.CRG = instGeneral.CRG;
            // ECD最大温度
            adjustedGeneral.ECDMaxTemp = instGeneral.ECDMaxTemp;
            // 冷却FAN
            adjustedGeneral.Fan = instGeneral.Fan;
            // APC/AFC主配管制御 ROMバージョン1
            adjustedGeneral.FlowROMVersion1 = instGeneral.FlowROMVersion1;
            // APC/AFC主配管制御 ROMバージョン2
            adjustedGeneral.FlowROMVersion2 = instGeneral.FlowROMVersion2;
            // APC/AFC主配管制御 ROMバージョン3
            adjustedGeneral.FlowROMVersion3 = instGeneral.FlowROMVersion3;
            // APC/AFC主配管制御 ROMバージョン4
            adjustedGeneral.FlowROMVersion4 = instGeneral.FlowROMVersion4;
            // APC/AFC主配管制御 ROMバージョン5
            adjustedGeneral.FlowROMVersion5 = instGeneral.FlowROMVersion5;
            // APC/AFC主配管制御 ROMバージョン6
            adjustedGeneral.FlowROMVersion6 = instGeneral.FlowROMVersion6;
            // Non-Voltage Relay Type
            adjustedGeneral.Relay = instGeneral.Relay;
            // DAFC
            adjustedGeneral.UseDAFC = instGeneral.UseDAFC;
            // MS
            adjustedGeneral.UseMS = instGeneral.UseMS;
            // 主配管制御
            adjustedGeneral.FlowType1 = instGeneral.FlowType1;
            // All six flow types are copied as a group. Any one flow-type difference set the
            // shared GCGeneral bit, so the copy is not limited to the field that changed.
            adjustedGeneral.FlowType2 = instGeneral.FlowType2;
            adjustedGeneral.FlowType3 = instGeneral.FlowType3;
            adjustedGeneral.FlowType4 = instGeneral.FlowType4;
            adjustedGeneral.FlowType5 = instGeneral.FlowType5;
            adjustedGeneral.FlowType6 = instGeneral.FlowType6;
            // 主配管最大背圧
            adjustedGeneral.PressureMaxKPa = instGeneral.PressureMaxKPa;
            // ガス流量計算タイプ
            adjustedGeneral.GasFlowCalcType = instGeneral.GasFlowCalcType;
            // He社内規格圧ポート
            adjustedGeneral.HePort1 = instGeneral.HePort1;
            adjustedGeneral.HePort2 = instGeneral.HePort2;

            // LineInfoの不整合
            if (this.IsInvalidLineInfo() != 0)
            {
                // The line check runs again here. It always looks at _config and never at
                // adjustedConfig, so it returns the same result as during comparison. When it
                // finds a problem, the whole LineInfo is replaced with one built from the
                // instrument line info rather than corrected part by part.
                adjustedGeneral.LineInfo = new GCZLineInfo(instGeneral.LineInfo);
            }

            // 制御モジュール情報を書き込む
            adjustedConfig.SetGCConfig(adjustedGeneral);
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustAOCConfig(ref GCZConfig adjustedConfig)
        {
            // All four units are processed, including AOC20i, whose sampler version the compare
            // step never looked at. A non-empty instrument sampler version is therefore copied for
            // it too.
            List<Unit_ID> unitList = new List<Unit_ID>(
                new Unit_ID[]
                {
                    Unit_ID.AOC20i,
                    Unit_ID.AOC20is,
                    Unit_ID.AOC20dMaster,
                    Unit_ID.AOC20dSlave
                }
            );

            foreach (Unit_ID unitID in unitList)
            {
                GCZAutoInjectorConfig instAutoInjector;
                GCZAutoInjectorConfig pcAutoInjector;
                _instConfig.GetAOC(unitID, out instAutoInjector);
                // The entry comes from adjustedConfig, so its other fields stay as they were in
                // the control-module copy.
                adjustedConfig.GetAOC(unitID, out pcAutoInjector);

                // An empty or null instrument version leaves the control-module version unchanged.
                // This matches the compare step, which raises no flag in that case.
                if (!string.IsNullOrEmpty(instAutoInjector.AOCType.ROMVersion))
                {
                    // 装置情報にAOCが使用されていることが検出された場合のみ装置情報に合わせる
                    pcAutoInjector.AOCType.ROMVersion = instAutoInjector.AOCType.ROMVersion;
                }
                if (!string.IsNullOrEmpty(instAutoInjector.SamplerType.ROMVersion))
                {
                    // 装置情報にAOCが使用されていることが検出された場合のみ装置情報に合わせる
                    pcAutoInjector.SamplerType.ROMVersion = instAutoInjector.SamplerType.ROMVersion;
                }

                // The entry is written back for every unit, even when neither version was
                // replaced.
                adjustedConfig.SetAOC(unitID, pcAutoInjector);
            }
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="port">修正するInjNoポート</param>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustInjConfig(InjNo port, ref GCZConfig adjustedConfig)
        {
            // The port's entry is replaced as a whole with a new GCZInjectionPortConfig built from
            // the instrument's entry, so every field, compared or not, follows the instrument.
            GCZInjectionPortConfig instConfig = null;
            this._instConfig.GetInjectionPort(port, out instConfig);

            // 制御モジュール情報を書き込む
            GCZInjectionPortConfig adjustedPortConfig = new GCZInjectionPortConfig(instConfig);
            // The port key is the same InjNo that was compared. Ports not listed keep the
            // control-module values from the initial copy.
            adjustedConfig.SetInjectionPort(port, adjustedPortConfig);
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="detNo">修正するDetNoポート</param>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustDetConfig(DetNo detNo, ref GCZConfig adjustedConfig)
        {
            // The detector entry is replaced as a whole with one built from the instrument's
            // entry, including fields that were not compared.
            GCZDetectorConfig instConfig = null;
            this._instConfig.GetDetector(detNo, out instConfig);

            // 制御モジュール情報を書き込む
            GCZDetectorConfig adjustedDetConfig = new GCZDetectorConfig(instConfig);
            adjustedConfig.SetDetector(detNo, adjustedDetConfig);
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="port">修正するHeaterPortポート</param>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustHeaterConfig(HeaterPort port, ref GCZConfig adjustedConfig)
        {
            // The heater entry is replaced as a whole with one built from the instrument entry,
            // which also changes ForUse to the instrument's value.
            GCZHeaterConfig instConfig = null;
            this._instConfig.GetHeater(port, out instConfig);

            // 制御モジュール情報を書き込む
            GCZHeaterConfig adjustedHeaterConfig = new GCZHeaterConfig(instConfig);
            adjustedConfig.SetHeater(port, adjustedHeaterConfig);
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="port">修正するFlowPort_Generalポート</param>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustAPCConfig(FlowPort_General port, ref GCZConfig adjustedConfig)
        {
            // The APC flow entry is replaced as a whole from the instrument entry. Fields other
            // than UnitType, ForUse and Slot follow the instrument too.
            GCZAPCConfig instConfig = null;
            this._instConfig.GetAPCFlow(port, out instConfig);

            // 制御モジュール情報を書き込む
            GCZAPCConfig adjustedPortConfig = new GCZAPCConfig(instConfig);
            adjustedConfig.SetAPCFlow(port, adjustedPortConfig);
        }

        /// <summary>
        /// 修正された制御モジュール情報を作成する
        /// </summary>
        /// <param name="aftIndex">修正するAFTの番号</param>
        /// <param name="adjustedConfig">修正された制御モジュール情報</param>
        private void AdjustAFTConfig(Int32 aftIndex, ref GCZConfig adjustedConfig)
        {
            // Unlike the other sections, the AFT entry is not replaced. Only the two compared
            // fields are copied onto the control-module entry.
            GCZAFTConfig instConfig = null;
            this._instConfig.GetAFT(aftIndex, out instConfig);

            GCZAFTConfig pcAftConfig = null;
            adjustedConfig.GetAFT(aftIndex, out pcAftConfig);

            // 制御モジュール情報を書き込む
            pcAftConfig.AFTType = instConfig.AFTType;
            // Any other AFT fields keep their control-module values before the entry is written
            // back under the same index.
            pcAftConfig.APCPort = instConfig.APCPort;

            adjustedConfig.SetAFT(aftIndex, pcAftConfig);
        }

        /// <summary>
        /// 違いのログ
        /// </summary>
        /// <param name="diffFlag">何に該当するか</param>
        /// <param name="paramName">違いの部分の名称</param>
        /// <param name="instValue">装置情報の値</param>
        /// <param name="pcValue">制御モジュール情報の値</param>
        private void LogDifference(DifferentConfigFlags diffFlag, String paramName,
                                    Object instValue, Object pcValue)
        {
            // Writes one Debug line per difference. Any exception is swallowed, including one from
            // calling ToString on a null value, so logging can never stop a comparison.
            try
            {
                // The flag is printed first through placeholder 3, for example "GCZConfigComparer
                // : Inj - <port>.InjType is different [Inst:<value> / PC:<value>]". A flag of None
                // marks a difference that was logged without raising a bit.
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Debug,
                    string.Format("GCZConfigComparer : {3} - {0} is different [Inst:{1} / PC:{2}]",
                                  paramName, instValue.ToString(), pcValue.ToString(), diffFlag.ToString()));
            }
            catch (Exception)
            {
                // 何もしない
            }
        }

        /// <summary>
        /// コマンドの値をディクショナリから取り出す
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="valueIfNotFound">指定したコマンドが見つからなかったときの値</param>
        /// <returns>指定したコマンドの値</returns>
        private Int32 GetCommandValueFromDictionary(String command, Int32 valueIfNotFound)
        {
            // This relies on _dictCommandValue not being null. IsInvalidLineInfo checks that
            // before it calls here.
            if (this._dictCommandValue.ContainsKey(command))
            {
                return this._dictCommandValue[command];
            }

            // A missing command is logged as a warning and the given fallback is returned. The
            // caller passes 0x0F, which sets all four low bits, so any part whose bit lies in
            // those four bits passes the mask test.
            NCBMLogger.Logger.LogMessage(ELogLevel.Warn, string.Format("GCZConfigComparer.GetCommandValueFromDictionary() command not found <{0}>.", command));
            return valueIfNotFound;
        }

        /// <summary>
        /// ラインに不整合が無いか確認する
        /// </summary>
        /// <returns>コマンドで取得できない情報がラインで使われている場合やコマンドで取得されるラインでの使用情報が校正情報（制御モジュール情報）
        /// に設定されていない場合はIllegalLineInfo、不整合が無ければ0を返す</returns>
        private DifferentConfigFlags IsInvalidLineInfo()
        {
            // The public constructor leaves this flag false, so those callers always take the
            // instrument-lookup path.
            if (!this._checkInvalidLineInfoWithCommand)
            {
                return this.IsInvalidLineInfo_NoUseCommand();
            }

            // With the command path chosen but no dictionary, the method cannot check anything, so
            // it logs a warning and reports no line problem.
            if (_dictCommandValue == null)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Can NOT check unavailable LineInfo.");
                return DifferentConfigFlags.None;
            }

            // Problems are gathered rather than returned at once, so every invalid part can be
            // listed in one warning.
            Boolean isInvalid = false;
            List<Object> invalidParts = new List<Object>();

            // 装置情報取得コマンドの値
            Int32 reversedValueCLC = this.GetCommandValueFromDictionary("QCLC", 0x0F);
            // One mask is read for each part kind: QCLC for injection ports, QDLC for detectors
            // and QALC for AFTs. A part counts as present when its bit is set in the matching
            // mask.
            Int32 reversedValueDLC = this.GetCommandValueFromDictionary("QDLC", 0x0F);
            Int32 reversedValueALC = this.GetCommandValueFromDictionary("QALC", 0x0F);

            // LineInfo
            GCZLineInfo pcLineInfo = null;
            // The lines come from the control-module config, and the injection FlowPort below is
            // also read from _config. The mask is the only instrument-side input here.
            this._config.GetLineInfo(out pcLineInfo);

            // Unlike the two-line check in the other mode, every LineNo value is visited.
            Array lineNoValues = Enum.GetValues(typeof(LineNo));
            foreach (LineNo lineNo in lineNoValues)
            {
                GCZLineItem lineItem = pcLineInfo.GetLineItem(lineNo);
                // Unused lines are skipped together with all their parts.
                if (!lineItem.LineExist)
                {
                    // ラインが未使用なので何もしない
                    continue;
                }

                // ラインに設定されているInjNoポートを取得する
                InjNo injNo = lineItem.GetInjPort();
                if (injNo != InjNo.None)
                {
                    GCZInjectionPortConfig injConfigPC = null;
                    this._config.GetInjectionPort(injNo, out injConfigPC);

                    // 校正情報（制御モジュール情報）側でラインに使用する部品に設定されているCARの位置を確認する
                    CARPort port = injConfigPC.FlowPort;
                    // A FlowPort of Car1 skips the mask test altogether. Any other CAR port is
                    // converted to its CARNum bit and tested against the QCLC mask.
                    if (port != CARPort.Car1)
                    {
                        // 設定あり
                        CARNum carNum = NCBMTools.CARPortToCARNum(port);

                        // Example: with a mask of 0x05, a part whose bit is 0x02 gives 0x05 & 0x02
                        // = 0, so the injection port is recorded as invalid.
                        if ((reversedValueCLC & ((Int32)carNum)) == 0)
                        {
                            isInvalid = true;
                            invalidParts.Add(injNo);
                        }
                    }
                }

                // ラインに設定されているDetNoポートを取得する（最大2つ）
                for (Int32 detIndex = 0; detIndex < lineItem.Det.Length; detIndex++)
                {
                    DetNo detNo = lineItem.GetDetNo(detIndex);
                    if (detNo != DetNo.None)
                    {
                        // 校正情報（制御モジュール情報）側でラインに使用する部品に設定されているDETの位置を確認する

                        DetNum detNum = NCBMTools.DetNoToDetNum(detNo);
                        // Each non-None detector slot of the line is converted to its DetNum bit
                        // and must be set in the QDLC mask.
                        if ((reversedValueDLC & (Int32)detNum) == 0)
                        {
                            isInvalid = true;
                            invalidParts.Add(detNo);
                        }
                    }
                }

                // ラインに設定されているAFTNoポートを取得する
                AFTNo aftNo = lineItem.GetAFTNo();
                if (aftNo != AFTNo.None)
                {
                    // 校正情報（制御モジュール情報）側でラインに使用する部品に設定されているAFTの位置を確認する

                    AFTNum aftNum = NCBMTools.AFTNoToAFTNum(aftNo);
                    // The line's AFT number is converted to its AFTNum bit and must be set in the
                    // QALC mask.
                    if ((reversedValueALC & (Int32)aftNum) == 0)
                    {
                        isInvalid = true;
                        invalidParts.Add(aftNo);
                    }
                }
            }

            // 増設ヒーター
            foreach (UInt32 value in pcLineInfo.AddHeater)
            {
                // 増設ヒーターの設定値
                // HeaterTypeが0はヒーター部のHeatUnit-1に対応、1はHeatUnit-2に対応。
                UInt32 uiPort = (value & 0x0000FFFF); // 下位16ビットを抽出
                // Here the masked port is tested for zero rather than the whole value, so an entry
                // whose low 16 bits are zero is ignored even when its upper bits are set. Oven is
                // not excluded in this mode.
                if (uiPort != 0)
                {
                    HeaterPort port = (HeaterPort)Enum.ToObject(typeof(HeaterPort), uiPort);
                    GCZHeaterConfig heaterConfigPC = null;
                    this._instConfig.GetHeater(port, out heaterConfigPC);

                    // Heaters are checked against the instrument config, not the masks. A null
                    // entry or a None unit type marks the port invalid.
                    if (heaterConfigPC == null || heaterConfigPC.UnitType == HeaterType.None)
                    {
                        isInvalid = true;
                        invalidParts.Add(port);
                    }
                    else
                    {
                        // A heater used as an AddHeater passes. One used for Inj or Det is
                        // invalid, because a heater a line adds must not already serve an
                        // injection port or detector. Any other ForUse value passes.
                        if (heaterConfigPC.ForUse != HeaterUseType.AddHeater)
                        {
                            if (heaterConfigPC.ForUse == HeaterUseType.Inj ||
                                heaterConfigPC.ForUse == HeaterUseType.Det)
                            {
                                // ラインで使用されているHeaterはInjやDetに使われていてはいけない
                                isInvalid = true;
                                invalidParts.Add(port);
                            }
                        }
                    }
                }
            }

            // 増設流量
            foreach (UInt32 value in pcLineInfo.AddFlow)
            {
                // 増設流量の設定値
                UInt32 uiPort = (value & 0x0000FFFF); // 下位16ビットを抽出
                // Flow entries use the same low-16-bit port test. A port that the instrument
                // config has no unit for, or returns null for, is invalid.
                if (uiPort != 0)
                {
                    FlowPort_General port = (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), uiPort);
                    GCZAPCConfig apcConfigPC = null;
                    this._instConfig.GetAPCFlow(port, out apcConfigPC);

                    // Only the unit's presence matters here; the flow unit's ForUse is not
                    // checked.
                    if (apcConfigPC == null || apcConfigPC.UnitType == FlowUnitType.None)
                    {
                        isInvalid = true;
                        invalidParts.Add(port);
                    }
                }
            }

            StringBuilder buff;
            // The warning lists each invalid part with ToString, separated by spaces, after a
            // heading line. A part can appear more than once if several lines use it.
            if (isInvalid)
            {
                // 無効な部品があることがわかったのでログを出す
                buff = new StringBuilder();
                buff.AppendLine("Invalid LineInfo units:");
                foreach (Object part in invalidParts)
                {
                    buff.AppendFormat("{0} ", part.ToString());
                }
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, buff.ToString());
            }

            // The result is a single LineInfoInvalidUnit bit however many parts failed, the same
            // bit the instrument-lookup mode returns.
            if (isInvalid)
            {
                return DifferentConfigFlags.LineInfoInvalidUnit;
            }
            else
            {
                return DifferentConfigFlags.None;
            }

        }
        #endregion Method
    }
}
