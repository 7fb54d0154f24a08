/*
 * Maps report key IDs to resource IDs so that all four valve connected-port keys share one
 * resource string; every other ID is returned unchanged.
 */
using System.Text.RegularExpressions;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// 指定された形式に一致する場合は、対象の文字列を別の文字列へ置き換える
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        /// <summary>
        /// キー値を、リソース文字列のIDへと変換する
        /// </summary>
        /// <param name="rcKeyValyeID">コンバート前のキー値</param>
        /// <returns>コンバート後のキー値</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // The pattern is not anchored, so any ID containing Valve1_ConnectedPort through
            // Valve4_ConnectedPort matches; for example, Valve3_ConnectedPort becomes
            // Valve_ConnectedPort.
            Regex reg = new Regex("Valve[1-4]_ConnectedPort");
            if (reg.Match(rcKeyValyeID).Success == true)
            {
                return "Valve_ConnectedPort";
            }
            return rcKeyValyeID;
        }
    }
}
