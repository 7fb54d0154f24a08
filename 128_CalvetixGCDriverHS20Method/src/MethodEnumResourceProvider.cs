/*
 * Supplies display text for enum values. AgitateMode values whose names start with "Level" are
 * shown with that prefix removed. Every other enum name and value is passed to a
 * DefaultEnumResourceProvider built over the given ResourceManager.
 */
using static Calvetix.GCDriver.HS20Definitions.HS20BatchPreprocess;
using Calvetix.GCGenericData;
using System.Resources;

namespace Calvetix.GCDriver.HS20Method
{
    /// <summary>
    /// HS20用のEnumリソースプロバイダ
    /// 現状、AgitationLevelの表示を「Off」、「Level1」、「Level2」、「Leve3」、から
    /// 「Off」、「1」、「2」、「3」に変更するのが目的
    /// </summary>
    public class MethodEnumResourceProvider: IEnumResourceProvider
    {
        private DefaultEnumResourceProvider _defaultProvider;

        private readonly string AGITATIONLV = typeof(AgitateMode).Name;
        private readonly string AGITATIONLV_ID = "Level";

        public MethodEnumResourceProvider(ResourceManager resourceManager)
        {
            _defaultProvider = new DefaultEnumResourceProvider(resourceManager);
        }

        public string Get(string enumName, string enumValue)
        {
            // Both checks must hold. A value of another enum that starts with "Level" still goes
            // to the default provider, and so does an AgitateMode value without the prefix, such
            // as "Off".
            var isAgitationValue = (enumName == AGITATIONLV) && (enumValue.StartsWith(AGITATIONLV_ID));

            if (isAgitationValue)
            {
                // Example: "Level2" loses its five-character prefix and becomes "2".
                return enumValue.Substring(AGITATIONLV_ID.Length);
            }
            return _defaultProvider.Get(enumName, enumValue);
        }
    }
}
