namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Control placed in a designer form; UpdateViewModel binds it to the view model of its ID.
    /// </summary>
    public interface IIDDataUIDesigner : IIDDataUI
    {
        void UpdateViewModel(IViewModel viewModel);
    }
}
