/*
 * Maps a GUI resource name to its display text through GCConfigResource, giving empty text for a
 * null or empty name and the name itself when no text is found.
 */
using System.Text;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// GUI用のリソース名を受け取って表示文字列を返す
  /// </summary>
  class GCConfigResourceProvider
  {
    public string GetResource(string id)
    {
      if (string.IsNullOrEmpty(id))
      {
        //表示されるフォームによってはnull値が入力されるので空文字を返す
        return string.Empty;
      }
      string ret = GCConfigResource.ResourceManager.GetString(id);
      if (!string.IsNullOrEmpty(ret))
      {
        return ret;
      }
      return id;
    }
  }
}
