/*
 * Base class for page help services. It turns a page ID into a numeric help topic through the
 * dictionary given at construction, and falls back to a default topic when the page is not mapped.
 * The number is passed as text to the shared PageHelpLauncher. Derived classes can override
 * CreateTopicID to change the mapping, while ShowHelp keeps the same launch path.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// コンフィグレーションページヘルプ表示サービスの基底クラス
    /// </summary>
    public abstract class PageHelpServiceBase : IPageHelpService
    {
        /// <summary>
        /// ヘルプトピックと設定画面Helpボタンに割り当てるトピックのマップ
        /// </summary>
        protected readonly Dictionary<string, int> _helpTopicMap = null;

        /// <summary>
        /// ヘルプファイルのラウンチャ
        /// </summary>
        protected readonly PageHelpLauncher _helpLauncher = null;

        /// <summary>
        /// Configパッケージのトピック以外にヘルプファイルで割り振られた
        /// トピックID
        /// </summary>
        protected readonly int _defaultID = 0;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="helpTopicMap">ヘルプトピックと設定画面Helpボタンに割り当てるトピックのマップ</param>
        /// <param name="helpLauncher">ヘルプファイルのラウンチャ</param>
        /// <param name="defaultID">パッケージのトピック以外にヘルプファイルで割り振られたトピックID</param>
        public PageHelpServiceBase(
            Dictionary<string, int> helpTopicMap, PageHelpLauncher helpLauncher, int defaultID)
        {
            this._helpTopicMap = helpTopicMap;
            this._helpLauncher = helpLauncher;
            this._defaultID = defaultID;
        }


        #region IPageHelpService メンバ

        /// <summary>
        /// 指定した親コントロールを表示を可能にし、
        /// 設定画面Helpボタンに割り当てるトピックを表示する。
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="pageID">設定画面Helpボタンに割り当てるトピック</param>
        /// <returns>表示に成功した場合はTrue</returns>
        public bool ShowHelp(Control parent, string pageID)
        {
            // For example, with the map {"Pump": 1200} and a default of 100, page "Pump" opens
            // topic "1200" and any other page opens "100".
            int topicID = this.CreateTopicID(pageID);
            return this._helpLauncher.ShowHelp(parent, topicID.ToString());
        }

        /// <summary>
        /// ヘルプトピックIDを作る
        /// </summary>
        /// <param name="pageID">設定画面Helpボタンに割り当てるトピック</param>
        /// <returns>ヘルプトピックID</returns>
        protected virtual int CreateTopicID(string pageID)
        {
            // A null pageID makes Dictionary.ContainsKey throw ArgumentNullException, and ShowHelp
            // does not catch it.
            if (!_helpTopicMap.ContainsKey(pageID))
            {
                return this._defaultID;
            }

            return this._helpTopicMap[pageID];
        }

        #endregion
    }
}
