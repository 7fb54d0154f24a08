namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// 基本レポートクラス
  /// </summary>
  public class ReportBase
  {
    #region Properties

    /// <summary>
    /// 名前を取得または設定する
    /// </summary>
    public string Name { get; set; }


    /// <summary>
    /// Idを取得または設定する
    /// </summary>
    public string ID { get; set; }
    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ReportBase()
    {
      // Starts as empty strings rather than null, so the ID comparisons and string building that
      // follow do not need null checks.
      this.ID = "";
      this.Name = "";
    }
    #endregion
  }
}
