using System.Collections.Generic;
using System.Drawing;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// モジュールの増設情報
    /// </summary>
    public class AddedModuleInformation
    {
        /// <summary>
        /// モジュールID
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// モジュール種類
        /// </summary>
        public List<ModelType> TypeList { get; set; }

        /// <summary>
        /// 最大増設数
        /// </summary>
        public int MaxCount { get; set; }

        /// <summary>
        /// モジュール画像
        /// </summary>
        public Image ModuleImage { get; set; }

        /// <summary>
        /// モジュール画像
        /// </summary>
        public Image ModuleConfigImage { get; set; }

        /// <summary>
        /// 表示状態
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// 共通情報
        /// </summary>
        public List<DetailDataBase> DetailDataList { get; set; }
    }
}
