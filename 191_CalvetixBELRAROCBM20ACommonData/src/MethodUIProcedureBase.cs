/*
 * Gets a component's default method settings. The component must also implement the method
 * interface. It is given the configuration XML first and then writes its default method XML into
 * the out parameter.
 */
using System;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// メソッド入力コンポーネントの共通処理を提供するクラス。
    /// </summary>
    public class MethodUIProcedureBase
    {
        /// <summary>
        /// メソッドコンポーネントのデフォルトメソッドを取得する。
        /// </summary>
        /// <param name="processIF">メソッドコンポーネント。</param>
        /// <param name="xmlConfigSetting">コンフィグ設定。</param>
        /// <param name="xmlMethodSetting">メソッド設定</param>
        public static void SetDefaultMethodSetting(IUCProcessIFBase processIF, string xmlConfigSetting, out string xmlMethodSetting)
        {
            // プロセスIFの取得
            IUCProcessIFMethod processIFMethod = processIF as IUCProcessIFMethod;
            // The out value starts as an empty string before validation runs.
            xmlMethodSetting = "";

            // 引数検証
            if ((processIFMethod == null) || (String.IsNullOrEmpty(xmlConfigSetting)))
            {
                // If the component lacks the method interface, or the configuration is null or
                // empty, the helper's argument exception is thrown instead of a result.
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // デフォルト値の取得
            processIF.SetConfigSettings(xmlConfigSetting);
            // The defaults are requested only after the component has received this configuration.
            processIFMethod.GetDefaultMethodSettings(out xmlMethodSetting);
        }


    }
}
