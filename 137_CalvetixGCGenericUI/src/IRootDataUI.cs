namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Top control of a page; UpdateUI shows the view model tree.
    /// </summary>
    public interface IRootDataUI
    {
        void UpdateUI(IViewModelStruct viewModel);
    }
}
