using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// View model that other view models follow: InjectDependency registers a follower, and
    /// FireDependentAction is called when a value this one depends on changes.
    /// </summary>
    public interface IViewModelDependent : IViewModel
    {
        void InjectDependency(IViewModel viewModel);
        void FireDependentAction(IValueAbstruct value);
    }
}
