using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.Analog.Tiles
{
    /// <summary>
    /// Base of every tile. It gives StatusUI a BindingSource to point at the shared TileData and a
    /// back-reference for button clicks. A tile shows the model name and the signal (mV); the
    /// Normal and Detail layouts add the Zero and Free buttons, enabled while CanDirectControl
    /// holds. The L_ tiles are the large layouts.
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>
        /// 基本コントロール（null until SetStatusUI; clicks are dropped until then）
        /// </summary>
        protected StatusUI _statusUI;

        private readonly BindingSource _bindingSource = new BindingSource();
        private INotifyPropertyChanged _data;

        protected TileBase(bool withButtons, bool large)
        {
            // The type is the binding schema until StatusUI sets the TileData instance.
            _bindingSource.DataSource = typeof(TileData);
            _bindingSource.DataSourceChanged += OnDataSourceChanged;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Dock = DockStyle.Fill;
            this.Font = new Font(this.Font.FontFamily, large ? 12F : 9F);
            int line = large ? 30 : 22;

            AddLabel("ModelName", 0, line);
            AddLabel("Signal", line, line);
            Label unit = new Label { Text = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV, Location = new Point(large ? 160 : 110, line), AutoSize = true };
            this.Controls.Add(unit);

            if (withButtons)
            {
                AddButton(Properties.Resources.Action_Name_Zero, 2 * line, 0, delegate { if (_statusUI != null) _statusUI.buttonZero_Click(); });
                AddButton(Properties.Resources.Action_Name_Free, 2 * line, large ? 120 : 90, delegate { if (_statusUI != null) _statusUI.buttonFree_Click(); });
            }
        }

        /// <summary>
        /// Each change of the data refreshes the bindings, whether or not the binding runtime
        /// follows named PropertyChanged notifications of a plain object.
        /// </summary>
        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (_data != null)
            {
                _data.PropertyChanged -= OnDataPropertyChanged;
            }
            _data = _bindingSource.DataSource as INotifyPropertyChanged;
            if (_data != null)
            {
                _data.PropertyChanged += OnDataPropertyChanged;
            }
        }

        private void OnDataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (Control control in this.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
            }
        }

        private void AddLabel(string member, int top, int height)
        {
            Label label = new Label { Name = "label" + member, Location = new Point(0, top), Size = new Size(this.Width, height) };
            label.DataBindings.Add("Text", _bindingSource, member, true, DataSourceUpdateMode.Never);
            this.Controls.Add(label);
        }

        private void AddButton(string text, int top, int left, EventHandler click)
        {
            Button button = new Button { Name = "button" + text.Replace(" ", ""), Text = text, Location = new Point(left, top), AutoSize = true };
            button.DataBindings.Add("Enabled", _bindingSource, "CanDirectControl", true, DataSourceUpdateMode.Never);
            button.Click += click;
            this.Controls.Add(button);
        }

        /// <summary>
        /// StatusUI replaces the DataSource with its TileData.
        /// </summary>
        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }

        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_data != null)
                {
                    _data.PropertyChanged -= OnDataPropertyChanged;
                }
                _bindingSource.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class AnalogNormalTile : TileBase { public AnalogNormalTile() : base(true, false) { } }

    public class AnalogSimpleTile : TileBase { public AnalogSimpleTile() : base(false, false) { } }

    public class AnalogDetailTile : TileBase { public AnalogDetailTile() : base(true, false) { } }

    public class L_AnalogNormalTile : TileBase { public L_AnalogNormalTile() : base(true, true) { } }

    public class L_AnalogSimpleTile : TileBase { public L_AnalogSimpleTile() : base(false, true) { } }

    public class L_AnalogDetailTile : TileBase { public L_AnalogDetailTile() : base(true, true) { } }
}
