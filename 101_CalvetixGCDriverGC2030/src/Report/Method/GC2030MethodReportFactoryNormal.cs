/*
 * Turns a GC method, together with its instrument configuration, into a printable ReportData tree.
 * Create calls GetOrderedDataList, which resets three shared dictionaries and fills them while it
 * builds a flat top-level list. That list holds one bracketed section per analytical line, up to
 * the configured line count, followed by one line-shared section. The dictionaries map an entry ID
 * to its child entries, to its section marker and to a replacement title.
 * CreateAndAddParameterData then walks the top-level list, and each struct entry it reaches pulls
 * its registered children by ID and recurses into them. A child list is therefore printed only
 * when an entry with the same ID is reached as a struct during that walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;

using GC2030SectionFormat = Calvetix.GCDriver.GC2030.Report.GC2030SectionFormat;
using SPLMode = Calvetix.TalleDex.GC2Def.SPLMode;
using AFTType = Calvetix.TalleDex.GC2Def.AFTType;
using AuxAPCControlMode = Calvetix.TalleDex.GC2Def.AuxAPCControlMode;
using Det_ID = Calvetix.TalleDex.GC2Def.Det_ID;
namespace Calvetix.GCDriver.GC2030.Report.Method
{
    /// <summary>
    /// メソッド印刷情報生成ファクトリー
    /// </summary>
    public class GC2030MethodReportFactoryNormal : IReportDataFactory<GCZMethodData>
    {
        // ラインごとにセクションを囲むための情報
        private Dictionary<string, List<IIDMetaData>> _dictSubSectionDataList;

        // マーカーの種類
        private Dictionary<string, GC2030SectionFormat.Marker> _dictMarkerDataList;

        // 名称の変更用データ
        private Dictionary<string, string> _dictRenameData;

        /// <summary>
        /// Method being reported. It is assigned at the start of each GetOrderedDataList call and
        /// read by every Set* builder, so those builders only work after that assignment.
        /// </summary>
        private GCZMethodData _methodData;
        /// <summary>
        /// Configuration taken from the method's ConfigData. It supplies module names, line
        /// assignments and the pressure unit that drives pressure conversion.
        /// </summary>
        private GCZConfigData _configData;

        /// <summary>
        /// The four auto-sampler module configurations in a fixed order. SetAutoSampleLineInfo
        /// takes the first non-null entry whose line number matches, and its filter skips null
        /// entries.
        /// </summary>
        private List<AutoSamplerModuleConfig> _autosampleModuleList;
        /// <summary>
        /// Detector module configurations 1 to 4. SetDetLineInfo pairs one with a detector method
        /// by port number, not by list position.
        /// </summary>
        private List<DetModuleConfig> _detModuleList;
        /// <summary>
        /// Detector methods 1 to 4. SetDetLineInfo filters them by line, so several detectors on
        /// one line each get their own section, in this list order.
        /// </summary>
        private List<DetMethod> _detMethodList;

        /// <summary>
        /// The eighteen APC methods in numeric order. SetAddFlowData iterates this list, so this is
        /// also the print order of the APC sections in the line-shared block.
        /// </summary>
        private List<APCMethod> _addFlowMethodList;
        /// <summary>
        /// Maps each APC method's ID to the flow configuration with the same number; for example,
        /// APC3's ID maps to APCFlow3. Dictionary.Add throws if two of the method IDs are equal.
        /// </summary>
        private Dictionary<string,APCModuleConfig> _dicAddFlowModuleConfig;

        /// <summary>
        /// Turns pressure items into meta data in the configured pressure unit. It is rebuilt for
        /// each report from PressUnitMax and shared by the injector, AFT, APC and program-table
        /// code.
        /// </summary>
        private ConvertedPressureDataFactory _convertPressureDataFactory;

        /// <summary>
        /// Turns enum values into display text. Here it is used only to title the auto-sampler
        /// section by its configured unit type.
        /// </summary>
        private GCZEnumResourceProvider _enumProvider = new GCZEnumResourceProvider();

        #region MetaData Creater

        /// <summary>
        /// Builds the top-level entry list and, as a side effect, the three lookup dictionaries
        /// that CreateAndAddParameterData reads later. The per-line sections go first and the
        /// line-shared section goes last.
        /// </summary>
        private List<IIDMetaData> GetOrderedDataList(IIDDataStruct rootData)
        {
            List<IIDMetaData> returnList = new List<IIDMetaData>();

            // New dictionaries are made on every call because every builder uses Add. Keeping the
            // entries of a previous report would make the first repeated ID throw
            // ArgumentException.
            _dictMarkerDataList = new Dictionary<string, GC2030SectionFormat.Marker>();
            _dictRenameData = new Dictionary<string, string>();
            _dictSubSectionDataList = new Dictionary<string, List<IIDMetaData>>();

            _methodData = null;
            // The member lists and the pressure converter are only built inside this branch.
            // InitializeMemberList has to run before the line builders, because SetDetLineInfo and
            // SetAddFlowData read the lists it fills.
            if (rootData is GCZMethodData)
            {
                _methodData = rootData as GCZMethodData;
                _configData = _methodData.ConfigData;

                InitializeMemberList();

                // Created before any line is processed, because SetInjLineInfo, SetAftLineInfo and
                // SetAddFlowData all call it.
                _convertPressureDataFactory = new ConvertedPressureDataFactory( _configData.GCGeneral.PressUnitMax );
            }

            // Line sections are appended before the shared section, which fixes their order in the
            // printed report.
            SetAnalysisLineInfo(returnList);

            // ライン共有データ
            SetNotBelongLineInfo(returnList);

            return returnList;
        }

        /// <summary>
        /// Collects the numbered sub-objects of the method and the configuration into lists, so
        /// later code can search them with LINQ instead of naming each one. The APC dictionary keys
        /// come from the method objects' IDs, which lets SetAddFlowData find the configuration with
        /// the matching number from a method alone.
        /// </summary>
        private void InitializeMemberList()
        {
            _autosampleModuleList = new List<AutoSamplerModuleConfig>();
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20i); 
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20is); 
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20dM); 
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20dS); 

            _detMethodList = new List<DetMethod>();
            _detMethodList.Add(_methodData.DetsMethod.Det1Method);
            _detMethodList.Add(_methodData.DetsMethod.Det2Method);
            _detMethodList.Add(_methodData.DetsMethod.Det3Method);
            _detMethodList.Add(_methodData.DetsMethod.Det4Method);

            _detModuleList = new List<DetModuleConfig>();
            _detModuleList.Add(_configData.Modules.GCDets.Det1);
            _detModuleList.Add(_configData.Modules.GCDets.Det2);
            _detModuleList.Add(_configData.Modules.GCDets.Det3);
            _detModuleList.Add(_configData.Modules.GCDets.Det4);

            _addFlowMethodList = new List<APCMethod>();
            _addFlowMethodList.Add(_methodData.APCsMethod.APC1);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC2);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC3);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC4);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC5);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC6);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC7);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC8);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC9);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC10);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC11);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC12);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC13);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC14);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC15);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC16);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC17);
            _addFlowMethodList.Add(_methodData.APCsMethod.APC18);

            _dicAddFlowModuleConfig = new Dictionary<string, APCModuleConfig>();
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC1.GetID(), _configData.Modules.GCAPCs.APCFlow1);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC2.GetID(), _configData.Modules.GCAPCs.APCFlow2);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC3.GetID(), _configData.Modules.GCAPCs.APCFlow3);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC4.GetID(), _configData.Modules.GCAPCs.APCFlow4);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC5.GetID(), _configData.Modules.GCAPCs.APCFlow5);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC6.GetID(), _configData.Modules.GCAPCs.APCFlow6);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC7.GetID(), _configData.Modules.GCAPCs.APCFlow7);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC8.GetID(), _configData.Modules.GCAPCs.APCFlow8);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC9.GetID(), _configData.Modules.GCAPCs.APCFlow9);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC10.GetID(), _configData.Modules.GCAPCs.APCFlow10);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC11.GetID(), _configData.Modules.GCAPCs.APCFlow11);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC12.GetID(), _configData.Modules.GCAPCs.APCFlow12);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC13.GetID(), _configData.Modules.GCAPCs.APCFlow13);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC14.GetID(), _configData.Modules.GCAPCs.APCFlow14);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC15.GetID(), _configData.Modules.GCAPCs.APCFlow15);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC16.GetID(), _configData.Modules.GCAPCs.APCFlow16);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC17.GetID(), _configData.Modules.GCAPCs.APCFlow17);
            _dicAddFlowModuleConfig.Add(_methodData.APCsMethod.APC18.GetID(), _configData.Modules.GCAPCs.APCFlow18);
        }

        /// <summary>
        /// Creates one section per analytical line, up to the configured number of lines. It
        /// registers that line's auto-sampler, injector, column, detector and AFT entries as the
        /// section's children.
        /// </summary>
        private void SetAnalysisLineInfo(List<IIDMetaData> rootMetaDataList)
        {
            foreach( ELineNo lineNo in 
                     ( from n in Enum.GetValues(typeof(ELineNo)).Cast<ELineNo>().ToList()
                       where n != ELineNo.NotInLine
                       select n 
                       ).ToList())
            {
                // 使用本数を超えたらループ抜ける
                if ((int)lineNo > _methodData.ConfigData.Modules.NumberOfLines.GetIntValue())
                {
                    break;
                }

                // The ID uses the numeric enum value, so value 2 gives AnalyticalLine2. The title
                // fills the same number into a resource format string.
                string sectionID = string.Format("AnalyticalLine{0}", ( (int)lineNo ).ToString() );
                string sectionName = string.Format(MethodReportResources.AnalyticalLine, ( (int)lineNo ).ToString());

                SectionMetaData lineSection = new SectionMetaData(sectionID, sectionName);
                // Line sections are the only entries that get the square-bracket marker; the
                // device sections inside them use the equal-sign marker.
                _dictMarkerDataList.Add(lineSection.GetID(), GC2030SectionFormat.Marker.SquareBracket);
                rootMetaDataList.Add(lineSection);

                List<IIDMetaData> lineSettingList = new List<IIDMetaData>();
                // The order of these calls is the print order within a line. A builder whose
                // device is not on this line adds nothing, so lineSettingList can end up shorter
                // or empty.
                this.SetAutoSampleLineInfo(lineNo, lineSettingList);
                this.SetInjLineInfo(lineNo, lineSettingList);
                this.SetColumnLineInfo(lineNo, lineSettingList);
                this.SetDetLineInfo(lineNo, lineSettingList);
                this.SetAftLineInfo(lineNo, lineSettingList);

                // The walk finds the line's children by this key, so it has to equal the ID given
                // to lineSection above.
                _dictSubSectionDataList.Add(sectionID , lineSettingList);
            }
        }

        /// <summary>
        /// オートサンプラ情報を格納する
        /// </summary>
        /// <param name="lineNo"></param>
        /// <param name="lineSettingList"></param>
        private void SetAutoSampleLineInfo(ELineNo lineNo, List<IIDMetaData> lineSettingList)
        {
            // A null result means no auto-sampler method belongs to this line, and the line then
            // gets no auto-sampler section.
            AOCMethod methodData = this._methodData.AOCsMethod.GetLineMethod(lineNo);
            if (methodData == null)
            {
                return;
            }

            // 該当ラインの設定を探す
            AutoSamplerModuleConfig configData = 
                this._autosampleModuleList
                    .Where( n => ((n != null)  && (n.LineNo.GetEnumValue() == lineNo))).FirstOrDefault();


            //オーバーラップ情報
            DataSearchService dataSearchService = new DataSearchService();
            // The values of the line's method and of the shared overlap settings form one decision
            // list. IsEnabled on any item below can therefore depend on settings from either
            // object.
            List<IValueAbstruct> sampleLineValueList = dataSearchService.GetAllValues( methodData );
            List<IValueAbstruct> overlapValueList = dataSearchService.GetAllValues(_methodData.AOCsMethod.Overlap);

            sampleLineValueList.AddRange(overlapValueList);

            List<IIDMetaData> aocInfoList = new List<IIDMetaData>();
            // Items are added in print order. The optional ones are included only when IsEnabled
            // finds them active against the combined values.
            aocInfoList.Add(methodData.InjectionVolume);

            if (methodData.RinsesPresolvent.IsEnabled( sampleLineValueList) )
            {
                aocInfoList.Add(methodData.RinsesPresolvent);
            }

            aocInfoList.Add(methodData.RinsesPostSolvent);
            aocInfoList.Add(methodData.RinsesSample);

            aocInfoList.Add(methodData.PlungerInjectionSpeed);
            aocInfoList.Add(methodData.PlungerSuctionSpeed);
            aocInfoList.Add(methodData.SyringeInsertionSpeed);
            aocInfoList.Add(methodData.ViscosityCompTime);
            aocInfoList.Add(methodData.Mode.InjMode);

            if (methodData.Mode.SolventWashTimes.IsEnabled(sampleLineValueList))
            {
                aocInfoList.Add(methodData.Mode.SolventWashTimes);
            }

            // Advanced is added as an entry, and its children are registered under its ID further
            // down. This lets the walk expand it into a nested section.
            aocInfoList.Add(methodData.Advanced);

            // AOC　詳細
            List<IIDMetaData> advancedSettinglist = new List<IIDMetaData>();
            advancedSettinglist.Add(methodData.Advanced.MultiInjectionCount);
            advancedSettinglist.Add(methodData.Advanced.PumpingTime);
            advancedSettinglist.Add(methodData.Advanced.DwellTime);
            advancedSettinglist.Add(methodData.Advanced.AirGap);
            advancedSettinglist.Add(methodData.Advanced.PlungerWashingSpeed);
            advancedSettinglist.Add(methodData.Advanced.WashingVolume);
            advancedSettinglist.Add(methodData.Advanced.SyringeSuctionPos);
            advancedSettinglist.Add(methodData.Advanced.SyringeInjectionPos);
            advancedSettinglist.Add(methodData.Advanced.Use3SolventVials);
            advancedSettinglist.Add(methodData.Advanced.SolventSelection);
            // The shared overlap object is nested under each line's advanced settings, so every
            // line that has an auto-sampler shows the same overlap block.
            advancedSettinglist.Add(_methodData.AOCsMethod.Overlap);

            // AOC　オーバラップ
            List<IIDMetaData> overlapReportList = new List<IIDMetaData>();
            overlapReportList.Add(_methodData.AOCsMethod.Overlap.Activate);

            if (_methodData.AOCsMethod.Overlap.OverlapType.IsEnabled(sampleLineValueList))
            {
                overlapReportList.Add(_methodData.AOCsMethod.Overlap.OverlapType);
            }

            if (_methodData.AOCsMethod.Overlap.Time.IsEnabled(sampleLineValueList))
            {
                overlapReportList.Add(_methodData.AOCsMethod.Overlap.Time);
            }

            // 拡張AOCオーバラップは構造体イメージだが構造体にしないので、ここで追加
            if(!this._dictSubSectionDataList.ContainsKey(_methodData.AOCsMethod.Overlap.GetID()))
            {
                // Overlap is one object shared by all lines, while this method runs once per line.
                // Only the first line's overlap list is stored; later lines build their own list
                // and discard it, even though their enable checks used different line values.
                this._dictSubSectionDataList.Add(_methodData.AOCsMethod.Overlap.GetID(), overlapReportList);
            }

            // These keys are the line's Advanced and method IDs. A repeated key would make Add
            // throw ArgumentException.
            _dictSubSectionDataList.Add(methodData.Advanced.GetID(), advancedSettinglist);
            _dictSubSectionDataList.Add(methodData.GetID(), aocInfoList);
            lineSettingList.Add(methodData);
            _dictMarkerDataList.Add(methodData.GetID(), GC2030SectionFormat.Marker.Equal);

            // The section title comes from the configured unit type's enum text, not from the
            // method's own name.
            _dictRenameData.Add(methodData.GetID(), this._enumProvider.Get(configData.AOCInfo.UnitType.GetEnumValue()));
        }

        /// <summary>
        /// Builds the injector section for a line. It holds temperature, mode, carrier gas items,
        /// programs, and advanced settings as nested sections. Injector 1 is checked first, so if
        /// both injectors claim the line, only injector 1 is reported.
        /// </summary>
        private void SetInjLineInfo(ELineNo lineNo, List<IIDMetaData> lineSettingList)
        {
            InjMethod injectionMethod = null;
            if (this._methodData.InjsMethod.Inj1Method.GetLineNo() == lineNo)
            {
                injectionMethod = this._methodData.InjsMethod.Inj1Method;
            }
            else if (this._methodData.InjsMethod.Inj2Method.GetLineNo() == lineNo)
            {
                injectionMethod = this._methodData.InjsMethod.Inj2Method;
            }
            else
            {
                return;
            }

            // INJ情報
            DataSearchService dataSearchService = new DataSearchService();
            // Every enable and read-only check in this method is judged against all values of the
            // chosen injector method.
            List<IValueAbstruct> dicisionValueList = injectionMethod != null ? dataSearchService.GetAllValues( injectionMethod ) : new List<IValueAbstruct>();

            // 以下の設定を他のUIに反映させるために、変数を取得する
            InjModuleConfig configData = _configData.Modules.GCInjs.GetModuleConfig(lineNo);
            EPressureUnitDidits digitType = _configData.GCGeneral.PressUnitMax.PressDigits.GetEnumValue();

            // INJ データカテゴリ内
            List<IIDMetaData> injMethodInfoList = new List<IIDMetaData>();
            injMethodInfoList.Add(injectionMethod.Temp);
            injMethodInfoList.Add(injectionMethod.InjMode);

            if (injectionMethod.SamplingTime.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(injectionMethod.SamplingTime);
            }

            // キャリアガス
            injMethodInfoList.Add(injectionMethod.CarrierGas.FlowCtrlMode);

            if (injectionMethod.CarrierGas.Pressure.IsEnabled(dicisionValueList))
            {
                // Pressure goes through the converter, so it prints in the configured unit instead
                // of being added as the raw item.
                injMethodInfoList.Add(
                    this._convertPressureDataFactory.CreateMetaData(injectionMethod.CarrierGas.Pressure));
            }

            // Column flow is left out when it is disabled, and also when it is read-only for the
            // current values. Total flow below has a similar rule.
            if (injectionMethod.CarrierGas.ColumnFlow.IsEnabled(dicisionValueList) && ! injectionMethod.CarrierGas.ColumnFlow.IsReadonly(dicisionValueList) )
            {
                injMethodInfoList.Add( injectionMethod.CarrierGas.ColumnFlow );
            }

            if (injectionMethod.CarrierGas.LinearVelocity.IsEnabled(dicisionValueList) )
            {
                injMethodInfoList.Add(injectionMethod.CarrierGas.LinearVelocity);
            }

            if (injectionMethod.CarrierGas.PurgeFlow.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(injectionMethod.CarrierGas.PurgeFlow);
            }

            if (injectionMethod.CarrierGas.TotalFlow.IsEnabled(dicisionValueList) && ! injectionMethod.CarrierGas.TotalFlow.IsReadonly() )
            {
                injMethodInfoList.Add( injectionMethod.CarrierGas.TotalFlow );
            }
            // Split ratio is always added here. Whether it prints still depends on IsAvailable,
            // which the report walk checks for every entry.
            injMethodInfoList.Add(injectionMethod.CarrierGas.SplitRatio);

            // CRGのReadonlyフラグは内部処理用のため、印字には影響しない
            injMethodInfoList.Add(injectionMethod.CRG);

            // リファレンスガス流量
            // Readonlyフラグは置いてあるが、モデルを見て常に見せているので、印字には影響しない
            injMethodInfoList.Add(injectionMethod.RefGasFlow);

            // プログラム
            MethodProgramReportData programReportData = new MethodProgramReportData(
                injectionMethod.TempPGM.GetID(), 
                injectionMethod.TempPGM.GetDisplayName() );

            // A program table is added only when SetProgramData returns true. The temperature
            // program has no further availability or enable test.
            if (programReportData.SetProgramData<TempProgramElement>(injectionMethod.TempPGM.Elements))
            {
                injMethodInfoList.Add(programReportData);
            }

            // Unlike the temperature program, this table gets a third resource string and must
            // also be available and enabled. The pressure, linear velocity, column flow and purge
            // programs below follow the same three-part test.
            MethodProgramReportData totalFlowPGM = new MethodProgramReportData(
                injectionMethod.TotalFlowPGM.GetID(), 
                injectionMethod.TotalFlowPGM.GetDisplayName(),
                ReportResources.PGM_Value_TotalFlow);

            if (totalFlowPGM.SetProgramData<FlowProgramElement>(injectionMethod.TotalFlowPGM.Elements) &&
                injectionMethod.TotalFlowPGM.IsAvailable() &&
                injectionMethod.TotalFlowPGM.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(totalFlowPGM);
            }

            MethodProgramReportData pressPGM = new MethodProgramReportData(
                injectionMethod.PressPGM.GetID(),
                injectionMethod.PressPGM.GetDisplayName());
            // The pressure program table gets the same converter used for single pressure items,
            // so both go through one conversion.
            pressPGM.SetConvertPressureFactory(this._convertPressureDataFactory);

            if (pressPGM.SetProgramData<PressProgramElement>(injectionMethod.PressPGM.Elements) &&
                injectionMethod.PressPGM.IsAvailable() &&
                injectionMethod.PressPGM.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(pressPGM);
            }

            MethodProgramReportData linearVelocityPGM = new MethodProgramReportData(
                injectionMethod.LVelocityPGM.GetID(),
                injectionMethod.LVelocityPGM.GetDisplayName() );

            if (linearVelocityPGM.SetProgramData<LinearVelocityProgramElement>(injectionMethod.LVelocityPGM.Elements) &&
                injectionMethod.LVelocityPGM.IsAvailable() &&
                injectionMethod.LVelocityPGM.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(linearVelocityPGM);
            }

            MethodProgramReportData injColumnFlow = new MethodProgramReportData(
                injectionMethod.ColumnFlowPGM.GetID(),
                injectionMethod.ColumnFlowPGM.GetDisplayName(),
                ReportResources.PGM_Value_ColumnFlow);

            if (injColumnFlow.SetProgramData<FlowProgramElement>(injectionMethod.ColumnFlowPGM.Elements) &&
                injectionMethod.ColumnFlowPGM.IsAvailable() &&
                injectionMethod.ColumnFlowPGM.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(injColumnFlow);
            }

            MethodProgramReportData purgePGM = new MethodProgramReportData(
                injectionMethod.PurgeFlowPGM.GetID(),
                injectionMethod.PurgeFlowPGM.GetDisplayName() );

            if (purgePGM.SetProgramData<FlowProgramElement>(injectionMethod.PurgeFlowPGM.Elements) && 
                injectionMethod.PurgeFlowPGM.IsAvailable() &&
                injectionMethod.PurgeFlowPGM.IsEnabled(dicisionValueList))
            {
                injMethodInfoList.Add(purgePGM);
            }

            MethodProgramReportData refFLowPGM = new MethodProgramReportData(
                injectionMethod.RefGasFlowPGM.GetID(),
                ReportResources.PGM_ReferenceFlow,
                ReportResources.PGM_Value_RefFlow );

            // The reference flow program is tested for availability only. There is no enable check
            // against the injector values.
            if (refFLowPGM.SetProgramData<FlowProgramElement>( injectionMethod.RefGasFlowPGM.Elements )&& 
                injectionMethod.RefGasFlowPGM.IsAvailable())
            {
                injMethodInfoList.Add( refFLowPGM );
            }

            // 拡張設定

            injMethodInfoList.Add(injectionMethod.Advanced.HPressInj);

            // 拡張設定→高圧注入
            List<IIDMetaData> hPressInj = new List<IIDMetaData>();
            // High-pressure injection prints as a nested section. Its mode is always listed; its
            // pressure and time are listed only when enabled.
            hPressInj.Add(injectionMethod.Advanced.HPressInj.Mode);
            if (injectionMethod.Advanced.HPressInj.Pressure.IsEnabled(dicisionValueList))
            {
                hPressInj.Add(this._convertPressureDataFactory.CreateMetaData(injectionMethod.Advanced.HPressInj.Pressure));
            }
            if (injectionMethod.Advanced.HPressInj.Time.IsEnabled(dicisionValueList))
            {
                hPressInj.Add(injectionMethod.Advanced.HPressInj.Time);
            }
            // Registered under the ID of the HPressInj entry added to the injector list just
            // above, which is how the walk finds these children. The carrier gas saver follows the
            // same pattern.
            _dictSubSectionDataList.Add(injectionMethod.Advanced.HPressInj.GetID(), hPressInj);

            injMethodInfoList.Add(injectionMethod.Advanced.CarGasSaver);

            // 拡張設定→キャリアガスセーバー
            List<IIDMetaData> carGasSaver = new List<IIDMetaData>();
            carGasSaver.Add(injectionMethod.Advanced.CarGasSaver.Mode);
            if (injectionMethod.Advanced.CarGasSaver.SplitRatio.IsEnabled(dicisionValueList))
            {
                carGasSaver.Add(injectionMethod.Advanced.CarGasSaver.SplitRatio);
            }
            if (injectionMethod.Advanced.CarGasSaver.Time.IsEnabled(dicisionValueList))
            {
                carGasSaver.Add(injectionMethod.Advanced.CarGasSaver.Time);
            }
            _dictSubSectionDataList.Add(injectionMethod.Advanced.CarGasSaver.GetID(), carGasSaver);

            //スプリットモードの場合のみ「スプリッターホールド」設定を印字
            bool splitterHoldExist = (injectionMethod.InjMode.GetEnumValue() == SPLMode.Split);
            // For example, in split mode the splitter hold entry and its mode, plus its time when
            // enabled, are printed. In any other mode neither the entry nor its child list is
            // added.
            if (splitterHoldExist)
            {
                injMethodInfoList.Add(injectionMethod.Advanced.SplitterHold);

                // 拡張設定→スプリッターホールド
                List<IIDMetaData> splitterHoldSettingSub = new List<IIDMetaData>();
                splitterHoldSettingSub.Add(injectionMethod.Advanced.SplitterHold.Mode);
                if (injectionMethod.Advanced.SplitterHold.Time.IsEnabled(dicisionValueList))
                {
                    splitterHoldSettingSub.Add(injectionMethod.Advanced.SplitterHold.Time);
                }
                _dictSubSectionDataList.Add(injectionMethod.Advanced.SplitterHold.GetID(), splitterHoldSettingSub);
            }

            // 拡張設定→INJ ファン
            injMethodInfoList.Add(injectionMethod.Advanced.Fan);

            List<IIDMetaData> fanTemp = new List<IIDMetaData>();
            fanTemp.Add( injectionMethod.Advanced.Fan.Temp );

            // The fan's On item and the fan section itself both print under the FanOn resource
            // text. The fan's child list holds only the fan temperature.
            _dictRenameData.Add(injectionMethod.Advanced.Fan.On.GetID(), ReportResources.FanOn );
            _dictRenameData.Add(injectionMethod.Advanced.Fan.GetID(), ReportResources.FanOn);
            _dictSubSectionDataList.Add(injectionMethod.Advanced.Fan.GetID(), fanTemp);

            // 拡張設定→スプリット比変更プログラム
            MethodProgramReportData splProgramReportData = new MethodProgramReportData(
                 injectionMethod.Advanced.SPLProgram.GetID(),
                 ReportResources.PGM_SplitRatio);

            // The split-ratio program uses its own table setter. It is shown only if that setter
            // returns true and the program is available.
            if (splProgramReportData.SetSplitRatioProgramData<SplitRatioProgramElement>(
                     injectionMethod.Advanced.SPLProgram.Elements) &&
                injectionMethod.Advanced.SPLProgram.IsAvailable())
            {
                injMethodInfoList.Add(splProgramReportData);
            }

            // 拡張設定→ バックフラッシュ
            injMethodInfoList.Add(injectionMethod.Advanced.BackFlush);

            // The injector entry is added to the line list after all its children are registered.
            // Its title is replaced by the configured injector name.
            _dictSubSectionDataList.Add(injectionMethod.GetID(), injMethodInfoList);
            lineSettingList.Add(injectionMethod);
            _dictMarkerDataList.Add(injectionMethod.GetID(), GC2030SectionFormat.Marker.Equal);

            // 各ラインのタイプを設定
            _dictRenameData.Add(injectionMethod.GetID(), configData.Name.GetStringValue() );
        }

        /// <summary>
        /// Adds the column section for a line. Column 1 is checked before column 2. When the
        /// matching right-hand column is on the same line, the pair is reported as one dual section
        /// and the method returns early.
        /// </summary>
        private void SetColumnLineInfo(ELineNo lineNo, List<IIDMetaData> lineSettingList)
        {
            ColumnMethod methodData1 = null;
            if (this._methodData.ColumnsMethod.Column1.GetLineNo() == lineNo)
            {
                methodData1 = this._methodData.ColumnsMethod.Column1;
                // デュアルの確認
                if (_methodData.ColumnsMethod.Column1R.GetLineNo() == lineNo)
                {
                    SetDualColumnLineInfo(
                        methodData1,
                        this._methodData.ColumnsMethod.Column1R,
                        lineSettingList);
                    return;
                }
            }
            else if (this._methodData.ColumnsMethod.Column2.GetLineNo() == lineNo)
            {
                methodData1 = this._methodData.ColumnsMethod.Column2;
                // デュアルの確認
                if (_methodData.ColumnsMethod.Column2R.GetLineNo() == lineNo)
                {
                    SetDualColumnLineInfo(
                        methodData1,
                        this._methodData.ColumnsMethod.Column2R,
                        lineSettingList);
                    return;
                }
            }
            else
            {
                // Neither column is on this line, so nothing is added.
                return;
            }

            List<IIDMetaData> columnInfoList = new List<IIDMetaData>();

            // 単独のカラム設定
            // カラム情報
            this.SetColumnCommonInfo(methodData1, columnInfoList);

            // Single column: the column itself is the line entry, and its details become its
            // children.
            lineSettingList.Add(methodData1);
            _dictSubSectionDataList.Add(methodData1.GetID(), columnInfoList);
            _dictMarkerDataList.Add(methodData1.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// カラム情報の中身を設定する
        /// </summary>
        /// <param name="columnMethod"></param>
        /// <param name="listData"></param>
        private void SetColumnCommonInfo(ColumnMethod columnMethod, List<IIDMetaData> listData)
        {
            // Fixed items come first, then the conditional thickness, then more fixed items. The
            // option list goes last as a nested section.
            listData.Add(columnMethod.Name);
            listData.Add(columnMethod.ID);
            listData.Add(columnMethod.ColumnType);
            listData.Add(columnMethod.Diameter);
            listData.Add(columnMethod.Length);

            // Thickness
            bool isEnabledTickness = columnMethod.Thickness.IsEnabled(new List<IValueAbstruct>() {columnMethod.ColumnType.GetValue() } );
            // Thickness is judged only against the column type value, so the type alone decides
            // whether thickness prints.
            if (isEnabledTickness)
            {
                listData.Add(columnMethod.Thickness);
            }

            listData.Add(columnMethod.MaxTemp);
            listData.Add(columnMethod.Date);
            listData.Add(columnMethod.Comment);

            // オプション
            List<IIDMetaData> optionList = new List<IIDMetaData>();
            // Options are read by index until GetElement returns null, so no separate count is
            // needed.
            int i = 0;
            while( true )
            {
                ColumnOptionElement optionElem = columnMethod.Option.GetElement(i);
                if (optionElem == null)
                {
                    break;
                }

                // 種類が違っても一つのデータ構造で表示
                string id = optionElem.GetID();
                // The default name is the option group's display name plus a 1-based number. For
                // example, index 0 with display name Option gives Option1.
                string name = columnMethod.Option.GetDisplayName() + (i + 1).ToString();
                string value = optionElem.Contents.GetStringValue();

                // カスタム名称がある場合は、オプション番号の代わりに付与する
                if (optionElem.Title != null &&
                    optionElem.Title.GetStringValue() != string.Empty)
                {
                    // A non-empty custom title replaces the numbered name. A null or empty title
                    // keeps the numbered one.
                    name = optionElem.Title.GetStringValue();
                }

                // Each option becomes a plain name/value item with an empty last argument,
                // whatever kind of option it is.
                optionList.Add(new ReportMetatData(id, name, value, string.Empty));

                ++i;
            }

            // オプションが設定されている場合
            if (optionList.Count > 0)
            {
                // The option heading and its child list are added only when at least one option
                // exists, so an empty option group leaves no heading.
                listData.Add( new SectionMetaData( columnMethod.Option.GetID(), columnMethod.Option.GetDisplayName() ) );

                _dictSubSectionDataList.Add(columnMethod.Option.GetID(), optionList);
            }

        }

        /// <summary>
        /// デュアルカラムに設定された情報を追加する処理
        /// </summary>
        /// <param name="columnMethodL"></param>
        /// <param name="columnMethodR"></param>
        /// <param name="lineSettingList"></param>
        private void SetDualColumnLineInfo(ColumnMethod columnMethodL, ColumnMethod columnMethodR, List<IIDMetaData> lineSettingList)
        {
            // The shared ColumnsMethod object becomes the line entry. The left and right columns
            // are its children, and each has its own detail list built by SetColumnCommonInfo.
            List<IIDMetaData> dualColList = new List<IIDMetaData>();

            dualColList.Add( columnMethodL );

            // カラム情報
            List<IIDMetaData> columnInfoListL = new List<IIDMetaData>();
            this.SetColumnCommonInfo(columnMethodL, columnInfoListL);
            _dictSubSectionDataList.Add(columnMethodL.GetID(), columnInfoListL);

            // カラム情報 Right
            dualColList.Add(columnMethodR);

            List<IIDMetaData> columnInfoListR = new List<IIDMetaData>();
            this.SetColumnCommonInfo(columnMethodR, columnInfoListR);
            _dictSubSectionDataList.Add(columnMethodR.GetID(), columnInfoListR);

            // The line list and the dictionaries are keyed by the shared ColumnsMethod ID, not by
            // either column's own ID.
            lineSettingList.Add(_methodData.ColumnsMethod);
            _dictSubSectionDataList.Add(_methodData.ColumnsMethod.GetID(), dualColList);
            _dictMarkerDataList.Add(_methodData.ColumnsMethod.GetID(), GC2030SectionFormat.Marker.Equal);
        }



        /// <summary>
        /// Adds one section per detector method on this line, in detector number order. Each
        /// section is titled with the configured detector name.
        /// </summary>
        private void SetDetLineInfo(ELineNo lineNo, List<IIDMetaData> lineSettingList)
        {

            // ToList takes a snapshot of the detectors on this line. With no match the loop body
            // never runs and the line has no detector section.
            foreach (DetMethod detMethodData in this._detMethodList.Where( n => n.GetLineNo() == lineNo).ToList())
            {

                lineSettingList.Add(detMethodData);

                // 該当ラインの設定を探す
                DetModuleConfig configData = 
                    this._detModuleList
                        .Where(n => n.Port.GetEnumValue() == detMethodData.GetPortNo()).FirstOrDefault();

                List<IIDMetaData> detInfo = new List<IIDMetaData>();

                // The sampling cycle is added through a helper that gives it in the current unit,
                // rather than as the raw item.
                detInfo.Add(detMethodData.AcqInfo.GetSampingCycleByCurrentUnit());

                // End time is the only item here filtered by IsVisible. The other items rely on
                // IsAvailable during the report walk.
                if( detMethodData.AcqInfo.EndTime.IsVisible())
                {
                    detInfo.Add(detMethodData.AcqInfo.EndTime);
                }

                detInfo.Add(detMethodData.AcqInfo.DelayTime);
                detInfo.Add(detMethodData.AcqInfo.SubtractDet);

                detInfo.Add(detMethodData.Temp);
                // The pre-temperature item is skipped for detectors whose configured unit type is
                // FTD.
                if (configData.UnitType.GetEnumValue() != Det_ID.FTD)
                {
                    detInfo.Add(detMethodData.TempPre);
                }
                detInfo.Add(detMethodData.Current);
                detInfo.Add(detMethodData.Polarity);
                detInfo.Add(detMethodData.FCtrlI);
                detInfo.Add(detMethodData.FCtrlV);
                detInfo.Add( configData.FPDFilter );

                // The same configured gas type item is added in front of the make-up, discharge
                // and ECD flows, each time only when the detector has that gas. The flows
                // themselves are always added.
                if (configData.HasMakeupGas())
                {
                    detInfo.Add(configData.Flow.GasType);
                }
                detInfo.Add(detMethodData.MakeupFlow);
                detInfo.Add(detMethodData.FlowConst);

                // The reference gas type is always added, but the reference gas flow is added only
                // when the detector has reference gas.
                detInfo.Add(configData.Flow.RefGasType);
                if (configData.HasRefGas())
                {
                    detInfo.Add(detMethodData.RefGasFlow);
                }

                detInfo.Add( detMethodData.H2Flow );
                detInfo.Add( detMethodData.AirFlow );

                if (configData.HasDischargeGas())
                {
                    detInfo.Add(configData.Flow.GasType);
                }
                detInfo.Add(detMethodData.DischGasFlow);

                if (configData.HasECDGas())
                {
                    detInfo.Add(configData.Flow.GasType);
                }
                detInfo.Add(detMethodData.ECDGasFlow);

                // プログラム
                MethodProgramReportData makeupPGM = new MethodProgramReportData(
                    detMethodData.MakeupPGM.GetID(),
                    ReportResources.PGM_MkupFlow);

                // The make-up and ECD programs need both a true result from SetProgramData and an
                // enable check against the constant-flow value. The H2, air, discharge and
                // reference programs need only the former.
                if (makeupPGM.SetProgramData<FlowProgramElement>(detMethodData.MakeupPGM.Elements))
                {
                    if (detMethodData.MakeupPGM.IsEnabled(
                        new List<IValueAbstruct>() { detMethodData.FlowConst.GetValue()})  )
                    {
                        detInfo.Add( makeupPGM );
                    }
                }

                MethodProgramReportData H2PGM = new MethodProgramReportData(
                    detMethodData.H2PGM.GetID(),
                    ReportResources.PGM_H2Flow);

                if (H2PGM.SetProgramData<FlowProgramElement>(detMethodData.H2PGM.Elements))
                {
                    detInfo.Add(H2PGM);
                }

                MethodProgramReportData airPGM = new MethodProgramReportData(
                    detMethodData.AirPGM.GetID(),
                    detMethodData.AirPGM.GetDisplayName());

                if (airPGM.SetProgramData<FlowProgramElement>(detMethodData.AirPGM.Elements))
                {
                    detInfo.Add(airPGM);
                }

                MethodProgramReportData dichPGM = new MethodProgramReportData(
                    detMethodData.DischGasPGM.GetID(),
                    detMethodData.DischGasPGM.GetDisplayName());

                if (dichPGM.SetProgramData<FlowProgramElement>(detMethodData.DischGasPGM.Elements))
                {
                    detInfo.Add(dichPGM);
                }

                MethodProgramReportData ecdGasPGM = new MethodProgramReportData(
                    detMethodData.ECDGasPGM.GetID(),
                    ReportResources.PGM_ECDFlow);

                if (ecdGasPGM.SetProgramData<FlowProgramElement>(detMethodData.ECDGasPGM.Elements))
                {
                    if (detMethodData.ECDGasPGM.IsEnabled(
                        new List<IValueAbstruct>() { detMethodData.FlowConst.GetValue() }))
                    {
                        detInfo.Add(ecdGasPGM);
                    }
                }

                MethodProgramReportData refGasPGM = new MethodProgramReportData(
                    detMethodData.RefGasPGM.GetID(),
                    ReportResources.PGM_ReferenceGasFlow);

                if (refGasPGM.SetProgramData<FlowProgramElement>(detMethodData.RefGasPGM.Elements))
                {
                    detInfo.Add(refGasPGM);
                }
                

                // The keys are detector IDs, and each detector belongs to one line, so each is
                // registered only once.
                _dictSubSectionDataList.Add(detMethodData.GetID(), detInfo);
                _dictMarkerDataList.Add(detMethodData.GetID(), GC2030SectionFormat.Marker.Equal);

                // 各ラインのタイプを設定
                _dictRenameData.Add(detMethodData.GetID(), configData.Name.GetStringValue() );

            }
        }

        /// <summary>
        /// Adds the AFT section for a line. AFT1 is checked before AFT2, and a unit must be
        /// available to claim a line.
        /// </summary>
        private void SetAftLineInfo(ELineNo lineNo, List<IIDMetaData> lineSettingList)
        {
            AFTMethod methodData = null;
            if ( _methodData.AFTsMethod.AFT1Method.IsAvailable() && _methodData.AFTsMethod.AFT1Method.GetLineNo() == lineNo)
            {
                methodData = _methodData.AFTsMethod.AFT1Method;
            }
            else if (_methodData.AFTsMethod.AFT2Method.IsAvailable() && _methodData.AFTsMethod.AFT2Method.GetLineNo() == lineNo)
            {
                methodData = _methodData.AFTsMethod.AFT2Method;
            }
            else
            {
                return;
            }

            // The AFT configuration is looked up by line number, not by which AFT method was
            // chosen.
            AFTModuleConfig aftConfigData = _configData.Modules.GCAFTs.GetAFTConfig(lineNo);

            lineSettingList.Add(methodData);

            DataSearchService dataSearchService = new DataSearchService();
            // Enable checks for the back-flush items use only the values of the chosen method's
            // BackFlush part.
            List<IValueAbstruct> dicisionValueList = methodData != null ? dataSearchService.GetAllValues( methodData.BackFlush) : new List<IValueAbstruct>();

            List<IIDMetaData> aftInfo = new List<IIDMetaData>();

            // The configured unit type prints first, as an ordinary item.
            aftInfo.Add(aftConfigData.UnitType);

            if (methodData.BackFlush.StartTimeBF.IsEnabled(dicisionValueList))
            {
                aftInfo.Add(methodData.BackFlush.StartTimeBF);
            }

            // APC圧力 
            aftInfo.Add(this._convertPressureDataFactory.CreateMetaData(methodData.APCPressure) );

            // カラムバックフラッシュの場合は注入口のキャリアガス設定も表示する
            InjMethod injectionMethod = null;
            if (_methodData.InjsMethod.Inj1Method.GetLineNo() == lineNo)
            {
                injectionMethod = _methodData.InjsMethod.Inj1Method;
            }
            else if (_methodData.InjsMethod.Inj2Method.GetLineNo() == lineNo)
            {
                injectionMethod = _methodData.InjsMethod.Inj2Method;
            }

            // For back-flush units, the carrier pressure, column flow and linear velocity of the
            // injector on the same line are shown here again, without the enable checks used in
            // the injector section. If no injector is on the line, they are omitted.
            if (injectionMethod != null && aftConfigData.UnitType.GetEnumValue() == AFTType.BackFlash)
            {
                aftInfo.Add(this._convertPressureDataFactory.CreateMetaData(injectionMethod.CarrierGas.Pressure) );
                aftInfo.Add(injectionMethod.CarrierGas.ColumnFlow);
                aftInfo.Add(injectionMethod.CarrierGas.LinearVelocity);

            }
            aftInfo.Add(methodData.BackFlush.EnableBF);

            // バックフラッシュ
            if (methodData.BackFlush.InjPressBF.IsEnabled(dicisionValueList))
            {
                aftInfo.Add(this._convertPressureDataFactory.CreateMetaData(methodData.BackFlush.InjPressBF));
            }

            if (methodData.BackFlush.APCPressBF.IsEnabled(dicisionValueList))
            {
                aftInfo.Add(this._convertPressureDataFactory.CreateMetaData(methodData.BackFlush.APCPressBF));
            }

            // 切り替えプログラム
            MethodProgramReportData switchingPGM = new MethodProgramReportData(
                methodData.SwitchingPGM.GetID(),
                methodData.SwitchingPGM.GetDisplayName() );

            // The switching program is passed whole, not just its Elements, and is added only when
            // that setter returns true.
            if (switchingPGM.SetSwitchingProgramData<DoubleData>(methodData.SwitchingPGM))
            {
                aftInfo.Add(switchingPGM);
            }

            // 次に繋がるカラムの形式
            aftInfo.Add(methodData.Column2ndInfo.Name);
            aftInfo.Add(methodData.Column2ndInfo.ID);
            // The following column's thickness is added unconditionally, unlike in
            // SetColumnCommonInfo, where it depends on the column type.
            aftInfo.Add(methodData.Column2ndInfo.Thickness);
            aftInfo.Add(methodData.Column2ndInfo.Length);
            aftInfo.Add(methodData.Column2ndInfo.Diameter);
            aftInfo.Add(methodData.Column2ndInfo.MaxTemp);
            aftInfo.Add(methodData.Column2ndInfo.Date);
            aftInfo.Add(methodData.Column2ndInfo.Comment);

            _dictSubSectionDataList.Add(methodData.GetID(), aftInfo);
            _dictMarkerDataList.Add(methodData.GetID(), GC2030SectionFormat.Marker.Equal);

            // The section is titled with the configured AFT name.
            _dictRenameData.Add(methodData.GetID(), aftConfigData.Name.GetStringValue());
        }

        /// <summary>
        /// ライン指定のない設定に対する値を取得する
        /// </summary>
        /// <param name="rootMetaDataList"></param>
        private void SetNotBelongLineInfo(List<IIDMetaData> rootMetaDataList)
        {
            // The shared section has the fixed ID LineShared and an empty name. Its children are
            // registered under that ID at the end of this method.
            SectionMetaData sectionData = new SectionMetaData("LineShared", string.Empty);
            rootMetaDataList.Add(sectionData);

            List<IIDMetaData> metaDataList = new List<IIDMetaData>();
            // The call order is the print order: oven, general settings, heaters, then APCs.
            this.SetColumnOvenData(metaDataList);
            this.SetGeneralData(metaDataList);
            this.SetAddHeaterData(metaDataList);
            this.SetAddFlowData(metaDataList);

            _dictSubSectionDataList.Add(sectionData.GetID(), metaDataList);
        }

        /// <summary>
        /// Adds one section per available APC, titled with its configured name. The section holds
        /// either pressure or flow, with the matching program, depending on the configured control
        /// mode.
        /// </summary>
        private void SetAddFlowData(List<IIDMetaData> notBelongLineInfo)
        {
            List<IIDMetaData> addFlowList = new List<IIDMetaData>();
            foreach (APCMethod method in this._addFlowMethodList)
            {
                // APCs that are not available are skipped completely, so no configuration lookup
                // or section is made for them.
                if (!method.IsAvailable())
                {
                    continue;
                }

                addFlowList.Add(method);

                List<IIDMetaData> addFlowReportData = new List<IIDMetaData>();

                // The indexer throws KeyNotFoundException if the ID is missing.
                // InitializeMemberList registers all eighteen APC IDs.
                APCModuleConfig configData = _dicAddFlowModuleConfig[method.GetID()];

                // 圧力／流量
                if (configData.ControlMode.GetEnumValue() == AuxAPCControlMode.Press)
                {
                    // In press mode the converted pressure is used only when the converter's
                    // result is an IIDData. Otherwise neither the pressure nor its program is
                    // added, and the APC section holds nothing.
                    IIDData pressData = this._convertPressureDataFactory.CreateMetaData(method.Pressure) as IIDData;
                    if (pressData != null)
                    {
                        // The wrapper prints the converted value under the APCPressure resource
                        // text. The pressure program gets the same converter.
                        ReportMetatData pressureMetaData = new ReportMetatData( pressData, MethodReportResources.APCPressure);
                        addFlowReportData.Add(pressureMetaData);

                        //プログラム
                        MethodProgramReportData algPressurePGM = new MethodProgramReportData(
                            method.PressureProgram.GetID(),
                            method.PressureProgram.GetDisplayName() );

                        algPressurePGM.SetConvertPressureFactory(this._convertPressureDataFactory);

                        if (algPressurePGM.SetProgramData<PressProgramElement>(method.PressureProgram.Elements))
                        {
                            addFlowReportData.Add(algPressurePGM);
                        }
                    }
                }
                else
                {
                    // Any other control mode is treated as flow. The flow program is shown when
                    // SetProgramData returns true.
                    ReportMetatData flowMetaData = new ReportMetatData(method.Flow, MethodReportResources.APCFlow);
                    addFlowReportData.Add(flowMetaData);

                    //プログラム
                    MethodProgramReportData algFlowPGM = new MethodProgramReportData(
                        method.FlowProgram.GetID(),
                        method.FlowProgram.GetDisplayName() );

                    if (algFlowPGM.SetProgramData<FlowProgramElement>(method.FlowProgram.Elements))
                    {
                        addFlowReportData.Add(algFlowPGM);
                    }

                }

                // 呼び出し順に考慮したリストに格納
                notBelongLineInfo.Add(method);

                // The key is the APC method's ID, and the same ID carries the configured name and
                // the equal-sign marker.
                this._dictSubSectionDataList.Add(method.GetID(), addFlowReportData);
                _dictRenameData.Add(method.GetID(), configData.Name.GetStringValue() );
                _dictMarkerDataList.Add(method.GetID(), GC2030SectionFormat.Marker.Equal);
            }
        }


        /// <summary>
        /// ヒーター1個分インフォメーションを追加する処理
        /// </summary>
        /// <param name="rootID"></param>
        /// <param name="rootName"></param>
        /// <param name="targetData"></param>
        /// <param name="programData"></param>
        /// <param name="notBelongLineInfo"></param>
        private void AddOneHeaterSection(string rootID, string rootName, IIDData targetData, HeaterTempProgram programData, List<IIDMetaData> notBelongLineInfo)
        {
            // An unavailable heater produces nothing, not even an empty section.
            if (!targetData.IsAvailable())
            {
                return;
            }

            // A StructData is built around the temperature item with the given fixed ID and
            // configured name. The walk can then treat the heater as a section whose children are
            // registered under that ID.
            ReportMetatData tempMetaData = new ReportMetatData(targetData, MethodReportResources.HeaterTemp);

            StructData heaterData = new StructData(
                rootID,
                rootName,
                true, true, tempMetaData);

            // 呼び出し順に考慮したリストに格納
            notBelongLineInfo.Add(heaterData);

            List<IIDMetaData> heaterInfo = new List<IIDMetaData>();
            heaterInfo.Add(tempMetaData);

            // Only the SAT heater passes a program. For the others programData is null, and the
            // section holds the temperature alone.
            if (programData != null)
            {
                MethodProgramReportData programReportData = new MethodProgramReportData(
                    programData.GetID(),
                    programData.GetDisplayName() );

                if (programReportData.SetProgramData<TempProgramElement>(programData.Elements))
                {
                    heaterInfo.Add(programReportData);
                }
            }

            // The keys are the fixed heater IDs passed in, so each ID can be registered once per
            // report.
            this._dictSubSectionDataList.Add(heaterData.GetID(), heaterInfo);
            this._dictMarkerDataList.Add(heaterData.GetID(), GC2030SectionFormat.Marker.Equal );
        }

        private void SetAddHeaterData(List<IIDMetaData> notBelongLineInfo)
        {
            // Heaters are added in this fixed order, which is also their print order. Every call
            // uses a distinct fixed ID.
            AddOneHeaterSection(
                "Inj1Heater", 
                _methodData.ConfigData.Modules.GCHeaters.HeaterINJ1.Name.GetStringValue(), 
                _methodData.HeatersMethod.Inj1Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                "Det1Heater",
                _methodData.ConfigData.Modules.GCHeaters.HeaterDet1.Name.GetStringValue(),
                _methodData.HeatersMethod.Det1Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                "Inj2Heater",
                 _methodData.ConfigData.Modules.GCHeaters.HeaterINJ2.Name.GetStringValue(), 
                 _methodData.HeatersMethod.Inj2Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                "Det2Heater",
                _methodData.ConfigData.Modules.GCHeaters.HeaterDet2.Name.GetStringValue(),
                _methodData.HeatersMethod.Det2Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                 "AUX3Heater", 
                 _methodData.ConfigData.Modules.GCHeaters.HeaterAUX3.Name.GetStringValue(),
                 _methodData.HeatersMethod.AUX3Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                "AUX4Heater", 
                _methodData.ConfigData.Modules.GCHeaters.HeaterAUX4.Name.GetStringValue(),
                _methodData.HeatersMethod.AUX4Temp, null, notBelongLineInfo);

            AddOneHeaterSection(
                "AUX5Heater",
                _methodData.ConfigData.Modules.GCHeaters.HeaterAUX5.Name.GetStringValue(),
                _methodData.HeatersMethod.AUX5Temp,
                null, notBelongLineInfo);

            AddOneHeaterSection(
                "SATHeater",
                _methodData.ConfigData.Modules.GCHeaters.HeaterSAT.Name.GetStringValue(),
                _methodData.HeatersMethod.SATTemp,
                _methodData.HeatersMethod.HeaterTempProgram,
                notBelongLineInfo);
        }

        private void SetColumnOvenData(List<IIDMetaData> notBelongLineInfo)
        {
            // The oven entry is added to the shared list first, and its children are registered
            // under its ID at the end of this method.
            notBelongLineInfo.Add(_methodData.OvenMethod);

            List<IIDMetaData> ovenMethoInfoList = new List<IIDMetaData>();

            ovenMethoInfoList.Add(_methodData.OvenMethod.Temp);

            // 炉温プログラム
            MethodProgramReportData programReportData = new MethodProgramReportData(
                _methodData.OvenMethod.TempProgram.GetID(), 
                _methodData.OvenMethod.TempProgram.GetDisplayName() );

            if (programReportData.SetProgramData<OvenTempProgramElement>(_methodData.OvenMethod.TempProgram.Elements))
            {
                ovenMethoInfoList.Add(programReportData);
            }

            ovenMethoInfoList.Add( _methodData.OvenMethod.TempProgram.LinkToAcq );
            ovenMethoInfoList.Add(_methodData.OvenMethod.TempProgram.OvenCoolingRate);

            List<IIDMetaData> coolingRateSettingList = new List<IIDMetaData>();
            coolingRateSettingList.Add(_methodData.OvenMethod.TempProgram.OvenCoolingRate.Mode);
            // The custom rate appears in the cooling-rate subsection only when IsCustomRateEnabled
            // returns true. The mode and switch temperature are always listed.
            if (_methodData.OvenMethod.TempProgram.OvenCoolingRate.IsCustomRateEnabled())
            {
                coolingRateSettingList.Add(_methodData.OvenMethod.TempProgram.OvenCoolingRate.CustomRate);
            }
            coolingRateSettingList.Add(_methodData.OvenMethod.TempProgram.OvenCoolingRate.SwitchTemperature);
            _dictSubSectionDataList.Add(_methodData.OvenMethod.TempProgram.OvenCoolingRate.GetID(), coolingRateSettingList);

            ovenMethoInfoList.Add(_methodData.OvenMethod.EquilTime);
            ovenMethoInfoList.Add(_methodData.OvenMethod.UseCRG);
            ovenMethoInfoList.Add(_methodData.OvenMethod.HoldLastTemp);

            _dictSubSectionDataList.Add(_methodData.OvenMethod.GetID(), ovenMethoInfoList);
            _dictMarkerDataList.Add(_methodData.OvenMethod.GetID(), GC2030SectionFormat.Marker.Equal);
        }

        /// <summary>
        /// 全般メソッド情報を格納する
        /// </summary>
        /// <param name="notBelongLineInfo"></param>
        private void SetGeneralData(List<IIDMetaData> notBelongLineInfo)
        {
            // 全般メソッド
            notBelongLineInfo.Add(_methodData.GeneralMethod);

            // 全般メソッドのデータカテゴリ
            List<IIDMetaData> genelalInfoList = new List<IIDMetaData>();

            // ヒーター Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit);
            // Each ready-check group follows the same pattern: the group is an entry in the
            // general list, and its individual flags are registered as its children under the
            // group's ID.
            List<IIDMetaData> readyHeaterList = new List<IIDMetaData>();
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.OvenHTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.INJ1HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.INJ2HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.Det1HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.Det2HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX3HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX4HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX5HTReady);
            readyHeaterList.Add(_methodData.GeneralMethod.ReadyCheck.HeaterUnit.SatHTReady);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.HeaterUnit.GetID(),
                readyHeaterList);

            // 検出器 Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.DetUnit);
            List<IIDMetaData> readyDetList = new List<IIDMetaData>();
            readyDetList.Add(_methodData.GeneralMethod.ReadyCheck.DetUnit.Det1Ready);
            readyDetList.Add(_methodData.GeneralMethod.ReadyCheck.DetUnit.Det2Ready);
            readyDetList.Add(_methodData.GeneralMethod.ReadyCheck.DetUnit.Det3Ready);
            readyDetList.Add(_methodData.GeneralMethod.ReadyCheck.DetUnit.Det4Ready);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.DetUnit.GetID(),
                readyDetList);

            // ベースライン Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.DetBaseline);
            List<IIDMetaData> readyBaselineList = new List<IIDMetaData>();
            readyBaselineList.Add(_methodData.GeneralMethod.ReadyCheck.DetBaseline.Drift1Ready);
            readyBaselineList.Add(_methodData.GeneralMethod.ReadyCheck.DetBaseline.Drift2Ready);
            readyBaselineList.Add(_methodData.GeneralMethod.ReadyCheck.DetBaseline.Drift3Ready);
            readyBaselineList.Add(_methodData.GeneralMethod.ReadyCheck.DetBaseline.Drift4Ready);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.DetBaseline.GetID(),
                readyBaselineList);

            // INJフロー Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows);
            List<IIDMetaData> readyInjFlowList = new List<IIDMetaData>();
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Car1Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Purge1Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Car2Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Purge2Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Car3Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Purge3Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Car4Ready);
            readyInjFlowList.Add(_methodData.GeneralMethod.ReadyCheck.InjFlows.Purge4Ready);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.InjFlows.GetID(),
                readyInjFlowList);

            // DET補助流量 Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs);
            List<IIDMetaData> readyDetApcList = new List<IIDMetaData>();

            // Six flags for each of the four detector APCs, 24 items in this group.
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Makeup);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.ECD);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.H2);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Discharge);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Air);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Ref);

            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Makeup);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.ECD);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.H2);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Discharge);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Air);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Ref);

            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Makeup);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.ECD);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.H2);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Discharge);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Air);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Ref);

            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Makeup);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.ECD);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.H2);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Discharge);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Air);
            readyDetApcList.Add(_methodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Ref);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.DetApcs.GetID(),
                readyDetApcList);

            // AFT/APCフロー Ready チェック
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs);
            // Four AFT flags followed by eighteen APC flags, 22 items in all.
            List<IIDMetaData> readyAftApcList = new List<IIDMetaData>();
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.AFT1Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.AFT2Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.AFT3Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.AFT4Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC1Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC2Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC3Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC4Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC5Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC6Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC7Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC8Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC9Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC10Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC11Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC12Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC13Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC14Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC15Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC16Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC17Ready);
            readyAftApcList.Add(_methodData.GeneralMethod.ReadyCheck.APCAFTs.APC18Ready);
            this._dictSubSectionDataList.Add(
                _methodData.GeneralMethod.ReadyCheck.APCAFTs.GetID(),
                readyAftApcList);

            // 外部Reay
            genelalInfoList.Add(_methodData.GeneralMethod.ReadyCheck.ExternalWait);

            // プログラム
            MethodProgramReportData preProgramReportData = new MethodProgramReportData(_methodData.GeneralMethod.PrerunProgram.GetID(), _methodData.GeneralMethod.PrerunProgram.GetDisplayName());
            // The prerun and time programs use the time-program table setter and are added only
            // when it returns true.
            if (preProgramReportData.SetTimeProgramData<TimeProgramElement>(_methodData.GeneralMethod.PrerunProgram.Elements))
            {
                genelalInfoList.Add(preProgramReportData);
            }
            MethodProgramReportData timeProgramReportData = new MethodProgramReportData(_methodData.GeneralMethod.TimeProgram.GetID(), _methodData.GeneralMethod.TimeProgram.GetDisplayName());
            if (timeProgramReportData.SetTimeProgramData<TimeProgramElement>(_methodData.GeneralMethod.TimeProgram.Elements))
            {
                genelalInfoList.Add(timeProgramReportData);
            }

            // 炎の自動点火・消火
            genelalInfoList.Add(_methodData.GeneralMethod.DetFlame);
            List<IIDMetaData> detFlameSetting = new List<IIDMetaData>();
            detFlameSetting.Add(_methodData.GeneralMethod.DetFlame.AutoFlameOn);
            detFlameSetting.Add(_methodData.GeneralMethod.DetFlame.AutoFlameOff);
            detFlameSetting.Add(_methodData.GeneralMethod.DetFlame.Reignite);
            this._dictSubSectionDataList.Add(_methodData.GeneralMethod.DetFlame.GetID(), detFlameSetting);

            //Ready後にオートゼロ
            genelalInfoList.Add(_methodData.GeneralMethod.AutoZero.ZeroAfterReady);

            genelalInfoList.Add(_methodData.GeneralMethod.Prep.PrepStart);

            _dictSubSectionDataList.Add(_methodData.GeneralMethod.GetID(), genelalInfoList);
            _dictMarkerDataList.Add(_methodData.GeneralMethod.GetID(), GC2030SectionFormat.Marker.Equal);
        }
        #endregion

        #region Report Creater

        /// <summary>
        /// Recursively turns a list of entries into report nodes under section. Struct entries
        /// become subsections that recurse into their registered children, program entries become
        /// tables, and all other entries become name, value and unit parameters.
        /// </summary>
        private void CreateAndAddParameterData( List<IIDMetaData> metaDataList, SectionData section, int order, TextReportIndent indent)
        {
            foreach (IIDMetaData metaData in metaDataList)
            {
                // イネーブルフラグがチェックされているかを確認
                // 可視性のチェックは画面ごとの制御なので、印字側は行わない
                if(! metaData.IsAvailable())
                {
                    continue;
                }

                // The struct test comes first, so an entry that is both a struct and a program
                // report is handled as a struct.
                if (metaData is IIDMetaDataStruct)
                {
                    IGCMethodDataReportDisplayName shortNameProvider = metaData as IGCMethodDataReportDisplayName;
                    // Title precedence: the rename dictionary wins, then the report short name if
                    // the entry provides one, then the display name.
                    string reportSectionName = shortNameProvider != null ? shortNameProvider.GetReportShortName() : metaData.GetDisplayName();

                    if ( this._dictRenameData.ContainsKey(
                             metaData.GetID()))
                    {
                        reportSectionName = this._dictRenameData[metaData.GetID()];
                    }

                    SectionData sectionData = new SectionData(metaData.GetID(), reportSectionName);

                    // Entries with no registered marker get Marker.None.
                    GC2030SectionFormat.Marker markerdata = GC2030SectionFormat.Marker.None;
                    if (_dictMarkerDataList.ContainsKey(metaData.GetID()))
                    {
                        markerdata = _dictMarkerDataList[metaData.GetID()];
                    }

                    sectionData.SetFormat(
                        new GC2030SectionFormat(indent, markerdata));

                    // order is passed by value. The subsection takes the current number and the
                    // local count goes up by one; the recursion gets the new value, but its own
                    // increments do not come back. For example, starting at 1, the first struct
                    // gets 1, its children start at 2, and the next top-level struct also gets 2.
                    sectionData.SetOrder(order++);
                    section.Add(sectionData);

                    TextReportIndent nextIndent = indent.CreateSub();

                    //下層に大項目がないかサーチ
                    List<IIDMetaData> subStructDataList = null;
                    // A struct with no registered children still becomes a heading, just an empty
                    // one, one indent level above where its children would be.
                    if (_dictSubSectionDataList.TryGetValue(metaData.GetID(), out subStructDataList))
                    {
                        this.CreateAndAddParameterData(subStructDataList, sectionData, order, nextIndent);
                    }
                }
                else if (metaData is MethodProgramReportData)
                {
                    // Program tables and plain parameters use the current indent and order without
                    // incrementing it.
                    TableData programTableData = (metaData as MethodProgramReportData).CreateTableData(indent, order);
                    section.Add(programTableData);

                }
                else 
                {
                    IIDData data = metaData as IIDData;

                    ParameterData parameterData = new ParameterData();
                    parameterData.SetOrder(order);
                    parameterData.SetFormat(new DefaultFormat(indent));

                    parameterData.ID = metaData.GetID();
                    parameterData.Name = data.GetDisplayName();
                    if (this._dictRenameData.ContainsKey(metaData.GetID()))
                    {
                        parameterData.Name = this._dictRenameData[metaData.GetID()];
                    }

                    // The value text comes from the entry's own converter when it implements
                    // IMetaDataDisplayValue; otherwise it comes from the value's display string.
                    IValue valueData = data.GetValue() as IValue;
                    IMetaDataDisplayValue dataConverter = metaData as IMetaDataDisplayValue;
                    if (dataConverter != null)
                    {
                        parameterData.Value = dataConverter.GetDisplayValue(valueData);
                    }
                    else
                    {
                        parameterData.Value = valueData.GetDisplayString();
                    }

                    // 単位がある場合
                    IMetaDataUnit unitInfo = metaData as IMetaDataUnit;
                    if (unitInfo != null)
                    {
                        parameterData.Unit = unitInfo.GetUnitString();

                        // ReportMetaDataによる単位の表示と、印字側処理で表示するパターンの2つがあるため
                        // 単位と値の2つが印字される設定を回避する
                        if (parameterData.Value != null
                            && unitInfo.GetUnitString() != ""
                            && parameterData.Value.Contains(unitInfo.GetUnitString()))
                        {
                            // For example, a value of 150kPa with unit kPa becomes 150, so the
                            // separately printed unit does not appear twice. Replace removes every
                            // occurrence of the unit text in the value.
                            parameterData.Value = parameterData.Value.Replace(unitInfo.GetUnitString(), "");
                        }

                    }
                    section.Add(parameterData);
                }
            }
        }

        /// <summary>
        /// メソッド印照オブジェクトを作成する
        /// </summary>
        /// <param name="rootData"></param>
        /// <returns></returns>
        public ReportData Create(GCZMethodData rootData)
        {
            // Builds the report root, named with the Method resource and titled with the device's
            // short name. It then fills the root through GetOrderedDataList and
            // CreateAndAddParameterData, with numbering starting at 1 and indentation at level 0.
            string deviceShortName = rootData.ConfigData.GetDeviceName();

            ReportData result = new ReportData();

            result.ID = rootData.GetID();
            result.Name = MethodReportResources.Method;
            result.ModuleDisplayName = deviceShortName;
            result.ModuleType = rootData.ConfigData.GetModuleType();

            TextReportIndent indent = new TextReportIndent(0);

            ModelNameTitleFormat modelNameFormat = new ModelNameTitleFormat(deviceShortName);
            result.SetFormat(modelNameFormat);

            // This has to run before the walk, because it fills the dictionaries the walk reads.
            List<IIDMetaData> metaDataList = GetOrderedDataList(rootData);
            CreateAndAddParameterData(metaDataList, result, 1, indent);

            return result;

        }
        #endregion
    }

}
