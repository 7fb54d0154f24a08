using System.Globalization;
using System.Resources;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// コマンドIDから表示名を取得します (リソース名 = コマンドID)
    /// </summary>
    public class CommandNameProvider
    {
        private ResourceManager _displayNameManager = DirectControlResource.ResourceManager;

        /// <summary>
        /// An ID without a resource of that name gives the ID itself.
        /// </summary>
        public string GetName(string id, bool isInvaliant)
        {
            var name = isInvaliant ? _displayNameManager.GetString(id, CultureInfo.InvariantCulture) : _displayNameManager.GetString(id);
            return name ?? id;
        }
    }
}
