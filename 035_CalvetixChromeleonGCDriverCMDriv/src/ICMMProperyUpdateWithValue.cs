/*
 * Generic contract for a property that is updated with a supplied value of type T.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMMProperyUpdateWithValue<T>
    {
        void Update(T newValue);
    }
}
