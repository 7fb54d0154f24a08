/*
 * Three members, No1 through No3, used by ICategoryChanger.
 */
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
  public enum EMinStatusNo {
    No1,
    No2,
    No3,
  }
}
