/*
 * Builds the autopurge table for a method report from the method's key values. Create collects the
 * values and their identifications and walks the purge orders 1st to 4th. For each order that has
 * a line value, a time value and identifications for both, it adds a row holding the display name
 * of the line and the purge time. GetLineName turns the stored line value into a resource string.
 * For first-stage ports it reads the pump property's valve connection to choose between the
 * pump-unit name and the valve port name. When no order yields a row, Create returns null instead
 * of a section.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// オートパージ データからSectionDataを作成するクラス。
    /// </summary>
    public class AutopurgeDataFactory
    {
        #region フィールド
        /// <summary>
        /// Used only to build the purge-time ParameterData from its identification and value.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// Read in GetLineName to learn whether a pump unit has a valve connected.
        /// </summary>
        private PumpProperty _property;
        #endregion

        #region コンストラクタ
        public AutopurgeDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PumpProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;

            _property = property;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 渡されたデータコレクションからオートパージ データを作成する。
        /// </summary>
        /// <param name="sectionID">このSectionDataのレポート内での一意のキー</param>
        /// <param name="propertyManager">プロパティ マネージャ</param>
        /// <param name="methodData">GetRCValueCollection()に渡す第３引数と同じデータ</param>
        /// <returns>作成したセクションデータ。パージ工程が一件もない場合は null</returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // Both lists read from this collector are searched by ID for each purge order below.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);

            List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> oldCollection;
            oldCollection = collector.GetRCValueCollection(propertyManager, methodData);

            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> keyIdentifications;
            keyIdentifications = collector.GetIdentificationCollection(propertyManager, methodData);

            ParameterData parameterData;

            // The single table takes the section's ID and Name, so the report shows it as the
            // section itself.
            SectionData sectionData = collector.CreateEmptySection();
            {
                TableData table = new TableData();
                table.ID = sectionData.ID;
                table.Name = sectionData.Name;
                sectionData.Add(table);

                ResourceManager systemResource = MethodReportStrings.ResourceManager;
                // Receives one row label per added row, in row order, and later becomes the
                // table's row names.
                List<string> keyList = new List<string>();

                // Each suffix is appended to "PurgeLine" and "PurgeTime" to form the searched IDs,
                // such as "PurgeLine2nd"; rows appear in this order.
                List<string> orders = new List<string> { "1st", "2nd", "3rd", "4th" };

                // Counts only rows actually added, so a skipped order leaves no gap: if 2nd is
                // skipped, 3rd gets index 1.
                int rowIndex = 0;
                foreach (var orderID in orders)
                {
                    // パージ ライン値の検索
                    IUCKeyValueString purgeLineRC =
                        oldCollection.FirstOrDefault(
                            oneValue => oneValue.ID == "PurgeLine" + orderID) as IUCKeyValueString;

                    IUCKeyIdentification purgeLineIK =
                        keyIdentifications.FirstOrDefault(
                            oneValue => oneValue.ID == "PurgeLine" + orderID);

                    // An order is skipped when its line value is absent or is not a string value,
                    // or when its identification is absent.
                    if (purgeLineRC != null && purgeLineIK != null)
                    {
                        // パージ ラインの取得
                        string convertedLine = string.Empty;
                        string purgeLineValue = purgeLineRC.Value;
                        // The raw value is kept as well, because the "None" test below compares it
                        // and not the converted name.
                        convertedLine = GetLineName(purgeLineValue);

                        // パージ時間の検索
                        IUCKeyValueInt purgeTimeRC =
                            oldCollection.FirstOrDefault(
                                oneValue => oneValue.ID == "PurgeTime" + orderID) as IUCKeyValueInt;

                        IUCKeyIdentification purgeTimeIK =
                            keyIdentifications.FirstOrDefault(
                                oneValue => oneValue.ID == "PurgeTime" + orderID);

                        // An order whose line exists but whose time value or time identification
                        // is missing is also skipped, and it adds no label.
                        if (purgeTimeRC != null && purgeTimeIK != null)
                        {
                            RowData rowData = new RowData();
                            table.Add(rowData);
                            rowData.RowIndex = rowIndex;

                            //移動相ライン名のParameterData作成
                            parameterData = new ParameterData();
                            parameterData.ID = purgeLineIK.ID;
                            parameterData.Name = purgeLineIK.Name;
                            // The line cell is built by hand so that it shows the converted port
                            // name rather than the stored value.
                            parameterData.Value = convertedLine;
                            // パージ時間のParameterData作成
                            ParameterData purgeTime = _parameterDataFactory.CreateByRCValue(purgeTimeIK, purgeTimeRC);

                            // パージ ラインがNoneの場合、パージ時間は空にする
                            if (purgeLineRC.Value == "None")
                            {
                                // A "None" line still produces a row, showing the no-purge text
                                // with a blank time.
                                purgeTime.Value = string.Empty;
                            }

                            // テーブルにデータ追加
                            rowData.Add(parameterData);
                            rowData.Add(purgeTime);

                            // The label is looked up by order, such as "PurgeOrder3rd", so it
                            // stays tied to its order even when earlier orders were skipped.
                            keyList.Add(systemResource.GetString("PurgeOrder" + orderID));

                            rowIndex++;
                        }
                    }
                }

                //パージ工程が一件以上あるか
                if (table.Row == null || table.Row.Count == 0)
                {
                    // A null result lets the caller leave the section out when none of the four
                    // orders produced a row.
                    return null;
                }

                //書式の作成
                List<string> columnList = new List<string>() {
                    MethodReportStrings.MobilePhaseName,
                    MethodReportStrings.PurgeTime
                };

                // The format has two columns, mobile phase name and purge time, with PurgeOrder as
                // the row header and keyList as the row names.
                table.SetTabelFormat(
                    new DataHelper.ReportTableFormat.TableChart_ColumnRowName(
                                    columnList,
                                   MethodReportStrings.PurgeOrder,
                                   keyList,
                                   true));
            }

            return sectionData;
        }

        ///<summary>
        /// [None]など特殊な値も含めてパージ ラインの値を適切な文字列に変換します。
        ///</summary>
        ///<param name="purgeLineValue">パージ ラインの値</param>
        public string GetLineName(string purgeLineValue)
        {
            ResourceManager resource = MethodReportStrings.ResourceManager;

            // Stays empty unless the value contains "MobilePhase_"; for example "MobilePhase_B1"
            // becomes "B1".
            string purgeLinePortName = string.Empty;

            //先頭にMobilePhaseがつくか?
            if (purgeLineValue.Contains("MobilePhase_"))
            {
                purgeLinePortName = purgeLineValue.Replace("MobilePhase_", string.Empty);
            }

            //パージなしか?
            if (purgeLineValue == "None")
            {
                // "None" is checked before any port lookup, so it never reaches the valve test.
                return MethodReportStrings.PurgeLine_None;
            }

            //２０ＡＶの移動相？
            if (purgeLinePortName == "A2" || purgeLinePortName == "B2" ||
                purgeLinePortName == "C2" || purgeLinePortName == "D2")
            {
                // Second-stage ports map straight to resources such as "PortA2", without checking
                // the valve connection.
                return resource.GetString("Port" + purgeLinePortName);
            }

            // Any name not matched below, including the empty name left when the prefix is absent,
            // keeps index 0 and "A", so unit A's valve connection decides it.
            int index = 0;
            string portName = "A";
            switch (purgeLinePortName)
            {
                case "A1":
                    index = 0;
                    portName = "A";
                    break;
                case "B1":
                    index = 1;
                    portName = "B";
                    break;
                case "C1":
                    index = 2;
                    portName = "C";
                    break;
                case "D1":
                    index = 3;
                    portName = "D";
                    break;
            }

            // ポンプユニットの接続を調べ、ポンプ末尾にバルブがなければポンプユニットA～Dを返す。
            if (!(_property.IsConnectedValve(index)))
            {
                // For example, "MobilePhase_C1" with no valve at index 2 gives "PortC", the pump
                // unit itself.
                return resource.GetString("Port" + portName);
            }

            // With a valve connected, the full port name is used; for example "C1" gives "PortC1".
            return resource.GetString("Port" + purgeLinePortName);
        }
        #endregion
    }
}
