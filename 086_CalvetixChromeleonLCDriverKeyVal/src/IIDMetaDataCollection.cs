/*
 * Collection metadata that exposes its element template; the tester walks it when the template is
 * a struct.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IIDMetaDataCollection : IIDMetaData
    {
        IIDMetaData GetEntryMetaData();
    }
}
