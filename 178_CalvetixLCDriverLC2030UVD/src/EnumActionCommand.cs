namespace Calvetix.LCDriver.LC2030.UVD
{
  /// <summary>
  /// フラグ
  /// </summary>
  enum EnumActionCommand
  {
    /// <summary>
    /// none
    /// </summary>
    None = 0,
    /// <summary>
    /// Zero
    /// </summary>
    Zero,
    /// <summary>
    /// λSet
    /// </summary>
    SetWavelength
  }
}
