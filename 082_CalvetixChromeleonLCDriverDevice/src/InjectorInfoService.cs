/*
 * Picks the injector type ID for an INJECT_START command from injector info: the ID of the first
 * description in the first inject location that has any descriptions.
 */
namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    using System.Linq;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// インジェクター情報をもとに有効な値を提供するサービスクラス
    /// </summary>
    public class InjectorInfoService
    {
        /// <summary>
        /// INJECT_START命令に使用するインジェクタータイプIDを返す
        /// </summary>
        /// <param name="injectorInfo">インジェクター情報</param>
        /// <returns>現在実装デバイスとして使用すべきインジェクター名</returns>
        public static string GetInjectorTypeID(IUCInjectorInfo injectorInfo)
        {
            // Null info, null locations or no locations all give an empty string.
            if (injectorInfo == null || injectorInfo.InjectLocation == null || injectorInfo.InjectLocation.Count() <= 0)
            {
                return string.Empty;
            }

            // Locations with null or empty descriptions are skipped, e.g. for locations [A with
            // none, B with X and Y] the location B is chosen.
            var will = injectorInfo.InjectLocation.FirstOrDefault(one => one.InjectorDescriptions != null && 0 < one.InjectorDescriptions.Count());

            if (will == null)
            {
                return string.Empty;
            }

            // For the example above this returns X's ID.
            return will.InjectorDescriptions.First().ID;
        }
    }
}
