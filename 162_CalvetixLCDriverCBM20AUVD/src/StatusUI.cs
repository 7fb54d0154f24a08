/*
 * Shows a UV detector status tile as seven caption and value lines stacked in one flow panel. Each
 * value label is bound to a property of a single TileData instance. The host passes configuration
 * and status XML to SetConfigSettings and SetDeviceStatus, which parse it and hand the result to
 * TileData. TileData's change notification makes the tile read every binding again. TileData
 * reaches the host through DoDriverRequest, which forwards to the DriverRequest event. Whether the
 * tile offers control depends on a RequestResponse subscriber being present and the power not
 * going down; SetDeviceStatus and IsPowerDown both recompute it.
 */
using System.Windows.Forms;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UV detector status tile of the unified status (created there by class name): model, lamp,
    /// wavelengths, signals and cell temperature, bound to TileData, which builds them from the
    /// configuration and the device status.
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
    {
        private ITilePanel _tilePanel;
        private EnumTileSize _tileSize = EnumTileSize.Normal;
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// One instance serves every binding and the driver-request delegate, so replacing it would
        /// detach all the labels.
        /// </summary>
        private TileData _tileData = new TileData();
        /// <summary>
        /// Stays null until a configuration parses, and GetTabLabel falls back to ComponentName.DET
        /// in that case.
        /// </summary>
        private ConfigData _configData;
        private bool _isPowerDown;
        private FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public StatusUI()
        {
            // TileData calls this delegate to request driver data from the host through the
            // DriverRequest event.
            _tileData.DriverRequestDelegate = new DriverRequestDelegate(this.DoDriverRequest);
            AddValue("Model", "ModelName", null);
            AddValue("Lamp", "LampMode", null);
            AddValue("Ch1 [nm]", "Wavelength1", null);
            AddValue("Ch1 [AU]", "Signal1", null);
            // Both Ch2 lines also bind Visible to Ch2_Visible, so TileData decides whether the
            // second channel is shown.
            AddValue("Ch2 [nm]", "Wavelength2", "Ch2_Visible");
            AddValue("Ch2 [AU]", "Signal2", "Ch2_Visible");
            AddValue("Cell [C]", "CellTemp", null);
            this.Controls.Add(_panel);
            // TileData reports every change at once (no property name): read all values again.
            _tileData.PropertyChanged += (sender, e) => ReadValues(_panel);
            this.Size = new System.Drawing.Size(220, 180);
        }

        /// <summary>One line "caption value"; the value (and the line's visibility) follow TileData.</summary>
        private void AddValue(string caption, string property, string visibleProperty)
        {
            // The line is named after its property, for example "Wavelength1".
            FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true, Name = property };
            line.Controls.Add(new Label { Text = caption, Width = 70 });
            Label value = new Label { Name = "Value", Width = 120 };
            // Formatting is on and the update mode is Never, so the label only shows TileData's
            // value and never writes back to it.
            value.DataBindings.Add("Text", _tileData, property, true, DataSourceUpdateMode.Never);
            line.Controls.Add(value);
            if (visibleProperty != null)
            {
                line.DataBindings.Add("Visible", _tileData, visibleProperty, true, DataSourceUpdateMode.Never);
            }
            _panel.Controls.Add(line);
        }

        private static void ReadValues(Control parent)
        {
            // The walk is recursive: the panel, then each line with its optional Visible binding,
            // then each label with its Text binding. That makes nine ReadValue calls for the seven
            // lines.
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
                ReadValues(control);
            }
        }

        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // With no subscriber the tile returns null, not an empty array.
            if (this.DriverRequest == null) return null;
            IUCDriverRequest[] driverRequest = null;
            // The handler fills the array through ref; if it leaves the array unset, the result is
            // null.
            this.DriverRequest(identifiers, ref driverRequest);
            return driverRequest;
        }

        #region IUCUIStatusControl

        /// <summary>Unreadable configuration is ignored.</summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object obj;
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj)) return;
            // "as" yields null for any other object type, and that null is still passed on and
            // clears the stored configuration.
            _configData = obj as ConfigData;
            _tileData.SetConfigData(_configData);
        }

        /// <summary>Unreadable status is ignored and the last status stays on screen.</summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            object obj;
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj)) return;
            // Control is recomputed before the status is handed over, so TileData builds its
            // values with the current state; with no RequestResponse subscriber it is false.
            _tileData.HasControl = this.RequestResponse != null && !_isPowerDown;
            _tileData.SetStatusData(obj as StatusData);
        }

        public void ShowHelp()
        {
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region ITilePanelTile

        /// <summary>While the power goes down the tile offers no direct control.</summary>
        public bool IsPowerDown
        {
            set
            {
                _isPowerDown = value;
                // This uses the same rule as SetDeviceStatus; for example, powering down sets
                // HasControl to false even while a subscriber is present.
                _tileData.HasControl = this.RequestResponse != null && !_isPowerDown;
            }
        }

        public bool IsSingleDetector { get; set; }

        /// <summary>A hidden tile (NonVisible) is not shown.</summary>
        public EnumTileState TileState
        {
            get { return _tileState; }
            set
            {
                _tileState = value;
                // Every state except NonVisible leaves the control visible.
                this.Visible = (value != EnumTileState.NonVisible);
            }
        }

        public EnumTileSize TileSize
        {
            get { return _tileSize; }
            set { _tileSize = value; }
        }

        public void SetTilePanel(ITilePanel tilePanel)
        {
            _tilePanel = tilePanel;
        }

        public string GetTabLabel(bool isMulti)
        {
            // The label does not depend on isMulti.
            return _configData != null ? _configData.GetTabLabel() : ComponentName.DET;
        }

        public void TileDisposed()
        {
            // When the panel drops the tile, the tile disposes itself, including its panel and
            // labels.
            this.Dispose();
        }

        #endregion
    }
}
