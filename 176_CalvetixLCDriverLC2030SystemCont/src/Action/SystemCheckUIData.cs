/*
 * Supplies the data for the system check screen by inheriting the base UI data class. It overrides
 * only how the instrument name is set from configuration and how help is shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// システムチェック画面コンテンツデータを保持する必要が無いので、CBM20Aの定義を引き継ぐデータクラス。
    /// </summary>
    public class SystemCheckUIData : SystemCheckUIDataBase
    {
        /// <summary>
        /// The configuration XML is not read. The instrument name is always set to the same fixed
        /// resource string.
        /// </summary>
        protected override void OnSetConfigData(string configXml)
        {            
            base.InstrumentName = Properties.Resources.SystemCheck_NullSystemName;
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        /// <param name="parent">親のContrloe</param>
        public override void ShowHelp(Control parent)
        {
            // Resolves the help ID for the system check topic and shows that help with the given
            // control as its parent.
            string helpID = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_System_Check);
            HelpProcedure.ShowHelp(parent, helpID);
        }
    }
}
