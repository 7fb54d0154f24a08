/*
 * Shows an oven valve as a clickable icon made of a picture from one of two designer image lists,
 * an "L"/"R" corner label and a highlight when selected. ValveType picks the image list.
 * ValvePosition is checked against the current type, so set ValveType first, and ListIndex turns
 * the position into an image index. Setters act only on a real change, and clicks on child
 * controls are raised as this control's Click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.Oven
{
  [DefaultEvent("Click")]
  public partial class RVIconControl : UserControl
  {
    private static readonly string[] LABELTEXTLIST = new string[] { "L", "R" };
    private EnumLRType _LR = EnumLRType.L;

    public enum EnumLRType : int
    {
      L = 0,
      R
    }

    public enum EnumRVType : int
    {
      RV2 = 0,
      RV6
    }


    private ConfigData.EnumOvenValvePositionType _valveType = ConfigData.EnumOvenValvePositionType.SixPositionValve;

    private bool _selected = false;

    /// <summary>
    /// Starts at 0, which is outside the six-position range 1..6, so ListIndex falls back to image
    /// 0 until a valid position is set.
    /// </summary>
    private int _valvePosition = 0;

    private Color _selectedColor = Color.FromArgb(117, 191, 249);

    public EnumLRType LR
    {
      set
      {
        if (_LR != value)
        {
          _LR = value;
          OnLRChanged();
        }
      }
      get
      {
        return _LR;
      }
    }

    public ConfigData.EnumOvenValvePositionType ValveType
    {
      set
      {
        if (_valveType != value)
        {
          _valveType = value;
          OnRVTypeChanged();
        }
      }
      get { return _valveType; }
    }

    public bool Selected
    {
      set
      {
        if (_selected != value)
        {
          _selected = value;
          OnSelectedChanged();
        }
      }
      get { return _selected; }
    }

    public int ValvePosition
    {
      set
      {
        switch (_valveType)
        {
          case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
            // Two-position valves accept 0 or 1. Either type accepts -1, which shows the last
            // image in its list. Out-of-range values are ignored and the old position is kept.
            if (value != -1 && (value < 0 || value > 1))
              return;
            break;
          case ConfigData.EnumOvenValvePositionType.SixPositionValve:
            if (value != -1 && (value < 1 || value > 6))
              return;
            break;
          default:
            // Any other valve type rejects every position.
            return;
        }
        if (_valvePosition != value)
        {
          _valvePosition = value;
          OnValvePositionChanged();
        }
      }
      get { return _valvePosition; }
    }

    /// <summary>
    /// Two-position maps 0→0, 1→1 and -1→2. Six-position maps 4→3 and -1→6. Anything else gives 0,
    /// such as a position left over after ValveType changes.
    /// </summary>
    private int ListIndex
    {
      get
      {
        switch (_valveType)
        {
          case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
            if (_valvePosition >= 0 && _valvePosition <= 1)
              return _valvePosition;
            else if (_valvePosition == -1)
              return 2;
            break;
          case ConfigData.EnumOvenValvePositionType.SixPositionValve:
            if (_valvePosition >= 1 && _valvePosition <= 6)
              return _valvePosition - 1;
            else if (_valvePosition == -1)
              return 6;
            break;
        }
        return 0;
      }
    }

    public RVIconControl()
    {
      InitializeComponent();

      // Picks the image list and draws the first image, since the ValveType setter does not run
      // for the default value.
      OnRVTypeChanged();
    }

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

    private System.Windows.Forms.ImageList _imageListIcon;

    private void OnRVTypeChanged()
    {
      switch (_valveType)
      {
        case ConfigData.EnumOvenValvePositionType.SixPositionValve:
          _imageListIcon = imageList6pos;
          break;
        default:
          _imageListIcon = imageList2pos;
          break;
      }
      OnValvePositionChanged();
    }

    private void OnLRChanged()
    {
      // The enum value indexes the label array, so L=0 gives "L" and R=1 gives "R".
      this.ultraLabelLR.Text = LABELTEXTLIST[(int)_LR];
    }

    private void OnValvePositionChanged()
    {
      this.ultraPictureBox.Image = _imageListIcon.Images[ListIndex];
    }

    /// <summary>
    /// Forwards clicks on the label, the picture box and the panel area, so the control's Click
    /// fires wherever the user clicks.
    /// </summary>
    private void OnChildClick(object sender, EventArgs e)
    {
      this.OnClick(e);
    }
  }
}
