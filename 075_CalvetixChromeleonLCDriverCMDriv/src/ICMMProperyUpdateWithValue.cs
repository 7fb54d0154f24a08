/*
 * Generic contract for pushing a new T value into a property.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMMProperyUpdateWithValue<T>
    {
        void Update(T newValue);
    }
}
