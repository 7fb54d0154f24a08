/*
 * Maps a configuration page ID to a numeric help topic and opens that topic in a compiled help
 * file under the package's directory. The instance ShowHelp first turns the page ID into a
 * GC2030PageHelpID through CreateTopicID. CreateTopicID tries the fixed page-name table, then an
 * enum member name, and otherwise falls back to the introduction topic. The stored package key
 * then goes to the static ShowHelp, which finds the directory, builds the file path and sends the
 * topic number as a decimal string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    /// <summary>
    /// Topic numbers sent to the help viewer; ShowHelp writes the integer value in decimal, so
    /// HID_HELP_CONFIG_DDK_LINE, 0x030004, goes out as "196612".
    /// </summary>
    public enum GC2030PageHelpID
    {
        Unknown = 0,

        HID_HELP_DDK_INTRODUCTION = 0x030001,
        HID_HELP_CONFIG_DDK_WIZARD = 0x030002,
        HID_HELP_CONFIG_DDK_GENERAL = 0x030003,
        HID_HELP_CONFIG_MAIN = 0x040002,
        HID_HELP_CONFIG_DDK_LINE = 0x030004,
        HID_HELP_CONFIG_DDK_SIGNALS = 0x030005,

        DDK_PGM_HS20Option = 0x140103
    }

    public class GC2030PageHelpService : IPageHelpService
    {
        /// <summary>
        /// Keys are matched case-sensitively with the default string comparer, so "lines" misses
        /// this table and, not being an enum name either, gets the introduction topic.
        /// </summary>
        private static readonly Dictionary<string, GC2030PageHelpID> HelpTopicMap = new Dictionary<string, GC2030PageHelpID>()
        {
            { "General"   , GC2030PageHelpID.HID_HELP_CONFIG_DDK_GENERAL },
            { "AutoConfig", GC2030PageHelpID.HID_HELP_CONFIG_DDK_WIZARD },
            { "Modules"   , GC2030PageHelpID.HID_HELP_CONFIG_MAIN },
            { "Lines"     , GC2030PageHelpID.HID_HELP_CONFIG_DDK_LINE },
            { "Signal"    , GC2030PageHelpID.HID_HELP_CONFIG_DDK_SIGNALS }
        };

        private static readonly string _helpFileName = "Calvetix.GCDriver.chm";
        private string _packageKey = "";

        /// <summary>
        /// The package key is stored as given and is first used when help is requested, so no check
        /// happens here.
        /// </summary>
        public GC2030PageHelpService(string packageKey)
        {
            _packageKey = packageKey;
        }

        #region IPageHelpService メンバ

        public bool ShowHelp(Control parent, string pageID)
        {
            GC2030PageHelpID topicID = CreateTopicID(pageID);
            bool result = ShowHelp(parent, topicID, _packageKey);

            return result;
        }

        #endregion


        /// <summary>
        /// <para>Method name   : CreateTopicID</para>
        /// <para>Description   : ヘルプのFileIDを作成する。</para>
        /// </summary>
        /// <param name="pageID">ページID</param>
        /// <returns>ヘルプファイルID。</returns>
        private GC2030PageHelpID CreateTopicID(string pageID)
        {
            // 定義したヘルプトピックマップにあれば、ユーザIDから変換したIDを返す
            if (pageID != null && HelpTopicMap.ContainsKey(pageID))
            {
                return HelpTopicMap[pageID];
            }

            // UCから渡せない場合、ダミーのIDを返す。
            if (string.IsNullOrEmpty(pageID))
            {
                return GC2030PageHelpID.HID_HELP_DDK_INTRODUCTION;
            }

            // Enumにない場合、ダミーのIDを返す。
            bool isEnum = Enum.IsDefined(typeof(GC2030PageHelpID), pageID);
            // Enum.IsDefined with a string compares member names, not numbers, so a page ID such
            // as "196612" is not accepted and gets the introduction topic.
            if (isEnum == false)
            {
                return GC2030PageHelpID.HID_HELP_DDK_INTRODUCTION;
            }

            // Enumに定義してあれば、UCから渡されたIDを返す
            GC2030PageHelpID topicID = (GC2030PageHelpID)Enum.Parse(typeof(GC2030PageHelpID), pageID);
            // A member name such as "DDK_PGM_HS20Option", which no page-name entry maps to, can
            // reach the viewer only through this path.
            return topicID;
        }

        /// <summary>
        /// <para>Method name   : ShowHelp</para>
        /// <para>Description   : 指定のページIDのヘルプを表示する。</para>
        /// </summary>
        /// <param name="parent">Configのコントロール</param>
        /// <param name="topicID">ヘルプ表示対象となるページ</param>
        /// <param name="packageKey">パッケージキー</param>
        /// <returns>True：成功時、　False:失敗時</returns>
        public static bool ShowHelp(Control parent, GC2030PageHelpID topicID, string packageKey)
        {
            bool resultFlag = false;
            try
            {
                // A null or empty directory means there is no help location, so false is returned
                // without opening anything.
                string dirPath = PackageDefinitionFactory.GetUCPath(packageKey);
                if (string.IsNullOrEmpty(dirPath))
                {
                    return false;
                }

                string fileName = Path.Combine(dirPath, _helpFileName);

                int intTopicID = (int)(topicID);
                // Reaching the next line confirms only that no exception was thrown; any exception
                // from the path lookup, Path.Combine or the viewer becomes false in the catch.
                Help.ShowHelp(parent, fileName, HelpNavigator.TopicId, intTopicID.ToString());

                resultFlag = true;
            }

            catch (Exception)
            {
                resultFlag = false;
            }
            return resultFlag;
        }
    }
}
