/*
 * Lets a double-expression input view model take values from a provider view model.
 * SetProviderViewModel passes the provider to the base through InjectDependency, and
 * GetCurrentValue exposes the base's internal value. The two notify methods take only double
 * values: NotifyUpdate stores the value through SetInternalValue, and NotifyUpdateNoExecute stores
 * it through SetInternalValueNoExecute.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
  public class ViewModelDoubleInputExpressionReciever : ViewModelDoubleInputExpression, IViewModelValueReceiver
  {
    public ViewModelDoubleInputExpressionReciever(IIDDataInputExpressionDouble idDataValue) : base(idDataValue)
    {
    }


    public ViewModelDoubleInputExpressionReciever(IIDDataInputExpressionDouble idDataValue, IDependentAction dependentAction)
      : base(idDataValue, dependentAction)
    {
    }
    public void SetProviderViewModel(IViewModelValueProvider provider)
    {
      this.InjectDependency(provider);
    }


    public IValueAbstruct GetCurrentValue()
    {
      return this.GetInternalValue();
    }

    public void NotifyUpdate(IValueAbstruct value)
    {
      // Values that are not IValueDouble are dropped without error, so a provider of another type
      // has no effect here.
      IValueDouble doubleValue = value as IValueDouble;
      if (null == doubleValue)
        return;
      this.SetInternalValue(doubleValue);
    }


    public void NotifyUpdateNoExecute(IValueAbstruct value)
    {
      IValueDouble doubleValue = value as IValueDouble;
      if (null == doubleValue)
        return;
      this.SetInternalValueNoExecute(doubleValue);
    }
  }
}
