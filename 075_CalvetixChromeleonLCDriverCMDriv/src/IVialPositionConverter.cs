/*
 * Converts a DDK vial position string into the UC position form.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IVialPositionConverter
    {
        string ToUCPosition(string ddkPosition);
    }
}
