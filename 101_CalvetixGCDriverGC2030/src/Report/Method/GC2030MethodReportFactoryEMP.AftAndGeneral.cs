/*
 * Builds report sections that describe an edited method. CreateAftSection finds the AFT whose line
 * number matches the requested line and fills a section with rows for its name, unit, backflush
 * and pressure settings, and second-column details. It then hands off to SetAFTProgramParam, which
 * appends the switching-program table. CreateGeneralSection collects the ready-check conditions,
 * flame and auto-zero settings, the prep start mode, and the prerun and main time-program tables.
 * Both paths read the shared fields _methodData, _configData and _briefReport. In a brief report,
 * a missing AFT or program yields null, while a full report falls back to an empty section or
 * table.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    /// <summary>編集メソッド内容レポートデータ作成クラス(EMP用)</summary>
    public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData>
    {
        /// <summary>AFTのセクション作成</summary>
        /// <param name="lineNo">系番号</param>
        /// <returns>セクション</returns>
        protected SectionData CreateAftSection(ELineNo lineNo)
        {
            // AFT1 is checked before AFT2, so if both are available on the same line AFT1 is used.
            // If neither is available on lineNo, aftMethodData stays null.
            AFTMethod aftMethodData = null;
            if (this._methodData.AFTsMethod.AFT1Method.IsAvailable() && this._methodData.AFTsMethod.AFT1Method.GetLineNo() == lineNo)
            {
                aftMethodData = this._methodData.AFTsMethod.AFT1Method;
            }
            else if (this._methodData.AFTsMethod.AFT2Method.IsAvailable() && this._methodData.AFTsMethod.AFT2Method.GetLineNo() == lineNo)
            {
                aftMethodData = this._methodData.AFTsMethod.AFT2Method;
            }
            // For a brief report, a line with no matching AFT produces no section and the caller
            // receives null. A full report continues and builds a section even without AFT data.
            if (aftMethodData == null && this._briefReport) return null;

            //セクション作成
            SectionData section = new SectionData(string.Format("Aft_{0}", lineNo), this.CreateSectionTitle(ReportResources.Title_Method_AFT, lineNo));
            // With no matching AFT in a full report, all parameter rows are skipped, and the
            // section holds only the empty switching-program table added below.
            if (aftMethodData != null)
            {
                //AFT装着モジュールパラメータ
                AFTModuleConfig config = this._configData.Modules.GCAFTs.GetAFTConfig(lineNo);
                ParameterData data = null;
                DataSearchService metaDataServ = new DataSearchService();
                // configParam holds every value in the BackFlush group. Each backflush parameter's
                // IsEnabled call below takes this list to decide whether that row is shown as
                // enabled.
                List<IValueAbstruct> configParam = metaDataServ.GetAllValues(aftMethodData.BackFlush);
                // isAvailable is overwritten before each SetSectionData overload that takes it, so
                // every enabled flag comes from the parameter in that row.
                bool isAvailable = true;
                ///名称
                data = new ParameterData(config.Name.GetID(), config.Name.GetDisplayName(), config.Name.GetStringValue(), string.Empty);
                this.SetSectionData(config.Name, data, section);
                //単位
                data = new ParameterData(config.UnitType.GetID(), config.UnitType.GetDisplayName(), config.UnitType.GetDisplayValue(), string.Empty);
                this.SetSectionData(config.UnitType, data, section);

                //APCバックフラッシュパラメータ
                //開始時間
                data = new ParameterData(aftMethodData.BackFlush.StartTimeBF.GetID(), aftMethodData.BackFlush.StartTimeBF.GetDisplayName(), aftMethodData.BackFlush.StartTimeBF.GetDoubleValue().ToString("F" + aftMethodData.BackFlush.StartTimeBF.GetDecimalPlaces()), aftMethodData.BackFlush.StartTimeBF.GetUnitString());
                isAvailable = aftMethodData.BackFlush.StartTimeBF.IsEnabled(configParam);
                // This SetSectionData overload also receives the enabled flag computed from
                // configParam, unlike the name, unit and pressure rows above.
                this.SetSectionData(aftMethodData.BackFlush.StartTimeBF, isAvailable, data, section);
                ///APC圧力
                IIDMetaData paramData = this._convertPressureDataFactory.CreateMetaData(aftMethodData.APCPressure);
                data = this.CreateParamForMetaData(paramData);
                this.SetSectionData(aftMethodData.APCPressure, data, section);
                //BF ON
                data = new ParameterData(aftMethodData.BackFlush.EnableBF.GetID(), aftMethodData.BackFlush.EnableBF.GetDisplayName(), aftMethodData.BackFlush.EnableBF.GetDisplayValue(aftMethodData.BackFlush.EnableBF.GetValue() as IValue), string.Empty);
                this.SetSectionData(aftMethodData.BackFlush.EnableBF, data, section);
                //BF注入口圧力
                paramData = this._convertPressureDataFactory.CreateMetaData(aftMethodData.BackFlush.InjPressBF);
                // The extra string array carries a label made by joining the BackFlash_On resource
                // text with the parameter's display name, so this row is labelled as the
                // backflush-on pressure.
                data = this.CreateParamForMetaData(paramData, new string[] { ReportResources.BackFlash_On + aftMethodData.BackFlush.InjPressBF.GetDisplayName() });
                isAvailable = aftMethodData.BackFlush.InjPressBF.IsEnabled(configParam);
                this.SetSectionData(aftMethodData.BackFlush.InjPressBF, isAvailable, data, section);
                //BF圧力
                paramData = this._convertPressureDataFactory.CreateMetaData(aftMethodData.BackFlush.APCPressBF);
                data = this.CreateParamForMetaData(paramData, new string[] { ReportResources.BackFlash_On + aftMethodData.BackFlush.APCPressBF.GetDisplayName() });
                isAvailable = aftMethodData.BackFlush.APCPressBF.IsEnabled(configParam);
                this.SetSectionData(aftMethodData.BackFlush.APCPressBF, isAvailable, data, section);

                //カラム情報
                //2カラム名
                data = new ParameterData(aftMethodData.Column2ndInfo.Name.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.Name.GetDisplayName(), aftMethodData.Column2ndInfo.Name.GetStringValue(), string.Empty);
                this.SetSectionData(aftMethodData.Column2ndInfo.Name, data, section);
                //ID
                data = new ParameterData(aftMethodData.Column2ndInfo.ID.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.ID.GetDisplayName(), aftMethodData.Column2ndInfo.ID.GetStringValue(), string.Empty);
                this.SetSectionData(aftMethodData.Column2ndInfo.ID, data, section);
                //内部エレメント膜厚
                data = new ParameterData(aftMethodData.Column2ndInfo.Thickness.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.Thickness.GetDisplayName(), aftMethodData.Column2ndInfo.Thickness.GetDoubleValue().ToString("F" + aftMethodData.Column2ndInfo.Thickness.GetInputDecimalPlaces()), aftMethodData.Column2ndInfo.Thickness.GetUnitString());
                this.SetSectionData(aftMethodData.Column2ndInfo.Thickness, data, section);
                //長さ
                data = new ParameterData(aftMethodData.Column2ndInfo.Length.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.Length.GetDisplayName(), aftMethodData.Column2ndInfo.Length.GetDoubleValue().ToString("F" + aftMethodData.Column2ndInfo.Length.GetInputDecimalPlaces()), aftMethodData.Column2ndInfo.Length.GetUnitString());
                this.SetSectionData(aftMethodData.Column2ndInfo.Length, data, section);
                //内径
                data = new ParameterData(aftMethodData.Column2ndInfo.Diameter.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.Diameter.GetDisplayName(), aftMethodData.Column2ndInfo.Diameter.GetDoubleValue().ToString("F" + aftMethodData.Column2ndInfo.Diameter.GetInputDecimalPlaces()), aftMethodData.Column2ndInfo.Diameter.GetUnitString());
                this.SetSectionData(aftMethodData.Column2ndInfo.Diameter, data, section);
                //最高温度
                data = new ParameterData(aftMethodData.Column2ndInfo.MaxTemp.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.MaxTemp.GetDisplayName(), aftMethodData.Column2ndInfo.MaxTemp.GetDoubleValue().ToString("F" + aftMethodData.Column2ndInfo.MaxTemp.GetDecimalPlaces()), aftMethodData.Column2ndInfo.MaxTemp.GetUnitString());
                this.SetSectionData(aftMethodData.Column2ndInfo.MaxTemp, data, section);
                //Comment
                data = new ParameterData(aftMethodData.Column2ndInfo.Comment.GetID(), ReportResources.SecondColumn + aftMethodData.Column2ndInfo.Comment.GetDisplayName(), aftMethodData.Column2ndInfo.Comment.GetStringValue(), string.Empty);
                this.SetSectionData(aftMethodData.Column2ndInfo.Comment, data, section);
            }

            //AFT側スイッチングプログラム情報
            this.SetAFTProgramParam(aftMethodData, section, lineNo);

            return section;
        }

        /// <summary>AFTのタイムプログラムメソッド情報取得</summary>
        /// <param name="aftMethodData">AFTメソッド情報</param>
        /// <param name="section">設定取得対象のセクション</param>
        /// <param name="lineNo">系番号</param>
        protected void SetAFTProgramParam(AFTMethod aftMethodData, SectionData section, ELineNo lineNo)
        {
            // With no section to add to, nothing is built or added.
            if (section == null) return;

            TextReportIndent baseIndent = new TextReportIndent(0);
            TableData programData = null;
            // The same id names the table and, with the suffixes _start, _end and _det, its three
            // fallback columns. It includes lineNo so the tables for different lines have distinct
            // IDs.
            string id = string.Format("AFT_{0}_SwitchingPGM", lineNo);
            if (aftMethodData != null)
            {
                MethodProgramReportData programParam = new MethodProgramReportData(aftMethodData.SwitchingPGM.GetID(), aftMethodData.SwitchingPGM.GetDisplayName());
                // SetSwitchingProgramData reports whether the program data could be loaded. A
                // table is built only when that succeeds and the program is also available;
                // otherwise programData stays null.
                bool isValid = programParam.SetSwitchingProgramData(aftMethodData.SwitchingPGM);
                if (isValid && aftMethodData.SwitchingPGM.IsAvailable() == true)
                {
                    programData = programParam.CreateTableData(baseIndent, 0);
                }
            }
            // Full reports replace a missing or invalid program with an empty three-column table.
            // The start and end columns carry the minute unit string, and the detector column has
            // no unit.
            if (programData == null && this._briefReport == false)
            {
                programData = this.CreateEmptyTable(id, string.Empty, new string[] { id + "_start", id + "_end", id + "_det" }, new string[] { MethodReportResources.AFTSwPrg_ColName_Start, MethodReportResources.AFTSwPrg_ColName_End, MethodReportResources.AFTSwPrg_ColName_Det }, new string[] { new UnitStrings().Get(UnitStrings.Eid.Unit_min), new UnitStrings().Get(UnitStrings.Eid.Unit_min), string.Empty });
            }

            // In a brief report with no valid program, programData is still null here, so the ID
            // and name are not set.
            if (programData != null)
            {
                // The ID from CreateTableData is replaced with the per-line id. The title is built
                // with 1 rather than lineNo.
                programData.ID = id;
                programData.Name = this.CreateSectionTitle(ReportResources.Title_Method_AftSwitchingProgram, 1);
            }

            // Add is called even when programData is null, which only happens for a brief report
            // without a valid program.
            section.Add(programData);
        }

        /// <summary>共通設定(General)のセクション作成</summary>
        /// <returns>セクション</returns>
        protected SectionData CreateGeneralSection()
        {
            // The General section uses the fixed ID "General", so it is not tied to any line.
            SectionData section = new SectionData("General", this.CreateSectionTitle(ReportResources.Title_Method_General, 1));
            ParameterData data = null;

            //準備完了条件
            ///注入口ヒータ
            List<string> heaterReady = new List<string>();
            // Only BoolData children that are both true and available are kept, and their display
            // names are joined with commas. For example, two such heaters named A and B give
            // "A,B"; if none qualify, the value becomes the No_Format resource text.
            _methodData.GeneralMethod.ReadyCheck.HeaterUnit.OfType<BoolData>().Where(n => n.GetBoolValue() && n.IsAvailable()).ToList().ForEach(m => { heaterReady.Add(m.GetDisplayName()); });
            var s = string.Join(",", heaterReady.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.HeaterUnit.GetID(), this._methodData.GeneralMethod.ReadyCheck.HeaterUnit.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.HeaterUnit, data, section);

            //Detヒータ
            List<string> detReady = new List<string>();
            // Detector heater readiness uses the same filter-and-join rule as the injection
            // heaters, falling back to No_Format when nothing qualifies.
            this._methodData.GeneralMethod.ReadyCheck.DetUnit.OfType<BoolData>().Where(n => n.GetBoolValue() && n.IsAvailable()).ToList().ForEach(m => { detReady.Add(m.GetDisplayName()); });
            s = string.Join(",", detReady.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.DetUnit.GetID(), this._methodData.GeneralMethod.ReadyCheck.DetUnit.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.DetUnit, data, section);

            //Baseline
            List<string> baseLineReady = new List<string>();
            // Baseline readiness follows the same true-and-available filter and comma join.
            this._methodData.GeneralMethod.ReadyCheck.DetBaseline.OfType<BoolData>().Where(n => n.GetBoolValue() && n.IsAvailable()).ToList().ForEach(m => { baseLineReady.Add(m.GetDisplayName()); });
            s = string.Join(",", baseLineReady.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.DetBaseline.GetID(), this._methodData.GeneralMethod.ReadyCheck.DetBaseline.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.DetBaseline, data, section);

            //注入口流量
            List<string> injFlowReadyList = new List<string>();
            // Injection flow readiness follows the same true-and-available filter and comma join.
            this._methodData.GeneralMethod.ReadyCheck.InjFlows.OfType<BoolData>().Where(n => n.GetBoolValue() && n.IsAvailable()).ToList().ForEach(m => { injFlowReadyList.Add(m.GetDisplayName()); });
            s = string.Join(",", injFlowReadyList.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.InjFlows.GetID(), this._methodData.GeneralMethod.ReadyCheck.InjFlows.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.InjFlows, data, section);

            //AFT圧力
            List<string> apcAftList = new List<string>();
            // AFT pressure readiness follows the same true-and-available filter and comma join.
            this._methodData.GeneralMethod.ReadyCheck.APCAFTs.OfType<BoolData>().Where(n => n.GetBoolValue() && n.IsAvailable()).ToList().ForEach(m => { apcAftList.Add(m.GetDisplayName()); });
            s = string.Join(",", apcAftList.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.APCAFTs.GetID(), this._methodData.GeneralMethod.ReadyCheck.APCAFTs.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.APCAFTs, data, section);

            //DetAPC圧力
            List<string> detApcList = new List<string>();
            // DetApcs is one level deeper: each ReadyCheckDetAPCModule is scanned for qualifying
            // BoolData, and the names from all modules are flattened into one comma-separated list
            // in module order.
            this._methodData.GeneralMethod.ReadyCheck.DetApcs.OfType<ReadyCheckDetAPCModule>().ToList().ForEach((n) =>
            {
                n.OfType<BoolData>().Where(m => m.GetBoolValue() && m.IsAvailable()).ToList().ForEach(one => { detApcList.Add(one.GetDisplayName()); });
            });
            s = string.Join(",", detApcList.ToArray());
            s = (s == string.Empty) ? ReportResources.No_Format : s;
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.DetApcs.GetID(), this._methodData.GeneralMethod.ReadyCheck.DetApcs.GetDisplayName(), s, string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.DetApcs, data, section);

            //準備完了外部Wait
            data = new ParameterData(this._methodData.GeneralMethod.ReadyCheck.ExternalWait.GetID(), this._methodData.GeneralMethod.ReadyCheck.ExternalWait.GetDisplayName(), this._methodData.GeneralMethod.ReadyCheck.ExternalWait.GetDisplayValue(this._methodData.GeneralMethod.ReadyCheck.ExternalWait.GetValue() as IValue), string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.ReadyCheck.ExternalWait, data, section);

            //検出器炎自動ON/OFF設定
            //"炎喪失時の再点火"
            data = new ParameterData(this._methodData.GeneralMethod.DetFlame.AutoFlameOn.GetID(), this._methodData.GeneralMethod.DetFlame.AutoFlameOn.GetDisplayName(), this._methodData.GeneralMethod.DetFlame.AutoFlameOn.GetDisplayValue(this._methodData.GeneralMethod.DetFlame.AutoFlameOn.GetValue() as IValue), string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.DetFlame.AutoFlameOn, data, section);
            //"メソッド終了後の消火"
            data = new ParameterData(this._methodData.GeneralMethod.DetFlame.AutoFlameOff.GetID(), this._methodData.GeneralMethod.DetFlame.AutoFlameOff.GetDisplayName(), this._methodData.GeneralMethod.DetFlame.AutoFlameOff.GetDisplayValue(this._methodData.GeneralMethod.DetFlame.AutoFlameOff.GetValue() as IValue), string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.DetFlame.AutoFlameOff, data, section);
            //"解析終了時の再点火"
            data = new ParameterData(this._methodData.GeneralMethod.DetFlame.Reignite.GetID(), this._methodData.GeneralMethod.DetFlame.Reignite.GetDisplayName(), this._methodData.GeneralMethod.DetFlame.Reignite.GetDisplayValue(this._methodData.GeneralMethod.DetFlame.Reignite.GetValue() as IValue), string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.DetFlame.Reignite, data, section);

            //解析開始時のZero設定
            data = new ParameterData(this._methodData.GeneralMethod.AutoZero.ZeroAfterReady.GetID(), this._methodData.GeneralMethod.AutoZero.ZeroAfterReady.GetDisplayName(), this._methodData.GeneralMethod.AutoZero.ZeroAfterReady.GetDisplayValue(this._methodData.GeneralMethod.AutoZero.ZeroAfterReady.GetValue() as IValue), string.Empty);
            this.SetSectionData(this._methodData.GeneralMethod.AutoZero.ZeroAfterReady, data, section);

            //Prep開始方式
            var prepStartMode = this._methodData.GeneralMethod.Prep.PrepStart;
            // PrepStart uses the parameterless GetDisplayValue, unlike the rows above that pass
            // their own value.
            data = new ParameterData(prepStartMode.GetID(), prepStartMode.GetDisplayName(), prepStartMode.GetDisplayValue(), string.Empty);
            this.SetSectionData(prepStartMode, data, section);

            // One zero indent is shared by the prerun and main program tables.
            TextReportIndent baseIndent = new TextReportIndent(0);
            //PreRunプログラム
            TableData programData = null;
            MethodProgramReportData prerunProgramParam = new MethodProgramReportData(this._methodData.GeneralMethod.PrerunProgram.GetID(), this._methodData.GeneralMethod.PrerunProgram.GetDisplayName());
            // When SetTimeProgramData returns false, programData stays null.
            // CreateTimeProgramTableData then receives null together with the program's ID, name
            // and EntryMetaData element.
            if (prerunProgramParam.SetTimeProgramData<TimeProgramElement>(this._methodData.GeneralMethod.PrerunProgram.Elements))
            {
                programData = prerunProgramParam.CreateTableData(baseIndent, 0);
            }
            TimeProgramElement entry = this._methodData.GeneralMethod.PrerunProgram.Elements.EntryMetaData;
            section.Add(this.CreateTimeProgramTableData(programData, this._methodData.GeneralMethod.PrerunProgram.GetID(), this._methodData.GeneralMethod.PrerunProgram.GetDisplayName(), entry));

            //メインプログラム
            programData = null;
            MethodProgramReportData programParam = new MethodProgramReportData(this._methodData.GeneralMethod.TimeProgram.GetID(), this._methodData.GeneralMethod.TimeProgram.GetDisplayName());
            if (programParam.SetTimeProgramData<TimeProgramElement>(this._methodData.GeneralMethod.TimeProgram.Elements))
            {
                programData = programParam.CreateTableData(baseIndent, 0);
            }
            entry = this._methodData.GeneralMethod.TimeProgram.Elements.EntryMetaData;
            section.Add(this.CreateTimeProgramTableData(programData, this._methodData.GeneralMethod.TimeProgram.GetID(), this._methodData.GeneralMethod.TimeProgram.GetDisplayName(), entry));

            // Both the prerun and the main program entries are added before the section is
            // returned, whatever the state of their data.
            return section;
        }
    }
}
