/*
 * A frame of four fixed TileFrameUI slots fed from a list of TileFrameData. Assigning
 * TileFrameDataList sorts the list by priority and binds the first four entries to the slots in
 * order. Any slot left without an entry is collapsed to zero width. ReplaceTileFrameData inserts
 * one entry, evicting the last-ranked entry when all slots are full, and returns the evicted
 * entry. A state change from any slot is passed to every slot through AdjustTileState and then
 * raised again as ChangedTileStateEvent. ResizePanel switches the frame between its designer
 * minimum and maximum sizes and keeps each slot's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Unifiedタイル枠クラス
    /// </summary>
    public class UnifiedStatusFrameUI : UnifiedStatusBaseUI
    {
        /// <summary>
        /// The setter relays out at once and sorts the caller's own list in place; null is allowed
        /// and blanks every slot.
        /// </summary>
        public List<TileFrameData> TileFrameDataList
        {
            get
            {
                return _tileFrameDataList;
            }
            set
            {
                _tileFrameDataList = value;
                UpdateUnifiedStatusFrameUI();
            }
        }

        public event EventHandler<ChangedTileStateEventArgs> ChangedTileStateEvent;
        private List<TileFrameUI> _tileList = new List<TileFrameUI>();
        private List<TileFrameData> _tileFrameDataList = new List<TileFrameData>();

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TileFrameUI _tileFrameUI1;
        private TileFrameUI _tileFrameUI2;
        private TileFrameUI _tileFrameUI3;
        private TileFrameUI _tileFrameUI4;

        /// <summary>
        /// Class Constructor
        /// </summary>
        public UnifiedStatusFrameUI()
        {
            InitializeComponent();
            _tileList.Add(_tileFrameUI1);
            _tileList.Add(_tileFrameUI2);
            _tileList.Add(_tileFrameUI3);
            _tileList.Add(_tileFrameUI4);
            // The list starts empty, so all four slots begin at zero width.
            UpdateUnifiedStatusFrameUI();
        }

        private void UpdateUnifiedStatusFrameUI()
        {
            if (_tileFrameDataList == null)
            {
                for (int i = 0; i < _tileList.Count; i++)
                {
                    _tileList[i].BindingData = null;
                    _tileList[i].Width = 0;
                }
                return;
            }
            SortByPriority();
            // For example, six entries bind the first four; entries five and six stay in the list
            // but are not shown.
            int tileCount = _tileFrameDataList.Count < _tileList.Count ? _tileFrameDataList.Count : _tileList.Count;
            for (int i = 0; i < tileCount; i++)
            {
                _tileList[i].BindingData = _tileFrameDataList[i];
                // Every refresh resets each bound slot to Minimize.
                _tileList[i].TileState = EnumTileState.Minimize;
            }
            for (int i = tileCount; i < _tileList.Count; i++)
            {
                _tileList[i].Width = 0;
            }
        }

        /// <summary>
        /// Sorts the _tileFrameDataList by priority.
        /// </summary>
        private void SortByPriority()
        {
            // Sorts in ascending priority order. List.Sort is not stable, so entries with equal
            // priority may swap places.
            _tileFrameDataList.Sort(
                   (m, n) => { return (m.GetPriority() - n.GetPriority()); });
        }


        internal TileFrameData ReplaceTileFrameData(TileFrameData replaceData)
        {
            if (replaceData == null)
            {
                return null;
            }

            replaceData.PanelState = EnumTileState.Minimize;
            // There is still room: the entry is appended, the layout sorts it into place, and
            // nothing is evicted.
            if (_tileFrameDataList.Count < _tileList.Count)
            {
                _tileFrameDataList.Add(replaceData);
                UpdateUnifiedStatusFrameUI();
                return null;
            }
            SortByPriority();
            TileFrameData removedDataItem = null;
            // When full, the lowest-ranked (last) entry is removed and returned to the caller.
            int removePost = _tileFrameDataList.Count - 1;
            removedDataItem = _tileFrameDataList[removePost];
            _tileFrameDataList.RemoveAt(removePost);
            // The new entry always goes in. For example, with priorities 1,2,3,4 and a new entry
            // of priority 2, the 4 is removed and the list sorts to 1,2,2,3.
            _tileFrameDataList.Add(replaceData);
            UpdateUnifiedStatusFrameUI();
            int newFocusIndex = _tileFrameDataList.IndexOf(replaceData);
            // Index 0 is excluded by this test, so a replacement that sorts into the first slot
            // stays minimized.
            if (0 < newFocusIndex && newFocusIndex < _tileList.Count)
            {
                _tileList[newFocusIndex].TileState = EnumTileState.Detail;
                // Calling the handler directly syncs the other slots and raises
                // ChangedTileStateEvent as if the slot had raised it.
                tileFrameUI_ChangedTileState(_tileList[newFocusIndex], new ChangedTileStateEventArgs(_tileList[newFocusIndex].TileState));
            }
            return removedDataItem;
        }

        /// <summary>
        /// タイル状態変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tileFrameUI_ChangedTileState(object sender, ChangedTileStateEventArgs e)
        {
            TileFrameUI current = sender as TileFrameUI;
            if (current == null)
            {
                return;
            }

            foreach (var tile in _tileList)
            {
                // Every slot is notified, including the one that changed.
                tile.AdjustTileState(current, e.State);
            }
            if (ChangedTileStateEvent != null)
            {
                ChangedTileStateEvent(sender, e);
            }
        }

        private void _tileFrameUI_ActivityLogAdded(object sender, AddActivityLogEventArgs e)
        {
            // Only _tileFrameUI1 subscribes this handler in InitializeComponent.
            this.AddActivityLog(e);
        }

        /// <summary>
        /// パネルの大きさを変更する。
        /// </summary>
        /// <param name="panelSize"></param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // States are captured before each slot resizes and reapplied afterwards, so resizing
            // leaves every slot's state unchanged.
            var tempState = new List<EnumTileState>();
            foreach (var tile in _tileList)
            {
                tempState.Add(tile.TileState);
                tile.ResizePanel(panelSize);
            }
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    // Normal gives 665 by 180 and Large gives 905 by 246, from the designer
                    // limits; any other value leaves the size unchanged.
                    this.Size = this.MinimumSize;
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    break;
                default:
                    break;
            }
            for (int i = 0; i < tempState.Count; i++)
            {
                _tileList[i].TileState = tempState[i];
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._tileFrameUI4 = new TileFrameUI();
            this._tileFrameUI3 = new TileFrameUI();
            this._tileFrameUI2 = new TileFrameUI();
            this._tileFrameUI1 = new TileFrameUI();
            this.SuspendLayout();
            // 
            // _tileFrameUI4
            // 
            this._tileFrameUI4.BindingData = null;
            this._tileFrameUI4.ComponentID = EnumComponentID.UV;
            this._tileFrameUI4.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI4.Location = new System.Drawing.Point(495, 0);
            this._tileFrameUI4.ModuleName = "";
            this._tileFrameUI4.Name = "_tileFrameUI4";
            this._tileFrameUI4.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI4.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI4.TabIndex = 3;
            this._tileFrameUI4.TileState = EnumTileState.Minimize;
            this._tileFrameUI4.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(this.tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI3
            // 
            this._tileFrameUI3.BindingData = null;
            this._tileFrameUI3.ComponentID = EnumComponentID.OVEN;
            this._tileFrameUI3.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI3.Location = new System.Drawing.Point(330, 0);
            this._tileFrameUI3.ModuleName = "";
            this._tileFrameUI3.Name = "_tileFrameUI3";
            this._tileFrameUI3.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI3.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI3.TabIndex = 2;
            this._tileFrameUI3.TileState = EnumTileState.Minimize;
            this._tileFrameUI3.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(this.tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI2
            // 
            this._tileFrameUI2.BindingData = null;
            this._tileFrameUI2.ComponentID = EnumComponentID.SAMPLER;
            this._tileFrameUI2.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI2.Location = new System.Drawing.Point(165, 0);
            this._tileFrameUI2.ModuleName = "";
            this._tileFrameUI2.Name = "_tileFrameUI2";
            this._tileFrameUI2.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI2.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI2.TabIndex = 1;
            this._tileFrameUI2.TileState = EnumTileState.Minimize;
            this._tileFrameUI2.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(this.tileFrameUI_ChangedTileState);
            // 
            // _tileFrameUI1
            // 
            this._tileFrameUI1.BindingData = null;
            this._tileFrameUI1.ComponentID = EnumComponentID.ISO;
            this._tileFrameUI1.Dock = System.Windows.Forms.DockStyle.Left;
            this._tileFrameUI1.Location = new System.Drawing.Point(0, 0);
            this._tileFrameUI1.ModuleName = "";
            this._tileFrameUI1.Name = "_tileFrameUI1";
            this._tileFrameUI1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this._tileFrameUI1.Size = new System.Drawing.Size(165, 180);
            this._tileFrameUI1.TabIndex = 0;
            this._tileFrameUI1.TileState = EnumTileState.Minimize;
            this._tileFrameUI1.ChangedTileState += new System.EventHandler<ChangedTileStateEventArgs>(this.tileFrameUI_ChangedTileState);
            this._tileFrameUI1.ActivityLogAdded += new System.EventHandler<AddActivityLogEventArgs>(this._tileFrameUI_ActivityLogAdded);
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
    }
}
