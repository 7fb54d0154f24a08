/*
 * Builds two fixed-layout pump tiles whose child controls are bound in their constructors to the
 * inherited bindingSource, so the data object assigned to that source decides what they show. The
 * larger tile stacks flow above pressure, and the smaller keeps flow alone. Clicks on either flow
 * control go to the inherited ControlFlow_Click handler.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
    /// <summary>
    /// Small pump tile: flow (click opens the flow dialog) and pressure with its unit, bound to
    /// the base tile's bindingSource.
    /// </summary>
    public class QgeNormalTile : TileBase
    {
        protected ParamControl _paramControlFlow = new ParamControl();
        protected Label _labelPressure = new Label();

        public QgeNormalTile()
        {
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Size = new System.Drawing.Size(150, 70);
            // Insets of 4 px: 4 + 142 + 4 fills the 150 px width, and 4 + 30 = 34 leaves a 4 px
            // margin under the flow control.
            _paramControlFlow.SetBounds(4, 4, 142, 30);
            // The true flag turns on formatting so the Flow value is converted to text, and
            // OnPropertyChanged writes edits back to the source as soon as Text changes.
            _paramControlFlow.DataBindings.Add(new Binding("Text", this.bindingSource, "Flow", true, DataSourceUpdateMode.OnPropertyChanged));
            _paramControlFlow.Click += this.ControlFlow_Click;
            // Starts at 38, 4 px under the flow control, and ends at 66, inside the 70 px tile.
            _labelPressure.SetBounds(4, 38, 142, 28);
            _labelPressure.DataBindings.Add(new Binding("Text", this.bindingSource, "Pressure", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Controls.Add(_paramControlFlow);
            this.Controls.Add(_labelPressure);
        }
    }

    /// <summary>
    /// Smallest pump tile: the flow only.
    /// </summary>
    public class QgeSimpleTile : TileBase
    {
        private ParamControl _paramControlFlow = new ParamControl();

        public QgeSimpleTile()
        {
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Size = new System.Drawing.Size(150, 38);
            _paramControlFlow.SetBounds(4, 4, 142, 30);
            _paramControlFlow.DataBindings.Add(new Binding("Text", this.bindingSource, "Flow", true, DataSourceUpdateMode.OnPropertyChanged));
            _paramControlFlow.Click += this.ControlFlow_Click;
            this.Controls.Add(_paramControlFlow);
        }
    }
}
