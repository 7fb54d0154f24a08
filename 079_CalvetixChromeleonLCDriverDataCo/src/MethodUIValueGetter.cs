/*
 * Wraps one device's method UI and process interface so the UI's current settings can be turned
 * into property values. CreatePropertyValue reads the settings string from the UI on each call. It
 * hands that string, together with the stored module ID and process interface, to the caller's
 * property value factory. RelatedValueFactory calls it once for each registered getter.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// UIからプロパティーバリューに変換するクラスです。
    /// </summary>
    public class MethodUIValueGetter
    {
        #region メンバ変数
        /// <summary>
        /// デバイス識別子
        /// </summary>
        private ModuleUniqueID _moduleUniqueID;

        /// <summary>
        /// メソッドUIのインターフェイス。
        /// </summary>
        private IUCUIMethodBase _methodUI;

        /// <summary>
        /// ビルトインメソッドのインターフェイス。
        /// </summary>
        private IUCProcessIFMethod _processIF;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public MethodUIValueGetter(ModuleUniqueID moduleUniqueID, IUCUIMethodBase methodUI, IUCProcessIFMethod processIF)
        {
            _moduleUniqueID = moduleUniqueID;
            _methodUI = methodUI;
            _processIF = processIF;
        }

        /// <summary>
        /// デバイス識別子を取得します。
        /// </summary>
        public ModuleUniqueID GetModuleUniqueID()
        {
            return _moduleUniqueID;
        }

        /// <summary>
        /// プロパティーバリューを生成します。
        /// </summary>
        /// <param name="ucKeyValueIDs">UCキーバリューIDの配列。</param>
        public List<IPropertyValueInternal> CreatePropertyValue(List<string> ucKeyValueIDs, IPropertyValueFactoryUC propertyValueFactory)
        {
            string setting;
            // Settings are read fresh on every call, so the result follows whatever the UI holds
            // at that moment.
            _methodUI.GetMethodSettings(out setting);

            // Null or empty settings give null, not an empty list; RelatedValueFactory skips such
            // getters.
            if (string.IsNullOrEmpty(setting))
            {
                return null;
            }

            // The caller's ID list is passed through unchanged to the factory.
            return propertyValueFactory.CreateByResources(_moduleUniqueID, _processIF , setting, ucKeyValueIDs);
        }

        /// <summary>
        /// メソッドUIのインターフェイス。
        /// </summary>
        public IUCUIMethodBase GetMethodUI()
        {
            return _methodUI;
        }

        /// <summary>
        /// ビルトインメソッドのインターフェイス。
        /// </summary>
        public IUCProcessIFMethod GetProcessIF()
        {
            return _processIF;
        }
    }
}
