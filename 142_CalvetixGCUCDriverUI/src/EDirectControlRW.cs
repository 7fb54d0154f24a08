/*
 * Three access levels: may perform, read-only, or no rights.
 */
namespace Calvetix.GCUCDriverUI
{
    public enum EDirectControlRW
    {
        CanPerform,
        ReadOnly,
        NoRights
    }
}
