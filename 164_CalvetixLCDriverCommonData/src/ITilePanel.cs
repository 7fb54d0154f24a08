using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Tileから呼び出されるTilePanelインタフェースの定義
    /// </summary>
    public interface ITilePanel
    {
        /// <summary>
        /// SILステータス
        /// </summary>
        int StatusSIL { set; }

        /// <summary>
        /// PDAステータス
        /// </summary>
        int StatusPDA { set; }

        /// <summary>
        /// システム状態更新
        /// </summary>
        /// <param name="updateData"></param>
        void UpdateSystemStatus(UpdateSystemStatusData updateData);

        /// <summary>
        /// アクションを登録する
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="action"></param>
        void AddAction(EnumActionType actionType, IUCGenericItemBase action);

        /// <summary>
        /// アクションを取得する
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="action"></param>
        void GetAction(EnumActionType actionType, out IUCGenericItemBase action);
        /// <summary>
        /// Receives controller error details. PDA errors have their own method below.
        /// </summary>
        void UpdateErrorCode(ErrorDetailData errorData);
        /// <summary>
        /// PDA-specific error details, kept apart from UpdateErrorCode.
        /// </summary>
        void UpdatePdaErrorCode(ErrorDetailData errorData);
        /// <summary>
        /// isModal chooses whether the action UI is shown as a modal dialog.
        /// </summary>
        void ShowActionUI(ITilePanelActionBase actionUI, bool isModal);
    }
}
