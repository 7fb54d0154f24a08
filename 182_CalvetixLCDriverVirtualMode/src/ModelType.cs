namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 追加モジュール種別情報（コンボボックスの値と表示テキスト）
    /// </summary>
    public class ModelType
    {
        /// <summary>
        /// 種別ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 表示テキスト
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="typeID">種別ID</param>
        /// <param name="typeText">種別表示テキスト</param>
        public ModelType(int typeID, string typeText)
        {
            ID = typeID;
            Text = typeText;
        }
    }
}
