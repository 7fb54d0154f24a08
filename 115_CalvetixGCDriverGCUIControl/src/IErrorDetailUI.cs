using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GCUIControl
{
  /// <summary>
  /// Shows the details of the error passed to SetCurrentError.
  /// </summary>
  public interface IErrorDetailUI
  {
    /// <summary>
    /// This method need to call from IErrorAccessor.CurrentError.set
    /// </summary>
    void SetCurrentError(ExtErrorData error);
  }
}
