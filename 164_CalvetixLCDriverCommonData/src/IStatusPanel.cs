using System.Windows.Controls;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// ドライバ情報タイル用インターフェース
    /// </summary>
    /// <remarks>
    /// 機種のドライバ群はこのインターフェースを継承したドライバ情報クラスを実装する
    /// </remarks>
    public interface IStatusPanel
    {
        /// <summary>
        /// ドライバ情報タイル内容の<c>UserControl</c>を返す
        /// </summary>
        /// <returns>ドライバ情報タイル内容</returns>
        UserControl GetTile();

        /// <summary>
        /// ドライバ情報タイル表示状態を更新する
        /// </summary>
        /// <param name="tileState">表示状態フラグ</param>
        void UpdateTileState(EnumTileState tileState);
    }
}
