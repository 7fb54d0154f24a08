/*
 * Applies an Infragistics application style library to Windows Forms controls. The static
 * constructor runs once. It looks beside the executing assembly for a file named after the
 * configured style name with ".isl", and loads it only if it exists. SetStyle walks the child
 * controls recursively and gives every Ultra control the style library name. It then colours the
 * root control from the "Inbox Panel" component. If no file was found, the stored path stays empty
 * and both SetStyle overloads do nothing.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.AppStyling;

namespace Calvetix.LCDriver.LCBaseUI
{
    public static class AppStyleProcedure
    {
        private static readonly string _appStyleFilePath;
        private const string _appStyleFileExtension = ".isl";

        static AppStyleProcedure()
        {
            // An empty path marks that no style file was loaded; both SetStyle overloads check it.
            _appStyleFilePath = "";
            string filePath = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName + _appStyleFileExtension
                );
            if(File.Exists(filePath))
            {
                _appStyleFilePath = filePath;
                // The file is loaded under the configured style name, which GetFont, SetStyle and
                // the controls then use to find it.
                StyleManager.Load(_appStyleFilePath, false, Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName);
            }
        }

        #region プロパティ----------------

        /// <summary>
        /// スタイルファイル
        /// </summary>
        public static string AppStyleFileName
        {
            get {
                return _appStyleFilePath;
            }
        }

        #endregion

        #region メソッド----------------

        public static Font GetFont()
        {
            object fontValue = StyleManager.FromName("Default", Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName).GetComponentPropertyValue("Inbox Control", "Font");
            // The result is null when the stored value is not a Font.
            return fontValue as Font;
        }

        /// <summary>
        /// スタイル設定
        /// </summary>
        public static void SetStyle(Control mainControl)
        {
            if (mainControl == null){
                return;
            }

            if (string.IsNullOrEmpty(AppStyleFileName)){
                return;
            }

            // Children are styled first, then the root's back color is set.
            SetStyle(mainControl.Controls);

            object backColorValue = StyleManager.FromName("Default", Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName).GetComponentPropertyValue("Inbox Panel", "BackColor");
            if (backColorValue != null)
            {
                mainControl.BackColor = (Color)backColorValue;
            }
        }

        /// <summary>
        /// スタイル設定
        /// </summary>
        public static void SetStyle(Control.ControlCollection controls)
        {
            if(string.IsNullOrEmpty(AppStyleFileName)){
                return;
            }
            
            foreach(var ctrl in controls)
            {
                if(ctrl == null){
                    continue;
                }

                var ctrlBase = ctrl as Infragistics.Win.UltraControlBase;
                if(ctrlBase != null)
                {
                    ctrlBase.StyleLibraryName = Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName;
                    // An Ultra control's own children are also walked, so nested controls get the
                    // style too.
                    SetStyle(ctrlBase.Controls);
                }
                else if (ctrl is Control) {
                    // Plain controls are not styled themselves; only their descendants are
                    // visited.
                    SetStyle((ctrl as Control).Controls);
                }
            }
        }
        #endregion
    }
}
