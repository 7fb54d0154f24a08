using System.Collections.Generic;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// システム再構成のコントローラ内蔵オプションの現在の情報を格納するクラス
    /// </summary>
    public class InternalPortInformation
    {
        /// <summary>
        /// コントローラ内蔵オプションをハードウェアタイプ別に格納する辞書
        /// </summary>
        public Dictionary<int, InternalPortModuleInformationList> InternalPortList { get; set; }
        
        /// <summary>
        /// コントローラ内蔵オプションの情報ひとつを保持するクラス
        /// </summary>
        public class InternalPortModuleInformation
        {
            /// <summary>
            /// システム再構成に表示するモジュール情報;ComboBoxのDataValueとして利用される
            /// </summary>
            public ModuleInformation ModuleData { get; set; }

            /// <summary>
            /// システム再構成に表示する文字列;ComboBoxのDisplayTextとして利用される
            /// </summary>
            public string DisplayName { get; set; }
        }

        /// <summary>
        /// コントローラ内蔵オプションをハードウェアタイプ別に格納するクラス
        /// </summary>
        public class InternalPortModuleInformationList
        {
            /// <summary>
            /// LCFCD正本のモジュール構成ファイル.xmlで、ひとつのSystemContoller以下の
            /// Internalに定義されているモジュール情報のリスト
            /// </summary>
            public List<InternalPortModuleInformation> InternalModuleList { get; set; }
        }
    }    
}
