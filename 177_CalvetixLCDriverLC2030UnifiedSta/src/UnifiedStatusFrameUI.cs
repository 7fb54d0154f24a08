/*
 * Lays out up to four tile frames side by side and binds each one to an entry of a tile frame data
 * list sorted by priority. Assigning TileFrameDataList or constructing the control rebinds all
 * tiles. Tiles with no data are shrunk to zero width, and data beyond the fourth entry is not
 * shown. ReplaceTileFrameData swaps the entry with the highest priority value for new data once
 * all four tiles are filled. A state change in any tile is passed to every tile and then raised
 * again through ChangedTileStateEvent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus {
    /// <summary>
    /// UnifiedStatusFrameUI.
    /// </summary>
    public class UnifiedStatusFrameUI : UnifiedStatusBaseUI {
        private IContainer components;
        private TileFrameUI _tileFrameUI1;
        private TileFrameUI _tileFrameUI2;
        private TileFrameUI _tileFrameUI3;
        private TileFrameUI _tileFrameUI4;
        /// <summary>
        /// Position i in this list receives data entry i after sorting, so the order of the adds in
        /// the constructor decides which tile shows which entry.
        /// </summary>
        private List<TileFrameUI> _tileList = new List<TileFrameUI>();
        private List<TileFrameData> _tileFrameDataList = new List<TileFrameData>();
        /// <summary>
        /// ChangeTileStateEvent.
        /// </summary>
        public event System.EventHandler<ChangedTileStateEventArgs> ChangedTileStateEvent;
        #region Public Field.
        /// <summary>
        /// TileFrameData.
        /// </summary>
        public List<TileFrameData> TileFrameDataList {
            get {
                return _tileFrameDataList;
            }
            // The list is kept by reference and sorted in place, so the caller's list is reordered
            // too. Assigning null clears every binding and collapses all tiles.
            set {
                _tileFrameDataList = value;
                UpdateUnifiedStatusFrameUI();
            }
        }
        #endregion

        #region + Method.
        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedStatusFrameUI"/> class.
        /// </summary>
        public UnifiedStatusFrameUI() {

            InitializeComponent();

            _tileList.Add( _tileFrameUI1 );
            _tileList.Add( _tileFrameUI2 );
            _tileList.Add( _tileFrameUI3 );
            _tileList.Add( _tileFrameUI4 );

            // The list is still empty here, so viewCount is 0 and all four tiles start at width 0.
            UpdateUnifiedStatusFrameUI();
        }

        /// <summary>
        /// Updates the unified status frame UI.
        /// </summary>
        private void UpdateUnifiedStatusFrameUI() {
            if( _tileFrameDataList == null ) {
                for( int i=0; i < _tileList.Count; i++ ) {
                    _tileList[i].BindingData = null;
                    _tileList[i].Width = 0;
                }

                return;
            }

            //index=0が、Pumpのデータであることを保証する
            SortByPriority();

            // With six entries, viewCount is 4 and entries five and six get no tile. With two
            // entries, tiles three and four are collapsed.
            int viewCount = ( _tileFrameDataList.Count < _tileList.Count ) ? _tileFrameDataList.Count : _tileList.Count;

            for( int i = 0; i < viewCount; i++ ) {
                _tileList[i].BindingData = _tileFrameDataList[i];
                // Each rebind resets every bound tile to Minimize, including tiles that were
                // expanded before.
                _tileList[i].TileState = EnumTileState.Minimize;
            }

            for( int i = viewCount; i < _tileList.Count; i++ ) {
                _tileList[i].Width = 0;
            }
        }

        /// <summary>
        /// Sorts the by priority.
        /// </summary>
        private void SortByPriority() {
            // Sorts in ascending order. For priorities 1 and 3 the comparison gives -2, so the
            // entry with priority 1 comes first.
            _tileFrameDataList.Sort( ( m, n ) => {
                return m.GetPriority() - n.GetPriority();
            } );
        }

        /// <summary>
        /// Replaces the tile frame data.
        /// </summary>
        /// <param name="replaceData">The replace data.</param>
        /// <returns></returns>
        internal TileFrameData ReplaceTileFrameData( TileFrameData replaceData ) {
            if( replaceData == null ) {
                return null;
            }

            // The incoming data always starts minimized, whichever branch is taken.
            replaceData.PanelState = EnumTileState.Minimize;

            // While a tile is still free, the data is appended, nothing is dropped, and null is
            // returned.
            if( _tileFrameDataList.Count < _tileList.Count ) {
                _tileFrameDataList.Add( replaceData );

                UpdateUnifiedStatusFrameUI();

                return null;
            }

            //index=0が、Pumpのデータであることを保証する
            SortByPriority();

            // After sorting, the last entry has the highest priority value. With priorities 0, 1,
            // 2 and 3, the entry with 3 is removed and returned.
            int lastIndex = _tileFrameDataList.Count - 1;

            var rmData = _tileFrameDataList[lastIndex];
            _tileFrameDataList.RemoveAt( lastIndex );

            _tileFrameDataList.Add( replaceData );

            UpdateUnifiedStatusFrameUI();

            // The rebind sorts the list again, so the replacement's index depends on its priority.
            // At index 0 it stays minimized. Otherwise it is expanded and announced through the
            // same handler that a user click uses.
            int replaceIndex = _tileFrameDataList.IndexOf( replaceData );
            if( replaceIndex > 0 && replaceIndex < _tileList.Count ) {
                _tileList[replaceIndex].TileState = EnumTileState.Normal;
                this.tileFrameUI_ChangedTileState( _tileList[replaceIndex], new ChangedTileStateEventArgs( _tileList[replaceIndex].TileState ) );
            }

            return rmData;
        }

        /// <summary>
        /// Handles the ChangedTileState event of the tileFrameUI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ChangedTileStateEventArgs"/> instance containing the event data.</param>
        private void tileFrameUI_ChangedTileState( object sender, ChangedTileStateEventArgs e ) {
            var tile = sender as TileFrameUI;

            if( tile == null ) {
                return;
            }

            // Every tile, including the sender, receives the sender and its new state and adjusts
            // itself to match.
            foreach( var tileFrameUI in _tileList ) {
                tileFrameUI.AdjustTileState( tile, e.State );
            }

            if( ChangedTileStateEvent != null ) {
                ChangedTileStateEvent( sender, e );
            }
        }

        /// <summary>
        /// Only _tileFrameUI1 is subscribed to this handler in InitializeComponent.
        /// </summary>
        private void _tileFrameUI_ActivityLogAdded( object sender, AddActivityLogEventArgs e ) {
            AddActivityLog(e);
        }

        internal void ResizePanel(EnumTileSize panelSize) {
            // Tile states are recorded before resizing and written back afterwards, so each tile
            // keeps its state across the size change.
            List<EnumTileState> states = new List<EnumTileState>();
            foreach (TileFrameUI tile in this._tileList) {
                states.Add(tile.TileState);
                tile.ResizePanel(panelSize);
            }

            // Normal sets the control to MinimumSize (665x180) and Large sets it to MaximumSize
            // (905x246). Any other value leaves the size unchanged.
            switch (panelSize) {
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    break;
            }

            for (int i = 0; i < states.Count; i++) {
                this._tileList[i].TileState = states[i];
            }
        }
        #endregion

        #region IDispose.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._tileFrameUI4 = new Calvetix.LCDriver.LC2030.UnifiedStatus.TileFrameUI();
            this._tileFrameUI3 = new Calvetix.LCDriver.LC2030.UnifiedStatus.TileFrameUI();
            this._tileFrameUI2 = new Calvetix.LCDriver.LC2030.UnifiedStatus.TileFrameUI();
            this._tileFrameUI1 = new Calvetix.LCDriver.LC2030.UnifiedStatus.TileFrameUI();
            this.SuspendLayout();
            // 
            // _tileFrameUI4
            // 
            this._tileFrameUI4.BindingData = null;
            this._tileFrameUI4.ComponentID = Calvetix.LCDriver.CommonData.EnumComponentID.UV;
            this._tileFrameUI4.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI4.Location = new System.Drawing.Point(495, 0);
            this._tileFrameUI4.ModuleName = "";
            this._tileFrameUI4.Name = "_tileFrameUI4";
            this._tileFrameUI4.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI4.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI4.TabIndex = 3;
            this._tileFrameUI4.TileState = Calvetix.LCDriver.CommonData.EnumTileState.Minimize;
            this._tileFrameUI4.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI3
            // 
            this._tileFrameUI3.BindingData = null;
            this._tileFrameUI3.ComponentID = Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
            this._tileFrameUI3.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI3.Location = new System.Drawing.Point(330, 0);
            this._tileFrameUI3.ModuleName = "";
            this._tileFrameUI3.Name = "_tileFrameUI3";
            this._tileFrameUI3.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI3.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI3.TabIndex = 2;
            this._tileFrameUI3.TileState = Calvetix.LCDriver.CommonData.EnumTileState.Minimize;
            this._tileFrameUI3.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI2
            // 
            this._tileFrameUI2.BindingData = null;
            this._tileFrameUI2.ComponentID = Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
            this._tileFrameUI2.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI2.Location = new System.Drawing.Point(165, 0);
            this._tileFrameUI2.ModuleName = "";
            this._tileFrameUI2.Name = "_tileFrameUI2";
            this._tileFrameUI2.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI2.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI2.TabIndex = 1;
            this._tileFrameUI2.TileState = Calvetix.LCDriver.CommonData.EnumTileState.Minimize;
            this._tileFrameUI2.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI1
            // 
            this._tileFrameUI1.BindingData = null;
            this._tileFrameUI1.ComponentID = Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
            this._tileFrameUI1.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI1.Location = new System.Drawing.Point(0, 0);
            this._tileFrameUI1.ModuleName = "";
            this._tileFrameUI1.Name = "_tileFrameUI1";
            this._tileFrameUI1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI1.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI1.TabIndex = 0;
            this._tileFrameUI1.TileState = Calvetix.LCDriver.CommonData.EnumTileState.Minimize;
            this._tileFrameUI1.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(tileFrameUI_ChangedTileState);
            this._tileFrameUI1.ActivityLogAdded += new System.EventHandler<Calvetix.LCDriver.CommonData.AddActivityLogEventArgs>(_tileFrameUI_ActivityLogAdded);
            // 
            // UnifiedStatusFrameUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this.Controls.Add(this._tileFrameUI4);
            this.Controls.Add(this._tileFrameUI3);
            this.Controls.Add(this._tileFrameUI2);
            this.Controls.Add(this._tileFrameUI1);
            this.MaximumSize = new System.Drawing.Size(905, 246);
            this.MinimumSize = new System.Drawing.Size(665, 180);
            this.Name = "UnifiedStatusFrameUI";
            this.Size = new System.Drawing.Size(665, 180);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
