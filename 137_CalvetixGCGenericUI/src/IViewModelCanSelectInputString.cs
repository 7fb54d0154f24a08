namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Choice-list string that also accepts typed text besides the listed entries.
    /// </summary>
    public interface IViewModelCanSelectInputString : IViewModelPossibleString, IViewModelDependent
    {
    }
}
