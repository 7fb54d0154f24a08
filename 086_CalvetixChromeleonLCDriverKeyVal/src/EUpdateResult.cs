/*
 * Result codes for update operations; zero means success.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public enum EUpdateResult : int
    {
        Success = 0,
        InvalidID = 1,
        InvalidType = 2,
    }
}
