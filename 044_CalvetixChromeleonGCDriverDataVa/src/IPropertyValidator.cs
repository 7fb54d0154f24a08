using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// PropertyID用のValidatorクラス
    /// 
    /// ※ DDKのキー値ではない。ユーザー定義の有無からUniqueID or Keyを判断して継承を作り直せるような設計とする。
    /// </summary>
    public interface IPropertyValidator
    {
        /// <summary>
        /// ValidatorのインスタンスごとのIDを返す
        /// </summary>
        /// <remarks>ログ出力などで使用する</remarks>
        string ValidatorID
        {
            // Identifies the validator instance only. ValidatorCollection picks each validator's
            // values by GetTargetPropertyIDs, never by this ID, and selects the online flow check
            // through IsFlowDeviceValidator.
            get;
        }
        /// <summary>
        /// Validate対象のPropertyIDを取得する。
        /// </summary>
        /// <returns></returns>
        List<string> GetTargetPropertyIDs();
        /// <summary>
        /// コレクション単位で値の妥当性を検証し、Result値を返す。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns>Validate結果。OK判定(IsOK)か、エラー文字列取得(GetErrorMessage)は、ValidateResut側で設定されているので、このメソッドの呼び出し元で実施する。</returns>
        ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection);
        /// <summary>
        /// コレクション単位のStandalone用のValidatorとして、値の妥当性を検証し、Result値を返す。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection);

        /// <summary>
        /// リアルタイムフロー装置のBase最低流量設定ならtrueを返す
        /// </summary>
        /// <returns></returns>
        bool IsFlowDeviceValidator();
    }
}
