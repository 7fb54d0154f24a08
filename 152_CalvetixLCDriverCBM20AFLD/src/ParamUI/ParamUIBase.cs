namespace Calvetix.LCDriver.CBM20A.FLD.ParamUI
{
    /// <summary>
    /// パラメータを設定可能か判定するデリゲート
    /// </summary>
    public delegate bool DoSetParamDelegate();
}
