/*
 * Contract a tile panel offers its tiles: status and error code updates, actions stored and
 * fetched by EnumActionType, and showing an action UI, modal or not.
 */
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public interface ITilePanel
    {
        void UpdateSystemStatus(UpdateSystemStatusData updateData);

        /// <summary>
        /// Both status members are write-only, so they cannot be read back through this interface.
        /// </summary>
        int StatusSIL { set; }
        int StatusPDA { set; }

        void AddAction(EnumActionType actionType, IUCGenericItemBase action);
        void GetAction(EnumActionType actionType, out IUCGenericItemBase action);
        void UpdateErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode, byte errorModuleID);
        void UpdatePdaErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode);
        void ShowActionUI(ITilePanelActionBase actionUI, bool isModal);
    }
}
