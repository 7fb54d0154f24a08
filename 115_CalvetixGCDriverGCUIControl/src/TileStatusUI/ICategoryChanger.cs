/*
 * Single-method contract that sets the category to a chosen EMinStatusNo.
 */
namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
  public interface ICategoryChanger {
    void SetCategoryToMinStatus( EMinStatusNo minStatusNo );
  }
}
