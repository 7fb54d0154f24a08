/*
 * Represents one row of a report table as an ordered list of key/value items, built from a list or
 * from a Row element. Both constructors keep only items whose IsValid is true. Create and
 * CreateMetaDataAdded write the same Row and RowKeyValueArray structure, differing only in the
 * form each item writes, and the getters return the item ids or the items in new lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;


namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReportTableRow
    {

        #region Private Constants
        /// <summary>
        /// 要素名：行
        /// </summary>
        private const string XML_ID = "Row";

        /// <summary>
        /// 要素名：行の持つデータ項目コレクション
        /// </summary>
        private const string XML_ITEMS_ID = "RowKeyValueArray";

        #endregion



        #region Private Static fields
        /// <summary>
        /// Shared filter that keeps only items whose IsValid is true.
        /// </summary>
        private static Predicate<ExtSysCheckReportKeyValue> _pidIsValid = (ExtSysCheckReportKeyValue one) => { return one.IsValid(); };
        #endregion

        #region Private fields

        /// <summary>
        /// Starts empty, so an early return from either constructor leaves a row with no items.
        /// </summary>
        List<ExtSysCheckReportKeyValue> _itemCollection = new List<ExtSysCheckReportKeyValue>();
        

        #endregion




        #region public method

        /// <summary>
        /// データ項目コレクションを指定するコンストラクタ
        /// </summary>
        /// <param name="itemCollection"></param>
        public ExtSysCheckReportTableRow(List<ExtSysCheckReportKeyValue> itemCollection)
        {
            // A null list gives an empty row instead of throwing.
            if (itemCollection == null) { return; }
            // FindAll copies the surviving items into a new list, in the same order as the input.
            _itemCollection = itemCollection.FindAll(_pidIsValid);
        }


        /// <summary>
        /// XMLによるコンストラクタ
        /// </summary>
        /// <param name="xelement">XML要素</param>
        public ExtSysCheckReportTableRow(XElement xelement)
        {
            // Elements not named Row are ignored and give an empty row; the row type has no
            // validity flag of its own.
            if (xelement.Name.LocalName != XML_ID) { return; }

            XElement rowkeyValues = xelement.Element(XML_ITEMS_ID);
            if (rowkeyValues == null) { return; }
            ExtSysCheckReportKeyValue onekeyValue ;
            foreach(XElement keyValue in rowkeyValues.Elements())
            {
                onekeyValue = new ExtSysCheckReportKeyValue(keyValue);
                // Invalid items are skipped singly, so the remaining items keep document order.
                if (!onekeyValue.IsValid()) { continue; }
                _itemCollection.Add(onekeyValue);

            }

            
        }

        /// <summary>
        /// 行が持つデータ項目IDのコレクションによるデータの参照
        /// </summary>
        /// <returns></returns>
        public List<string> GetRowItemIDCollection()
        {
            // Ids come back in item order, and duplicates stay as they are.
            List<string> rowItemCollection = new List<string>();
            _itemCollection.ForEach(delegate(ExtSysCheckReportKeyValue one) { 
                rowItemCollection.Add(one.GetID()); 
            }) ;

            return rowItemCollection;
        }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {

            List<XElement> itemElements = new List<XElement>();

            _itemCollection.ForEach(delegate(ExtSysCheckReportKeyValue one) { 
                itemElements.Add(one.Create()); 
            });


            // An empty row still writes an empty RowKeyValueArray element, which the XML
            // constructor reads back as a row with no items.
            XElement itemsParentElement = new XElement(XML_ITEMS_ID, itemElements.ToArray());

            
            return new XElement(XML_ID, itemsParentElement);
        }


        /// <summary>
        /// Viewer対応XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement CreateMetaDataAdded()
        {

            List<XElement> itemElements = new List<XElement>();

            _itemCollection.ForEach(delegate(ExtSysCheckReportKeyValue one)
            {
                // Each item writes its metadata-added form with true, the viewer form used by the
                // section and report outputs.
                itemElements.Add(one.CreateMetaDataAdded(true));
            });


            XElement itemsParentElement = new XElement(XML_ITEMS_ID, itemElements.ToArray());


            return new XElement(XML_ID, itemsParentElement);
        }

        /// <summary>
        /// 行の持つデータ項目のコレクションによるデータの参照
        /// </summary>
        /// <returns></returns>
        public List<ExtSysCheckReportKeyValue> GetItemCollection()
        {
            // New list, same item objects: changing the list leaves the row alone, but editing an
            // item does not.
            List<ExtSysCheckReportKeyValue> itemCollection = new List<ExtSysCheckReportKeyValue>();
            _itemCollection.ForEach(delegate(ExtSysCheckReportKeyValue one) { itemCollection.Add(one); });
            return itemCollection;
        }

        #endregion

    }
}
