using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.ConfigurationUI;


namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// プロパティページのヘルプに関する機能を提供する処理。
    /// </summary>
    /// <remarks>
    /// * ヘルプトピックと、ヘルプファイルのリンク先情報を登録する。
    /// </remarks>
	public class PageHelpService : Calvetix.ChromeleonLCDriver.ConfigurationUI.PageHelpServiceBase
    {
        #region Properties

        /// <summary>
        /// ヘルプトピックのマップ。
        /// </summary>
        /// <remarks>
        /// プロパティページに指定するヘルプトピックID (string) と、実際の指定状態であるビットフラグ (int) の、対応表。
        /// 各ページのヘルプページに登録するヘルプトピックは、ここで登録した内容に限定されます。
        /// </remarks>
        static readonly private Dictionary<string, int> _topicMap = new Dictionary<string, int>()
        {
            {"General", (int)PageHelpID.DDK_Config_General},
            {"Instruments", (int)PageHelpID.DDK_Config_Instruments},
            {"Modules", (int)PageHelpID.DDK_Config_Modules},
            {"Rack", (int)PageHelpID.DDK_Config_Rack},
            {"Signal", (int)PageHelpID.DDK_config_Signals},
        };

        /// <summary>
        /// ヘルプトピックからヘルプファイルのリンク先情報を対応付けるサービス。
        /// </summary>
        /// <remarks>
        /// ヘルプファイル名と、ヘルプトピックとの対応を指定します。
        /// </remarks>
        static readonly private PageHelpLauncher _launcher = new PageHelpLauncher(
                                                 fileName: "Nexera.chm",
                                                 packageKey: "CBM20A");

        #endregion

        /// <summary>
        /// 新しいクラスインスタンスを生成します。
        /// </summary>
        /// <remarks>
        /// PageHelpLauncher は、生成ユーザーが独自に作成する必要はありません。
        /// </remarks>
        public PageHelpService()
            : base(_topicMap,
                   _launcher,
                   (int)(PageHelpID.Introduction))
        { }
    }
}
