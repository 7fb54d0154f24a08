namespace Calvetix.LCDriver.CBM20A.Pump.ParamUI
{
    /// <summary>
    /// パラメータ保存メソッドのデリゲートクラスです。
    /// </summary>
    /// <returns>成功した場合はtrue、失敗した場合はfalseを返却</returns>
    public delegate bool DoSetParamDelegate();
}
