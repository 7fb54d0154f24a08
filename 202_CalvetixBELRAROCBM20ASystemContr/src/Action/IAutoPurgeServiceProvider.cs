using Calvetix.BELRARO.CBM20A.CommonData;
using System;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    /// <summary>
    /// 自動パージ・オートパージ実行に関するメソッドを定義したインターフェースです。
    /// </summary>
    public interface IAutoPurgeServiceProvider
    {
        /// <summary>
        /// 自動パージが開始された場合に実行されるイベントです。
        /// </summary>
        event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;

        /// <summary>
        /// 自動パージがキャンセルされた場合に実行されるイベントです。
        /// </summary>
        event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;

        /// <summary>
        /// 自動パージを実行します。
        /// </summary>
        void DoAutoPurge();

        /// <summary>
        /// 自動パージを中止します。
        /// </summary>
        /// <param name="cancelLine">中止するライン</param>
        void CancelAutoPurge(Int32 cancelLine);

        /// <summary>
        /// 自動パージが実行可能かどうかを判定します。
        /// </summary>
        /// <returns>実行可能であれば真</returns>
        bool IsReadyForAutoPurge();
    }
}
