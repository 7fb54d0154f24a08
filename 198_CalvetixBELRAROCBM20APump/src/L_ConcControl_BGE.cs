using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    [System.ComponentModel.DefaultEvent( "Click" )]
   public partial class L_ConcControl_BGE : UserControl
   {
      private Color _selectedColor = Color.FromArgb( 117, 191, 249 );
      private bool _selected = false;
      private bool _valueAvailable = false;
      private double _percentB = 0; // a percentage of the A-B segment
      private decimal
         _mPercentB = 0,
         _mPercentA = 100; // a percentage of the flow

      public L_ConcControl_BGE()
      {
         InitializeComponent();

         // _valueAvailable is false here, so this blanks the designer's "100.0" placeholder text.
         this.OnConcChanged();
      }

      /// <summary>
      /// Shows if these control is selected (just like radio buttons).
      /// </summary>
      public bool Selected
      {
         get { return _selected; }
         set
         {
            // Assigning the current value does not repaint.
            if (_selected != value)
            {
               _selected = value;
               this.OnSelectedChanged();
            }
         }
      }

      /// <summary>
      /// Shows if PercentB and PercentA available
      /// </summary>
      public bool ValueAvailable
      {
         get { return _valueAvailable; }
         set
         {
            if (_valueAvailable != value)
            {
               _valueAvailable = value;
               this.OnConcChanged();
            }
         }
      }

      public double PercentB
      {
         // The value representing the %B is rounded to 1 decimal figure.
         // mPercentB is a decimal version of PercentB which is rounded for
         // displaying purposes.

         get { return _percentB; }
         // The raw value is always stored, but labels refresh only when the one-decimal value
         // changes. Decimal rounding is to-even, so 30.05 shows 30.0. NaN or infinity throws
         // OverflowException at the cast.
         set
         {
            _percentB = value;
            decimal n_value = Math.Round( ( decimal )value, 1 );
            if (_mPercentB != n_value)
            {
               _mPercentB = n_value;
               OnConcChanged();
            }
         }
      }

      #region Private Methods
      private void OnSelectedChanged()
      {
         if (_selected)
         {
            this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
            this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
            this.ultraPanelInner.Appearance.BackColor = _selectedColor;
         }
         else
         {
            this.ultraLabelOuter.Appearance.BackColor = Color.White;
            this.ultraLabelOuter.Appearance.BorderColor = Color.White;
            this.ultraPanelInner.Appearance.BackColor = Color.White;
         }
      }

      private void OnConcChanged()
      {
         // While unavailable, PercentB changes are still recorded and appear once ValueAvailable
         // turns true.
         if (_valueAvailable == false)
            this.ultraLabelPercentA.Text = this.ultraLabelPercentB.Text = string.Empty;
         else
         {
            this._mPercentA = 100 - this._mPercentB;
            // Only the lower bound is clamped: B = 120.0 gives A = 0.0.
            if (this._mPercentA < 0M)
               this._mPercentA = 0M;

            this.ultraLabelPercentA.Text = this._mPercentA.ToString( "F1" );
            this.ultraLabelPercentB.Text = this._mPercentB.ToString( "F1" );
         }
      }
      #endregion // Private Methods

      #region Event Handler

      // Handle mouse click events on the child controls (TITLE) so that this control also
      // shows the click event.
      private void OnChildClick(object sender, EventArgs e)
      {
         // Forwards child clicks so clicking anywhere on the tile raises this control's Click.
         this.OnClick( e );
      }

      #endregion // Event Handler
   }
}
