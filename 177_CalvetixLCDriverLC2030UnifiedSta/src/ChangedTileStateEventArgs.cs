/*
 * Carries one module tile state as the payload of a tile-state change event; the constructor sets
 * it, and the property also has a public setter, so any holder of the arguments can overwrite it.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// タイル状態変更イベントデータクラス。
    /// </summary>
    public class ChangedTileStateEventArgs : System.EventArgs
    {
        #region プロパティ

        /// <summary>
        /// モジュールタイルの状態
        /// </summary>
        public EnumTileState State { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="state">モジュールタイルの状態</param>
        public ChangedTileStateEventArgs(EnumTileState state)
        {
            this.State = state;
        }

        #endregion
    }
}
