/*
 * Contract for view-model structures that accept added child view models.
 */
namespace Calvetix.GCGenericUI
{
    public interface IViewModelStructAddable : IViewModelStruct
    {
        void AddElement( IViewModel element );
    }
}
