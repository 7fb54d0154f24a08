/*
 * Carries one error detail for a status tile's error code events; both UpdateErrorCode and
 * UpdatePDAErrorCode use this type.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>ステータスタイルの、エラーコードを更新する際に発行する</summary>
    public class UpdateErrorCodeEventArgs : EventArgs
    {
        /// <summary>エラーコードの詳細情報</summary>
        public ErrorDetailData ErrorDetailData { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorDetailData">エラーコードの詳細情報</param>
        public UpdateErrorCodeEventArgs(ErrorDetailData errorDetailData)
        {
            // Assigned only here; with no setter, handlers cannot replace it.
            this.ErrorDetailData = errorDetailData;
        }

    }
}
