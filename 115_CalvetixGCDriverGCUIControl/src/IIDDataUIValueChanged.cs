using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
  /// <summary>
  /// Signature for UIValueChanged handlers, carrying OnUIValueChangedEventArgs.
  /// </summary>
  public delegate void OnUIValueChangedEventHandler(object sender, OnUIValueChangedEventArgs e);

  /// <summary>
  /// Interface for eventing Lost to IIDDataUI
  /// </summary>
  public interface IIDDataUIValueChanged : IIDDataUI
  {
    /// <summary>
    /// Raised when the UI value changes. Subscribers receive OnUIValueChangedEventArgs.
    /// </summary>
    event OnUIValueChangedEventHandler UIValueChanged;
  }
}
