using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.FLD.ParamUI
{
    // The CBM20A FLD's setting panels (part 152), shown through this generation's tile panel.

    /// <summary>ランプ設定 (0: 消灯, 1: 点灯)</summary>
    public class LampSettingControl : Calvetix.LCDriver.CBM20A.FLD.ParamUI.LampSettingControl, ITilePanelActionBase
    {
    }

    /// <summary>波長モード (チャンネル数) 設定</summary>
    public class ChannelSettingControl : Calvetix.LCDriver.CBM20A.FLD.ParamUI.ChannelSettingControl, ITilePanelActionBase
    {
    }

    /// <summary>セル温度設定</summary>
    public class CellTempSettingControl : Calvetix.LCDriver.CBM20A.FLD.ParamUI.CellTempSettingControl, ITilePanelActionBase
    {
    }
}
