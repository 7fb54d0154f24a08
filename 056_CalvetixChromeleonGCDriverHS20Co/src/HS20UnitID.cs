namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
  /// <summary>
  /// HS20の UnitIDを定義する。
  /// </summary>
  public static class HS20UnitID
  {
    /// <summary>
    /// HS-20の UnitIDを定義する。
    /// </summary>
    public const string Sampler = "SAMPLER";
  }

}
