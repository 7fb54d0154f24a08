/*
 * Represents one named section of a system-check report as a list of result tables. It is built
 * from a name and tables in memory or from a SysChkReportSection element, and it writes two XML
 * forms: Create calls each table's Create, while CreateMetaDataAdded calls each table's
 * CreateMetaDataAdded. A section counts as valid only when its name is not empty, which is the
 * filter the report applies to its section lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;


namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReportSection
    {
        #region Public Constants
        /// <summary>
        /// Element name checked by the XML constructor and written by both output methods.
        /// </summary>
        public static readonly string XML_ID = "SysChkReportSection";
        #endregion

        #region Private constants

        /// <summary>
        /// 節の名称の要素名
        /// </summary>
        private const string XML_SECTION_NAME_ID = "SectionName";

        /// <summary>
        /// テーブルコレクションの要素名
        /// </summary>
        private const string XML_TABLES_ID = "CheckItemResults";
 
        #endregion

        #region Private Static fields
        /// <summary>
        /// Keeps only tables whose IsValid is true, used when the section is built from a list.
        /// </summary>
        private static Predicate<ExtSysCheckReportTable> _pidIsValid = (ExtSysCheckReportTable one) => { return one.IsValid(); };
        #endregion

        #region Private fields

        /// <summary>
        /// 節の名称
        /// </summary>
        string _sectionID = string.Empty;

        /// <summary>
        /// テーブルのコレクション
        /// </summary>
        List<ExtSysCheckReportTable> _tables =  new List<ExtSysCheckReportTable>();
 
        #endregion

        #region Public methods

        /// <summary>
        /// 節の名称とテーブルのコレクションを指定するコンストラクタ
        /// </summary>
        /// <param name="sectionID">節の名称</param>
        /// <param name="tables">テーブルのコレクション</param>
        public ExtSysCheckReportSection(string sectionID, List<ExtSysCheckReportTable> tables)
        {

            _sectionID = sectionID;
            // FindAll makes a new list, so the caller's list is not shared, although the table
            // objects are.
            _tables = tables.FindAll(_pidIsValid);
        }


        /// <summary>
        /// XMLによるコンストラクタ
        /// </summary>
        /// <param name="xelement">XML要素</param>
        public ExtSysCheckReportSection(XElement xelement)
        {
            // A wrong element name returns early with an empty name, which makes IsValid return
            // false.
            if (xelement.Name.LocalName != XML_ID) { return; }

            XElement sectionElement = xelement.Element(XML_SECTION_NAME_ID);
            // Without a SectionName child the name stays empty and the section is invalid even if
            // it has tables.
            if (sectionElement == null) { return; }
            // Value is the concatenated text of the element, so an empty SectionName element also
            // leaves the section invalid.
            _sectionID = sectionElement.Value;

            XElement tableCollection = xelement.Element(XML_TABLES_ID);
            // A named section without a table collection is still valid and just holds no tables.
            if (tableCollection == null) { return; }
            ExtSysCheckReportTable table;
            foreach (XElement tableElement in tableCollection.Elements())
            {
                table = new ExtSysCheckReportTable(tableElement);
                // Invalid tables are skipped one at a time, so the remaining tables keep their
                // document order.
                if (!table.IsValid()) { continue; }
                _tables.Add(table);
            }
        }

        /// <summary>
        /// 有効性
        /// </summary>
        /// <returns></returns>
        public bool IsValid() { return !String.IsNullOrEmpty(_sectionID); }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {

            List<XElement> tableElements = new List<XElement>();

            _tables.ForEach(delegate(ExtSysCheckReportTable one)
            {
                tableElements.Add(one.Create());

            });


            // An empty table list still yields an empty CheckItemResults element, which the XML
            // constructor reads back as zero tables.
            XElement tableCollectionElement = new XElement(XML_TABLES_ID, tableElements.ToArray());


            XElement idElement = new XElement(XML_SECTION_NAME_ID, _sectionID);

            // The name element comes before the table collection; the XML constructor finds both
            // by name, so the order does not affect reading back.
            return new XElement(XML_ID, idElement, tableCollectionElement);
        }


        /// <summary>
        /// Viewer対応XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement CreateMetaDataAdded()
        {

            List<XElement> tableElements = new List<XElement>();

            _tables.ForEach(delegate(ExtSysCheckReportTable one)
            {
                // Same structure as Create, but each table writes its metadata-added form, which
                // ExtSysCheckReport uses for both of its outputs.
                tableElements.Add(one.CreateMetaDataAdded());

            });


            XElement tableCollectionElement = new XElement(XML_TABLES_ID, tableElements.ToArray());


            XElement idElement = new XElement(XML_SECTION_NAME_ID, _sectionID);

            return new XElement(XML_ID, idElement, tableCollectionElement);
        }

        /// <summary>
        /// データ取得：テーブルコレクション
        /// </summary>
        /// <returns>データテーブルコレクションのクローン</returns>
        public List<ExtSysCheckReportTable> GetTables()
        {
            // Returns a new list holding the same table objects, so the internal list cannot be
            // changed through it.
            List<ExtSysCheckReportTable> tables = new List<ExtSysCheckReportTable>();
            _tables.ForEach(delegate(ExtSysCheckReportTable one) { tables.Add(one); });
            return tables;
        }


        #endregion

    }
}
