/*
 * Carries a module's combined system status data for a status tile's UpdateSystemStatus event,
 * read-only to handlers.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>ステータスタイルの、システムのステータスを更新する際に発行する</summary>
    public class UpdateSystemStatusEventArgs : EventArgs
    {
        /// <summary>モジュールのシステムステータスをまとめたデータを取得する</summary>
        public UpdateSystemStatusData UpdateData { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="updateData">モジュールのシステムステータスをまとめたデータ</param>
        public UpdateSystemStatusEventArgs(UpdateSystemStatusData updateData)
        {
            // Assigned only here, without validation, and cannot be replaced afterwards.
            UpdateData = updateData;
        }
    }
}
