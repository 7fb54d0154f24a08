/*
 * Builds WinForms status tiles that show a bound data object as a two-column table of caption and
 * value labels, and refresh whenever that object raises PropertyChanged. Callers set the object
 * through the BindingSource property. The DataSourceChanged handler then moves the PropertyChanged
 * subscription from the old object to the new one. Each change resets the bindings, and a change
 * raised on another thread is first posted to the UI thread. Derived tiles add their rows in their
 * constructors through AddField, and the large variants only scale the font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NamedStrings = Calvetix.BELRARO.CBM20A.SystemController.Resources.NamedStrings;

namespace Calvetix.BELRARO.CBM20A.SystemController.Tiles
{
    /// <summary>
    /// Base of the system controller status tiles: each shows the TileData set into BindingSource,
    /// one caption and value per row, and follows every change the data reports.
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>
        /// Every value label binds to this one source, so replacing its DataSource rebinds all rows
        /// at once.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        /// <summary>
        /// Remembers the object currently subscribed to, so the handler can be removed from it
        /// before the next source is attached; otherwise a replaced object would keep refreshing
        /// this tile.
        /// </summary>
        private INotifyPropertyChanged _source;

        public TileBase()
        {
            _table.ColumnCount = 2;
            _table.AutoSize = true;
            _table.Dock = DockStyle.Fill;
            this.Controls.Add(_table);
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.FromArgb(222, 224, 227);
            _bindingSource.DataSourceChanged += (s, e) =>
            {
                if (_source != null) _source.PropertyChanged -= OnSourceChanged;
                // A data source that does not implement INotifyPropertyChanged leaves _source
                // null, so the tile shows its values once but never refreshes on its own.
                _source = _bindingSource.DataSource as INotifyPropertyChanged;
                if (_source != null) _source.PropertyChanged += OnSourceChanged;
            };
        }

        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke needs a created window handle, so before the handle exists the reset
            // runs directly on the calling thread.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => _bindingSource.ResetBindings(false)));
                return;
            }
            // ResetBindings(false) makes the bound labels re-read their values without treating
            // the change as a schema change.
            _bindingSource.ResetBindings(false);
        }

        /// <summary>Adds a row showing the TileData property.</summary>
        protected Label AddField(string caption, string property)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;
            Label value = new Label();
            value.AutoSize = true;
            value.Name = property;
            // Formatting is enabled so non-string values are converted for display, and Never
            // keeps the label from writing back to the source.
            value.DataBindings.Add(new Binding("Text", _bindingSource, property, true, DataSourceUpdateMode.Never));
            // RowCount is the index of the next free row: the first call places the pair in row 0
            // and raises RowCount to 1, the second uses row 1.
            _table.Controls.Add(label, 0, _table.RowCount);
            _table.Controls.Add(value, 1, _table.RowCount);
            _table.RowCount++;
            return value;
        }
    }

    /// <summary>Simple, normal and detail tiles: the controller model.</summary>
    public class SysconSimpleTile : TileBase
    {
        public SysconSimpleTile() { AddField(NamedStrings.DESC_ModelName, "ModelName"); }
    }

    public class SysconNormalTile : SysconSimpleTile
    {
    }

    public class SysconDetailTile : SysconSimpleTile
    {
    }

    /// <summary>Large tiles.</summary>
    public class L_SysconSimpleTile : SysconSimpleTile
    {
        /// <summary>
        /// Each large tile creates a new Font at 1.5 times the inherited size, so a 9-point font
        /// becomes 13.5 points; labels without their own font take it from this control.
        /// </summary>
        public L_SysconSimpleTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    public class L_SysconNormalTile : SysconNormalTile
    {
        public L_SysconNormalTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    public class L_SysconDetailTile : SysconDetailTile
    {
        public L_SysconDetailTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }
}
