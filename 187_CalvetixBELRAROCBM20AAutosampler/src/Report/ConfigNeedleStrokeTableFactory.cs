/*
 * Builds a report section listing needle stroke settings per rack, with one table for the main
 * sampler rack and one for each changer stack. Create reads five table properties and their
 * descriptions from the property manager and keeps the pairs whose types match. It lets a
 * SectionReportDataCollector produce an empty section, then adds a table per kept pair, with one
 * row per rack entry holding its rack code and stroke. ConvertNeedleStroketableIdToRCValueId turns
 * a table ID into the key the rack name service needs to show rack codes as names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Report
{
    /// <summary>
    /// オートサンプラの設定情報データの生成クラス(針引き抜き量)
    /// </summary>
    public class ConfigNeedleStrokeTableFactory
    {
        /// <summary>パラメータデータのファクトリ</summary>
        private ParameterDataFactory _parameterDataFactory;
        /// <summary>レポートのリソース文字列格納用オブジェクト</summary>
        private System.Resources.ResourceManager _resourceReportSection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigNeedleStrokeTableFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            // Both dependencies are stored as given: the parameter factory builds each row cell,
            // and the resource manager is handed to the section collector.
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }


        /// <summary>
        /// 針引き抜き量テーブルのセクション作成
        /// </summary>
        public SectionData Create(string sectionID,
                    RCPropertiyManager<ConfigData> propertyManager,
                    ConfigData configData)
        {
            #region プロパティの取得
            // These are parallel lists: a table and its description are added together or not at
            // all, so both lists always have the same count.
            List<IUCKeyValueCollection> needleStroketables = new List<IUCKeyValueCollection>();
            List<IUCKeyIdentificationCollection> needleStroketableIds = new List<IUCKeyIdentificationCollection>();
            //Empty
            IUCKeyValue needleStroketable;
            // The main rack table comes first, then stacks D, C, B and A, and this is the order of
            // the tables in the section. Because the callee must assign an out parameter, each
            // later GetValue replaces the previous table value.
            propertyManager.GetValue(configData, "NeedleStrokeTable", out needleStroketable);
            IUCKeyIdentificationCollection needleStroketableId = 
                propertyManager.GetDescription("NeedleStrokeTable") as IUCKeyIdentificationCollection;
            IUCKeyValueCollection needleStroketableColle = needleStroketable as IUCKeyValueCollection;
            // A table is kept only when its value is a key-value collection and its description is
            // an identification collection; otherwise it is left out of the report without notice.
            if (needleStroketableColle != null && needleStroketableId != null)
            {
                needleStroketables.Add(needleStroketableColle);
                needleStroketableIds.Add(needleStroketableId);
            }
            
            //StackD
            propertyManager.GetValue(configData, "StackD_NeedleStrokeTable", out needleStroketable);
            needleStroketableId = propertyManager.GetDescription("StackD_NeedleStrokeTable") as IUCKeyIdentificationCollection;
            needleStroketableColle = needleStroketable as IUCKeyValueCollection;
            if (needleStroketableColle != null && needleStroketableId != null)
            {
                needleStroketables.Add(needleStroketableColle);
                needleStroketableIds.Add(needleStroketableId);
            }
            //StackC
            propertyManager.GetValue(configData, "StackC_NeedleStrokeTable", out needleStroketable);
            needleStroketableId = propertyManager.GetDescription("StackC_NeedleStrokeTable") as IUCKeyIdentificationCollection;
            needleStroketableColle = needleStroketable as IUCKeyValueCollection;
            if (needleStroketableColle != null && needleStroketableId != null)
            {
                needleStroketables.Add(needleStroketableColle);
                needleStroketableIds.Add(needleStroketableId);
            }
            //StackB
            propertyManager.GetValue(configData, "StackB_NeedleStrokeTable", out needleStroketable);
            needleStroketableId = propertyManager.GetDescription("StackB_NeedleStrokeTable") as IUCKeyIdentificationCollection;
            needleStroketableColle = needleStroketable as IUCKeyValueCollection;
            if (needleStroketableColle != null && needleStroketableId != null)
            {
                needleStroketables.Add(needleStroketableColle);
                needleStroketableIds.Add(needleStroketableId);
            }
            //StackA
            propertyManager.GetValue(configData, "StackA_NeedleStrokeTable", out needleStroketable);
            needleStroketableId = propertyManager.GetDescription("StackA_NeedleStrokeTable") as IUCKeyIdentificationCollection;
            needleStroketableColle = needleStroketable as IUCKeyValueCollection;
            if (needleStroketableColle != null && needleStroketableId != null)
            {
                needleStroketables.Add(needleStroketableColle);
                needleStroketableIds.Add(needleStroketableId);
            }
            #endregion プロパティの取得

            // The collector gathers the config data's RC values and descriptions and produces the
            // section that the tables below are added to.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            //RCのプロパティ情報を元に収集を行う
            collector.GetRCValueCollection<ConfigData>(propertyManager, configData);
            collector.GetIdentificationCollection<ConfigData>(propertyManager, configData);

            //レポート用のセクションを生成
            SectionData section = collector.CreateEmptySection();

            // When none of the five tables passed the type checks, the method returns null rather
            // than the empty section, so callers must handle a null section.
            if ((needleStroketables.Count() == 0)
                || (needleStroketableIds.Count() == 0))
            {
                return null;
            }

            // Table titles come from ConfigReportStrings, not from the report-section resources
            // passed to the constructor.
            System.Resources.ResourceManager resourceNameService = ConfigReportStrings.ResourceManager;
            TypeToNameService_RackPlate nameService_RackPlate = new TypeToNameService_RackPlate();

            Func< IUCKeyIdentificationCollection, bool> predNeedleStrokeTableId;

            foreach (IUCKeyValueCollection rcNeedleStroketable in needleStroketables)
            {
                // A table without entries is skipped entirely, so it gets no table in the section,
                // not even an empty one.
                if (rcNeedleStroketable.Entries == null)
                {
                    continue;
                }

                // The description is matched to the table by ID, and the first match wins; a table
                // without a matching description is skipped.
                predNeedleStrokeTableId = oneId => (oneId.ID == rcNeedleStroketable.ID);
                IUCKeyIdentificationCollection ncNeedleStroketableId = needleStroketableIds.FirstOrDefault<IUCKeyIdentificationCollection>(predNeedleStrokeTableId); ;
                if (ncNeedleStroketableId != null)
                {
                    // Entries and descriptions are copied to lists so that they can be searched by
                    // ID repeatedly.
                    List<IUCKeyValue> entries = rcNeedleStroketable.Entries.ToList<IUCKeyValue>();
                    List<IUCKeyIdentification> descripions = ncNeedleStroketableId.Entries.ToList<IUCKeyIdentification>();
                    //ラックテーブルID
                    string tableId = ConvertNeedleStroketableIdToRCValueId(rcNeedleStroketable.ID);
                    //テーブル表作成
                    #region マスターラック列表
                    //テーブル作成
                    TableData tableMasterRack = new TableData();
                    tableMasterRack.ID = rcNeedleStroketable.ID;
                    // ResourceManager.GetString returns null for a missing key, so a table ID that
                    // is absent from ConfigReportStrings gives a table with no name.
                    tableMasterRack.Name = resourceNameService.GetString(rcNeedleStroketable.ID);
                    tableMasterRack.SetTabelFormat(new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableSimple());

                    // The table is added before its rows are built, so it still appears, empty,
                    // when no entry qualifies as a row.
                    section.Add(tableMasterRack);
                    //ラックテーブル
                    int tableRowId = 0;
                    // Each entry is expected to be a nested collection for one rack, described by
                    // the description entry with the same ID.
                    foreach (IUCKeyValue rcDataCollection1 in entries)
                    {
                        IUCKeyValueCollection rcDataCollection = rcDataCollection1 as IUCKeyValueCollection;
                        if (rcDataCollection != null && rcDataCollection.Entries != null)
                        {
                            IUCKeyIdentificationCollection descColle = descripions.FirstOrDefault<IUCKeyIdentification>(delegate(IUCKeyIdentification oneId)
                                                                                {
                                                                                    return oneId.ID == rcDataCollection.ID;
                                                                                }) as IUCKeyIdentificationCollection;
                            if (descColle != null && descColle.Entries != null)
                            {
                                List<IUCKeyValue> descEntries = rcDataCollection.Entries.ToList<IUCKeyValue>();
                                List<IUCKeyIdentification> descDescripions = descColle.Entries.ToList<IUCKeyIdentification>();
                                // Both values must be IUCKeyValueInt; a RackCode or NeedleStroke
                                // of another type fails the cast and yields null.
                                IUCKeyValueInt keyCode = descEntries.FirstOrDefault<IUCKeyValue>(delegate(IUCKeyValue oneParameter)
                                                                                {
                                                                                    return (oneParameter.ID == "RackCode");
                                                                                }) as IUCKeyValueInt;
                                IUCKeyIdentification keyDescCode = descDescripions.FirstOrDefault<IUCKeyIdentification>(delegate(IUCKeyIdentification oneParameter)
                                                                                {
                                                                                    return (oneParameter.ID == "RackCode");
                                                                                }) as IUCKeyIdentification;
                                IUCKeyValueInt keyStroke = descEntries.FirstOrDefault<IUCKeyValue>(delegate(IUCKeyValue oneParameter)
                                                                                {
                                                                                    return (oneParameter.ID == "NeedleStroke");
                                                                                }) as IUCKeyValueInt;
                                IUCKeyIdentification keyDescStroke = descDescripions.FirstOrDefault<IUCKeyIdentification>(delegate(IUCKeyIdentification oneParameter)
                                {
                                    return (oneParameter.ID == "NeedleStroke");
                                });
                                // A row is written only when both values and both descriptions are
                                // found; otherwise the entry is skipped without a row.
                                if ((keyCode != null)
                                    && (keyDescCode != null)
                                    && (keyStroke != null)
                                    && (keyDescStroke != null))
                                {
                                    //テーブルの1列分を作成
                                    RowData tableMasterRack_Row = new RowData();
                                    // tableRowId counts only written rows, so skipped entries
                                    // leave no gap: if entries 1 and 3 qualify and entry 2 does
                                    // not, they get RowIndex 0 and 1.
                                    tableMasterRack_Row.RowIndex = tableRowId;
                                    tableMasterRack.Add(tableMasterRack_Row);

                                    //ラックコード
                                    ParameterData radioCode = _parameterDataFactory.CreateByRCValue(keyDescCode, keyCode);
                                    // The cell built from the description keeps its layout, but
                                    // its value is replaced by the rack name that the name service
                                    // returns for the table's rack key and the integer code, such
                                    // as rack key ChangerStackA for a stack A table.
                                    radioCode.Value = nameService_RackPlate.GetName(tableId, keyCode.Value);
                                    tableMasterRack_Row.Add(radioCode);

                                    //ニードル引き抜き量
                                    ParameterData radioStroke = _parameterDataFactory.CreateByRCValue(keyDescStroke, keyStroke);
                                    tableMasterRack_Row.Add(radioStroke);

                                    //列ID更新
                                    tableRowId += 1;
                                }
                            }
                        }
                    }
                    #endregion マスターラック列表
                }
            }

            // The section may hold tables with no rows when their entries lacked the needed keys.
            return section;
        }

        /// <summary>
        /// Maps a table property ID to the rack key the rack name service expects, so
        /// StackA_NeedleStrokeTable gives ChangerStackA; IDs not listed are returned unchanged.
        /// </summary>
        private string ConvertNeedleStroketableIdToRCValueId(string needleStroketableId)
        {
            if (needleStroketableId == "NeedleStrokeTable")
            {
                return "SamplerRack";
            }
            else if (needleStroketableId == "StackA_NeedleStrokeTable")
            {
                return "ChangerStackA";
            }
            else if (needleStroketableId == "StackB_NeedleStrokeTable")
            {
                return "ChangerStackB";
            }
            else if (needleStroketableId == "StackC_NeedleStrokeTable")
            {
                return "ChangerStackC";
            }
            else if (needleStroketableId == "StackD_NeedleStrokeTable")
            {
                return "ChangerStackD";
            }
            else
            {
                return needleStroketableId;
            }
        }
        
    }
}
