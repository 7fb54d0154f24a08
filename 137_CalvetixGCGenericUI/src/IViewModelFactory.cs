/*
 * Generic factory that turns data of type T into a struct view model.
 */
namespace Calvetix.GCGenericUI
{
    public interface IViewModelFactory<T>
    {
        IViewModelStruct Create(T data);
    }
}
