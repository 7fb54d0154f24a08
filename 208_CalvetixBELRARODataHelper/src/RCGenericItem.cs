namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// RapidControlGenericItemBase
    /// </summary>
    public class RCGenericItem : Calvetix.UniversalControl.GenericInterfaces.IUCGenericItem
    {
        #region メンバ

        /// <summary>
        /// 説明
        /// </summary>
        protected readonly string _description;

        /// <summary>
        /// ID
        /// </summary>
        protected readonly string _id;

        /// <summary>
        /// 名前
        /// </summary>
        protected readonly string _name;

        /// <summary>
        /// 英語名
        /// </summary>
        protected readonly string _enName;

        /// <summary>
        /// チェック設定フィールド
        /// </summary>
        protected readonly bool _isCheckStyle;

        #endregion

        #region 構築

        /// <summary>
        /// 新しく初期化されたRCGenericItem
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">アイテム名</param>
        /// <param name="enName">アイテムの英語名</param>
        /// <param name="description">説明</param>
        /// <param name="isCheckStyle">TRUE:クリックしたらチェック反転, FALSE:クリックで子アイテムが開く</param>
        protected RCGenericItem(string id, string name, string enName, string description, bool isCheckStyle)
        {
            // All fields are readonly, so an item's ID, names, description and check style cannot
            // change after construction.
            this._id = id;
            this._name = name;
            this._enName = enName;
            this._description = description;
            this._isCheckStyle = isCheckStyle;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 説明
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// 使用可能ならTRUE
        /// </summary>
        public bool Enabled
        {
            // Enabled is worked out again on every read from OnValidate, so subclasses decide
            // availability by overriding it.
            get { return this.OnValidate(); }
        }

        /// <summary>
        /// 妥当性チェックを行います。
        /// </summary>
        /// <returns>有効値ならTRUE</returns>
        protected virtual bool OnValidate()
        {
            // The base item is always valid.
            return true;
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// チェック形式のアイテムならTRUE
        /// </summary>
        public bool IsCheckStyleItem
        {
            get { return _isCheckStyle; }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// アイテムの英語名
        /// </summary>
        public string EnglishName
        {
            get { return _enName; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示オブジェクトが変更されたとき呼び出されるデリゲートのイベントです。
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.ObjectChangedEventHandler Changed;

        /// <summary>
        /// 変更イベントを発生させます。
        /// </summary>
        protected void NotifyChanged()
        {
            // イベント起動
            if (Changed != null)
                Changed();
        }

        #endregion
    }
}
