/*
 * Turns the injection-port, column-oven and column parts of a method into report sections.
 * SetInjProgramParam builds one table per injection program and appends all of them to a section
 * passed in by the caller. CreateColumnOvenSection builds a new section from
 * _methodData.OvenMethod: parameter rows first, then the oven temperature program table.
 * CreateColumnSection checks the inlet configuration in _configData to decide on a dual display,
 * then calls GetColumnParameterdataList. That method fills the rows from one column's data, or
 * merges each row with its paired column when dual. Every parameter row passes through
 * SetSectionData together with its source parameter.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData>
    {
        #region SubFunction

        /// <summary>
        /// Every program follows the same pattern: fill a MethodProgramReportData, and build a
        /// table only if filling succeeds and any gating checks pass. Then CreateTableData or
        /// CreateSplitTableData wraps the result with the program's entry metadata. A table entry
        /// is therefore added for every program, even when its built table is still null. Entries
        /// go into tableDataList in source order and reach the section only after all eight
        /// programs are processed.
        /// </summary>
        private void SetInjProgramParam(InjMethod injMethodData, SectionData section)
        {
            // 各プログラムテーブルデータ
            // 設定時保持用のリスト
            var tableDataList = new List<TableData>();

            // 表示できないように縦棒線の空白スペース
            var invisibleCharactors = new TextReportIndent(0);

            // 各プログラムの表示・非表示状態取得用 領域がない設定はNull（AC品の場合の 流出圧力 など）
            var searcher = new DataSearchService();
            // Collects every value held by the injection method once, so each program's IsEnabled
            // check below can test its conditions against the same list.
            var paramValueDataList = searcher.GetAllValues(injMethodData);

            // 範囲が空の場合はnull許容
            TableData tableData = null;

            // 加熱ヘッド温度プログラム
            var tmpPgmData = new MethodProgramReportData(injMethodData.TempPGM.GetID(), injMethodData.TempPGM.GetDisplayName());
            // The temperature program is the only program here that needs only SetProgramData to
            // succeed; the others must also pass IsAvailable and, except split ratio, IsEnabled.
            if (tmpPgmData.SetProgramData(injMethodData.TempPGM.Elements))
            {
                // Indent 0 with a TextReportIndent of width 0 builds the table without any visible
                // leading indentation.
                tableData = tmpPgmData.CreateTableData(invisibleCharactors, 0);
            }
            TempProgramElement tmpEntryData = injMethodData.TempPGM.Elements.EntryMetaData;
            // The entry metadata supplies the Rate, Temp and HoldTime items passed alongside the
            // table. The call is made even when tableData is null because SetProgramData returned
            // false.
            tableDataList.Add(CreateTableData(tableData, injMethodData.TempPGM.GetID(), ReportResources.Title_Method_InjectionPortTempProgram, tmpEntryData.Rate, tmpEntryData.Temp, tmpEntryData.HoldTime));

            // Total流量プログラム
            TableData totFlwTableData = null;
            // The third argument is a value label. The same resource is passed again to
            // CreateTableData below, so both calls use the same label for the flow column.
            var totalFlwPgmData = new MethodProgramReportData(injMethodData.TotalFlowPGM.GetID(), injMethodData.TotalFlowPGM.GetDisplayName(), ReportResources.PGM_Value_TotalFlow);
            if (totalFlwPgmData.SetProgramData(injMethodData.TotalFlowPGM.Elements) && injMethodData.TotalFlowPGM.IsAvailable() && injMethodData.TotalFlowPGM.IsEnabled(paramValueDataList))
            {
                totFlwTableData = totalFlwPgmData.CreateTableData(invisibleCharactors, 0);
            }
            FlowProgramElement totalFlwEntryData = injMethodData.TotalFlowPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(totFlwTableData, injMethodData.TotalFlowPGM.GetID(), ReportResources.Title_Method_InjectionPortFlowProgram, totalFlwEntryData.Rate, totalFlwEntryData.Flow, totalFlwEntryData.HoldTime, ReportResources.PGM_Value_TotalFlow));

            // プレッシャープログラム
            TableData presData = null;
            var presPgmData = new MethodProgramReportData(injMethodData.PressPGM.GetID(), injMethodData.PressPGM.GetDisplayName());
            // Only the pressure program receives _convertPressureDataFactory. It is set before
            // SetProgramData and CreateTableData run, so the factory is in place for both calls.
            presPgmData.SetConvertPressureFactory(_convertPressureDataFactory);

            // IsEnabled is called through a cast to ParameterProgramRange<PressProgramElement>, so
            // that type's IsEnabled is the one used for the pressure program.
            if (presPgmData.SetProgramData(injMethodData.PressPGM.Elements) && injMethodData.PressPGM.IsAvailable() && ((ParameterProgramRange<PressProgramElement>)injMethodData.PressPGM).IsEnabled(paramValueDataList))
            {
                presData = presPgmData.CreateTableData(invisibleCharactors, 0);
            }
            // For pressure, the value column of the entry metadata is Press rather than Temp or
            // Flow.
            PressProgramElement presEnryData = injMethodData.PressPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(presData, injMethodData.PressPGM.GetID(), ReportResources.Title_Method_InjectionPortPressProgram, presEnryData.Rate, presEnryData.Press, presEnryData.HoldTime));

            // 線速度プログラム
            TableData linearTblData = null;
            var linearPgmData = new MethodProgramReportData(injMethodData.LVelocityPGM.GetID(), injMethodData.LVelocityPGM.GetDisplayName());
            if (linearPgmData.SetProgramData(injMethodData.LVelocityPGM.Elements) && injMethodData.LVelocityPGM.IsAvailable() && injMethodData.LVelocityPGM.IsEnabled(paramValueDataList))
            {
                linearTblData = linearPgmData.CreateTableData(invisibleCharactors, 0);
            }
            LinearVelocityProgramElement linerEnttryData = injMethodData.LVelocityPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(linearTblData, injMethodData.LVelocityPGM.GetID(), ReportResources.Title_Method_InjectionPortLinearProgram, linerEnttryData.Rate, linerEnttryData.Velocity, linerEnttryData.HoldTime));

            // カラム流量プログラム
            TableData colFlwTblData = null;
            var colFlwPgmData = new MethodProgramReportData(injMethodData.ColumnFlowPGM.GetID(), injMethodData.ColumnFlowPGM.GetDisplayName(), ReportResources.PGM_Value_ColumnFlow);
            if (colFlwPgmData.SetProgramData(injMethodData.ColumnFlowPGM.Elements) && injMethodData.ColumnFlowPGM.IsAvailable() && injMethodData.ColumnFlowPGM.IsEnabled(paramValueDataList))
            {
                colFlwTblData = colFlwPgmData.CreateTableData(invisibleCharactors, 0);
            }
            FlowProgramElement colFlwEntryData = injMethodData.ColumnFlowPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(colFlwTblData, injMethodData.ColumnFlowPGM.GetID(), ReportResources.Title_Method_InjectionPortColumnFlowProgram, colFlwEntryData.Rate, colFlwEntryData.Flow, colFlwEntryData.HoldTime, ReportResources.PGM_Value_ColumnFlow));

            // 置換え流量プログラム
            TableData purFlwTblData = null;
            var purFlwPgmData = new MethodProgramReportData(injMethodData.PurgeFlowPGM.GetID(), injMethodData.PurgeFlowPGM.GetDisplayName());
            if (purFlwPgmData.SetProgramData(injMethodData.PurgeFlowPGM.Elements) && injMethodData.PurgeFlowPGM.IsAvailable() && injMethodData.PurgeFlowPGM.IsEnabled(paramValueDataList))
            {
                purFlwTblData = purFlwPgmData.CreateTableData(invisibleCharactors, 0);
            }
            FlowProgramElement purFlwEntryData = injMethodData.PurgeFlowPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(purFlwTblData, injMethodData.PurgeFlowPGM.GetID(), ReportResources.Title_Method_InjectionPortPurgeFlowProgram, purFlwEntryData.Rate, purFlwEntryData.Flow, purFlwEntryData.HoldTime));

            // リファレンス流量プログラム
            TableData refFlwTblData = null;
            // Unlike the other programs, the reference flow table is named with a fixed resource
            // string instead of the program's GetDisplayName.
            var refFlwPgmData = new MethodProgramReportData(injMethodData.RefGasFlowPGM.GetID(), ReportResources.PGM_ReferenceFlow, ReportResources.PGM_Value_RefFlow);
            if (refFlwPgmData.SetProgramData(injMethodData.RefGasFlowPGM.Elements) && injMethodData.RefGasFlowPGM.IsAvailable() && injMethodData.RefGasFlowPGM.IsEnabled(paramValueDataList))
            {
                refFlwTblData = refFlwPgmData.CreateTableData(invisibleCharactors, 0);
            }
            FlowProgramElement refFlwEntryData = injMethodData.RefGasFlowPGM.Elements.EntryMetaData;
            tableDataList.Add(CreateTableData(refFlwTblData, injMethodData.RefGasFlowPGM.GetID(), ReportResources.Title_Method_InjectionPortRefFlowProgram, refFlwEntryData.Rate, refFlwEntryData.Flow, refFlwEntryData.HoldTime, ReportResources.PGM_Value_RefFlow));

            //スプリット比プログラム
            TableData splTblData = null;
            var splPgmData = new MethodProgramReportData(injMethodData.Advanced.SPLProgram.GetID(), ReportResources.PGM_SplitRatio);
            // Split ratio elements are loaded with SetSplitRatioProgramData, and the table depends
            // only on IsAvailable. No IsEnabled check against paramValueDataList is made here.
            if (splPgmData.SetSplitRatioProgramData(injMethodData.Advanced.SPLProgram.Elements) && injMethodData.Advanced.SPLProgram.IsAvailable())
            {
                splTblData = splPgmData.CreateTableData(invisibleCharactors, 0);
            }
            SplitRatioProgramElement splitEntryData = injMethodData.Advanced.SPLProgram.Elements.EntryMetaData;
            // CreateSplitTableData takes Time and then Rate from the entry metadata, not the Rate,
            // value and HoldTime triple used by the other programs.
            tableDataList.Add(CreateSplitTableData(splTblData, injMethodData.Advanced.SPLProgram.GetID(), ReportResources.Title_Method_InjectionPortSplitRatioProgram, splitEntryData.Time, splitEntryData.Rate));

            // 配列で作成したデータをセクションへ格納
            tableDataList.ForEach(x => section.Add(x));
        }

        /// <summary>
        /// カラムオーブンセクションを生成する
        /// </summary>
        /// <returns>カラムオーブンセクション</returns>
        protected SectionData CreateColumnOvenSection()
        {
            // The section id is the fixed string "ColumnOven", and the title is built at level 1.
            var section = new SectionData("ColumnOven", CreateSectionTitle(ReportResources.Title_Method_ColumnOven, 1));
            // The single data variable is reassigned for each row; each instance is handed to
            // SetSectionData before the next one replaces it.
            ParameterData data = null;

            // カラムオーブン温度
            data = new ParameterData(
                _methodData.OvenMethod.Temp.GetID(),
                _methodData.OvenMethod.Temp.GetDisplayName(),
                _methodData.OvenMethod.Temp.GetDoubleValue().ToString(), _methodData.OvenMethod.Temp.GetUnitString());
            // The oven temperature above is formatted with plain ToString(), so its decimal count
            // is not fixed. The rows below use "F" plus the parameter's decimal places instead.
            SetSectionData(_methodData.OvenMethod.Temp, data, section);

            // 平衡時間
            data = new ParameterData(
                _methodData.OvenMethod.EquilTime.GetID(),
                _methodData.OvenMethod.EquilTime.GetDisplayName(),
                _methodData.OvenMethod.EquilTime.GetDoubleValue().ToString("F" + _methodData.OvenMethod.EquilTime.GetDecimalPlaces()),
                _methodData.OvenMethod.EquilTime.GetUnitString());
            // The format string is "F" followed by GetDecimalPlaces(). For example, 2 decimal
            // places gives "F2", so an equilibration time of 3.5 prints as "3.50".
            SetSectionData(_methodData.OvenMethod.EquilTime, data, section);

            // クライロメーター
            data = new ParameterData(
                _methodData.OvenMethod.UseCRG.GetID(),
                _methodData.OvenMethod.UseCRG.GetDisplayName(),
                _methodData.OvenMethod.UseCRG.GetDisplayValue(_methodData.OvenMethod.UseCRG.GetValue() as IValue),
                string.Empty);
            // The displayed text comes from GetDisplayValue applied to the parameter's own value
            // cast to IValue. The unit is left empty because a text value carries no unit.
            SetSectionData(_methodData.OvenMethod.UseCRG, data, section);

            // カラムオーブン冷却
            var ovenCoolingRateSettings = _methodData.OvenMethod.TempProgram.OvenCoolingRate;
            var recordValue = string.Empty;
            var reportUnitString = string.Empty;
            // Both strings come back through out parameters, so the empty initial values above are
            // always overwritten by GetStringForCombinedReport before the row is built.
            ovenCoolingRateSettings.GetStringForCombinedReport(out recordValue, out reportUnitString);
            data = new ParameterData(
                ovenCoolingRateSettings.GetID(),
                ovenCoolingRateSettings.GetDisplayName(),
                recordValue, reportUnitString);
            SetSectionData(ovenCoolingRateSettings, data, section);

            // 切替温度 ※切替温度のみセクションタイトルを括弧付きでレポートに表示
            var sectionTile = string.Format("({0}) {1}", ovenCoolingRateSettings.GetDisplayName(), ovenCoolingRateSettings.SwitchTemperature.GetDisplayName());
            // The switch temperature row uses a composed title of the form "(cooling name) switch
            // name". For example, names "Cooling" and "Switch Temp" give "(Cooling) Switch Temp".
            data = new ParameterData(
                ovenCoolingRateSettings.SwitchTemperature.GetID(),
                sectionTile,
                ovenCoolingRateSettings.SwitchTemperature.GetDoubleValue().ToString("F" + ovenCoolingRateSettings.SwitchTemperature.GetDecimalPlaces()),
                ovenCoolingRateSettings.SwitchTemperature.GetUnitString());
            SetSectionData(ovenCoolingRateSettings.SwitchTemperature, data, section);

            // 開始温度指定
            data = new ParameterData(
               _methodData.OvenMethod.HoldLastTemp.GetID(),
               _methodData.OvenMethod.HoldLastTemp.GetDisplayName(),
               _methodData.OvenMethod.HoldLastTemp.GetDisplayValue(_methodData.OvenMethod.HoldLastTemp.GetValue() as IValue),
               string.Empty);
            // HoldLastTemp is handled like UseCRG: its display text comes from GetDisplayValue on
            // its own value, and it has no unit.
            SetSectionData(_methodData.OvenMethod.HoldLastTemp, data, section);

            // オーブン温度プログラムテーブルデータ
            // 設定時保持用の領域
            TableData tableData = null;
            // 表示できないように縦棒線の空白スペース
            var invisibleCharactors = new TextReportIndent(0);
            var tempPgmData = new MethodProgramReportData(_methodData.OvenMethod.TempProgram.GetID(), _methodData.OvenMethod.TempProgram.GetDisplayName());
            // The oven program table is built only when SetProgramData returns true. Otherwise
            // tableData stays null when it is passed to CreateTableData below.
            if (tempPgmData.SetProgramData(_methodData.OvenMethod.TempProgram.Elements))
            {
                tableData = tempPgmData.CreateTableData(invisibleCharactors, 0);
            }
            OvenTempProgramElement entryElementData = _methodData.OvenMethod.TempProgram.Elements.EntryMetaData;
            // The program table is added directly to the section after all parameter rows, so it
            // is always the last item in the column oven section.
            section.Add(CreateTableData(tableData, _methodData.OvenMethod.TempProgram.GetID(), ReportResources.Title_Method_ColumnOvenProgram, entryElementData.Rate, entryElementData.Temp, entryElementData.HoldTime));

            return section;
        }

        /// <summary>
        /// カラムセクション作成
        /// </summary>
        /// <param name="lineNo">ラインNo</param>
        /// <returns>カラムセクション</returns>
        protected SectionData CreateColumnSection(ELineNo lineNo)
        {
            // The section id is "Column_" followed by the enum member name of lineNo, so each line
            // gets its own id.
            var id = string.Format("Column_{0}", lineNo.ToString());
            var section = new SectionData(id, CreateSectionTitle(ReportResources.Title_Method_Column, lineNo));
            var isDual = false;

            // GetInjConfig can give null for a line. In that case the check below is skipped and
            // isDual stays false, so a single column is reported.
            var injConfig = _configData.Modules.GCInjs.GetInjConfig(lineNo);

            if (injConfig != null)
            {
                // Dual display needs both conditions: the inlet in dual mode and a dual AFC flow
                // control type. Dual mode with any other flow type prints only the single column.
                if (injConfig.InjDualMode.GetEnumValue() == DualMode.Dual && injConfig.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAFC)
                {
                    isDual = true;
                }
            }

            // The section is filled in place; the same instance created above is returned
            // afterwards.
            GetColumnParameterdataList(lineNo, isDual, section);

            return section;
        }

        /// <summary>
        /// Selects the column whose GetLineNo matches lineNo; the paired R column is used only when
        /// isDual is true. Each row is built from the primary column. When dual, a second
        /// ParameterData is built from the R column, and CreateDualValue merges the two into
        /// data.Value. The row's id, name and unit always come from the primary column.
        /// </summary>
        protected void GetColumnParameterdataList(ELineNo lineNo, bool isDual, SectionData section)
        {
            ColumnMethod columnMethodData = null;
            ColumnMethod columnMethodDataR = null;

            // Column1 is checked before Column2, so if both report the same line, Column1 is the
            // one used.
            if (_methodData.ColumnsMethod.Column1.GetLineNo() == lineNo)
            {
                columnMethodData = _methodData.ColumnsMethod.Column1;
                if (isDual)
                {
                    columnMethodDataR = _methodData.ColumnsMethod.Column1R;
                }
            }
            else if (_methodData.ColumnsMethod.Column2.GetLineNo() == lineNo)
            {
                columnMethodData = _methodData.ColumnsMethod.Column2;
                if (isDual)
                {
                    columnMethodDataR = _methodData.ColumnsMethod.Column2R;
                }
            }

            ParameterData data = null;

            var paramValueDataSearcher = new DataSearchService();
            // Each column gets its own value list. When there is no R column, an empty list is
            // used, so the later code has a list object rather than null.
            var paramValueDataList = columnMethodData != null ? paramValueDataSearcher.GetAllValues(columnMethodData) : new List<IValueAbstruct>();
            var paramValueDataListR = columnMethodDataR != null ? paramValueDataSearcher.GetAllValues(columnMethodDataR) : new List<IValueAbstruct>();

            // Name, ID and Comment rows use GetStringValue directly, with no numeric formatting
            // and an empty unit.
            data = new ParameterData(
                columnMethodData.Name.GetID(), columnMethodData.Name.GetDisplayName(),
                columnMethodData.Name.GetStringValue(), string.Empty);
            if (isDual)
            {
                var dataR = new ParameterData(
                columnMethodDataR.Name.GetID(),
                columnMethodDataR.Name.GetDisplayName(),
                columnMethodDataR.Name.GetStringValue(), string.Empty);
                // Only data.Value is replaced; dataR itself is not passed to SetSectionData.
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.Name, data, section);

            data = new ParameterData(
                columnMethodData.ID.GetID(), columnMethodData.ID.GetDisplayName(),
                columnMethodData.ID.GetStringValue(), string.Empty);
            if (isDual)
            {
                var dataR = new ParameterData(
                columnMethodDataR.ID.GetID(),
                columnMethodDataR.ID.GetDisplayName(),
                columnMethodDataR.ID.GetStringValue(), string.Empty);
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.ID, data, section);

            data = new ParameterData(
                columnMethodData.ColumnType.GetID(), columnMethodData.ColumnType.GetDisplayName(),
                columnMethodData.ColumnType.GetDisplayValue(), string.Empty);
            if (isDual)
            {
                var dataR = new ParameterData(
                columnMethodDataR.ColumnType.GetID(),
                columnMethodDataR.ColumnType.GetDisplayName(),
                columnMethodDataR.ColumnType.GetDisplayValue(), string.Empty);
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.ColumnType, data, section);

            // Thickness is the only column row whose content depends on IsEnabled. A disabled
            // thickness gets an empty value and an empty unit instead of a number.
            bool isEnabledItem;
            if (isDual)
            {
                string value;
                string unitStr;
                ParameterData dataR;
                // In dual mode, each column's thickness is checked against its own value list. One
                // side can therefore be blank while the other still shows a number.
                isEnabledItem = columnMethodData.Thickness.IsEnabled(paramValueDataList);
                value = isEnabledItem ? columnMethodData.Thickness.GetDoubleValue().ToString("F" + columnMethodData.Thickness.GetInputDecimalPlaces()) : string.Empty;
                unitStr = isEnabledItem ? columnMethodData.Thickness.GetUnitString() : string.Empty;
                data = new ParameterData(columnMethodData.Thickness.GetID(), columnMethodData.Thickness.GetDisplayName(), value, unitStr);
                isEnabledItem = columnMethodDataR.Thickness.IsEnabled(paramValueDataListR);
                value = isEnabledItem ? columnMethodDataR.Thickness.GetDoubleValue().ToString("F" + columnMethodDataR.Thickness.GetInputDecimalPlaces()) : string.Empty;
                unitStr = isEnabledItem ? columnMethodDataR.Thickness.GetUnitString() : string.Empty;
                dataR = new ParameterData(columnMethodDataR.Thickness.GetID(), columnMethodDataR.Thickness.GetDisplayName(), value, unitStr);
                data.Value = this.CreateDualValue(data, dataR);
                // The dual path uses the three-argument SetSectionData, so the merged row is
                // passed without an enabled flag.
                SetSectionData(columnMethodData.Thickness, data, section);
            }
            else
            {
                isEnabledItem = columnMethodData.Thickness.IsEnabled(paramValueDataList);
                string value = isEnabledItem ? columnMethodData.Thickness.GetDoubleValue().ToString("F" + columnMethodData.Thickness.GetInputDecimalPlaces()) : string.Empty;
                string unitStr = isEnabledItem ? columnMethodData.Thickness.GetUnitString() : string.Empty;
                data = new ParameterData(columnMethodData.Thickness.GetID(), columnMethodData.Thickness.GetDisplayName(), value, unitStr);
                // The single-column path passes isEnabledItem to the four-argument SetSectionData
                // overload, so the enabled state goes along with the row.
                SetSectionData(columnMethodData.Thickness, isEnabledItem, data, section);
            }

            // Length and Diameter are formatted with GetInputDecimalPlaces. For example, an input
            // precision of 2 turns 30 into "30.00".
            data = new ParameterData(
                   columnMethodData.Length.GetID(), columnMethodData.Length.GetDisplayName(),
                   columnMethodData.Length.GetDoubleValue().ToString("F" + columnMethodData.Length.GetInputDecimalPlaces()), columnMethodData.Length.GetUnitString());
            if (isDual)
            {
                var dataR = new ParameterData(
                       columnMethodDataR.Length.GetID(), columnMethodDataR.Length.GetDisplayName(),
                       columnMethodDataR.Length.GetDoubleValue().ToString("F" + columnMethodDataR.Length.GetInputDecimalPlaces()), columnMethodDataR.Length.GetUnitString());
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.Length, data, section);

            data = new ParameterData(
                   columnMethodData.Diameter.GetID(), columnMethodData.Diameter.GetDisplayName(),
                   columnMethodData.Diameter.GetDoubleValue().ToString("F" + columnMethodData.Diameter.GetInputDecimalPlaces()), columnMethodData.Diameter.GetUnitString());
            if (isDual)
            {
                var dataR = new ParameterData(
                       columnMethodDataR.Diameter.GetID(), columnMethodDataR.Diameter.GetDisplayName(),
                       columnMethodDataR.Diameter.GetDoubleValue().ToString("F" + columnMethodDataR.Diameter.GetInputDecimalPlaces()), columnMethodDataR.Diameter.GetUnitString());
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.Diameter, data, section);

            // MaxTemp is formatted with GetDecimalPlaces rather than GetInputDecimalPlaces,
            // matching the temperature rows of the oven section.
            data = new ParameterData(
                   columnMethodData.MaxTemp.GetID(), columnMethodData.MaxTemp.GetDisplayName(),
                   columnMethodData.MaxTemp.GetDoubleValue().ToString("F" + columnMethodData.MaxTemp.GetDecimalPlaces()), columnMethodData.MaxTemp.GetUnitString());
            if (isDual)
            {
                var dataR = new ParameterData(
                       columnMethodDataR.MaxTemp.GetID(), columnMethodDataR.MaxTemp.GetDisplayName(),
                       columnMethodDataR.MaxTemp.GetDoubleValue().ToString("F" + columnMethodDataR.MaxTemp.GetDecimalPlaces()), columnMethodDataR.MaxTemp.GetUnitString());
                data.Value = this.CreateDualValue(data, dataR);
            }
            SetSectionData(columnMethodData.MaxTemp, data, section);

            // Comment is the last row, so it always closes the column section after the numeric
            // parameters.
            data = new ParameterData(columnMethodData.Comment.GetID(), columnMethodData.Comment.GetDisplayName(),
                columnMethodData.Comment.GetStringValue(), string.Empty);
            if (isDual)
            {
                var dataR = new ParameterData(columnMethodDataR.Comment.GetID(),
                columnMethodDataR.Comment.GetDisplayName(),
                columnMethodDataR.Comment.GetStringValue(), string.Empty);
                data.Value = this.CreateDualValue(data, dataR);
            }
            // The Comment row is passed with the primary column's Comment parameter, as every row
            // here passes the primary column's parameter whether the display is dual or not.
            SetSectionData(columnMethodData.Comment, data, section);
        }
        #endregion
    }
}
