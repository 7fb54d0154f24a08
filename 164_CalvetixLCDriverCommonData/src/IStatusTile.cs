using Calvetix.UniversalControl.GenericInterfaces;
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 機種ステータスタイル用インターフェース
    /// </summary>
    /// <remarks>
    /// 機種のドライバ群はこのインターフェースを継承したステータスタイルを実装する
    /// </remarks>
    public interface IStatusTile
    {
        /// <summary>
        /// ActionControlを通知するイベント
        /// </summary>
        event EventHandler<ShowActionControlEventArgs> ShowActionControl;

        /// <summary>
        /// Actionを更新する通知のイベント
        /// </summary>
        event EventHandler<AddActionEventArgs> AddAction;

        /// <summary>
        /// Actionを取得通知のイベント
        /// </summary>
        event Func<EnumActionType, IUCGenericItemBase> GetActionRequested;

        /// <summary>ステータスタイルの、システムのステータスを更新する際に発行するイベント</summary>
        event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus;

        /// <summary>ステータスタイルの、エラーコードを更新する際に発行するイベント</summary>
        event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode;

        /// <summary>ステータスタイルの、ダイオードアレイのエラーコードを更新する際に発行するイベント</summary>
        event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode;

        /// <summary>ステータスタイルの、システム稼働状態が変化した際に発行するイベント</summary>
        event EventHandler<StatusSILChangedEventArgs> StatusSILChanged;

        /// <summary>ステータスタイルの、ダイオードアレイの稼働状態が変化した際に発行するイベント</summary>
        event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged;

        /// <summary>
        /// タブのラベルを取得する
        /// </summary>
        /// <param name="isMulti">複数のplatformがあるかどうか</param>
        /// <returns>タブのラベル</returns>
        string GetTabLabel(bool isMulti);
    }
}
