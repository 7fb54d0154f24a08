using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NamedStrings = Calvetix.LCDriver.CBM20A.Oven.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.Oven.Tiles
{
    /// <summary>
    /// Base of the oven status tiles. Every tile shows the TileData set into BindingSource, one
    /// caption and value per row, and hands clicks on a value to the StatusUI that hosts it.
    /// </summary>
    public class TileBase : UserControl
    {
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
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => _bindingSource.ResetBindings(false)));
                return;
            }
            _bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Adds a row showing the TileData property; a click on the value goes to onClick.
        /// </summary>
        protected Label AddField(string caption, string property, Action<StatusUI> onClick)
        {
            Label value = new Label();
            value.AutoSize = true;
            value.Name = property;
            value.DataBindings.Add(new Binding("Text", _bindingSource, property, true, DataSourceUpdateMode.Never));
            AddRow(caption, value, onClick);
            return value;
        }

        /// <summary>
        /// Adds the oven switch: it shows OvenOn, is enabled by OvenOn_Enabled and hands a click
        /// to StatusUI, which decides whether to switch on or off.
        /// </summary>
        protected void AddOvenSwitch()
        {
            CheckBox ovenOn = new CheckBox();
            ovenOn.Appearance = Appearance.Button;
            ovenOn.AutoCheck = false;
            ovenOn.AutoSize = true;
            ovenOn.Name = "OvenOn";
            ovenOn.Text = NamedStrings.DESC_OvenOn;
            ovenOn.DataBindings.Add(new Binding("Checked", _bindingSource, "OvenOn", true, DataSourceUpdateMode.Never));
            ovenOn.DataBindings.Add(new Binding("Enabled", _bindingSource, "OvenOn_Enabled", true, DataSourceUpdateMode.Never));
            AddRow(string.Empty, ovenOn, ui => ui.statusOvenOn_Click());
        }

        /// <summary>
        /// Adds the rows of both valves and, when column settings are used, the current column.
        /// A valve that is not installed shows no position.
        /// </summary>
        protected void AddValveFields()
        {
            foreach (Label position in new[] {
                AddField(NamedStrings.DESC_ValveL_Position, "ValveL_Position", ui => ui.valveControl_ValveL_Click()),
                AddField(NamedStrings.DESC_ValveR_Position, "ValveR_Position", ui => ui.valveControl_ValveR_Click()) })
            {
                position.DataBindings[0].Format += (s, e) => { if (e.Value is int && (int)e.Value < 0) e.Value = string.Empty; };
            }
            AddField(string.Empty, "ColumnNickname", ui => ui.valveControl_Column_Click());
        }

        private void AddRow(string caption, Control value, Action<StatusUI> onClick)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;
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
