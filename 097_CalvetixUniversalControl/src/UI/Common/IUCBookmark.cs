namespace Calvetix.UniversalControl.UI.Common
{
    /// <summary>
    /// IUCBookmark IF
    /// </summary>
    public interface IUCBookmark
    {
        /// <summary>
        /// Navigate To
        /// </summary>
        /// <param name="xmlBookmark">Xml Bookmark</param>
        void NavigateTo(string xmlBookmark);

        /// <summary>
        /// Create Bookmark
        /// </summary>
        /// <param name="xmlBookmark">Bookmark Informatino</param>
        void CreateBookmark(out string xmlBookmark);
    }
}
