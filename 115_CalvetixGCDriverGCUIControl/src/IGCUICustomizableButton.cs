namespace Calvetix.GCDriver.GCUIControl
{
  /// <summary>
  /// for IDataUI and IScreenUI
  /// </summary>
  public interface IGCUICustomizableButton
  {
    /// <summary>
    /// Caption text shown on the customizable button.
    /// </summary>
    string CustomButtonCaption { get; set; }
  }
}
