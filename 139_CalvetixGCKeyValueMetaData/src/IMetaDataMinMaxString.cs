/*
 * Lower and upper bounds on the length of a string value.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataMinMaxString
    {
        int GetMaxLength();
        int GetMinLength();
    }
}
