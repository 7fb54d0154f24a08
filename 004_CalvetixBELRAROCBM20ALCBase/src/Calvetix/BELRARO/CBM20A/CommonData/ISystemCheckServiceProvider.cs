using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// システムチェックのサービスを行うプロバイダです。
    /// </summary>
    public interface ISystemCheckServiceProvider
    {
        /// <summary>
        /// システムチェックの準備(PowerON)が完了しているかどうかを問い合わせます。
        /// </summary>
        /// <returns>自身が準備完了の場合に、trueを返し、完了していない場合は、falseを返します。</returns>
        bool IsReadyForSystemCheck();

        /// <summary>
        /// 指定された内容のシステムチェックを開始させる要求を行います。
        /// 渡された内容のシステムチェックが開始可能かどうかをチェックし、
        /// 開始可能であれば、システムチェックを実施し、ハンドラを呼び出します。
        /// </summary>
        /// <param name="systemCheckMethodData">システムチェックの開始内容(要求)</param>
        void DoSystemCheck(SystemCheckMethodData systemCheckMethodData);

        /// <summary>
        /// システムチェックの中止を行います。
        /// </summary>
        void CancelSystemCheck();

        /// <summary>
        /// 前回実施したシステムチェックの結果を表示する要求を行います。
        /// 表示可能な場合は表示し、表示不可の場合は中止します。
        /// </summary>
        void ShowResult();

        /// <summary>
        /// インターバル機能の実行要求を行います。
        /// </summary>
        void KeepAlive();

        /// <summary>
        /// システムチェックの開始要求に対してのハンドラです。
        /// 開始要求が"受け入れられた"か"受け入れられなかった"かの通知を行うことが目的で
        /// システムチェック実行前にハンドルが返ってきます。
        /// そのため、システムチェックの成否を通知する通知ではありません。
        /// ハンドラで宣言されている列挙型を用いています。
        /// </summary>
        event ReturnedRequestResponseEventHandler DoSystemCheckResponse;

        /// <summary>
        /// システムチェックの中止要求に対してのハンドラです。
        /// 中止要求が"受け入れられた"か"受け入れられなかった"かの通知を行うことが目的で
        /// システムチェック中止後にハンドルが返ってきます。
        /// そのため、システムチェックの成否を通知する通知ではありません。
        /// ハンドラで宣言されている列挙型を用いています。
        /// </summary>
        event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;
    }
}
