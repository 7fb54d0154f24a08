namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// アクションコマンドの種類
    /// </summary>
    internal enum EnumActionCommand
    {
        /// <summary>
        /// The numeric values are fixed explicitly, so existing members keep their numbers when
        /// members are added.
        /// </summary>
        None = 0,
        SetFlow = 1,                //流量制御
        SetMinimunPressure = 2,     //最小圧力設定
        SetMaximumPressure = 3,     //最大圧力設定
        SetConc = 4,    //徐変（グラジェント）
        SetValve = 5,               //Valve
    };
}
