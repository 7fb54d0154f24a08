/*
 * Shows a help topic by joining the folder that PackageDefinitionFactory.GetUCPath returns for the
 * stored package key with the stored help file name. It then opens that file with Windows Forms
 * Help.ShowHelp, using a topic-ID navigator. Every failure comes back as false instead of being
 * thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// ヘルプファイルのラウンチャクラス
    /// </summary>
    public class PageHelpLauncher
    {
        /// <summary>
        /// ヘルプファイル名
        /// </summary>
        private readonly string _helpFileName;

        /// <summary>
        /// パッケージ定義キー
        /// </summary>
        private readonly string _packageKey;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">ヘルプファイル名</param>
        /// <param name="packageKey">パッケージ定義キー</param>
        public PageHelpLauncher(string fileName, string packageKey)
        {
            this._helpFileName = fileName;
            this._packageKey = packageKey;
        }

        /// <summary>
        /// 指定したトピックに関連付けられたヘルプを表示する
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="topicID">ヘルプのトピックID</param>
        /// <returns>ヘルプ表示に成功した場合はTrue</returns>
        public bool ShowHelp(Control parent, string topicID)
        {
            bool rc = false;

            try
            {
                string helpDataPath = PackageDefinitionFactory.GetUCPath(_packageKey);

                // A null or empty folder means no help location is known for this package, so no
                // help window is opened.
                if(String.IsNullOrEmpty(helpDataPath))
                {
                    return false;
                }

                string hlpFileName = Path.Combine(helpDataPath, this._helpFileName);
                Help.ShowHelp(parent, hlpFileName, HelpNavigator.TopicId, topicID);
                rc = true;
            }
            catch(Exception)
            {
                rc = false;
            }

            return rc;
        }
    }
}
