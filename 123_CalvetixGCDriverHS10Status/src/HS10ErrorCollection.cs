/*
 * Wraps a list of HS10ErrorData items under the collection ID "ErrorMessages" and turns them into
 * ExtErrorData lists. Items come either from an entry array or from status XML. The XML
 * constructor finds the collection element and asks the template value's XElement creator for a
 * changed value, which Update then applies. CreateChanged builds a new collection from a
 * collection value and keeps only children whose ID matches the HS10ErrorData template. Create
 * copies the held items out as ExtErrorData.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// Each item uses a fresh HS10ErrorData as its template, passed to the base in both
    /// constructors.
    /// </summary>
    public class HS10ErrorCollection : CollectionData<HS10ErrorData>
    {
        #region --- field ---

        /// <summary>コレクション ID</summary>
        public static readonly string ERROR_MESSAGE_ID = "ErrorMessages";

        #endregion

        public HS10ErrorCollection(params IIDData[] entries)
            : base(ERROR_MESSAGE_ID, StatusResource.HS10ErrorCollection, new HS10ErrorData(), true, true, entries) { }

        /// <summary>
        /// エラーメッセージのXMLデータから作成するコンストラクタ。
        /// </summary>
        /// <param name="statusXML">エラーメッセージのXMlデータ</param>
        public HS10ErrorCollection(string statusXML) :
            base(ERROR_MESSAGE_ID, StatusResource.HS10ErrorCollection, new HS10ErrorData(), true, true) {

            // XElement.Parse throws on malformed XML rather than returning an element.
            XElement xElement = XElement.Parse(statusXML);
            IValueXelementCreator creator = this.GetValue() as IValueXelementCreator;
            if (xElement == null || creator == null) {
                return;
            }

            // Accepts the collection as the root element or as a direct child of the root, for
            // example <Status><ErrorMessages>…</ErrorMessages></Status>; Element returns only the
            // first matching child.
            XElement xCollection = xElement.Name.LocalName == this.GetID() ? xElement : xElement.Element(this.GetID());
            if (xCollection == null)
                return;

            IValueAbstruct val;
            // The boolean result is not used; a null val is what stops the update below.
            creator.TryCreateChanged(xCollection, out val);

            if (val == null)
                return;

            this.Update(val);
        }

        #region --- Implement CollectionData<HS10ErrorData> ---

        /// <summary>
        /// 引数の Value で更新したデータ (Data) を生成して戻り値とする。
        /// </summary>
        /// <param name="value">更新用の値</param>
        /// <returns>value で更新したデータ (項目) を含んだコレクションデータ</returns>
        public override IIDData CreateChanged(IValueAbstruct value) {
            // A value that is not a collection yields null instead of an empty collection.
            IValueCollection collection = value as IValueCollection;
            if (collection == null)
                return null;

            List<IIDData> entries = new List<IIDData>();
            // The template supplies both the ID used for filtering and the factory for each entry;
            // children with any other ID are dropped.
            IIDData template = new HS10ErrorData();
            foreach (IValueAbstruct childValue in collection)
                if (childValue.GetID() == template.GetID()) {
                    IIDData childData = template.CreateChanged(childValue);
                    entries.Add(childData);
                }

            // Returns a new collection and leaves this instance unchanged.
            return new HS10ErrorCollection(entries.ToArray());
        }

        #endregion

        /// <summary>
        /// 保持するエラーメッセージを新しいコレクションで生成して戻り値とする。
        /// </summary>
        /// <returns>エラーメッセージコレクション</returns>
        public List<ExtErrorData> Create() {
            List<ExtErrorData> errorList = new List<ExtErrorData>();

            // Keeps item order and skips items that are not IHS10ErrorData; an empty collection
            // gives an empty list.
            foreach (IIDData data in this) {
                IHS10ErrorData errorData = data as IHS10ErrorData;
                if (errorData != null)
                    errorList.Add(errorData.Create());
            }

            return errorList;
        }
    }
}
