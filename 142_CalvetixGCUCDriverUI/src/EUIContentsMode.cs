/*
 * Content setting passed together with a size mode to SetUIMode.
 */
namespace Calvetix.GCUCDriverUI
{
    public enum EUIContentsMode
    {
        Detail,
        Normal,
        Abstruct
    }
}
