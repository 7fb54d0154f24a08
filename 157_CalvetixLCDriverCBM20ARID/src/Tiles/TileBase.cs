using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.RID.Tiles
{
    /// <summary>
    /// Base of every tile. It gives StatusUI a BindingSource to point at the shared TileData and a
    /// back-reference for clicks. Every tile shows the model name and the refractive index; the
    /// Normal and Detail layouts add the balance, the cell temperature and the Zero and Balance
    /// buttons, the Detail layout the cell temperature setting (a click opens its setting panel)
    /// and the Purge and Auto Purge buttons. The L_ tiles are the large layouts.
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>基本コントロール（null until SetStatusUI; clicks are dropped until then）</summary>
        protected StatusUI _statusUI;

        private readonly BindingSource _bindingSource = new BindingSource();
        private INotifyPropertyChanged _data;
        private readonly int _line;
        private int _top;

        protected TileBase(bool normal, bool detail, bool large)
        {
            // The type is the binding schema until StatusUI sets the TileData instance.
            _bindingSource.DataSource = typeof(TileData);
            _bindingSource.DataSourceChanged += OnDataSourceChanged;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Dock = DockStyle.Fill;
            this.Font = new Font(this.Font.FontFamily, large ? 12F : 8F);
            _line = large ? 26 : 18;

            AddLabel("ModelName", null, null);
            AddLabel("RefractiveIndex", Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uRIU, null);
            if (normal)
            {
                AddLabel("Balance", null, null);
                AddLabel("CellTemperature", Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius, null);
            }
            if (detail)
            {
                AddLabel("CellTemperatureCtrl", Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius,
                    delegate(object sender, EventArgs e) { if (_statusUI != null) _statusUI.Temp_Click(sender, e); });
            }
            int left = 0;
            if (normal)
            {
                left = AddButton(EnumActionCommand.Zero, "CanDirectControl", left, delegate(object sender, EventArgs e) { if (_statusUI != null) _statusUI.Zero_Click(sender, e); });
                left = AddButton(EnumActionCommand.Balance, "CanBalanceControl", left, delegate(object sender, EventArgs e) { if (_statusUI != null) _statusUI.Balance_Click(sender, e); });
            }
            if (detail)
            {
                left = AddButton(EnumActionCommand.RIDPurge, "CanPurgeControl", left, delegate(object sender, EventArgs e) { if (_statusUI != null) _statusUI.Purge_Click(sender, e); });
                AddButton(EnumActionCommand.RIDAutoPurge, "EnalbedPurgingCommand", left, delegate(object sender, EventArgs e) { if (_statusUI != null) _statusUI.AutoPurge_Click(sender, e); });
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

        /// <summary>A label named after the TileData member it shows, with its unit beside it.</summary>
        private void AddLabel(string member, string unit, EventHandler click)
        {
            Label label = new Label { Name = member, Location = new Point(0, _top), Size = new Size(_line * 6, _line) };
            label.DataBindings.Add("Text", _bindingSource, member, true, DataSourceUpdateMode.Never);
            if (click != null)
            {
                label.Click += click;
            }
            this.Controls.Add(label);
            if (unit != null)
            {
                this.Controls.Add(new Label { Text = unit, Location = new Point(_line * 6, _top), AutoSize = true });
            }
            _top += _line;
        }

        /// <summary>A button named "button" + its command, enabled while the TileData member holds.</summary>
        private int AddButton(EnumActionCommand command, string enabledMember, int left, EventHandler click)
        {
            Button button = new Button
            {
                Name = "button" + command,
                Text = Properties.Resources.ResourceManager.GetString("Action_Name_" + command),
                Location = new Point(left, _top),
                Size = new Size(_line * 4, _line + 4)
            };
            button.DataBindings.Add("Enabled", _bindingSource, enabledMember, true, DataSourceUpdateMode.Never);
            button.Click += click;
            this.Controls.Add(button);
            return left + button.Width;
        }

        /// <summary>StatusUI replaces the DataSource with its TileData.</summary>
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

    public class RidNormalTile : TileBase { public RidNormalTile() : base(true, false, false) { } }

    public class RidSimpleTile : TileBase { public RidSimpleTile() : base(false, false, false) { } }

    public class RidDetailTile : TileBase { public RidDetailTile() : base(true, true, false) { } }

    public class L_RidNormalTile : TileBase { public L_RidNormalTile() : base(true, false, true) { } }

    public class L_RidSimpleTile : TileBase { public L_RidSimpleTile() : base(false, false, true) { } }

    public class L_RidDetailTile : TileBase { public L_RidDetailTile() : base(true, true, true) { } }
}
