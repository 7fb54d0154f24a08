/*
 * Carries an error record, and the action that clears it, to the handlers of an error-added event.
 * The constructor stores both references as given, and both properties can still be set
 * afterwards.
 */
using System;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// エラー詳細情報追加イベントに固有な情報を持つイベント引数です。
    /// </summary>
    public class ErrorDetailInformationAddedEventArgs : System.EventArgs
    {
        /// <summary>
        /// エラーをクリアするdelegateを取得・設定します。
        /// </summary>
        public IUCGenericItemAction ClearErrorAction { get; set; }

        /// <summary>
        /// エラー情報を取得・設定します。
        /// </summary>
        public ErrorDetailData ErrorDetail { get; set; }

        /// <summary>
        /// ErrorDetailInformationAddedEventArgs クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="errorDetail">表示するエラー情報。</param>
        /// <param name="clearErrorAction">エラーをクリアする処理。</param>
        public ErrorDetailInformationAddedEventArgs( ErrorDetailData errorDetail, IUCGenericItemAction clearErrorAction )
        {
            // Either argument may be null and is stored as is, so handlers must check
            // ClearErrorAction before using it.
            this.ErrorDetail = errorDetail;
            this.ClearErrorAction = clearErrorAction;
        }
    }
}
