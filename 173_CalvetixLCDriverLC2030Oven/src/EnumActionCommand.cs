/******************************************************************************/
/*                                                                            */
/*              開発         : CBM20A 液クロ                                  */
/*                                                                            */
/******************************************************************************/
namespace Calvetix.LCDriver.LC2030.Oven
{
    #region ドライバーで定義した列挙型

    /// <summary>
    /// アクションリストで使用する命令種別
    /// アクションの発生元となる機能に合わせて追加する
    /// </summary>
    internal enum EnumActionCommand
    {
        /// <summary>無し</summary>
        None,
        /// <summary>恒温槽温度設定</summary>
        SetOvenTemperature,
        /// <summary>恒温槽上限温度設定</summary>
        SetMaximumTemperature,
        /// <summary>バルブ回転</summary>
        SetValvePosition,
    }

    #endregion
}
