/*
 * Builds the needle stroke report table from method parameters alone. The constructor probes five
 * needle stroke tables (the sampler rack, then stacks D, C, B and A) through the property manager.
 * It keeps only the tables whose table value, rack code value and description all resolve, storing
 * each part in its own list. CreateFull and Create both feed CreateNeedleStrokeTableData, which
 * emits one row per rack entry. CreateFull passes no filter and lists every entry. Create passes
 * the method's own rack codes, so only entries matching each table's selected rack appear, plus a
 * leading changer rack row when a selected rack code is 72.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


namespace Calvetix.BELRARO.CBM20A.Autosampler.Report
{
    /// <summary>
    /// ニードルストロークテーブルレポート用データを作成するFactoryです。
    /// </summary>
    /// <remarks>
    /// NeedleStroketableはメソッド情報のみで構成されます。
    /// </remarks>
    public class NeedleStrokeTableFactory
    {
        /// <summary>
        /// Converts identification/value pairs into report ParameterData; it is used for the rack
        /// type and needle stroke cells of every row, including the changer rack row.
        /// </summary>
        ParameterDataFactory _parameterDataFactory = null;

        /// <summary>ラック種別がChanger Rackな場合の値</summary>
        private readonly int CHANGER_RACK = 72;



        // ここで出力するりニードルストロークテーブルは、メソッドのパラメータのみ
        // 従って、RapidControl機器リストの該当するRCキーをキーにして
        // 該当するIRCKeyValue、IRCKeyIdentificationを検索し、レポートを作成する。
        private List<IUCKeyValueCollection> _rcNeedleStroketableCollection = new List<IUCKeyValueCollection>();
        /// <summary>
        /// The three lists grow together in the constructor, so entries at the same index belong to
        /// the same table; later lookups match by ID instead of by index.
        /// </summary>
        private List<IUCKeyIdentificationCollection> _rcNeedleStroketableIdCollection = new List<IUCKeyIdentificationCollection>();
        /// <summary>
        /// Holds each resolved table's selected rack code; Create passes this list as the row
        /// filter, and CreateChangerRackRow searches it for the value 72.
        /// </summary>
        private List<IUCKeyValueInt> _rcRackCodeCollection = new List<IUCKeyValueInt>();

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="propertyManager">RapidControl用プロパティマネージャ</param>
        /// <param name="method">メソッド</param>
        /// <param name="parameterDataFactory">RapidControlデータ → Reportパラメーターデータコンバート用Factory</param>
        public NeedleStrokeTableFactory(RCPropertiyManager<MethodData> propertyManager, MethodData method, ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;

            // 全てのニードルストピックテーブルについて処理
            List<string> needleStroketableIds = new List<string>() { "",
                "StackD_", "StackC_", "StackB_", "StackA_"
            };
            // The empty prefix yields "NeedleStrokeTable" for the sampler rack, the others e.g.
            // "StackD_NeedleStrokeTable"; this order is the order in which table rows appear in
            // the report.
            foreach (string needleStroketableId in needleStroketableIds)
            {
                // 指定したニードルストロークテーブルに該当するオブジェクトを取得
                IUCKeyValue rcNeedleStroketable;
                propertyManager.GetValue(method, needleStroketableId + "NeedleStrokeTable", out rcNeedleStroketable);
                IUCKeyValue rcRackCode;
                // オートサンプラにはRackCodeと言う名前のIDを持つPropertyがありません。
                // 従って、ConvertNeedleStroketableIdToRCValueId()で対応した値を作成してから
                // GetValueを呼ぶ必要があります。
                propertyManager.GetValue(method, ConvertNeedleStroketableIdToRCValueId(needleStroketableId + "NeedleStrokeTable"), out rcRackCode);
                // The description is looked up by property name only, without the method.
                IUCKeyIdentificationCollection rcNeedleStroketableId = propertyManager.GetDescription(needleStroketableId + "NeedleStrokeTable") as IUCKeyIdentificationCollection;

                // 全てが取得できた時だけ、ラベル情報を追加する。
                // 一部でも取れないならば無視
                IUCKeyValueCollection needleStroketableCollection = rcNeedleStroketable as IUCKeyValueCollection;
                IUCKeyValueInt rackCodeValue = rcRackCode as IUCKeyValueInt;
                // A table missing any of the three parts is added to none of the lists, so it
                // appears in neither report and its rack code never enters the filter.
                if ((null != needleStroketableCollection) && (null != rcNeedleStroketableId) && (null != rackCodeValue))
                {
                    _rcNeedleStroketableCollection.Add(needleStroketableCollection);
                    _rcNeedleStroketableIdCollection.Add(rcNeedleStroketableId);
                    _rcRackCodeCollection.Add(rackCodeValue);
                }
            }

        }

        /// <summary>
        /// すべてのニードルストロークテーブルを作成します。
        /// </summary>
        /// <param name="tableID">レポート用テーブルID</param>
        /// <param name="tableName">レポート用テーブル名称（テーブルの見出し）</param>
        /// <returns>作成したニードルストロークテーブルレポートデータを返します。</returns>
        /// <remarks>
        /// Creat()と、CreatFull()を使い分ける理由は、タレのテーブル無効になったからです。
        /// 最初にドキュメントを作る時は、Createで作る、測定ごとにドキュメントを作る時は、CreatFullでつくります。
        /// </remarks>
        public TableData CreateFull(string tableID, string tableName)
        {
            // A null filter makes CreateNeedleStrokeTableData list every rack entry of every
            // collected table and makes CreateChangerRackRow return null, so no changer rack row
            // is produced.
            return CreateNeedleStrokeTableData(tableID, tableName, null);
        }

        /// <summary>
        /// 使用されているニードルストロークテーブルを作成します。
        /// </summary>
        /// <param name="tableID">レポート用テーブルID</param>
        /// <param name="tableName">レポート用テーブル名称（テーブルの見出し）</param>
        /// <returns> 使用されているニードルストロークテーブルレポートデータを返します。</returns>
        public TableData Create(string tableID, string tableName)
        {
            // Filtering by the collected rack codes keeps only entries whose RackCode equals the
            // rack selected for their own table, and enables the changer rack row when a code is
            // 72.
            return CreateNeedleStrokeTableData(tableID, tableName, _rcRackCodeCollection);
        }



        /// <summary>
        /// チェンジャーラックの情報を作成します。
        /// </summary>
        /// <param name="targetRackCollection">空ならば、すべて作成。指定されていればラックニードルストロークは除外</param>
        /// <returns>作成したラックならば、RowData。作成していなければnull</returns>
        private RowData CreateChangerRackRow(List<IUCKeyValueInt> targetRackCollection)
        {
            ResourceManager resourceReportSection = MethodReportStrings.ResourceManager;
            // The changer rack row exists only when a filter is given and one of its rack codes
            // equals 72; otherwise null is returned at once.
            IUCKeyValueInt rackCodeParameterValue =
                (null == targetRackCollection) ? null : targetRackCollection.FirstOrDefault(oneTarget => oneTarget.Value == CHANGER_RACK);
            if (null == rackCodeParameterValue) { return null; }

            TypeToNameService_RackPlate typeToName = new TypeToNameService_RackPlate();

            // 先頭のニードルストロークテーブルの"RackCode"、"NeedleStroke"の説明から、"NeedleStroke"を取得。

            // NeedleStrokeTableの説明
            IUCKeyIdentificationCollection needleStrokeTableDescription = _rcNeedleStroketableIdCollection.FirstOrDefault();
            // Descriptions come from the first collected table, which is the sampler rack table
            // whenever that one resolved, since it is probed first; its first entry must be a
            // per-row collection holding the RackCode and NeedleStroke descriptions.
            if (null == needleStrokeTableDescription) { return null; }
            // 先頭のNeedleStrokeTableの最初の要素を見る
            List<IUCKeyIdentification> needleStrokeTableDescriptionParameters = needleStrokeTableDescription.Entries.ToList();
            IUCKeyIdentificationCollection needleStrokeTableSelectIDErrDescription =
                needleStrokeTableDescriptionParameters.FirstOrDefault() as IUCKeyIdentificationCollection;
            // Any missing level ends the method with null, and the report then simply has no
            // changer rack row.
            if ((null == needleStrokeTableSelectIDErrDescription) || (null == needleStrokeTableSelectIDErrDescription.Entries)) { return null; }
            List<IUCKeyIdentification> needleStrokeTableSelectIDErrCollection = needleStrokeTableSelectIDErrDescription.Entries.ToList();
            // RackCodeの説明
            IUCKeyIdentification rackCodeDescription =
                needleStrokeTableSelectIDErrCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            // NeedleStorokeの説明
            IUCKeyIdentification needleStrokeDescription =
                needleStrokeTableSelectIDErrCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");

            #region レポートデータ新規作成
            // Row index 0 keeps this row ahead of the data rows, whose numbering then starts at 1.
            RowData row = new RowData();
            row.RowIndex = 0;

            // ContFrameMust
            ParameterData contentsFrameMustData = new ParameterData();
            contentsFrameMustData.ID = "RackOrStack";
            contentsFrameMustData.Name = resourceReportSection.GetString(contentsFrameMustData.ID);
            // The rack-or-stack cell always shows the sampler rack label, whichever filter entry
            // carried the value 72.
            contentsFrameMustData.Value = resourceReportSection.GetString("SamplerRack");
            row.Add(contentsFrameMustData);

            // RackType
            ParameterData rackType = _parameterDataFactory.CreateByRCValue(rackCodeDescription, rackCodeParameterValue);
            // The name taken from the description is replaced by the resource label, and the value
            // by the sampler rack name looked up for code 72.
            rackType.Name = resourceReportSection.GetString("RackType");
            rackType.Value = typeToName.GetName("SamplerRack", rackCodeParameterValue.Value);
            row.Add(rackType);

            // Needle Stroke
            ParameterData needleStroke = _parameterDataFactory.CreateByPrimitive(needleStrokeDescription, "-");
            // The needle stroke cell holds a fixed dash instead of a stored value.
            row.Add(needleStroke);

            #endregion

            return row;

        }

        /// <summary>
        /// ニードルストロークリストから、RapidControlで使用されているKeyValueの内容をレポート用データに作成します。
        /// </summary>
        /// <param name="tableID">レポート用テーブルID</param>
        /// <param name="tableName">レポート用テーブル名称（テーブルの見出し）</param>
        /// <param name="targetRackCollection">空ならばラックニードルストロークもすべて作成。指定されている場合は、該当するラック種別情報のみ作成します。</param>
        /// <returns>
        /// RapidControlのKeyValueに格納された内容をもとに作成したレポート用ニードルストロークテーブルを返します。
        /// _rcNeedleStroketableCollection、または、_rcNeedleStroketableIdCollectionがnullまたは空の時は、nullを返却。
        /// </returns>
        private TableData CreateNeedleStrokeTableData(string tableID, string tableName, List<IUCKeyValueInt> targetRackCollection)
        {
            // Returns null rather than an empty table when no needle stroke table resolved in the
            // constructor.
            if (
                (null == _rcNeedleStroketableCollection) || (0 >= _rcNeedleStroketableCollection.Count())
                ||
                (null == _rcNeedleStroketableIdCollection) || (0 >= _rcNeedleStroketableIdCollection.Count())
                )
            {
                return null;
            }

            TableData tableData = new TableData();
            tableData.ID = tableID;
            tableData.Name = tableName;
            tableData.SetTabelFormat(new TableChart_ColumnRowName());

            int rowIndex = 0;
            ResourceManager resourceReportSection = MethodReportStrings.ResourceManager;
            TypeToNameService_RackPlate typeToName = new TypeToNameService_RackPlate();


            #region ラックニードルストローク情報
            // Only filtered mode can yield this row; when it is added, rowIndex moves to 1 and its
            // presence also lets the stack tables below through.
            RowData row = CreateChangerRackRow(targetRackCollection);
            if (null != row)
            {
                tableData.Add(row);
                ++rowIndex;
            }
            #endregion

            #region データ作成
            // NeedleStrokeTableデータ
            foreach (IUCKeyValueCollection rcNeedleStroketable in _rcNeedleStroketableCollection)
            {
                // In filtered mode a stack table (any ID other than "NeedleStrokeTable") is
                // skipped unless the changer rack row was added, so without code 72 only sampler
                // rack entries can appear.
                if (
                    (null != targetRackCollection)
                    && (rcNeedleStroketable.ID != "NeedleStrokeTable")
                    && (null == row)
                    ) { continue; }
                if (null == rcNeedleStroketable.Entries) { continue; }

                // 対応するIdentificationを探す
                IUCKeyIdentificationCollection rcNeedleStroketableId = _rcNeedleStroketableIdCollection.FirstOrDefault(oneId => oneId.ID == rcNeedleStroketable.ID);
                // A table with no matching description is skipped silently, as are entries below
                // that lack one.
                if (null == rcNeedleStroketableId) { continue; }
                // 対応したKeyValue、IdentificationをList形式で扱えるように
                List<IUCKeyValue> rcNeedleStroketableValueCollection = rcNeedleStroketable.Entries.ToList();
                List<IUCKeyIdentification> rcNeedleStroketableIdCollection = rcNeedleStroketableId.Entries.ToList();

                // RCニードルストロークデータ
                bool flg = false;
                // Each entry is one rack setting of this table: a collection holding RackCode and
                // NeedleStroke values, matched to its own description collection by ID.
                foreach (IUCKeyValue rcTempNeedleStroke in rcNeedleStroketableValueCollection)
                {
                    // ここでキャストを行うのは、シリアライズ時にバグ対策
                    IUCKeyValueCollection rcDataCollection = rcTempNeedleStroke as IUCKeyValueCollection;
                    if ((null == rcDataCollection) || (null == rcDataCollection.Entries)) { continue; }

                    // そのデータに対応するIdentificationを探す
                    IUCKeyIdentificationCollection rcDataIdCollection = rcNeedleStroketableIdCollection.FirstOrDefault(oneId =>
                        oneId.ID == rcDataCollection.ID
                    ) as IUCKeyIdentificationCollection;
                    if ((null == rcDataIdCollection) || (null == rcDataIdCollection.Entries)) { continue; }
                    // 対応したKeyValue、IdentificationをList形式で扱えるように
                    List<IUCKeyValue> rcNeedleStroketableDataCollection = rcDataCollection.Entries.ToList();
                    List<IUCKeyIdentification> rcNeedleStroketableDataIdCollection = rcDataIdCollection.Entries.ToList();

                    // RC - パラメータ -
                    IUCKeyValueInt rcRackCode =
                        rcNeedleStroketableDataCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode") as IUCKeyValueInt;
                    IUCKeyIdentification rcRackCodeDescription =
                        rcNeedleStroketableDataIdCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
                    IUCKeyValueInt rcNeedleStroke =
                        rcNeedleStroketableDataCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke") as IUCKeyValueInt;
                    IUCKeyIdentification rcNeedleStrokeDescription =
                        rcNeedleStroketableDataIdCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");
                    // An entry lacking either value or either description produces no row and does
                    // not advance rowIndex.
                    if ((null == rcRackCode) || (null == rcRackCodeDescription) || (null == rcNeedleStroke) || (null == rcNeedleStrokeDescription)) { continue; }


                    // The converted ID is the label key for the rack-or-stack cell and the key for
                    // the rack name lookup, e.g. "StackB_NeedleStrokeTable" becomes
                    // "ChangerStackB".
                    string rcRackValueId = ConvertNeedleStroketableIdToRCValueId(rcNeedleStroketable.ID);
                    // すべて作成、または、該当するラックのみ
                    if (
                        (null == targetRackCollection) ||
                        targetRackCollection.Exists(oneValue => (
                            (oneValue.ID == rcRackValueId) && (oneValue.Value == rcRackCode.Value)
                        ))
                    )
                    {
                        // Example: if the filter holds an entry with ID ChangerStackA and value 5,
                        // a StackA entry whose RackCode is 5 gets a row, while one whose RackCode
                        // is 3 does not.
                        RowData dataRow = new RowData();
                        dataRow.RowIndex = rowIndex;
                        tableData.Add(dataRow);

                        {
                            // ContFrameMust
                            ParameterData rackOrStackData = new ParameterData();
                            rackOrStackData.ID = "RackOrStack";
                            rackOrStackData.Name = resourceReportSection.GetString(rackOrStackData.ID);
                            rackOrStackData.Value = resourceReportSection.GetString(rcRackValueId);
                            dataRow.Add(rackOrStackData);
                            // flg is reset for each table, so only the first row of each table
                            // shows the rack-or-stack label, and later rows of the same table hide
                            // it.
                            if (!flg) { flg = true; } else { rackOrStackData.SetHideValueForTable(); }

                            // RackType
                            ParameterData rackType = _parameterDataFactory.CreateByRCValue(rcRackCodeDescription, rcRackCode);
                            rackType.Name = resourceReportSection.GetString("RackType");
                            // The rack name is resolved from the table's converted key together
                            // with this row's code.
                            rackType.Value = typeToName.GetName(rcRackValueId, rcRackCode.Value);
                            dataRow.Add(rackType);

                            // Needle Stroke
                            ParameterData needleStroke = _parameterDataFactory.CreateByRCValue(rcNeedleStrokeDescription, rcNeedleStroke);
                            dataRow.Add(needleStroke);

                        }

                        // rowIndex advances only for rows actually added, keeping indices
                        // contiguous after the optional changer rack row.
                        ++rowIndex;
                    }
                }
            }
            #endregion
            return tableData;
        }

        /// <summary>
        /// ニードルストロークテーブルにセットされているID→レポートデータ作成時に使用するRCValueを作成するための疑似的なIDを作成します。
        /// </summary>
        /// <param name="needleStroketableId">ニジードルストロークテーブルにセットされているID</param>
        /// <returns>レポートデータ作成時に使用するRCValueを作成するための疑似的なIDを作成して返します。</returns>
        private string ConvertNeedleStroketableIdToRCValueId(string needleStroketableId)
        {
            // Maps each table's property name to the key used both for its rack code property and
            // for report labels; any other string is returned unchanged.
            if(needleStroketableId == "NeedleStrokeTable")
            {
                return "SamplerRack";
            }
            else if(needleStroketableId == "StackA_NeedleStrokeTable")
            {
                return "ChangerStackA";
            }
            else if(needleStroketableId == "StackB_NeedleStrokeTable")
            {
                return "ChangerStackB";
            }
            else if(needleStroketableId == "StackC_NeedleStrokeTable")
            {
                return "ChangerStackC";
            }
            else if(needleStroketableId == "StackD_NeedleStrokeTable")
            {
                return "ChangerStackD";
            }
            else
            { return needleStroketableId; }
        }

    }

}
