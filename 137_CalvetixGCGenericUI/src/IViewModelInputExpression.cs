namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Double setting typed as an expression that can also be set from the device side.
    /// </summary>
    public interface IViewModelInputExpression : IViewModelDouble, IViewModelDependent
    {
        void SetExternalValue(double externalValue);
    }
}
