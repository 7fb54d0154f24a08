using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    /// <summary>
    /// DDKataのコマンドのデータ
    /// </summary>
    public class CommandPropertyItem : GeneralPropertyItem
    {
        /// <summary> コマンドの引数のUCName. </summary>
        private Dictionary<string, string> _paramNames;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ddk">Ddkプロパティ名</param>
        /// <param name="uc">Ucプロパティ名</param>
        /// <param name="pramNames">コマンド引数使用のconf名 </param>
        public CommandPropertyItem(string ddk, string uc, Dictionary<string, string> pramNames): base(ddk, uc)
        {
            // The dictionary is stored by reference, with no copy and no null check.
            _paramNames = pramNames;
        }

        /// <summary>
        /// コマンドの引数のUCName
        /// </summary>
        public Dictionary<string, string> ParamNames
        {
            get { return _paramNames; }
        }
    }
}
