/*
 * Builds the HS20 method section of an EMP report from an HS20MethodData. CreateMethodReport first
 * creates the pressure conversion factory from the method's pressure unit. It then calls
 * GetOutputMethodReportItemDataList to choose, in report order, which settings appear and with
 * which flags. CreateParameterDataList turns each chosen item into a name/value/unit row, and the
 * rows go into a single section. The _briefReport flag decides whether rows with nothing to show
 * are dropped or printed as "N/A". Create is the interface entry point and simply forwards to
 * CreateMethodReport.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;
using Types = Calvetix.UniversalControl.Types;
using UnitDef = Calvetix.GCDriver.Unit;
using Definitions = Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// EMP用HS20メソッドレポート生成クラス
    /// </summary>
    public class HS20MethodReportFactoryEMP : 
        IReportDataFactory<HS20MethodData>
    {
        /// <summary>
        /// レポートの項目データ
        /// </summary>
        public class ReportItemData
        {
            /// <summary>
            /// メタデータ
            /// </summary>
            public IIDMetaData MetaData { get; set; }
            /// <summary>
            /// 値が存在しない場合もダミー値で出力するかどうか
            /// </summary>
            public bool OutputValueIfNotAvailable { get; set; }
            /// <summary>
            /// 名前に付加するプレフィックス 
            /// （例：「Value」を指定すると「Value - 表示名」となる）
            /// </summary>
            public string PrefixName { get; set; }
            /// <summary>
            /// 圧力変換を行うかどうか
            /// </summary>
            public bool NeedConvertPressure { get; set; }
            /// <summary>
            /// 強制的にnot available扱いにするかどうか
            /// </summary>
            public bool ForceNotAvailable { get; set; }
            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public ReportItemData()
            {
                // ForceNotAvailable is not set here or in the other constructors, so it keeps the
                // bool default of false until a caller sets it.
                MetaData = null;
                OutputValueIfNotAvailable = false;
                PrefixName = string.Empty;
                NeedConvertPressure = false;
            }
            /// <summary>
            /// 一般のアイテムをこのクラスに変換するコンストラクタ 
            /// （デフォルトでは、値がnot availableの場合は出力しないことに留意すること）
            /// </summary>
            /// <param name="metaData">メタデータ</param>
            public ReportItemData(IIDMetaData metaData)
            {
                // Uses the defaults that matter in CreateParameterDataList: an item that is not
                // available is not shown as a value, and the name gets no prefix.
                MetaData = metaData;
                OutputValueIfNotAvailable = false;
                PrefixName = string.Empty;
                NeedConvertPressure = false;
            }
            /// <summary>
            /// 値がnot availableだった場合も、メソッド再生時の値として出力するかどうかを指定するコンストラクタ
            /// </summary>
            /// <param name="metaData">メタデータ</param>
            /// <param name="outputValueIfNotAvailable">値がnot availableだった場合も出力するかどうか</param>
            public ReportItemData(IIDMetaData metaData, bool outputValueIfNotAvailable)
            {
                MetaData = metaData;
                OutputValueIfNotAvailable = outputValueIfNotAvailable;
                PrefixName = string.Empty;
                NeedConvertPressure = false;
            }
            /// <summary>
            /// プレフィックスを指定するコンストラクタ
            /// </summary>
            /// <param name="metaData">メタデータ</param>
            /// <param name="outputValueIfNotAvailable">値がnot availableだった場合も、メソッド再生時の値として出力するかどうかを指定する</param>
            /// <param name="prefixName">名前に付与する文字列（ 「Sample Loop Temperature」に「Value」を指定すると 「Value - Sample Loop Temperature」となる ）</param>
            public ReportItemData(IIDMetaData metaData, bool outputValueIfNotAvailable, string prefixName)
            {
                MetaData = metaData;
                OutputValueIfNotAvailable = outputValueIfNotAvailable;
                // An empty or null prefix makes CreateParameterDataList print the bare display
                // name, so only a non-empty value adds the "prefix - name" form.
                PrefixName = prefixName;
                NeedConvertPressure = false;
            }
        }

        /// <summary>
        /// 簡易レポート（出力対象外の項目を省略する）にするかどうか
        /// </summary>
        protected bool _briefReport;
        /// <summary>
        /// 換算圧力データファクトリ
        /// </summary>
        protected ConvertedPressureDataFactory _convertedPressureDataFactory;

        /// <summary>
        /// 空欄文字列
        /// </summary>
        protected static string _emptyString = "---";
        /// <summary>
        /// not available時の文字列
        /// </summary>
        protected static string _naString = "N/A";

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public HS20MethodReportFactoryEMP()
        {
            // With true, CreateParameterDataList leaves out rows instead of printing "N/A". Three
            // kinds of row are dropped: unavailable items not marked for output, available items
            // forced to not available, and metadata that is not IIDData.
            _briefReport = true;
        }

        /// <summary>
        /// メソッドの出力用項目リストを出す
        /// </summary>
        /// <param name="list">出力用項目リスト</param>
        /// <param name="methodData">メソッドデータ</param>
        protected void GetOutputMethodReportItemDataList(out List<ReportItemData> list, HS20MethodData methodData)
        {
            // The order of Add calls is the order the rows appear in the report section.
            list = new List<ReportItemData>();
            // is15sModel is true only for the Trap instrument type. It decides below whether the
            // batch trap-ready settings are printed when they are not available.
            bool is15sModel = methodData.ConfigData.ModelType.GetEnumValue<Definitions.HS20InstType>() == Definitions.HS20InstType.Trap;
            Definitions.HS20BatchPreprocess.ProcessMode trapMode = methodData.LoopTrapMode.GetEnumValue<Definitions.HS20BatchPreprocess.ProcessMode>();

            #region 標準機能部分
            // ここを変更した場合は同じリストを使うクラスも変更する可能性があるのでregion外
            // も含めて実装コードを確認すること

            //RS232C Interface - Instrument Type
            list.Add(new ReportItemData(methodData.ConfigData.ModelType, true));
            // Sampling Valve Type
            list.Add(new ReportItemData(methodData.ConfigData.ValveType, true));
            // Transfer Line 
            list.Add(new ReportItemData(methodData.ConfigData.TransferLine, true));
            // Sample Loop Temperature
            list.Add(new ReportItemData(methodData.ConfigData.SampleLoop, true));
            // Enable Overlap Sequence
            list.Add(new ReportItemData(methodData.ConfigData.EnableOverlapInjection, true));
            // Loop Trap Mode
            list.Add(new ReportItemData(methodData.LoopTrapMode));
            // Oven Temperature
            list.Add(new ReportItemData(methodData.OvenTemp));
            // Sampling Valve Temperature
            list.Add(new ReportItemData(methodData.ValveTemp));
            // Transfer Line Temperature
            list.Add(new ReportItemData(methodData.TransferLineTemp));
            //Trap Cooling Temperature
            ReportItemData trapItem = new ReportItemData(methodData.TrapCoolingTemperature);
            // In LoopMode the trap temperatures do not apply. They are forced to not available,
            // which in brief mode drops the row even when a value exists.
            trapItem.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
            list.Add(trapItem);
            // Trap Heating Temperature
            trapItem = new ReportItemData(methodData.TrapHeatingTemperature);
            trapItem.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
            list.Add(trapItem);
            // Trap Equilibrium Temperature
            trapItem = new ReportItemData(methodData.TrapEquilibriumTemperature);
            trapItem.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
            list.Add(trapItem);
            // Agitation
            list.Add(new ReportItemData(methodData.AgitationLevel));
            // MHI Times
            list.Add(new ReportItemData(methodData.MHITimes));

            // Vent Gas Pressure
            ReportItemData convPressData = new ReportItemData(methodData.VentGasPressure);
            // Marks the row so CreateParameterDataList swaps in converted-pressure metadata from
            // _convertedPressureDataFactory. If that factory returns null, the original metadata
            // is kept.
            convPressData.NeedConvertPressure = true;
            list.Add(convPressData);
            // Dry Purge Gas Pressure
            convPressData = new ReportItemData(methodData.DryPurgeGasPressure);
            convPressData.NeedConvertPressure = true;
            // Dry purge pressure is both converted and, in LoopMode, forced to not available.
            convPressData.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
            list.Add(convPressData);

            // Thermostatic Time
            list.Add(new ReportItemData(methodData.ThermostaticTime));
            // Pressurization Time
            list.Add(new ReportItemData(methodData.PressurizationTime));
            // Pressurize Equilibrium Time
            list.Add(new ReportItemData(methodData.PressurizeEquilibriumTime));
            // Vent Time
            list.Add(new ReportItemData(methodData.VentTime));
            // Vent Equilibrium Time
            list.Add(new ReportItemData(methodData.VentEquilibriumTime));
            // Dry Purge Time
            ReportItemData report = new ReportItemData(methodData.DryPurgeTime);
            report.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
            list.Add(report);
            // Inject Time
            list.Add(new ReportItemData(methodData.InjectTime));
            // Needle Flush Time
            list.Add(new ReportItemData(methodData.NeedleFlushTime));

            // GC Cycle Time
            list.Add(new ReportItemData(methodData.GCCycleTime));

            // With overlap injection enabled, the batch settings come from ConfigData.BatchConfig
            // and print even if not available. Otherwise they come from the method's own BatchData
            // with the default flags.
            if (methodData.ConfigData.EnableOverlapInjection.GetBoolValue())
            {
                // System Ready Trigger
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.SystemReady, true));
                // System Ready Extend Time
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.SystemReadyExtendTime, true));
                // GC Ready Trigger
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReady, true));
                // GC Ready Extend Time
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReadyExtendTime, true));
                // Trap Cooling Ready Trigger
                ReportItemData batchRep = new ReportItemData(methodData.ConfigData.BatchConfig.TrapCoolingReady, is15sModel);
                list.Add(batchRep);
                // Trap Ready Extend Time
                batchRep = new ReportItemData(methodData.ConfigData.BatchConfig.TrapReadyExtendTime, is15sModel);
                list.Add(batchRep);
                // Needle Check
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.NeedleCheck, true));
                // Pressure Profile Error Action
                list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.PressureProfileErrorAction, true));
            }
            else
            {
                // System Ready Trigger
                list.Add(new ReportItemData(methodData.BatchData.SystemReady));
                // System Ready Extend Time
                list.Add(new ReportItemData(methodData.BatchData.SystemReadyExtendTime));
                // GC Ready Trigger
                list.Add(new ReportItemData(methodData.BatchData.GCReady));
                // GC Ready Extend Time
                list.Add(new ReportItemData(methodData.BatchData.GCReadyExtendTime));
                // Trap Cooling Ready Trigger
                ReportItemData batchRep = new ReportItemData(methodData.BatchData.TrapCoolingReady);
                // The non-overlap trap-ready rows use ForceNotAvailable in LoopMode instead of the
                // model check used in the overlap branch.
                batchRep.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
                list.Add(batchRep);
                // Trap Ready Extend Time
                batchRep = new ReportItemData(methodData.BatchData.TrapReadyExtendTime);
                batchRep.ForceNotAvailable = (trapMode == Definitions.HS20BatchPreprocess.ProcessMode.LoopMode);
                list.Add(batchRep);
                // Needle Check
                list.Add(new ReportItemData(methodData.BatchData.NeedleCheck));
                // Pressure Profile Error Action
                list.Add(new ReportItemData(methodData.BatchData.PressureProfileErrorAction));
            }
            #endregion // 標準機能
        }

        /// <summary>
        /// 出力用パラメータリストを取り出す
        /// </summary>
        /// <param name="rootData">ルートデータ</param>
        /// <param name="list">出力用項目リスト</param>
        /// <returns>出力用パラメータリスト</returns>
        protected List<ParameterData> CreateParameterDataList(IIDDataStruct rootData, List<ReportItemData> list)
        {
            // Turns each ReportItemData into at most one ParameterData. Rows can be skipped, so
            // the output may be shorter than the input list. _convertedPressureDataFactory must
            // already exist, which CreateMethodReport sees to before calling this.
            List<ParameterData> outList = new List<ParameterData>();

            foreach (ReportItemData reportItem in list)
            {
                IIDMetaData metaData = reportItem.MetaData;

                // Conversion happens before the availability checks, so those checks and the
                // displayed value both use the converted metadata.
                if (reportItem.NeedConvertPressure == true)
                {
                    IIDData data = metaData as IIDData;
                    IIDMetaData metaDataConvert = _convertedPressureDataFactory.CreateMetaData(data);
                    if (metaDataConvert != null)
                        metaData = metaDataConvert;
                }

                ParameterData retPara = new ParameterData();
                retPara.ID = metaData.GetID();
                IIDData iidData = metaData as IIDData;
                if (iidData != null)
                {
                    // isEngineerData decides between printing the real value with its unit or the
                    // "N/A" string.
                    bool isEngineerData = true;
                    bool isAvailable = iidData.IsAvailable();
                    // Example: an unavailable item with OutputValueIfNotAvailable false in brief
                    // mode is skipped. With OutputValueIfNotAvailable true, it prints its value
                    // despite being unavailable.
                    if (isAvailable == false)
                    {
                        isEngineerData = isAvailable;
                        if (reportItem.OutputValueIfNotAvailable == true)
                        {
                            isEngineerData = reportItem.OutputValueIfNotAvailable;
                        }
                        if (_briefReport == true && isEngineerData == false)
                        {
                            continue;
                        }
                    }
                    else if (reportItem.ForceNotAvailable == true)
                    {
                        if (_briefReport == true)
                        {
                            continue;
                        }
                        isEngineerData = false;
                    }

                    if (string.IsNullOrEmpty(reportItem.PrefixName) == true)
                    {
                        retPara.Name = iidData.GetDisplayName();
                    }
                    else
                    {
                        retPara.Name = string.Format("{0} - {1}", reportItem.PrefixName, iidData.GetDisplayName());
                    }

                    // The value comes from IMetaDataDisplayValue when the metadata implements it,
                    // else from the value's own display string. An empty result becomes "---", and
                    // a unit is added only for IMetaDataUnit metadata.
                    if (isEngineerData == true)
                    {
                        IValue valueData = iidData.GetValue() as IValue;
                        IMetaDataDisplayValue display = iidData as IMetaDataDisplayValue;
                        if (display != null)
                        {
                            retPara.Value = display.GetDisplayValue(valueData);
                        }
                        else
                        {
                            retPara.Value = valueData.GetDisplayString();
                        }
                        if (string.IsNullOrEmpty(retPara.Value) == true)
                        {
                            retPara.Value = _emptyString;
                        }
                        IMetaDataUnit unit = iidData as IMetaDataUnit;
                        if (unit != null)
                        {
                            retPara.Unit = unit.GetUnitString();
                        }
                    }
                    else
                    {
                        retPara.Value = _naString;
                    }
                }
                else
                {
                    if (_briefReport == true)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(reportItem.PrefixName) == true)
                    {
                        retPara.Name = metaData.GetDisplayName();
                    }
                    else
                    {
                        retPara.Name = string.Format("{0} - {1}", reportItem.PrefixName, metaData.GetDisplayName());
                    }
                    retPara.Value = _naString;
                }
                outList.Add(retPara);
            }

            return outList;
        }

        /// <summary>
        /// メソッドレポートを作成
        /// </summary>
        /// <param name="methodData">メソッドデータ</param>
        /// <returns>レポートデータ</returns>
        protected ReportData CreateMethodReport(HS20MethodData methodData)
        {
            // The factory is rebuilt on every call from this method's pressure unit. Rows flagged
            // for conversion therefore use the current method's unit.
            _convertedPressureDataFactory = new ConvertedPressureDataFactory(methodData.ConfigData.PressureUnit);

            ReportData report = new ReportData();
            report.ID = "HS20MethodReport";

            // When the HS is not in use, the report carries only its ID and no sections.
            if (!methodData.ConfigData.UsingHS.GetBoolValue())
            {
                return report;
            }

            SectionData section = new SectionData();
            section.ID = "HS20Method";
            {
                // Count 1 gives a title of the form "* title *".
                section.Name = CreateSectionTitle(EMPReportResource.Title_Method, 1);
                List<ReportItemData> list = null;
                GetOutputMethodReportItemDataList(out list, methodData);
                // The list built just above drives both which rows appear and how each is
                // rendered.
                List<ParameterData> pars = CreateParameterDataList(methodData, list);
                foreach (ParameterData par in pars)
                {
                    section.Add(par);
                }
            }
            report.Add(section);

            return report;
        }

        /// <summary>
        /// セクションタイトル文字列を作成する
        /// 例：asteriskCount が 1 の場合　 bodyに「Title」の場合は「* Title *」を返す
        /// </summary>
        /// <param name="body">タイトル本文</param>
        /// <param name="asteriskCount">アスタリスクの個数</param>
        /// <returns>セクションタイトル文字列</returns>
        protected string CreateSectionTitle(string body, int asteriskCount)
        {
            // Zero asterisks return the body unchanged. Example: count 2 with "Method" builds "**"
            // in the loop and returns "** Method **".
            if (asteriskCount == 0)
            {
                return body;
            }
            string asterisk = string.Empty;
            for (int i = 0; i < asteriskCount; ++i)
            {
                asterisk += "*";
            }
            return string.Format("{0} {1} {0}", asterisk, body);
        }


        #region IReportDataFactory<HS20MethodData> メンバー

        /// <summary>
        /// レポートを作成する
        /// </summary>
        /// <param name="rootData">メソッドデータ</param>
        /// <returns>レポートデータ</returns>
        public ReportData Create(HS20MethodData rootData)
        {
            // Each call rebuilds the whole report, including _convertedPressureDataFactory, from
            // the given method data.
            ReportData result = CreateMethodReport(rootData);
            return result;
        }

        #endregion

    }
}
