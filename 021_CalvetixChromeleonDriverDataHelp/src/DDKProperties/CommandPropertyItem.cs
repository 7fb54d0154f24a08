using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    /// <summary>
    /// このクラスは DDKのコマンドリストの要素を保持します。
    /// </summary>
    public class CommandPropertyItem : GeneralPropertyItem
    {
        /// <summary>
        /// 全部のパラメータマップ
        /// </summary>
        private Dictionary<string, string> _paramNames;

        /// <summary>
        /// アイテムを初期化します。
        /// </summary>
        /// <param name="ddk">DDK側の名前</param>
        /// <param name="rc">CBM側の名前</param>
        /// <param name="pramNames">
        /// 引数名名のマップ。
        /// Key: DDK側の名前、value: CBM側の名前
        /// </param>
        public CommandPropertyItem(string ddk, string rc, Dictionary<string, string> pramNames)
            : base(ddk, rc)
        {
            // The map is kept by reference, not copied, so later changes made by the caller show
            // through ParamNames.
            _paramNames = pramNames;
        }

        /// <summary>
        /// 引数名名のマップ。
        /// Key: DDK側の名前、value: CBM側の名前
        /// </summary>
        public Dictionary<string, string> ParamNames
        {
            get
            {
                return _paramNames;
            }
        }
    }
}
