/*
 * Hosts one status tile made of a header strip and a status frame, kept in step with a bound
 * TileFrameData. Setting BindingData copies the data's flags, name, state and status list into
 * both child controls and subscribes to the data's ActionStateChanged. Header clicks then either
 * cycle the tile state, switch detector type or port by changing the data's CurrentKey, or open
 * instrument information. Each tile-state change resizes the width, pushes the state into every
 * status control in StatusUIList and writes PanelState and ModuleName back into the bound data.
 * ResizePanel selects the size table that GetTileWidth reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.UnifiedStatus;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    public partial class TileFrameUI : UnifiedStatusBaseUI
    {
        /// <summary>
        /// Stays null until a non-null value is assigned; assigning null later does not clear it or
        /// unsubscribe its event.
        /// </summary>
        private TileFrameData _bindingData = null;
        /// <summary>
        /// Changed through TileState, AdjustTileState or Click_ChangePanelState, each of which then
        /// calls UpdateTileState.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        private EnumComponentID _componentID = EnumComponentID.OVEN;
        /// <summary>
        /// Set only by ResizePanel; until then it holds the enum's default, and GetTileWidth uses
        /// the Large table only when this is Large.
        /// </summary>
        private EnumTileSize _currentTile;
        /// <summary>
        /// Holds the last detector type picked in Click_ChangeDetector. It is not loaded from
        /// BindingData.CurrentKey, so it starts as "" for each new binding.
        /// </summary>
        private string _currentKey = "";

        /// <summary>
        /// Raised only when UpdateTileState is called with fireEvent true, which happens only in
        /// Click_ChangePanelState.
        /// </summary>
        public event EventHandler<ChangedTileStateEventArgs> ChangedTileState;

        public TileFrameUI()
        {
            InitializeComponent();
        }

        public TileFrameData BindingData
        {
            get { return _bindingData; }
            set
            {
                if (value != null)
                {
                    // Detector-frame keys look like "Detector_A" or "AnalogInput_B", combining the
                    // enum name and the port. Each header flag is true when either port is
                    // present.
                    if (value.TileFrameType == TileFrameData.EnumTileFrameType.Detector)
                    {
                        string keyUvLight = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.Detector, EnumModulePort.A);
                        string keyVisible = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.Detector, EnumModulePort.B);
                        _tileHeaderBaseUI.IsContainDetactor = (value.StatusUIList.ContainsKey(keyUvLight) || value.StatusUIList.ContainsKey(keyVisible));

                        keyUvLight = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput, EnumModulePort.A);
                        keyVisible = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput, EnumModulePort.B);
                        _tileHeaderBaseUI.IsContainAnalogInput = (value.StatusUIList.ContainsKey(keyUvLight) || value.StatusUIList.ContainsKey(keyVisible));


                        // PDA entries use the bare type name "PDA" as their key, with no port
                        // suffix.
                        keyUvLight = string.Format("{0}", ChangedDetectorEventArgs.EnumDetectorType.PDA);
                        _tileHeaderBaseUI.IsContainPDA = value.StatusUIList.ContainsKey(keyUvLight);



                        // Enum.IsDefined matches the exact member name, so a CurrentKey such as
                        // "PDA" selects that type in the header. A key such as "Detector_A"
                        // matches nothing, and the header keeps its previous type.
                        if (Enum.IsDefined(typeof(ChangedDetectorEventArgs.EnumDetectorType), value.CurrentKey))
                        {
                            ChangedDetectorEventArgs.EnumDetectorType d =
                                (ChangedDetectorEventArgs.EnumDetectorType)Enum.Parse(typeof(ChangedDetectorEventArgs.EnumDetectorType), value.CurrentKey);
                            _tileHeaderBaseUI.DetectorType = d;
                        }

                    }

                    this._tileHeaderBaseUI.CanShowInstrumentInformation = (0 < value.ActionInstrumentInformationList.Count);
                    //イベントハンドラ削除
                    if (this._bindingData != null)
                    {
                        this._bindingData.ActionStateChanged -= this._bindingData_ActionStateChanged;
                    }

                    this._bindingData = value;    //値変更
                    //イベントハンドラ追加
                    this._bindingData.ActionStateChanged += this._bindingData_ActionStateChanged;

                    this._tileHeaderBaseUI.StandAlone = value.StandAlone;
                    this._tileHeaderBaseUI.ComponentID = this._bindingData.ComponentID;
                    this._tileHeaderBaseUI.ModuleName = value.ModuleName;
                    this._tileHeaderBaseUI.TileState = value.PanelState;
                    this._tileHeaderBaseUI.ShowInstrumentInformationEnabled = value.ShowInstrumentInformationEnabled;
                    this._statusFrameUI.ComponentID = value.ComponentID;
                    this._statusFrameUI.TileFrameType = value.TileFrameType;
                    this._statusFrameUI.StatusUIList = value.StatusUIList;
                    this._statusFrameUI.CurrentKey = value.CurrentKey;
                    // Setting ComponentID runs UpdateHeader, which reads BindingData. It must
                    // therefore come after the assignment at 197, and it replaces the ModuleName
                    // set at 203 with CreateModuleName's result.
                    this.ComponentID = value.ComponentID;
                }
                else
                {
                    // Only the frame is cleared; the header and the previous binding stay as they
                    // were.
                    this._statusFrameUI.StatusUIList = null;
                    this._statusFrameUI.CurrentKey = "";
                }
            }
        }

        void _bindingData_ActionStateChanged(object sender, ActionStateChangedEventArgs e)
        {
            this._tileHeaderBaseUI.ShowInstrumentInformationEnabled = e.IsEbabled;
        }

        /// <summary>
        /// Not stored here. UpdateHeader, UpdateTileState and Click_ChangePort overwrite whatever
        /// is set.
        /// </summary>
        public string ModuleName
        {
            get { return this._tileHeaderBaseUI.ModuleName; }
            set
            {
                this._tileHeaderBaseUI.ModuleName = value;
            }
        }

        public EnumTileState TileState
        {
            get { return _tileState; }
            set
            {
                _tileState = value;
                // Passing false means setting TileState in code never raises ChangedTileState.
                this.UpdateTileState(false);
            }
        }

        public EnumComponentID ComponentID
        {
            get { return _componentID; }
            set
            {
                _componentID = value;
                this.UpdateHeader();
            }
        }

        /// <summary>
        /// If there is no data or the list is empty, the name is cleared. Otherwise the name is
        /// rebuilt, and the port button shows only when more than one status entry exists, so there
        /// is another key to cycle to.
        /// </summary>
        private void UpdateHeader()
        {
            this._tileHeaderBaseUI.ComponentID = this._componentID;
            if (this.BindingData == null || this.BindingData.StatusUIList == null || this.BindingData.StatusUIList.Count == 0)
            {
                this._currentKey = "";
                this._tileHeaderBaseUI.ModuleName = "";
            }
            else
            {
                this._tileHeaderBaseUI.ModuleName = this.CreateModuleName();
                this._tileHeaderBaseUI.ShowChangePortButton(1 < this.BindingData.StatusUIList.Count);
            }
        }

        /// <summary>
        /// Returns the placeholder "module name" when there is no data or no list, and "" when
        /// CurrentKey is not in the list. Otherwise it returns the current tile's tab label. For
        /// example, a PUMP tile with two entries asks GetTabLabel(true), while with one entry it
        /// asks GetTabLabel(false).
        /// </summary>
        public string CreateModuleName()
		{
            if (this.BindingData == null)
            {
                return "module name";
            }
			else
			{
				if (this.BindingData.StatusUIList == null)
				{
					return "module name";
				}
				else if (!this.BindingData.StatusUIList.ContainsKey(this.BindingData.CurrentKey))
				{
                    return "";
				}
				else
				{
					ITilePanelTile tile = this.BindingData.StatusUIList[this.BindingData.CurrentKey] as ITilePanelTile;
					
					bool showID = true;

					// The ID is shown only for pump, sampler, LPGE and SUBCON components, and only
					// when there are several entries to tell apart. Every other component gets
					// false.
					switch (this.BindingData.ComponentID)
					{
						case EnumComponentID.SYSCON:
							showID = false;
						break;

						case EnumComponentID.PUMP:
						case EnumComponentID.BINPUMP:
						case EnumComponentID.SAMPLER:
						case EnumComponentID.SAMPLER2:
						case EnumComponentID.LPGE:
							showID = (1 < this.BindingData.StatusUIList.Count);
						break;

						case EnumComponentID.OVEN:
							showID = false;
						break;

						case EnumComponentID.SUBCON:
							showID = (1 < this.BindingData.StatusUIList.Count);
						break;

						case EnumComponentID.UV:
						case EnumComponentID.UVD2:
						case EnumComponentID.RF:
						case EnumComponentID.RID:
							showID = false;
						break;

						case EnumComponentID.AD:
						case EnumComponentID.PDA:
							showID = false;
						break;

						default:
							showID = false;
						break;
						
					}

                    return tile.GetTabLabel(showID);
				}
			}
		}

        /// <summary>
        /// 引数のタイルの状態と一致するように、フレームの内容を変更します。同時に配下コンポーネントの大きさも調整します。
        /// </summary>
        /// <param name="sender">操作呼び出し元コンポーネント</param>
        /// <param name="senderState">操作呼び出し元コンポーネントの状態</param>
        public void AdjustTileState(TileFrameUI sender, EnumTileState senderState)
        {
            // A tile ignores its own broadcast. Others shrink to Simple when the sender opens
            // Detail, and return to Normal for any other sender state.
            if (sender == this)
            {
                return;
            }

            EnumTileState s = EnumTileState.Normal;
            switch (senderState)
            {
                default:
                case EnumTileState.NonVisible:
                    s = EnumTileState.Normal;
                    break;

                case EnumTileState.Minimize:
                    s = EnumTileState.Normal;
                    break;

                case EnumTileState.Normal:
                    s = EnumTileState.Normal;
                    break;

                case EnumTileState.Simple:
                    s = EnumTileState.Normal;
                    break;

                case EnumTileState.Detail:
                    s = EnumTileState.Simple;
                    break;
            }

            _tileState = s;
            // Passing false here means adjusting a neighbour never raises ChangedTileState again
            // from this tile.
            UpdateTileState(false);
        }

        /// <summary>
        /// Does nothing without bound data. The steps run in this order: width, each status
        /// control's state, PanelState, ModuleName (built from the current key), then the header.
        /// The event comes last, so listeners see the finished state.
        /// </summary>
        private void UpdateTileState(bool fireEvent = false)
        {
            if (this.BindingData == null)
            {
                return;
            }

            // Example: a Large tile in Detail gives 445 plus Padding.Left 5 and Right 0, so the
            // width is 450.
            this.Width = GetTileWidth() + this.Padding.Left + this.Padding.Right;

            try
            {
                // A null list, or an entry that is not an ITilePanelTile, throws
                // NullReferenceException. The catch ends the loop at that point, and the remaining
                // steps still run.
                foreach (UserControl v in this.BindingData.StatusUIList.Values)
                {
                    (v as ITilePanelTile).TileState = this._tileState;
                }
            }
            catch (NullReferenceException)
            {
                // サムネイルはエラーをスルー
            }


            this.BindingData.PanelState = this._tileState;

            this.BindingData.ModuleName = this.CreateModuleName();

            this._tileHeaderBaseUI.TileState = this._tileState;
            this._tileHeaderBaseUI.ModuleName = this.BindingData.ModuleName;

            if ((this.ChangedTileState != null) && (fireEvent == true))
            {
                this.ChangedTileState(this, new ChangedTileStateEventArgs(this.TileState));
            }
        }

        /// <summary>
        /// Width comes from the tile size and state. In the non-Large table, NonVisible and
        /// Minimize keep the 160 default; for example, Normal size in Simple state gives 105.
        /// </summary>
        private int GetTileWidth()
        {
            int w = 160;
            if (this._currentTile == EnumTileSize.Large)
            {
                switch (this.TileState)
                {
                    default:
                    case EnumTileState.NonVisible:
                    case EnumTileState.Minimize:
                        w = 160;
                        break;

                    case EnumTileState.Normal:
                        w = 220;
                        break;

                    case EnumTileState.Simple:
                        w = 145;
                        break;

                    case EnumTileState.Detail:
                        w = 445;
                        break;
                }
            }
            else
            {
                switch (this.TileState)
                {
                    case EnumTileState.Normal:
                        w = 160;
                        break;

                    case EnumTileState.Simple:
                        w = 105;
                        break;

                    case EnumTileState.Detail:
                        w = 325;
                        break;
                }
            }
            return w;
        }

        /// <summary>
        /// Normal and Simple open Detail, and every other state returns to Normal. Passing true
        /// raises ChangedTileState so owners can call AdjustTileState on the other tiles.
        /// </summary>
        private void Click_ChangePanelState(object sender, EventArgs e)
        {

            EnumTileState state = EnumTileState.Normal;

            switch (this._tileState)
            {
                default:
                case EnumTileState.NonVisible:
                case EnumTileState.Minimize:
                case EnumTileState.Detail:
                    state = EnumTileState.Normal;
                    break;

                case EnumTileState.Normal:
                    state = EnumTileState.Detail;
                    break;

                case EnumTileState.Simple:
                    state = EnumTileState.Detail;
                    break;
            }

            this._tileState = state;
            this.UpdateTileState(true);
        }

        private void Click_ChangeDetector(object sender, ChangedDetectorEventArgs e)
        {
            // For non-PDA types, the request is accepted if either port's key exists. For PDA,
            // only the bare "PDA" key matters, since "PDA_B" is built but not expected in the
            // list.
            string key = string.Format("{0}_{1}", e.DetectorType, EnumModulePort.A);
            string keyVisible = string.Format("{0}_{1}", e.DetectorType, EnumModulePort.B);

            if (e.DetectorType == ChangedDetectorEventArgs.EnumDetectorType.PDA)
            {
                key = string.Format("{0}", e.DetectorType);
            }


            if (!this.BindingData.StatusUIList.Keys.Contains(key) && !this.BindingData.StatusUIList.Keys.Contains(keyVisible))
            {
                return;
            }


            // Because _currentKey starts as "" for each binding, the first pick of an
            // already-shown type is not skipped.
            if (e.DetectorType.ToString() == this._currentKey)
            {
                return;
            }

            // CurrentKey becomes the bare type name, for example "AnalogInput", which is the form
            // the BindingData setter parses back into the header.
            _currentKey = e.DetectorType.ToString();
            this.BindingData.CurrentKey = _currentKey;

            this._statusFrameUI.CurrentKey = _currentKey;
            this._tileHeaderBaseUI.DetectorType = e.DetectorType;

        }

        /// <summary>
        /// Moves to the next key in list order and refreshes the frame. Name-building errors are
        /// swallowed, so the port still changes even if the header label does not.
        /// </summary>
        private void Click_ChangePort(object sender, EventArgs e)
        {
            string nextKey = this.GetNextKey();

            this.BindingData.CurrentKey = nextKey;
            this._statusFrameUI.CurrentKey = this.BindingData.CurrentKey;


            try
            {
                this.BindingData.ModuleName = this.CreateModuleName();
                this._tileHeaderBaseUI.ModuleName = this.BindingData.ModuleName;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// FindIndex gives -1 when CurrentKey is absent, so the first key is chosen. For example,
        /// with three keys and the current one at index 2, the index becomes 3 and wraps to 0. The
        /// list must hold at least one key.
        /// </summary>
        private string GetNextKey()
        {
            int index = this.BindingData.StatusUIList.Keys.ToList().FindIndex(m => m == this.BindingData.CurrentKey);
            index++;

            if (this.BindingData.StatusUIList.Count <= index)
            {
                index = 0;
            }

            return this.BindingData.StatusUIList.Keys.ToArray()[index];
        }

        private void Click_ShowInstrumentInformation(object sender, EventArgs e)
        {
            // Uses the field directly and relies on a binding having been set before the header
            // button is clicked.
            this._bindingData.ShowInstrumentInformation();
        }

        /// <summary>
        /// The size is stored before UpdateTileState runs, so the width is taken from the matching
        /// table. The heights sum to 19+151=170 for Normal and 25+211=236 for Large; any other size
        /// leaves the heights unchanged.
        /// </summary>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            this._currentTile = panelSize;
            this._tileHeaderBaseUI.ResizePanel(panelSize, false);
            this._statusFrameUI.ResizePanel(panelSize);
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this._ultraPanelHeader.Height = 19;
                    this._ultraPanelUI.Height = 151;
                    this.Height = this._ultraPanelHeader.Height + this._ultraPanelUI.Height;
                    break;

                case EnumTileSize.Large:
                    this._ultraPanelHeader.Height = 25;
                    this._ultraPanelUI.Height = 211;
                    this.Height = this._ultraPanelHeader.Height + this._ultraPanelUI.Height;
                    break;
            }
            this.UpdateTileState();
        }
    
    }
}
