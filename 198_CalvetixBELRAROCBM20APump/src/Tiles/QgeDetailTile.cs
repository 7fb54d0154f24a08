/*
 * Routes clicks on the tile's controls: flow and pressure-limit clicks go to ControlFlow_Click,
 * PMin_Click and PMax_Click, while concentration and pump-on clicks go to _statusUI.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
/// <summary>
/// QGE Detail Tile
/// </summary>
public partial class QgeDetailTile : TileBase
{
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public QgeDetailTile()
  {
    // Creates the child controls, binds them to bindingSource and attaches these click handlers.
    InitializeComponent();
  }

  private void concControl_Click(object sender, EventArgs e)
  {
    // Clicks are dropped while _statusUI is null.
    if (_statusUI != null) _statusUI.concControl_Click();
  }

  private void paramControlFlow_Click(object sender, EventArgs e)
  {
    ControlFlow_Click(sender, e);
  }

  private void paramPMin_Click(object sender, EventArgs e)
  {
    PMin_Click(sender, e);
  }

  private void paramPMax_Click(object sender, EventArgs e)
  {
    PMax_Click(sender, e);
  }

  private void statusButtonPumpOn_Click(object sender, EventArgs e)
  {
    // Same null guard as the concentration click.
    if (_statusUI != null) _statusUI.statusPumpOn_Click();
  }
}
}
