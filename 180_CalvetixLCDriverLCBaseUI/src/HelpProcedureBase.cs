/*
 * Shows a help-file topic through Windows Forms Help, choosing the file by the current UI culture.
 * GetHelpPath looks next to the executing assembly in a folder named after the culture, then in
 * one named after its parent. Otherwise it returns the path beside the assembly, even if no file
 * is there.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// ヘルプ表示処理
    /// </summary>
    public interface IHelpProcedure
    {
        /// <summary>
        /// ヘルプIDのトピックを表示します。表示できなかった場合はfalseを返します。
        /// </summary>
        bool ShowHelp(Control parent, string helpID);
    }

    /// <summary>
    /// 指定のヘルプファイル(言語毎ディレクトリ、親言語ディレクトリ、アセンブリのディレクトリの順に探す)のトピックを表示します。
    /// </summary>
    public class HelpProcedureBase : IHelpProcedure
    {
        private readonly string _helpFileName;

        public HelpProcedureBase(string helpFileName)
        {
            _helpFileName = helpFileName;
        }

        public bool ShowHelp(Control parent, string helpID)
        {
            try
            {
                // Only ArgumentException is turned into false; any other exception from
                // Help.ShowHelp reaches the caller.
                Help.ShowHelp(parent, GetHelpPath(), HelpNavigator.TopicId, helpID);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// ヘルプファイルのパスを返します。どこにもなければアセンブリのディレクトリのパスです。
        /// </summary>
        public string GetHelpPath()
        {
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // Example: for ja-JP it checks dir\ja-JP\file, then dir\ja\file.
            foreach (CultureInfo c in new[] { culture, culture.Parent })
            {
                // The invariant culture has an empty name and is skipped, so no empty folder
                // segment is tried.
                if (c == null || string.IsNullOrEmpty(c.Name)) continue;
                string filePath = Path.Combine(Path.Combine(dir, c.Name), _helpFileName);
                if (File.Exists(filePath))
                {
                    return filePath;
                }
            }
            return Path.Combine(dir, _helpFileName);
        }
    }
}
