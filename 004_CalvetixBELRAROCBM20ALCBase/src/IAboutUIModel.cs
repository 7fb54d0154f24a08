/*
 * Interface for an About screen model: fixed config data and status data of implementer-chosen
 * reference types, a status change notification and a close request. StatusDataChanged is a plain
 * EventHandler, so its signature carries no status payload.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// About画面クラスのInterface
    /// </summary>
    public interface IAboutUIModel<TConfigData, TStatusData>
        where TConfigData : class
        where TStatusData : class
    {
        /// <summary>
        /// コンフィグデータ(固定値データ)
        /// </summary>
        TConfigData ConfigData
        {
            // Get-only; the value is treated as fixed for the screen.
            get;
        }

        /// <summary>
        /// ステータスデータ
        /// </summary>
        TStatusData StatusData
        {
            // Get-only; changes are announced through StatusDataChanged rather than a setter.
            get;
        }

        /// <summary>
        /// ステータスデータ変更イベント
        /// </summary>
        event EventHandler StatusDataChanged;

        /// <summary>
        /// 画面を閉じるリクエスト
        /// </summary>
        void RequestClose();
    }
}
