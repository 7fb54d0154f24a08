/*
 * A view-model collection that also takes an initial double value with its ID.
 */
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl {
	public interface IViewModelPGMRefDoubleExpress : IViewModelCollection {
    void SetInitialValueViewModel( IViewModelDouble initialValue, string correspondingValueID);
  }
}
