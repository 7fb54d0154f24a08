/*
 * Builds the method report for the instrument. Create stores the method data, its configuration
 * and a pressure converter in fields, then builds the report's sections in a fixed order:
 * configuration sections first, then per-line method sections, then sections shared by all lines.
 * CreateInjectionPortSection builds one of the per-line method sections and reads those fields, so
 * it is only meaningful after Create has set them. Null sections are dropped, and in brief mode
 * sections left without content are removed.
 */
#region Using

using System.Collections.Generic;
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCDriver.GC2030GasFlowCalc;

#endregion

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    /// <summary>
    /// メソッドレポート作成クラスの作成販社別対応のためのファクトリクラスです
    /// (EMP版)
    /// </summary>
    /// <remarks>
    ///  [V2.03]:新規作成
    /// </remarks>
    public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData>
    {
        #region 項目生成関数

        /// <summary>
        /// 注入口パラメータを生成する
        /// </summary>
        /// <param name="lineNo">ライン番号</param>
        /// <returns>セクションデータ</returns>
        protected SectionData CreateInjectionPortSection(ELineNo lineNo)
        {
            // 注入口メソッドを検索する。
            InjMethod injMethod = null;
            // Picks whichever of the two injection port methods is assigned to this line; if
            // neither matches, injMethod stays null.
            if (this._methodData.InjsMethod.Inj1Method.GetLineNo() == lineNo)
            {
                injMethod = this._methodData.InjsMethod.Inj1Method;
            }
            else if (this._methodData.InjsMethod.Inj2Method.GetLineNo() == lineNo)
            {
                injMethod = this._methodData.InjsMethod.Inj2Method;
            }

            // 装置構成から注入口を検索する
            InjModuleConfig injModule = this._configData.Modules.GCInjs.GetModuleConfig(lineNo);

            // 情報が存在しない場合
            if ((injMethod == null) || (injModule == null))
            {
                // 簡易レポートの時
                if (this._briefReport)
                {
                    // 出力を行わない
                    return null;
                }
            }
            // Reached in full mode even when the method or module is missing: the section is still
            // made, keyed from the line's enum name (for example "Inj_Line1"), but only the
            // program parameters added at the end are filled in.
            SectionData sectionData = new SectionData(
                string.Format("Inj_{0}", lineNo),
                CreateSectionTitle(ReportResources.Title_Method_InjectionPort, lineNo));

            // One ParameterData variable is reused for every row; each row is built and handed to
            // SetSectionData before the next one overwrites it.
            ParameterData data = null;

            // The parameter rows need both the method values and the module configuration, so they
            // are only written when both were found.
            if ((injMethod != null) && (injModule != null))
            {
                DataSearchService dataSearchService = new DataSearchService();
                // Every value in the method is collected once and passed to each IsEnabled call,
                // so an item's enablement can be judged against the other settings of the same
                // method.
                List<IValueAbstruct> allValues = dataSearchService.GetAllValues(injMethod);

                // 注入口
                data = new ParameterData(
                    injModule.Name.GetID(), injModule.Name.GetDisplayName(), injModule.Name.GetStringValue(), string.Empty);
                // This overload takes no visibility flag, unlike the rows further down that pass
                // IsEnabled or IsAvailable results.
                this.SetSectionData(injModule.Name, data, sectionData);

                // ユニットタイプ
                data = new ParameterData(
                    injModule.UnitType.GetID(), ReportResources.Injection_UnitType, injModule.UnitType.GetDisplayValue(), string.Empty);
                this.SetSectionData(injModule.UnitType, data, sectionData);

                // 注入モード
                data = new ParameterData(
                    injMethod.InjMode.GetID(), injMethod.InjMode.GetDisplayName(), injMethod.InjMode.GetDisplayValue(), string.Empty);
                this.SetSectionData(injMethod.InjMode, data, sectionData);

                // サンプリング時間
                data = new ParameterData(
                    injMethod.SamplingTime.GetID(), injMethod.SamplingTime.GetDisplayName(), injMethod.SamplingTime.GetDoubleValue().ToString("F" + injMethod.SamplingTime.GetDecimalPlaces()), injMethod.SamplingTime.GetUnitString());
                this.SetSectionData(injMethod.SamplingTime, injMethod.SamplingTime.IsEnabled(allValues), data, sectionData);

                // 注入口温度
                data = new ParameterData(
                    injMethod.Temp.GetID(), injMethod.Temp.GetDisplayName(), injMethod.Temp.GetDoubleValue().ToString(), injMethod.Temp.GetUnitString());
                // Temperature uses plain ToString, so it carries no fixed number of decimal
                // places.
                this.SetSectionData(injMethod.Temp, data, sectionData);

                // キャリアガスの種類
                data = new ParameterData(
                    injModule.CarrierGasType.GetID(), injModule.CarrierGasType.GetDisplayName(), injModule.CarrierGasType.GetDisplayValue(), string.Empty);
                this.SetSectionData(injModule.CarrierGasType, data, sectionData);

                // キャリアガスの制御モード
                data = new ParameterData(
                    injMethod.CarrierGas.FlowCtrlMode.GetID(), injMethod.CarrierGas.FlowCtrlMode.GetDisplayName(), injMethod.CarrierGas.FlowCtrlMode.GetDisplayValue(), string.Empty);
                this.SetSectionData(injMethod.CarrierGas.FlowCtrlMode, injMethod.CarrierGas.FlowCtrlMode.IsEnabled(allValues), data, sectionData);

                // The pressure row is not built from the raw item: it goes through the converter
                // created in Create with the instrument's maximum pressure unit, and
                // CreateParamForMetaData turns the resulting metadata into the row.
                IIDMetaData metaData = this._convertPressureDataFactory.CreateMetaData(injMethod.CarrierGas.Pressure);
                data = CreateParamForMetaData(metaData);
                this.SetSectionData(injMethod.CarrierGas.Pressure, injMethod.CarrierGas.Pressure.IsEnabled(allValues), data, sectionData);

                // キャリアガスの 全流量
                data = new ParameterData(
                    injMethod.CarrierGas.TotalFlow.GetID(), injMethod.CarrierGas.TotalFlow.GetDisplayName(), injMethod.CarrierGas.TotalFlow.GetDoubleValue().ToString("F" + injMethod.CarrierGas.TotalFlow.GetInputDecimalPlaces()), injMethod.CarrierGas.TotalFlow.GetUnitString());
                // Total flow is passed as a shown item only when it is enabled and not read-only;
                // its read-only check takes no arguments, unlike the column flow check below.
                this.SetSectionData(injMethod.CarrierGas.TotalFlow, injMethod.CarrierGas.TotalFlow.IsEnabled(allValues) && !injMethod.CarrierGas.TotalFlow.IsReadonly(), data, sectionData);

                // キャリアガスのカラム流量
                data = new ParameterData(
                    injMethod.CarrierGas.ColumnFlow.GetID(), injMethod.CarrierGas.ColumnFlow.GetDisplayName(), injMethod.CarrierGas.ColumnFlow.GetDoubleValue().ToString("F" + injMethod.CarrierGas.ColumnFlow.GetInputDecimalPlaces()), injMethod.CarrierGas.ColumnFlow.GetUnitString());
                // Column flow's read-only state is judged against allValues, so it can depend on
                // other settings in the same method.
                this.SetSectionData(injMethod.CarrierGas.ColumnFlow, injMethod.CarrierGas.ColumnFlow.IsEnabled(allValues) && !injMethod.CarrierGas.ColumnFlow.IsReadonly(allValues), data, sectionData);

                // キャリアガスのリニア速度
                data = new ParameterData(
                    injMethod.CarrierGas.LinearVelocity.GetID(), injMethod.CarrierGas.LinearVelocity.GetDisplayName(), injMethod.CarrierGas.LinearVelocity.GetDoubleValue().ToString("F" + injMethod.CarrierGas.LinearVelocity.GetInputDecimalPlaces()), injMethod.CarrierGas.LinearVelocity.GetUnitString());
                this.SetSectionData(injMethod.CarrierGas.LinearVelocity, injMethod.CarrierGas.LinearVelocity.IsEnabled(allValues), data, sectionData);

                // キャリアガスのパージ流量
                data = new ParameterData(
                    injMethod.CarrierGas.PurgeFlow.GetID(), injMethod.CarrierGas.PurgeFlow.GetDisplayName(), injMethod.CarrierGas.PurgeFlow.GetDoubleValue().ToString("F" + injMethod.CarrierGas.PurgeFlow.GetInputDecimalPlaces()), injMethod.CarrierGas.PurgeFlow.GetUnitString());
                this.SetSectionData(injMethod.CarrierGas.PurgeFlow, injMethod.CarrierGas.PurgeFlow.IsEnabled(allValues), data, sectionData);

                // キャリアガスのスプリット比
                data = new ParameterData(
                    injMethod.CarrierGas.SplitRatio.GetID(), injMethod.CarrierGas.SplitRatio.GetDisplayName(), injMethod.CarrierGas.SplitRatio.GetDoubleValue().ToString(), injMethod.CarrierGas.SplitRatio.GetUnitString());
                // Split ratio also uses plain ToString, like the temperature row.
                this.SetSectionData(injMethod.CarrierGas.SplitRatio, injMethod.CarrierGas.SplitRatio.IsEnabled(allValues), data, sectionData);

                //参照流量ガスの種類
                data = new ParameterData(
                   injModule.InjFlowCtrl.RefGasType.GetID(), injModule.InjFlowCtrl.RefGasType.GetDisplayName(), injModule.InjFlowCtrl.RefGasType.GetDisplayValue(), string.Empty);
                // The gas type comes from the module configuration, but its visibility flag
                // follows the method's reference gas flow availability rather than the type item
                // itself.
                this.SetSectionData(injModule.InjFlowCtrl.RefGasType, injMethod.RefGasFlow.IsAvailable(), data, sectionData);

                // 参照流量ガスの流量値
                data = new ParameterData(
                    injMethod.RefGasFlow.GetID(), injMethod.RefGasFlow.GetDisplayName(), injMethod.RefGasFlow.GetDoubleValue().ToString(), injMethod.RefGasFlow.GetUnitString());
                // The reference flow value itself is added without a visibility flag.
                this.SetSectionData(injMethod.RefGasFlow, data, sectionData);

                // 高圧注入
                data = new ParameterData(
                    injMethod.Advanced.HPressInj.Mode.GetID(), injMethod.Advanced.HPressInj.GetDisplayName(), injMethod.Advanced.HPressInj.Mode.GetDisplayValue(), string.Empty);
                // The high-pressure injection mode row is gated on the mode's availability; its
                // pressure and time rows below are gated on their own enablement.
                this.SetSectionData(injMethod.Advanced.HPressInj.Mode, injMethod.Advanced.HPressInj.Mode.IsAvailable(), data, sectionData);

                metaData = this._convertPressureDataFactory.CreateMetaData(injMethod.Advanced.HPressInj.Pressure);
                // Sub-item labels are prefixed with the group name in parentheses, giving "(group
                // name)item name", so rows from different groups stay distinct in the report.
                data = CreateParamForMetaData(metaData, "(" + injMethod.Advanced.HPressInj.GetDisplayName() + ")" + injMethod.Advanced.HPressInj.Pressure.GetDisplayName());
                this.SetSectionData(injMethod.Advanced.HPressInj.Pressure, injMethod.Advanced.HPressInj.Pressure.IsEnabled(allValues), data, sectionData);

                data = new ParameterData(
                    injMethod.Advanced.HPressInj.Time.GetID(), "(" + injMethod.Advanced.HPressInj.GetDisplayName() + ")" + injMethod.Advanced.HPressInj.Time.GetDisplayName(), injMethod.Advanced.HPressInj.Time.GetDoubleValue().ToString(), injMethod.Advanced.HPressInj.Time.GetUnitString());
                this.SetSectionData(injMethod.Advanced.HPressInj.Time, injMethod.Advanced.HPressInj.Time.IsEnabled(allValues), data, sectionData);

                // CarGasSaver
                data = new ParameterData(
                    injMethod.Advanced.CarGasSaver.Mode.GetID(), injMethod.Advanced.CarGasSaver.GetDisplayName(), injMethod.Advanced.CarGasSaver.Mode.GetDisplayValue(), string.Empty);
                // The carrier gas saver mode row passes no flag, while its split ratio and time
                // rows pass their own IsEnabled results.
                this.SetSectionData(injMethod.Advanced.CarGasSaver.Mode, data, sectionData);

                data = new ParameterData(
                    injMethod.Advanced.CarGasSaver.SplitRatio.GetID(), "(" + injMethod.Advanced.CarGasSaver.GetDisplayName() + ")" + injMethod.Advanced.CarGasSaver.SplitRatio.GetDisplayName(), injMethod.Advanced.CarGasSaver.SplitRatio.GetDoubleValue().ToString(), injMethod.Advanced.CarGasSaver.SplitRatio.GetUnitString());
                // Same "(group name)item name" label pattern as the high-pressure injection rows.
                this.SetSectionData(injMethod.Advanced.CarGasSaver.SplitRatio, injMethod.Advanced.CarGasSaver.SplitRatio.IsEnabled(allValues), data, sectionData);

                data = new ParameterData(
                    injMethod.Advanced.CarGasSaver.Time.GetID(), "(" + injMethod.Advanced.CarGasSaver.GetDisplayName() + ")" + injMethod.Advanced.CarGasSaver.Time.GetDisplayName(), injMethod.Advanced.CarGasSaver.Time.GetDoubleValue().ToString(), injMethod.Advanced.CarGasSaver.Time.GetUnitString());
                this.SetSectionData(injMethod.Advanced.CarGasSaver.Time, injMethod.Advanced.CarGasSaver.Time.IsEnabled(allValues), data, sectionData);

                // SplitterHold
                bool isTarget = (injMethod.InjMode.GetEnumValue() == SPLMode.Split);

                // Splitter hold rows depend on isTarget, which is true only when the injection
                // mode is Split.
                data = new ParameterData(
                    injMethod.Advanced.SplitterHold.Mode.GetID(), injMethod.Advanced.SplitterHold.GetDisplayName(), injMethod.Advanced.SplitterHold.Mode.GetDisplayValue(), string.Empty);
                this.SetSectionData(injMethod.Advanced.SplitterHold.Mode, isTarget, data, sectionData);

                data = new ParameterData(
                    injMethod.Advanced.SplitterHold.Time.GetID(), "(" + injMethod.Advanced.SplitterHold.GetDisplayName() + ")" + injMethod.Advanced.SplitterHold.Time.GetDisplayName(), injMethod.Advanced.SplitterHold.Time.GetDoubleValue().ToString(), injMethod.Advanced.SplitterHold.Time.GetUnitString());
                // The time row needs both split mode and its own enablement, whereas the mode row
                // needs only split mode.
                this.SetSectionData(injMethod.Advanced.SplitterHold.Time, isTarget && injMethod.Advanced.SplitterHold.Time.IsEnabled(allValues), data, sectionData);

                // Fan
                data = new ParameterData(
                    injMethod.Advanced.Fan.Temp.GetID(), ReportResources.Fan_Temp, injMethod.Advanced.Fan.Temp.GetDoubleValue().ToString(), injMethod.Advanced.Fan.Temp.GetUnitString());
                this.SetSectionData(injMethod.Advanced.Fan.Temp, injMethod.Advanced.Fan.Temp.IsEnabled(allValues), data, sectionData);
            }

            // 対応するメソッドがない時
            if (injMethod == null)
            {
                // 有効にせず作っておく
                injMethod = (this._methodData.InjsMethod.Inj1Method.CreateChanged(this._methodData.InjsMethod.Inj1Method.CRG.GetValue())) as InjMethod;
                // Only reached in full mode, since brief mode already returned null when the
                // method was missing. A method is derived from Inj1Method with its CRG value and
                // marked unavailable so the program parameter step still has an object to read.
                injMethod.SetAvailable(false);
                // All seven program element lists of the derived method are emptied so that no
                // program steps are written for this line.
                injMethod.ColumnFlowPGM.Elements.Clear();
                injMethod.LVelocityPGM.Elements.Clear();
                injMethod.PressPGM.Elements.Clear();
                injMethod.PurgeFlowPGM.Elements.Clear();
                injMethod.RefGasFlowPGM.Elements.Clear();
                injMethod.TempPGM.Elements.Clear();
                injMethod.TotalFlowPGM.Elements.Clear();
            }

            // Program parameters are added in every path that reaches this point, using either the
            // line's real method or the derived unavailable one.
            this.SetInjProgramParam(injMethod, sectionData);

            return sectionData;
        }

        #endregion

        #region IReportDataFactory<GCZMethodData> メンバー

        /// <summary>
        /// メソッドレポートを作成する（装置構成のセクションの後にメソッドのセクション）
        /// </summary>
        /// <param name="rootData">メソッドデータ</param>
        /// <returns>レポートデータ</returns>
        public ReportData Create(GCZMethodData rootData)
        {
            // These fields must be set before any section builder runs, because every builder,
            // including CreateInjectionPortSection, reads them instead of taking parameters.
            this._methodData = rootData;
            this._configData = rootData.ConfigData;
            // The pressure converter is rebuilt on each Create call from the instrument's maximum
            // pressure unit, so pressure rows follow the current configuration.
            this._convertPressureDataFactory = new ConvertedPressureDataFactory(this._configData.GCGeneral.PressUnitMax);
            // Runs after the fields are set and before any section is built.
            this.InitializeMemberList();

            List<ELineNo> lines = new List<ELineNo>();
            foreach (ELineNo lineNo in new ELineNo[] { ELineNo.Line1, ELineNo.Line2 })
            {
                // A line is kept when its numeric enum value is at most the configured line count,
                // so only lines the configuration counts receive sections.
                if ((int)lineNo <= this._configData.Modules.NumberOfLines.GetIntValue())
                {
                    lines.Add(lineNo);
                }
            }

            // Sections are gathered here first and copied to the report afterward, so null results
            // from the builders can be skipped in one place.
            List<SectionData> sections = new List<SectionData>();

            // 装置構成
            sections.Add(this.CreateGCGeneralConfigSection());
            // Autoinjector sections are per counted line, while injection port, detector and AFT
            // configuration sections follow the module lists instead.
            foreach (ELineNo lineNo in lines)
            {
                sections.Add(this.CreateAutoInjectorConfigSection(lineNo));
            }
            foreach (InjModuleConfig injModule in this._configData.Modules.GCInjs.GetInjs())
            {
                sections.Add(this.CreateInjectionPortConfigSection(injModule));
            }
            foreach (DetModuleConfig detModule in this._configData.Modules.GCDets.GetDets())
            {
                sections.Add(this.CreateDetectorConfigSection(detModule));
            }
            foreach (AFTModuleConfig aftModule in this._configData.Modules.GCAFTs.GetAfts())
            {
                sections.Add(this.CreateAftConfigSection(aftModule));
            }
            // Heaters are numbered from 1 because of the pre-increment; for three heaters the
            // indices passed are 1, 2, 3.
            int index = 0;
            foreach (HeaterModuleConfig heaterModule in this._configData.Modules.GCHeaters.GetHeaters())
            {
                sections.Add(this.CreateAddHeaterConfigSection(heaterModule, ++index));
            }
            // The counter is reset so flow controller sections are also numbered from 1,
            // separately from the heaters.
            index = 0;
            foreach (APCModuleConfig apcModule in this._configData.Modules.GCAPCs.GetAPCConfigList())
            {
                sections.Add(this.CreateAddFlowConfigSection(apcModule, ++index));
            }

            // メソッド（ラインごと：注入口、カラム、検出器、AFT）
            foreach (ELineNo lineNo in lines)
            {
                // Per-line method sections come in the order injection port, column, detectors,
                // AFT, repeated for each kept line; detectors may add several sections at once.
                sections.Add(this.CreateInjectionPortSection(lineNo));
                sections.Add(this.CreateColumnSection(lineNo));
                sections.AddRange(this.CreateDetectorSections(lineNo));
                sections.Add(this.CreateAftSection(lineNo));
            }
            // Column oven, general and additional unit sections are added once, after every line
            // has been processed.
            sections.Add(this.CreateColumnOvenSection());
            sections.Add(this.CreateGeneralSection());
            sections.AddRange(this.CreateAdditionalUnitSections());

            ReportData report = new ReportData();
            // The report ID is a fixed string, not derived from the method data.
            report.ID = "GC2030MethodReport";
            foreach (SectionData section in sections)
            {
                // Builders may return null, as the injection port builder does in brief mode when
                // data is missing; those entries are skipped.
                if (section != null)
                {
                    report.Add(section);
                }
            }

            // 簡易レポートでは中身のないセクションを出力しない
            if (this._briefReport)
            {
                // Only brief mode strips sections without content; a full report keeps empty
                // sections, such as an injection port section for a line with no configured port.
                report.RemoveEmptySection();
            }
            return report;
        }

        #endregion
    }
}
