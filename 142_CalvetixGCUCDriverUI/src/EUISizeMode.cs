/*
 * Size setting passed together with a contents mode to SetUIMode.
 */
namespace Calvetix.GCUCDriverUI
{
    public enum EUISizeMode
    {
        Large,
        Small
    }
}
