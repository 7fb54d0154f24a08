/*
 * Carries an added error record together with the action that clears it. The constructor stores
 * both values as given, and either can be replaced later through its public setter.
 */
using System;
using Calvetix.UniversalControl.GenericInterfaces;


namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// エラー詳細情報がリストに追加されたことを通知するイベントの引数。
    /// </summary>
    public class ErrorDetailInformationAddedEventArgs : EventArgs
    {
        /// <summary>
        /// エラーの解消操作。
        /// </summary>
        public IUCGenericItemAction ClearErrorAction { get; set; }

        /// <summary>
        /// エラー情報。
        /// </summary>
        public ErrorDetailData ErrorDetail { get; set; }

        /// <summary>
        /// このクラスの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="errorDetail">エラー情報。</param>
        /// <param name="clearErrorAction">エラーの解消操作。</param>
        public ErrorDetailInformationAddedEventArgs (ErrorDetailData errorDetail, IUCGenericItemAction clearErrorAction)
        {
            // Neither argument is checked, so a null passed in is stored as null.
            ErrorDetail = errorDetail;
            ClearErrorAction = clearErrorAction;
        }
    }
}
