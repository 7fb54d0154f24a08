/*
 * Builds the pieces of a method report from the method data in _methodData and the instrument
 * configuration in _configData: section titles, parameter rows, table header rows, and lookups
 * that pair configured modules with their method settings. The _briefReport flag drives most
 * choices. In brief mode an unavailable parameter is dropped and no new table is created. In
 * detailed mode the parameter shows N/A and a missing table is built from a header row. Each table
 * helper takes an existing table or null and, whenever a table comes back, renames it with a
 * one-asterisk title. InitializeMemberList dereferences both _configData and _methodData, so both
 * must be assigned before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCDriver.GC2030UI.Config;



namespace Calvetix.GCDriver.GC2030.Report.Method
{
    public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData>
    {

        #region メンバー変数

        /// <summary>
        /// Starts as true, so unless it is cleared, unavailable parameters are left out and the
        /// Create*TableData helpers return null when no table is passed in.
        /// </summary>
        protected bool _briefReport = true;

        protected GCZMethodData _methodData;
        protected GCZConfigData _configData;

        /// <summary>
        /// The entries in _detMethodList and _detModuleList are added in matching order, so index i
        /// in one list corresponds to index i in the other.
        /// </summary>
        private List<AutoSamplerModuleConfig> _autosampleModuleList;
        private List<DetMethod> _detMethodList;
        private List<DetModuleConfig> _detModuleList;
        /// <summary>
        /// Keyed by the ID of each configured add-flow module and holding the matching method
        /// entry, so a module found in configuration can be mapped to its settings by ID.
        /// </summary>
        private Dictionary<string, APCMethod> _dicAddFlowMethod;
        private Dictionary<string, DoubleData> _dicAddHeaterMethod;

        private ConvertedPressureDataFactory _convertPressureDataFactory;

        private GCZEnumResourceProvider _enumProvider = new GCZEnumResourceProvider();

        protected static string _emptyString = "---";
        /// <summary>
        /// Written into a parameter's Value by SetSectionData when detailed output must show an
        /// unavailable parameter.
        /// </summary>
        protected static string _naString = "N/A";

        #endregion


        #region 汎用関数

        #region セクションデータ

        /// <summary>
        /// The section is always created with its title and the module ID, so callers get a
        /// non-null section even when the module is unusable; in that case it simply has no
        /// parameters.
        /// </summary>
        protected SectionData CreateAddFlowConfigSection(APCModuleConfig apcData, int index)
        {
            SectionData data = null;

            string secTitle = CreateSectionTitle(string.Format(ReportResources.Title_Config_AddFlow_Format, index), 1);
            data = new SectionData(apcData.GetID(), secTitle);

            // An unavailable module, or one whose use type is anything other than AddFlow, returns
            // the titled but empty section.
            if (!apcData.IsAvailable() || apcData.ForUse.GetEnumValue() != AddFlowUseType.AddFlow)
            {
                //利用不可
                return data;
            }

            ParameterData param = null;

            //モジュール名
            param = new ParameterData(apcData.Name.GetID(), ((IIDMetaData)apcData.Name).GetDisplayName(), apcData.Name.GetStringValue(), string.Empty);
            // Each parameter goes through SetSectionData, so an unavailable field is dropped in
            // brief mode and shown as N/A in detailed mode.
            SetSectionData(apcData.Name, param, data);

            //単位
            param = new ParameterData(apcData.UnitType.GetID(), ((IIDMetaData)apcData.UnitType).GetDisplayName(), apcData.UnitType.GetDisplayValue(), string.Empty);
            SetSectionData(apcData.UnitType, param, data);

            //ポート位置
            param = new ParameterData(apcData.Port.GetID(), ((IIDMetaData)apcData.Port).GetDisplayName(), apcData.Port.GetDisplayValue(), string.Empty);
            SetSectionData(apcData.Port, param, data);

            //スロット位置
            param = new ParameterData(apcData.Slot.GetID(), ((IIDMetaData)apcData.Slot).GetDisplayName(), apcData.Slot.GetDisplayValue(), string.Empty);
            SetSectionData(apcData.Slot, param, data);

            //非制御ガス種
            param = new ParameterData(apcData.GasType.GetID(), ((IIDMetaData)apcData.GasType).GetDisplayName(), apcData.GasType.GetDisplayValue(), string.Empty);
            data.Add(param);

            return data;
        }
        #endregion

        #region テーブルデータ
        /// <summary>
        /// テーブルレポートを作る(タイムプログラム)
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="element"></param>
        /// <returns></returns>
        protected TableData CreateTimeProgramTableData(TableData tableData, string id, string title, TimeProgramElement element)
        {
            // A table passed in is reused as is and only renamed; a new table is built only when
            // null is passed and _briefReport is false, so brief mode with null input returns
            // null.
            TableData data = tableData;

            //テーブルが存在しなかったら作る.
            if (data == null )
            {
                if (!_briefReport)
                {
                    // These four arrays must stay the same length and in the same order, because
                    // CreateEmptyTable pairs them by index. The Event row reuses the command ID
                    // with a suffix so it stays distinct from the device row.
                    string[] rowIds = new string[]
                    {
                        element.Time.GetID(),
                        element.Command.GetID(),
                        element.Command.GetID()+ "Event" ,
                        element.Arg.GetID()
                    };

                    string[] rowName = new string[]
                    {
                        MethodReportResources.TimePrg_Time,
                        MethodReportResources.TimePrg_Device,
                        MethodReportResources.TimePrg_Event,
                        MethodReportResources.TimePrg_Value,
                    };

                    string[] rowUnit = new string[]
                    {
                        element.Time.GetUnitString(),
                        string.Empty,
                        string.Empty,
                        string.Empty,
                    };

                    // The table's ID and title come from the prerun program, not from the id and
                    // title arguments. The title is replaced at the end of the method in any case.
                    data = CreateEmptyTable(_methodData.GeneralMethod.PrerunProgram.GetID(), _methodData.GeneralMethod.PrerunProgram.GetDisplayName(), rowIds, rowName, rowUnit);
                }
            }

            // For example, a title of "Split" becomes "* Split *" whether the table was passed in
            // or just created.
            if (data != null)
            {
                //セクションタイトルは常に設定する.
                data.Name = CreateSectionTitle(title, 1);
            }

            return data;
        }

        /// <summary>
        /// テーブルレポートを作る(Split,スプリット)
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="time"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        protected TableData CreateSplitTableData(TableData tableData, string id, string title, DoubleData time, DoubleDataAllowed rate)
        {
            TableData data = tableData;

            //テーブルが存在しなかったら作る.
            if (data == null)
            {
                // Same rules as the time-program helper: reuse a passed table, build one only in
                // detailed mode, and otherwise return null.
                if (!_briefReport)
                {
                    string[] rowIds = new string[]
                    {
                        time.GetID(),
                        rate.GetID()
                    };

                    string[] rowName = new string[]
                    {
                        time.GetDisplayName(),
                        rate.GetDisplayName()
                    };

                    string[] rowUnit = new string[]
                    {
                        time.GetUnitString(),
                        rate.GetUnitString()
                    };

                    data = CreateEmptyTable(id, title, rowIds, rowName, rowUnit);
                }
            }

            if (data != null)
            {
                //セクションタイトルは常に設定する.
                data.Name = CreateSectionTitle(title, 1);
            }

            return data;
        }

        /// <summary>
        /// テーブルレポートを作る（陽圧バック流量用）
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="rate"></param>
        /// <param name="value"></param>
        /// <param name="holdTime"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected TableData CreateTableData(TableData tableData, string id, string title, IIDData rate, IIDData value, IIDData holdTime, params string[] arg)
        {
            // Same reuse-or-build rules as the other table helpers. The id and title passed in are
            // used for a newly built table.
            TableData data = tableData;

            //テーブルが存在しなかったら作る.
            if (data == null)
            {
                if (!_briefReport)
                {
                    string[] rowIds = new string[]
                    {
                        rate.GetID(),
                        value.GetID(),
                        holdTime.GetID()
                    };

                    // If extra text is passed, arg[0] replaces the value row's display name; the
                    // rate and hold-time names always come from their data.
                    string[] rowName = new string[]
                    {
                        rate.GetDisplayName(),
                        arg.Length > 0 ? arg[0] : value.GetDisplayName(),
                        holdTime.GetDisplayName()
                    };

                    // A value that does not implement IMetaDataUnit gets an empty unit string
                    // instead of throwing.
                    string[] rowUnit = new string[]
                    {
                        (rate as IMetaDataUnit)==null ?  string.Empty :((IMetaDataUnit)rate).GetUnitString(),
                        (value as IMetaDataUnit)==null?   string.Empty : ((IMetaDataUnit)value).GetUnitString(),
                        (holdTime as IMetaDataUnit)==null?  string.Empty : ((IMetaDataUnit)holdTime).GetUnitString()
                    };

                    data = CreateEmptyTable(id, title, rowIds, rowName, rowUnit);
                }
            }

            if (data != null)
            {
                //セクションタイトルは常に設定する.
                data.Name = CreateSectionTitle(title, 1);
            }

            return data;
        }

        /// <summary>
        /// タイムイベントの内容を作る
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="rowIds"></param>
        /// <param name="rowValues"></param>
        /// <param name="rowUnits"></param>
        /// <returns></returns>
        protected TableData CreateEmptyTable(string id, string title, string[] rowIds, string[] rowValues, string[] rowUnits)
        {
            // The row count comes from rowIds, so rowValues and rowUnits must each have at least
            // that many entries or indexing throws. The IDs themselves are not copied into the
            // header row.
            int  rowCount = rowIds.Length;
            string[] rowName = new string[rowCount];
            string[] rowUnit = new string[rowCount];

            for (int i = 0; i < rowIds.Length; i++)
            {
                rowName[i] = rowValues[i];
                rowUnit[i] = rowUnits[i];
            }

            // The copied name and unit arrays are passed to the four-argument overload, which
            // builds the actual header row.
            return CreateEmptyTable(id, title, rowName, rowUnit);
        }

        /// <summary>
        /// テーブルを作る
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="title">タイトル</param>
        /// <param name="rowTitleName">行の表示名</param>
        /// <param name="rowUnitName">行の単位</param>
        /// <returns></returns>
        protected TableData CreateEmptyTable(string id, string title, string[] rowTitleName, string[] rowUnitName)
        {
            // The returned table holds exactly one row, the header, to which callers add their
            // data rows.
            TableData tabel = new TableData(id, title);

            // Row number 0 is used for the header row.
            RowData rowHeader = new RowData(0);

            for (int i = 0; i < rowTitleName.Length; i++)
            {
                string name = rowTitleName[i];
                string unit = rowUnitName[i];

                // Each header cell has an empty ID and an empty value, and only its name and unit
                // filled. Two names give two cells in that order.
                rowHeader.Add(new ParameterData(string.Empty, name, string.Empty, unit));
            }

            tabel.Add(rowHeader);

            return tabel;
        }
        #endregion

        #region パラメータ
        /// <summary>
        /// メタデータよりレポートパラメータを作成する.
        /// </summary>
        /// <param name="metaData">メタデータ</param>
        /// <param name="arg">必要なら名称.</param>
        /// <returns></returns>
        protected ParameterData CreateParamForMetaData(IIDMetaData metaData, params string[] arg)
        {
            // arg works as an optional override for the display name. Only arg[0] is read, and any
            // further strings are ignored.
            ParameterData data = new ParameterData();
            data.ID = metaData.GetID();

            if (arg.Length > 0)
            {
                data.Name = arg[0];
            }
            else
            {
                data.Name = metaData.GetDisplayName();
            }

            // The metadata must also be an IIDData; otherwise idData is null and the next line
            // throws.
            IIDData idData = metaData as IIDData;

            IValue value = idData.GetValue() as IValue;
            IMetaDataDisplayValue displayValue = idData as IMetaDataDisplayValue;

            // A display-value provider formats the raw value when one is available; otherwise the
            // value formats itself.
            if (displayValue != null)
            {
                data.Value = displayValue.GetDisplayValue(value);
            }
            else
            {
                data.Value = value.GetDisplayString();
            }

            IMetaDataUnit unit = idData as IMetaDataUnit;

            if (unit != null)
            {
                data.Unit = unit.GetUnitString();

                // Every occurrence of the unit text is removed from the value. For example, if the
                // unit is "mL/min" and the value reads "3.0mL/min", Value becomes "3.0" and Unit
                // keeps "mL/min". An empty unit string is skipped, since there would be nothing to
                // remove.
                if (data.Value != null && unit.GetUnitString() != "" && data.Value.Contains(unit.GetUnitString()))
                {
                    //値に単位が含まれる場合は，単位を削る．
                    //個々でしかこの処理はうまくいかないが，やむを得ないとする．
                    data.Value = data.Value.Replace(unit.GetUnitString(), "");
                }
            }

            return data;
        }



        #endregion



        #region ユーティリティ

        protected int GetLineNoIndex(ELineNo lineNo)
        {
            // Line1 maps to 0 and every other value, including any beyond Line2, maps to 1.
            int lineIndex = lineNo == ELineNo.Line1 ? 0 : 1;
            return lineIndex;
        }


        #region タイトル作成系
        /// <summary>
        /// セクションのタイトルを作る．
        /// </summary>
        /// <param name="body">本文</param>
        /// <param name="lineNo">該当ライン</param>
        /// <returns></returns>
        protected string CreateSectionTitle(string body, ELineNo lineNo)
        {
            // Line1 gives one asterisk and Line2 gives two. Any other value gives zero, which
            // makes the title just the body.
            int asterick = 0;
            switch (lineNo)
            {
                case ELineNo.Line1:
                    asterick = 1;
                    break;
                case ELineNo.Line2:
                    asterick = 2;
                    break;
                default:
                    asterick = 0;
                    break;
            }

            return CreateSectionTitle(body, asterick);
        }

        /// <summary>
        /// セクションタイトルを作る．
        /// </summary>
        /// <param name="body">本文</param>
        /// <param name="asteriskCount">アスタリスクの個数</param>
        /// <returns>「*** 本文 ***」の形のテキストが返る．asteriskCountが０の場合は本文がそのまま返る．</returns>
        protected string CreateSectionTitle(string body, int asteriskCount)
        {
            string asterisk = string.Empty;

            // With a count of zero the body is returned without padding or added spaces.
            if (asteriskCount == 0)
            {
                return body;
            }

            // Counts are not checked, so a negative count skips the loop and produces " body "
            // with an empty marker on each side.
            for (int i = 0; i < asteriskCount; i++)
            {
                asterisk += "*";
            }

            // The same marker wraps both sides. For example, body "Flow" with count 2 gives "**
            // Flow **".
            return string.Format("{0} {1} {0}", asterisk, body);
        }
        #endregion

        /// <summary>
        /// セクションレポートにデータを設定する．
        /// </summary>
        /// <param name="data"></param>
        /// <param name="param"></param>
        /// <param name="section"></param>
        private void SetSectionData(IIDMetaData data, ParameterData param, SectionData section)
        {
            //パラメータがない場合のすべての条件におけるレポート処理
            if (!data.IsAvailable())
            {
                //２条件とも，更新で値はない．
                if (!_briefReport)
                {
                    //詳細フォーマットならN/Aを挿入(単位はクリア)
                    param.Value = _naString;
                    // The unit is cleared so the row does not show a unit next to N/A.
                    param.Unit = string.Empty;
                }
                else
                {
                    // In brief mode the parameter reference is nulled, so null is what reaches
                    // section.Add below.
                    param = null;
                }
            }

            // An available parameter is added unchanged, with its value and unit as the caller
            // built them.
            section.Add(param);
        }

        /// <summary>
        /// Same as the overload above, but a false isEnabled also counts as unavailable, so a
        /// disabled parameter is hidden or shown as N/A the same way.
        /// </summary>
        private void SetSectionData(IIDMetaData data, bool isEnabled, ParameterData param, SectionData section)
        {
            //パラメータがない場合のすべての条件におけるレポート処理
            if (!data.IsAvailable() || !isEnabled)
            {
                //2つの変数が更新されず，または，enabled がfalse．
                if (!_briefReport)
                {
                    //詳細フォーマットならN/Aを挿入(単位はクリア)
                    param.Value = _naString;
                    // As in the other overload, the unit is blanked alongside the N/A value.
                    param.Unit = string.Empty;
                }
                else
                {
                    // Brief mode passes null to section.Add here as well.
                    param = null;
                }
            }

            // Reached in every case, with the original, the N/A, or the null parameter.
            section.Add(param);
        }

        #endregion

        #endregion

        //セットアップモジュールの列挙設定
        private void InitializeMemberList()
        {

            //オートサンプラー
            _autosampleModuleList = new List<AutoSamplerModuleConfig>();
            // The list holds four configuration entries in a fixed order; nothing is filtered by
            // availability here.
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20i);
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20is);
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20dM);
            _autosampleModuleList.Add(_configData.Modules.GCAutoSamplers.AOC20dS);

            //Det
            _detMethodList = new List<DetMethod>();
            // Detector method entries 1 to 4 are added in the same order as the module entries
            // below, keeping the two lists aligned by index.
            _detMethodList.Add(_methodData.DetsMethod.Det1Method);
            _detMethodList.Add(_methodData.DetsMethod.Det2Method);
            _detMethodList.Add(_methodData.DetsMethod.Det3Method);
            _detMethodList.Add(_methodData.DetsMethod.Det4Method);

            _detModuleList = new List<DetModuleConfig>();
            _detModuleList.Add(_configData.Modules.GCDets.Det1);
            _detModuleList.Add(_configData.Modules.GCDets.Det2);
            _detModuleList.Add(_configData.Modules.GCDets.Det3);
            _detModuleList.Add(_configData.Modules.GCDets.Det4);

            // Dictionary.Add throws on a duplicate key, so the IDs of the eighteen flow modules
            // must all differ. Flow module n is paired with method entry n.
            _dicAddFlowMethod = new Dictionary<string, APCMethod>();
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow1.GetID(), _methodData.APCsMethod.APC1);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow2.GetID(), _methodData.APCsMethod.APC2);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow3.GetID(), _methodData.APCsMethod.APC3);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow4.GetID(), _methodData.APCsMethod.APC4);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow5.GetID(), _methodData.APCsMethod.APC5);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow6.GetID(), _methodData.APCsMethod.APC6);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow7.GetID(), _methodData.APCsMethod.APC7);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow8.GetID(), _methodData.APCsMethod.APC8);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow9.GetID(), _methodData.APCsMethod.APC9);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow10.GetID(), _methodData.APCsMethod.APC10);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow11.GetID(), _methodData.APCsMethod.APC11);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow12.GetID(), _methodData.APCsMethod.APC12);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow13.GetID(), _methodData.APCsMethod.APC13);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow14.GetID(), _methodData.APCsMethod.APC14);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow15.GetID(), _methodData.APCsMethod.APC15);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow16.GetID(), _methodData.APCsMethod.APC16);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow17.GetID(), _methodData.APCsMethod.APC17);
            _dicAddFlowMethod.Add(_configData.Modules.GCAPCs.APCFlow18.GetID(), _methodData.APCsMethod.APC18);


            // Maps each heater module's ID to the temperature setting from the method. Like the
            // flow map, Add throws if two heaters share an ID.
            _dicAddHeaterMethod = new Dictionary<string, DoubleData>();
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterINJ1.GetID(), _methodData.HeatersMethod.Inj1Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterINJ2.GetID(), _methodData.HeatersMethod.Inj2Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterDet1.GetID(), _methodData.HeatersMethod.Det1Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterDet2.GetID(), _methodData.HeatersMethod.Det2Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterAUX3.GetID(), _methodData.HeatersMethod.AUX3Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterAUX4.GetID(), _methodData.HeatersMethod.AUX4Temp);
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterAUX5.GetID(), _methodData.HeatersMethod.AUX5Temp);

            // The final heater entry follows the same ID-to-temperature pairing as the seven above
            // it.
            _dicAddHeaterMethod.Add(_configData.Modules.GCHeaters.HeaterSAT.GetID(), _methodData.HeatersMethod.SATTemp);

        }
    }
}
