namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// パラメータ設定パネルのOKで値を送る処理。falseならパネルは閉じない。
    /// </summary>
    public delegate bool DoSetParamDelegate();
}
