/*
 * Shows, inside a frame, one or two status user controls picked out of StatusUIList by CurrentKey.
 * They are stacked from the top, with the one-pixel _ultraPictureBorder as a divider between them
 * when both are present. Setting CurrentKey is what rebuilds the contents, so ComponentID,
 * TileFrameType and StatusUIList must already hold their values by then. Pump and LPGE frames show
 * the keyed control plus port B's, detector frames build per-port keys such as "<key>_A", and
 * other frames fill the whole area with a single control. ResizePanel snaps the frame to its
 * minimum or maximum size and passes the tile size on to every listed control that implements
 * ITilePanelTile.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    public partial class StatusFrameUI : UserControl
    {
        // 対象コンポーネントID
        public EnumComponentID ComponentID
        {
            get;
            set;
        }

        /// <summary>
        /// StatusUI表示リスト（ポンプ・ミキサ用）
        /// </summary>
        public Dictionary<string, UserControl> StatusUIList
        {
            get;
            set;
        }

        /// <summary>
        /// Starts empty. A key that is not in StatusUIList leaves the frame with no controls.
        /// </summary>
        private string _currentKey = "";

        /// <summary>
        /// 現在の表示Key
        /// </summary>
        public string CurrentKey
        {
            get
            {
                return _currentKey;
            }
            set
            {
                _currentKey = value;
                // Only this setter rebuilds the contents. Changing StatusUIList, ComponentID or
                // TileFrameType afterwards has no visible effect until CurrentKey is assigned
                // again, even with the same value.
                UpdateStatusUI();
            }
        }

        /// <summary>
        /// フレームTile表示タイプ
        /// </summary>
        public TileFrameData.EnumTileFrameType TileFrameType
        {
            get;
            set;
        }

        /// <summary>
        /// StatusFrameUIコントロールのコンストラクタ
        /// </summary>
        public StatusFrameUI()
        {
            InitializeComponent();

            // Base sends every frame that is not a pump or LPGE frame to the single Fill-docked
            // control branch, unless a caller switches it to Detector.
            this.TileFrameType = TileFrameData.EnumTileFrameType.Base;
        }

        /// <summary>
        /// StatusUIの表示状態を更新します。
        /// </summary>
        private void UpdateStatusUI()
        {
            if (StatusUIList == null)
            {
                // Controls.Clear removes controls without disposing them, so the status controls
                // stay usable in StatusUIList. It also removes _ultraPictureBorder, which the
                // branches below add back only when a divider is needed.
                this.Controls.Clear();
                return;
            }

            // ポンプ or ミキサ
            if ((ComponentID == EnumComponentID.PUMP) || (ComponentID == EnumComponentID.LPGE))
            {
                // Formatting returns the key unchanged, except that a null CurrentKey becomes an
                // empty string.
                string dicString = string.Format("{0}", CurrentKey);
                if (StatusUIList.ContainsKey(dicString) == false)
                {
                    this.Controls.Clear();
                    _ultraPictureBorder.Visible = false;
                    return;
                }

                // AかBのComboStatusを表示
                UserControl statusUI1 = StatusUIList[dicString];
                _ultraPictureBorder.Visible = false;
                this.Controls.Clear();
                // Docking lays controls out starting from the back of the z-order, and
                // BringToFront moves a control to the front. Each control brought forward is
                // therefore stacked below the ones before it: statusUI1 ends at the top, the
                // divider under it, and port B's control under the divider.
                this.Controls.Add(statusUI1);
                statusUI1.Dock = DockStyle.Top;
                this.Controls.Add(_ultraPictureBorder);
                _ultraPictureBorder.Visible = true;
                _ultraPictureBorder.Dock = DockStyle.Top;
                _ultraPictureBorder.BringToFront();

                // 残りのコンボを表示
                string remainingKey = string.Format("{0}", EnumModulePort.B);
                // Port B's control is added whenever the list has a "B" entry, whatever CurrentKey
                // is.
                if (StatusUIList.ContainsKey(remainingKey))
                {
                    UserControl statusUI2 = StatusUIList[remainingKey];
                    this.Controls.Add(statusUI2);
                    statusUI2.Dock = DockStyle.Top;
                    statusUI2.BringToFront();
                }
            }
            else  // ポンプ or ミキサ以外
            {
                if (TileFrameType != TileFrameData.EnumTileFrameType.Detector)
                {
                    if (StatusUIList.ContainsKey(_currentKey) == false)
                    {
                        this.Controls.Clear();
                        _ultraPictureBorder.Visible = false;
                        return;
                    }

                    UserControl statusUI = StatusUIList[_currentKey];
                    this.Controls.Clear();
                    _ultraPictureBorder.Visible = false;
                    this.Controls.Add(statusUI);
                    // Outside pump, LPGE and detector frames, one control fills the whole frame
                    // and no divider is shown.
                    statusUI.Dock = DockStyle.Fill;
                }
                else   // 検出器
                {
                    // Analog-input detectors have one control per port, looked up as
                    // "AnalogInput_A" and "AnalogInput_B". The divider appears only when both
                    // exist, and port B alone is shown at the top without it.
                    if (_currentKey == ChangedDetectorEventArgs.EnumDetectorType.AnalogInput.ToString())  // アナログ入力
                    {
                        // ポート0のAnalogInputを取得し表示
                        string key = string.Format("{0}_{1}", _currentKey, EnumModulePort.A);
                        // Cleared before either lookup, so if neither port is in the list the
                        // frame stays empty.
                        this.Controls.Clear();
                        bool isPort1ControlAdded = false;
                        if (StatusUIList.ContainsKey(key))
                        {
                            UserControl port1AnalogInput = StatusUIList[key];
                            _ultraPictureBorder.Visible = false;
                            this.Controls.Add(port1AnalogInput);
                            port1AnalogInput.Dock = DockStyle.Top;
                            isPort1ControlAdded = true;
                        }

                        // ポート1のAnalogInputを取得し表示
                        string key2 = string.Format("{0}_{1}", _currentKey, EnumModulePort.B);
                        if (StatusUIList.ContainsKey(key2))
                        {
                            if (isPort1ControlAdded)
                            {
                                // ポート0のAnalogInputが表示されている場合は、境界線を表示
                                this.Controls.Add(_ultraPictureBorder);
                                _ultraPictureBorder.Visible = true;
                                _ultraPictureBorder.Dock = DockStyle.Top;
                                _ultraPictureBorder.BringToFront();
                            }
                            else
                            {
                                // ポート0のAnalogInputが表示されていない場合は、境界線を非表示
                                _ultraPictureBorder.Visible = false;
                            }
                            UserControl port2AnalogInput = StatusUIList[key2];
                            this.Controls.Add(port2AnalogInput);
                            port2AnalogInput.Dock = DockStyle.Top;
                            port2AnalogInput.BringToFront();
                        }
                    }
                    else if (_currentKey == ChangedDetectorEventArgs.EnumDetectorType.PDA.ToString())  // PDA
                    {
                        // PDAのUnifiedStatusを取得し表示
                        string key = string.Format("{0}", _currentKey);
                        // A PDA detector has a single key with no suffix and never shows a
                        // divider.
                        this.Controls.Clear();
                        _ultraPictureBorder.Visible = false;
                        if (StatusUIList.ContainsKey(key))
                        {
                            UserControl pdaStatus = StatusUIList[key];
                            this.Controls.Add(pdaStatus);
                            pdaStatus.Dock = DockStyle.Top;
                        }
                    }
                    else
                    {
                        // ポート0の検出器ステータスUIを取得し表示
                        string key = string.Format("{0}_{1}", _currentKey, EnumModulePort.A);
                        // Other detectors use the same "<key>_A"/"<key>_B" scheme, but here the
                        // divider is added right after port A, so it shows even when port B has no
                        // entry. Port B without port A is shown alone.
                        if (StatusUIList.ContainsKey(key) == false)
                        {
                            this.Controls.Clear();
                            _ultraPictureBorder.Visible = false;
                        }
                        else
                        {
                            UserControl detector1Status = StatusUIList[key];
                            this.Controls.Clear();
                            _ultraPictureBorder.Visible = false;
                            this.Controls.Add(detector1Status);
                            detector1Status.Dock = DockStyle.Top;
                            this.Controls.Add(_ultraPictureBorder);
                            _ultraPictureBorder.Visible = true;
                            _ultraPictureBorder.Dock = DockStyle.Top;
                            _ultraPictureBorder.BringToFront();
                        }

                        // ポート1の検出器ステータスUIを取得し表示
                        string key2 = string.Format("{0}_{1}", _currentKey, EnumModulePort.B);
                        if (StatusUIList.ContainsKey(key2))
                        {
                            UserControl detector2Status = StatusUIList[key2];
                            this.Controls.Add(detector2Status);
                            detector2Status.Dock = DockStyle.Top;
                            detector2Status.BringToFront();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// StatusFrameUIコントロールを指定したサイズにリサイズします。
        /// </summary>
        /// <param name="panelSize">指定サイズ</param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // StatusFramUIのリサイズ
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    break;
            }

            if (StatusUIList != null)
            {
                foreach (KeyValuePair<string, UserControl> item in StatusUIList)
                {
                    // Controls that do not implement ITilePanelTile are skipped. Every listed
                    // control, shown or not, is resized, so a later CurrentKey change shows it at
                    // the current size.
                    ITilePanelTile tile = item.Value as ITilePanelTile;
                    if (tile != null)
                    {
                        tile.TileSize = panelSize;
                    }
                }

                if (TileFrameType == TileFrameData.EnumTileFrameType.Detector)
                {
                    // Detector frames then move every control except the divider whose Top is not
                    // 0 down to half the new height. At the designer height of 151, that is 151 /
                    // 2 = 75 in integer division.
                    foreach (Control ctl in this.Controls)
                    {
                        if (ctl != _ultraPictureBorder)
                        {
                            if (ctl.Location.Y != 0)
                            {
                                ctl.Top = this.Height / 2;
                            }

                        }
                    }

                }
            }
        }
    }
}
