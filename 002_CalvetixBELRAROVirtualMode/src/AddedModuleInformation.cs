namespace Calvetix.BELRARO.VirtualMode {
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 追加モジュール情報
    /// </summary>
    public class AddedModuleInformation {
        /// <summary>
        /// モジュールID
        /// </summary>
        public int ModuleID { get; set; }
        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModuleName { get; set; }
        /// <summary>
        /// モジュール種別リスト
        /// </summary>
        public List<ModuleType> TypeList { get; set; }
        /// <summary>
        /// 最大個数
        /// </summary>
        public int MaxCount { get; set; }
        /// <summary>
        /// モジュール画像
        /// </summary>
        public Image ModuleImage { get; set; }
        /// <summary>
        /// モジュール画像（構成定義用）
        /// </summary>
        public Image ModuleConfigImage { get; set; }
        /// <summary>
        /// 表示するか
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        /// 挿入個数別データ
        /// </summary>
        public List<DetailDataBase> DetailDataList { get; set; }

        /// <summary>
        /// 追加モジュール種別情報
        /// </summary>
        public class ModuleType {
            /// <summary>ID</summary>
            public int ID { get; set; }
            /// <summary>表示テキスト</summary>
            public string Text { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="typeID">種別ID</param>
            /// <param name="typeText">種別表示テキスト</param>
            public ModuleType(int typeID, string typeText) {
                // Values are stored as given, with no range or uniqueness check, so duplicate or
                // negative type IDs can end up in a TypeList. The parameterless constructor passes
                // 0 here.
                ID = typeID;
                // A null typeText is kept as null. Only the parameterless constructor guarantees
                // non-null Text, because it passes an empty string.
                Text = typeText;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ModuleType()
                : this(0, "") { }
        }
    }
}
