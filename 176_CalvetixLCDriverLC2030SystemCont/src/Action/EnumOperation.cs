namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// Status1 の動作ビット (LCStop 中は 0x10: CBMStatus1 で未定義のビット)
    /// </summary>
    internal enum EnumOperation
    {
        LCStop = 0x10,
    }
}
