using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Autosampler.Report;
using NamedStrings = Calvetix.LCDriver.CBM20A.Autosampler.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Tiles
{
    /// <summary>
    /// Base of the autosampler status tiles. Every tile shows the TileData set into BindingSource,
    /// one caption and value per row, and hands clicks on a value or button to the StatusUI that
    /// hosts it.
    /// </summary>
    public class TileBase : UserControl
    {
        private static readonly TypeToNameService_RackPlate _rackNames = new TypeToNameService_RackPlate();

        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private INotifyPropertyChanged _source;

        /// <summary>
        /// StatusUIクラス
        /// </summary>
        protected StatusUI _statusUI;

        public TileBase()
        {
            _table.ColumnCount = 2;
            _table.AutoSize = true;
            _table.Dock = DockStyle.Fill;
            this.Controls.Add(_table);
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.FromArgb(222, 224, 227);
            // The display follows every change the data reports, including those made after the
            // data was set.
            _bindingSource.DataSourceChanged += (s, e) =>
            {
                if (_source != null) _source.PropertyChanged -= OnSourceChanged;
                _source = _bindingSource.DataSource as INotifyPropertyChanged;
                if (_source != null) _source.PropertyChanged += OnSourceChanged;
            };
        }

        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }

        /// <summary>
        /// StatusUIの設定
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            // Passing null stops the tile from forwarding clicks.
            this._statusUI = statusUI;
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => _bindingSource.ResetBindings(false)));
                return;
            }
            _bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Adds a row showing the TileData property; a click on the value goes to onClick. With a
        /// visibleProperty the row shows only while that TileData flag is true.
        /// </summary>
        protected Label AddField(string caption, string property, Action<StatusUI> onClick, string visibleProperty = null)
        {
            Label value = new Label();
            value.AutoSize = true;
            value.Name = property;
            value.DataBindings.Add(new Binding("Text", _bindingSource, property, true, DataSourceUpdateMode.Never));
            AddRow(caption, value, onClick, visibleProperty);
            return value;
        }

        /// <summary>
        /// Adds a rack (or changer stack) row: the TileData code is shown by its rack or plate name,
        /// or by the code itself when it has no name; -1 (no status yet) shows nothing.
        /// </summary>
        protected void AddRackField(string caption, string property, Func<int, string> rackName, string visibleProperty = null)
        {
            Label value = AddField(caption, property, null, visibleProperty);
            value.DataBindings[0].Format += (s, e) =>
            {
                if (!(e.Value is int)) return;
                int code = (int)e.Value;
                string name = rackName(code);
                e.Value = (code < 0) ? string.Empty : (string.IsNullOrEmpty(name) ? code.ToString() : name);
            };
        }

        /// <summary>
        /// Adds a cooler switch: it shows the TileData flag onProperty, is enabled by
        /// CanDirectControl and hands a click to StatusUI, which decides what to send.
        /// </summary>
        protected void AddCoolerSwitch(string text, string onProperty, Action<StatusUI> onClick, string visibleProperty = null)
        {
            CheckBox coolerOn = new CheckBox();
            coolerOn.Appearance = Appearance.Button;
            coolerOn.AutoCheck = false;
            coolerOn.AutoSize = true;
            coolerOn.Name = onProperty;
            coolerOn.Text = text;
            coolerOn.DataBindings.Add(new Binding("Checked", _bindingSource, onProperty, true, DataSourceUpdateMode.Never));
            coolerOn.DataBindings.Add(new Binding("Enabled", _bindingSource, "CanDirectControl", true, DataSourceUpdateMode.Never));
            AddRow(string.Empty, coolerOn, onClick, visibleProperty);
        }

        /// <summary>
        /// Adds the purge and rinse buttons, enabled by PurgeButton_Enabled and RinseButton_Enabled.
        /// </summary>
        protected void AddPurgeRinseButtons()
        {
            foreach (KeyValuePair<string, Action<StatusUI>> command in new[] {
                new KeyValuePair<string, Action<StatusUI>>("Purge", ui => ui.buttonPurge_Click()),
                new KeyValuePair<string, Action<StatusUI>>("Rinse", ui => ui.buttonRinse_Click()) })
            {
                Button button = new Button();
                button.AutoSize = true;
                button.Name = command.Key;
                button.Text = command.Key;
                button.DataBindings.Add(new Binding("Enabled", _bindingSource, command.Key + "Button_Enabled", true, DataSourceUpdateMode.Never));
                AddRow(string.Empty, button, command.Value, null);
            }
        }

        /// <summary>Name of a sampler rack code (changer rack included); 0xFC is no rack.</summary>
        protected static string RackName(int code)
        {
            return (code == 0xFC) ? Properties.Resources.RackName_NONE : _rackNames.GetName("SamplerRack", code);
        }

        /// <summary>Name of a changer stack plate code.</summary>
        protected static string StackName(int code)
        {
            return _rackNames.GetName("Stack", code);
        }

        /// <summary>Name of a rack code of the SIL-30AC MP (rack L, M, R).</summary>
        protected static string MPRackName(int code)
        {
            switch (code)
            {
                case SILRack.RACKID_30ACMP_1P5ML: return Properties.Resources.RackName_MP_1P5ML;
                case SILRack.RACKID_30ACMP_MTP96: return Properties.Resources.RackName_MP_MTP96;
                case SILRack.RACKID_30ACMP_MTP384: return Properties.Resources.RackName_MP_MTP384;
                case SILRack.RACKID_30ACMP_DWP96: return Properties.Resources.RackName_MP_DWP96;
                case SILRack.RACKID_30ACMP_DWP384: return Properties.Resources.RackName_MP_DWP384;
                case SILRack.RACKID_30ACMP_NONE: return Properties.Resources.RackName_MP_NONE;
                default: return string.Empty;
            }
        }

        private void AddRow(string caption, Control value, Action<StatusUI> onClick, string visibleProperty)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;
            if (visibleProperty != null)
            {
                label.DataBindings.Add(new Binding("Visible", _bindingSource, visibleProperty, true, DataSourceUpdateMode.Never));
                value.DataBindings.Add(new Binding("Visible", _bindingSource, visibleProperty, true, DataSourceUpdateMode.Never));
            }
            _table.Controls.Add(label, 0, _table.RowCount);
            _table.Controls.Add(value, 1, _table.RowCount);
            _table.RowCount++;
            if (onClick != null)
            {
                value.Click += (s, e) => { if (_statusUI != null) onClick(_statusUI); };
            }
        }
    }
}
