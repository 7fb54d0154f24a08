using System.Windows.Forms;

using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
  /// <summary>
  /// Tile view identified by the string that GetID returns.
  /// </summary>
  public interface IModuleTileView {
    string GetID();

    /// <summary>
    /// 表示状態を切り替えるために使用
    /// </summary>
    /// <param name="visible">表示状態(true:表示ON/false:表示OFF)</param>
    void SetVisible(bool visible);

    /// <summary>
    /// 表示状態を指定して制御対象のコントロールを取得する
    /// </summary>
    /// <param name="contents"> 制御パーツ</param>
    /// <param name="size">制御パーツ内の表示サイズの領域</param>
    void SelectUI(EUIContentsMode contents, EUISizeMode size);
  }
}
