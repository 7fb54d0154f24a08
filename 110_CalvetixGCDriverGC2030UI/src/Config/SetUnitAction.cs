/*
 * Turns a changed setting string into a pressure unit and reports it to the extension
 * configuration held since construction; DoAction parses the value with EnumParser and, only when
 * parsing succeeds, calls NotifySystemPressureUnit.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// 単位変更を通知するアクションクラス
    /// </summary>
    public class SetUnitAction : IOnSetStringValueAction
    {
        private Calvetix.GCDriver.GCDriverExtension.IExtensionConfig _extensionConfigUI = null;
     
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="extensionList"></param>
        public SetUnitAction(IExtensionConfig extensionList)
        {
            this._extensionConfigUI = extensionList;
        }

        /// <summary>
        /// 設定変更に伴い、圧力単位の値を通知する
        /// </summary>
        /// <param name="value"></param>
        public void DoAction(string value)
        {
            EnumParser paser = new EnumParser();

            EExtPressureUnit unit;

            // A value that does not parse ends the action quietly, so no notification is sent and
            // no error is raised.
            if (!paser.TryConvertToEnum(value, out unit))
            {
                return;
            }

            this._extensionConfigUI.NotifySystemPressureUnit(unit);
        }
    }
}
