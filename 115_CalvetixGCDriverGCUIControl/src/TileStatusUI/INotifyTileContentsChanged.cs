/*
 * Single-method contract reporting a tile's contents mode change by identification number.
 */
using System.Windows.Forms;

using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
  public interface INotifyTileContentsChanged {
    void NotifyContentsChanged(int identificationNo, EUIContentsMode contentsMode);
  }
}
