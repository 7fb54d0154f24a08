using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Unified status tile frame data.
    /// </summary>
    [Serializable]
    public class TileFrameData
    {
        /// <summary>
        /// Tile frame type.
        /// </summary>
        public enum EnumTileFrameType
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown,
            /// <summary>
            /// Base frame tile
            /// </summary>
            Base,
            /// <summary>
            /// Page frame tile
            /// </summary>
            Page,
            /// <summary>
            /// Detector frame tile
            /// </summary>
            Detector
        }

        /// <summary>
        /// ID of the component.
        /// </summary>
        [NotifyParentProperty(true)]
        public EnumComponentID ComponentID { get { return this._componentID; } set { this._componentID = value; } }

        /// <summary>
        /// The model's name of component.
        /// </summary>
        [NotifyParentProperty(true)]
        public string ModuleName { get; set; }

        /// <summary>
        /// Tile's type.
        /// </summary>
        [NotifyParentProperty(true)]
        public EnumTileFrameType TileFrameType { get; set; }

        /// <summary>
        /// Tile's state.
        /// </summary>
        [NotifyParentProperty(true)]
        public EnumTileState PanelState { get; set; }

        /// <summary>
        /// Instrument status infomations.
        /// </summary>
        public Dictionary<string, UserControl> StatusUIList { get; set; }

        /// <summary>
        /// Instrument actions.
        /// </summary>
        public Dictionary<string, IUCGenericItemUI> ActionInstrumentInformationList { get; set; }

        /// <summary>
        /// Current key(the name of component instance) of status informations.
        /// </summary>
        [NotifyParentProperty(true)]
        public string CurrentKey { get; set; }

        /// <summary>
        /// Gets or sets the tile belong to standalone frame.
        /// </summary>
        /// <value>
        /// The stand alone.
        /// </value>
        public bool StandAlone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show instrument information enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show instrument information enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowInstrumentInformationEnabled { get; set; }

        /// <summary>
        /// Gets the priority.(the order of tile)
        /// </summary>
        /// <param name="componentID">The component identifier.</param>
        /// <returns> priority</returns>
        public static int GetPriority(EnumComponentID componentID)
        {
            // Lower values come first. Base (-1) precedes everything, and any ID not listed gets 6
            // and goes last. Equal values, such as the five pumps, leave their relative order to
            // the sort that uses this.
            int result = 0;

            switch (componentID)
            {
                case EnumComponentID.SYSCON:
                    result = -1;
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.BINPUMP:
                    result = 1;
                    break;
                case EnumComponentID.SUBCON:
                    result = 2;
                    break;
                case EnumComponentID.SAMPLER:
                    result = 3;
                    break;
                case EnumComponentID.AD:
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.PDA:
                    result = 4;
                    break;
                case EnumComponentID.OVEN:
                    result = 5;
                    break;
                default:
                    result = 6;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Tile's key.
        /// </summary>
        /// <param name="componentID">Component ID of the instrument.</param>
        /// <param name="port">Port of the instrument.</param>
        /// <param name="isContainsPort">if set to <c>true</c> [is contains port].</param>
        /// <returns>Tile's key.</returns>
        public static string GetKey(EnumComponentID componentID, EnumModulePort port, bool isContainsPort = true)
        {
            // Examples: Base gives "Base". A pump, autoinjector or temperature controller gives
            // just the port name. A detector gives "Detector_" plus the port name, or "Detector"
            // when the port is excluded.
            string key = "";
            switch (componentID)
            {
                case EnumComponentID.SYSCON:
                case EnumComponentID.SUBCON:
                    key = componentID.ToString();
                    break;
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.BINPUMP:
                    // The key depends only on the port, so two of these components on the same
                    // port produce the same key.
                    key = port.ToString();
                    break;
                case EnumComponentID.SAMPLER:
                    key = port.ToString();
                    break;
                case EnumComponentID.OVEN:
                    key = port.ToString();
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                    if (isContainsPort)
                    {
                        key = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.Detector, port);
                    }
                    else
                    {
                        // Without the port, DetectorA and DetectorB share one key.
                        key = string.Format("{0}", ChangedDetectorEventArgs.EnumDetectorType.Detector);
                    }
                    break;
                case EnumComponentID.AD:
                    if (isContainsPort)
                    {
                        key = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput, port);
                    }
                    else
                    {
                        key = string.Format("{0}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput);
                    }
                    break;
                default:
                    // Unlisted components use their ID name, so the port plays no part in their
                    // key.
                    key = componentID.ToString();
                    break;
            }

            return key;
        }

        /// <summary>
        /// Unified Status tile action's changed event.
        /// </summary>
        public event EventHandler<ActionStateChangedEventArgs> ActionStateChanged;

        /// <summary>
        /// Component's ID.
        /// </summary>
        private EnumComponentID _componentID = EnumComponentID.SYSCON;

        /// <summary>
        /// Initializes a new instance of the <see cref="TileFrameData"/> class.
        /// </summary>
        public TileFrameData()
        {
            // Overrides the field's Base default, so a newly built instance reports Page.
            this.ComponentID = EnumComponentID.SUBCON;
            // Both dictionaries exist after construction; they are null only if a caller assigns
            // null.
            this.StatusUIList = new Dictionary<string, UserControl>();
            this.ActionInstrumentInformationList = new Dictionary<string, IUCGenericItemUI>();
            this.StandAlone = false;
        }

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <returns> piority.</returns>
        public int GetPriority()
        {
            return GetPriority(this.ComponentID);
        }

        #region Function

        /// <summary>
        /// Shows the instrument information.
        /// </summary>
        internal void ShowInstrumentInformation()
        {
            // Only the entry stored under "PDA" can be shown. Other entries only count toward the
            // enabled flag.
            if (this.ActionInstrumentInformationList.ContainsKey("PDA") == false)
            {
                // Cleared directly, so ActionStateChanged is not raised here.
                this.ShowInstrumentInformationEnabled = false;
                return;
            }

            IUCGenericItemUI showAboutMenuItem = this.ActionInstrumentInformationList["PDA"];
            this.ExecuteShowUIAction(showAboutMenuItem);
        }

        /// <summary>
        /// Executes the show UI action.
        /// </summary>
        /// <param name="action">The action.</param>
        private void ExecuteShowUIAction(IUCGenericItemUI action)
        {
            if (action == null)
            {
                return;
            }

            // if disabled do nothings.
            if (action.Enabled == false)
            {
                return;
            }

            // Actions in the NonModal mode open no dialog here.
            if (action.Mode == EUIMode.NonModal)
            {
                return;
            }

            IActionFrameUI actionframeCs = new ActionFrameUI();

            actionframeCs.AddControl(action, "");

            // A frame that cannot show is disposed at once to release its form.
            if (actionframeCs.CanShow == false)
            {
                actionframeCs.DisposeForm();
                return;
            }

            // Only Modal actions are shown here.
            if (action.Mode == EUIMode.Modal)
            {
                // Modal mode only,modal form
                actionframeCs.ShowModal();
            }
        }

        /// <summary>
        /// Adds the action about statement information.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="actionUI">The action UI.</param>
        internal void AddActionInstrumentInformation(string key, IUCGenericItemUI actionUI)
        {
            // A duplicate key makes Add throw before the handlers are attached, so the existing
            // entry keeps its single subscription.
            this.ActionInstrumentInformationList.Add(key, actionUI);
            actionUI.Changed += this.actionUI_Changed;
            actionUI.Close += this.actionUI_Close;

            // Recomputes at once so that an already enabled action enables the tile without
            // waiting for its first Changed callback.
            this.actionUI_Changed();
        }

        /// <summary>
        /// Handles the Close event of the action UI.
        /// </summary>
        private void actionUI_Close()
        {
        }

        /// <summary>
        /// CallBack to check every action's state that should be updated.
        /// </summary>
        public void actionUI_Changed()
        {
            // 有一個 Action 存在，則介面就啟用。
            bool enabled = false;
            // A single enabled action is enough. An empty list, or one with every action disabled,
            // leaves the flag false.
            foreach (KeyValuePair<string, IUCGenericItemUI> item in this.ActionInstrumentInformationList)
            {
                if (item.Value.Enabled == false)
                {
                    continue;
                }

                enabled = true;
                break;
            }

            // Raises ActionStateChanged only when the flag actually flips, so repeated callbacks
            // with no effect send no notification.
            if (this.ShowInstrumentInformationEnabled == enabled)
            {
                return;
            }

            this.ShowInstrumentInformationEnabled = enabled;

            if (this.ActionStateChanged != null)
            {
                this.ActionStateChanged(this, new ActionStateChangedEventArgs(StatusTileAction.EnumCommnadType.Activate, this.ShowInstrumentInformationEnabled));
            }
        }

        #endregion Function
    }
}
