namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// State a tile holds for the panel. IsPowerDown can only be written, so the panel pushes it
    /// and the tile cannot report it back.
    /// </summary>
    public interface ITilePanelTile
    {
        /// <summary>
        /// 電源立下げ中かどうか
        /// </summary>
        bool IsPowerDown { set; }
        /// <summary>
        /// シングル検出器かどうか
        /// </summary>
        bool IsSingleDetector { get; set; }
        /// <summary>
        /// Tileの状態
        /// </summary>
        EnumTileState TileState { get; set; }
        /// <summary>
        /// Tileのサイズ
        /// </summary>
        EnumTileSize TileSize { get; set; }

        // Tile利用者にて実装すること！！
        void SetTilePanel(ITilePanel tilePanel);
        /// <summary>
        /// isMulti lets the label differ when several units share the panel.
        /// </summary>
        string GetTabLabel(bool isMulti);
        /// <summary>
        /// Called when the tile is disposed, so the implementer can release what SetTilePanel set
        /// up.
        /// </summary>
        void TileDisposed();
    }
}
