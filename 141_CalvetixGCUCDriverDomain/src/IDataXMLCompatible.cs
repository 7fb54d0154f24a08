/*
 * Lets data report whether a given XML string is acceptable to it.
 */
namespace Calvetix.GCUCDriverDomain
{
    public interface IDataXMLCompatible
    {
        bool IsAcceptable(string xml);
    }
}
