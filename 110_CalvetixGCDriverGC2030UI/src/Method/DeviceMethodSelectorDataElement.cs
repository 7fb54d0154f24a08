/*
 * Holds the values for one device entry in the method selector list view: logical device ID, line
 * category, order within that category, display name and icon image name. The constructor sets
 * every value and only getters follow, so an element does not change after it is built. GetImage
 * resolves the icon name against an image collection that the caller supplies.
 */
namespace Calvetix.GCDriver.GC2030UI.Method
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// メソッドセレクタのリストビュー作成に使用するデバイス情報
    /// </summary>
    public class DeviceMethodSelectorDataElement
    {
        private int _orderInLine = 0;             //- 要素の並び順
        private string _id = string.Empty;        //- 論理デバイスID
        private ECategory _lineNo = ECategory.Common;//- 表示位置のライン番号
        private string _displayName = string.Empty;  //- デバイスの表示名
        private string _imageName = string.Empty; //- アイコンの画像名

        /// <summary>
        /// カテゴリ
        /// </summary>
        public enum ECategory { Line1, Line2, Common }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">論理デバイスID</param>
        /// <param name="lineNo">表示位置のライン番号</param>
        /// <param name="orderInLine">ライン番号内の並び順</param>
        /// <param name="displayName">デバイスの表示名</param>
        /// <param name="imageName">アイコンの画像名</param>
        public DeviceMethodSelectorDataElement(string id, ECategory lineNo, int orderInLine, string displayName, string imageName)
        {
            // Arguments are stored as given, with no check for null, empty or negative values.
            this._id = id;
            this._lineNo = lineNo;
            this._orderInLine = orderInLine;
            this._displayName = displayName;
            this._imageName = imageName;
        }

        /// <summary>
        /// 論理デバイスIDを取得します。
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// 表示位置のライン番号を取得します。
        /// </summary>
        /// <returns></returns>
        public ECategory GetLineNo()
        {
            return this._lineNo;
        }

        /// <summary>
        /// ライン番号内の順序番号を取得します。
        /// </summary>
        /// <returns></returns>
        public int GetOrderInLine()
        {
            return this._orderInLine;
        }

        /// <summary>
        /// デバイスの表示名を取得します。
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }

        /// <summary>
        /// デバイスのアイコンを取得します。
        /// </summary>
        /// <param name="imageList">ImageList</param>
        /// <returns>当デバイスのビットマップ</returns>
        public Image GetImage(ImageList.ImageCollection imageList)
        {
            // Returns null when no image name is set, no collection is given, or the collection
            // has no key of that name. A missing icon therefore yields null instead of a lookup by
            // an absent key, and callers must handle a null image.
            if (string.IsNullOrEmpty(this._imageName) || (imageList == null) || !imageList.ContainsKey(this._imageName))
            {
                return null;
            }

            // The lookup is by key, so the image must have been added to the list under this exact
            // name.
            return imageList[this._imageName];
        }
    }
}
