/*
 * Shows a detector's live values as a small status tile, driven by the host through the
 * status-control interface. The constructor builds five caption/value lines once, and later only
 * their texts and visibility change. SetConfigSettings keeps the parsed configuration, which picks
 * the intensity unit and the tab label. SetDeviceStatus parses each status and, if it is readable,
 * copies its values into the labels. So the configuration should arrive before the first status,
 * or signals show the volt unit.
 */
using System.Windows.Forms;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UV detector status tile of the unified status (created there by class name): wavelengths
    /// and signals of the channels (the second only in dual-wavelength mode) and the cell
    /// temperature, read from the configuration and the device status.
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
    {
        private ITilePanel _tilePanel;
        private EnumTileSize _tileSize = EnumTileSize.Normal;
        private EnumTileState _tileState = EnumTileState.Normal;
        private ConfigData _configData;
        /// <summary>
        /// Top-down flow stacks the lines in the order AddValue is called below. Each line is its
        /// own panel, and that panel's visibility is what hides the second channel.
        /// </summary>
        private FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private Label _wavelength1, _signal1, _wavelength2, _signal2, _cellTemp;

        public StatusUI()
        {
            // The second channel's lines are built even in single-wavelength mode. SetStatusData
            // hides them by status.
            _wavelength1 = AddValue(Properties.Resources.StatusUI_Parameter_Ch1 + " [nm]", "Wavelength1");
            _signal1 = AddValue(Properties.Resources.StatusUI_Parameter_Ch1, "Signal1");
            _wavelength2 = AddValue(Properties.Resources.StatusUI_Parameter_Ch2 + " [nm]", "Wavelength2");
            _signal2 = AddValue(Properties.Resources.StatusUI_Parameter_Ch2, "Signal2");
            _cellTemp = AddValue("Cell [C]", "CellTemperature");
            this.Controls.Add(_panel);
            this.Size = new System.Drawing.Size(220, 140);
        }

        /// <summary>One line "caption value"; the value label is named after the status value it shows.</summary>
        private Label AddValue(string caption, string name)
        {
            // A line panel keeps the default left-to-right flow, so each caption (70 px) sits
            // directly beside its value (120 px).
            FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true };
            line.Controls.Add(new Label { Text = caption, Width = 70 });
            // Only the value label is returned and kept in a field. The caption label is never
            // changed after construction.
            Label value = new Label { Name = name, Width = 120 };
            line.Controls.Add(value);
            _panel.Controls.Add(line);
            return value;
        }

        private void SetStatusData(StatusData data)
        {
            // Absorbance units are used only when a configuration is held and asks for them.
            // Before any configuration, or after a parse that produced no ConfigData, signals get
            // the volt unit.
            string unit = (_configData != null && _configData.IntensityUnit == EnumUnitType.Unit_AU) ? Properties.Resources.IntensityUnit_AU : Properties.Resources.IntensityUnit_Volt;
            // "F0" rounds to whole nanometres, for example 254.4 becomes "254". Signals use four
            // decimals, for example 0.123456 becomes "0.1235". The decimal separator follows the
            // current culture.
            _wavelength1.Text = data.Wavelength1.ToString("F0");
            _signal1.Text = data.Signal1.ToString("F4") + " " + unit;
            // The second-channel texts are written even while hidden, so switching to dual mode
            // shows current values at once.
            _wavelength2.Text = data.Wavelength2.ToString("F0");
            _signal2.Text = data.Signal2.ToString("F4") + " " + unit;
            // The second channel exists only in dual-wavelength mode.
            _wavelength2.Parent.Visible = _signal2.Parent.Visible = data.WavelengthMode;
            // With temperature control off, the Off text replaces the number, for example 40.04
            // would otherwise show as "40.0".
            _cellTemp.Text = data.UseTemperatureControl ? data.CellTemperature_Actual.ToString("F1") : Properties.Resources.CellTempCtrl_Off;
        }

        #region IUCUIStatusControl

        /// <summary>Unreadable configuration is ignored.</summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object parsed;
            // When parsing fails, the earlier configuration stays.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out parsed)) return;
            // A successful parse that is not a ConfigData clears the configuration, and unit and
            // tab label fall back to their defaults.
            _configData = parsed as ConfigData;
        }

        /// <summary>Unreadable status is ignored and the last status stays on screen.</summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            object parsed;
            // A parse that succeeds with another type is ignored as well.
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out parsed) || !(parsed is StatusData)) return;
            SetStatusData((StatusData)parsed);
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

        public EnumTileState TileState
        {
            get { return _tileState; }
            set { _tileState = value; }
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
            // Before a configuration is held, the tab shows the generic detector name, whatever
            // isMulti is.
            return _configData != null ? _configData.GetTabLabel() : ComponentName.DET;
        }

        public void TileDisposed()
        {
            // Disposing the control also disposes its child panels and labels.
            this.Dispose();
        }

        #endregion
    }
}
