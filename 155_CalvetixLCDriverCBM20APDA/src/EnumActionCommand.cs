using Calvetix.LCDriver.CBM20A.PDA.Properties;


namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// 装置状態に基づいたアクションを提供する列挙型です。
    /// </summary>
    public enum EnumActionCommand { None = 0, ClearError, Connect, Disconnect, Zero,
        // SystemCheck
        DoSystemCheck, CancelSystemCheck, GetPDAName, KeepAlive, GetPpaConfigration
    }
}
