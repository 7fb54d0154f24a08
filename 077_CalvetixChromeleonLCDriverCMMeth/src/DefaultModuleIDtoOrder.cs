/*
 * Maps every module ID to the device-specific position in both the editor view order and the
 * wizard page order, so the module ID has no effect.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class DefaultModuleIDtoOrder : IModuleIDtoOrder
  {
    #region IModuleIDtoOrder メンバ

    public EditorViewOrder ToEditViewOrder(string moduleID)
    {
      return EditorViewOrder.DeviceSpecific;
    }

    public WizardPageOrder ToWizardPageOrder(string moduleID)
    {
      return WizardPageOrder.DeviceSpecific;
    }
    #endregion
  }
}
