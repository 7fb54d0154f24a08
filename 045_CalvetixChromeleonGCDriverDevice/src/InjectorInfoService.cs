/*
 * Picks an injector description ID from UC injector info: it takes the first inject location that
 * has any injector descriptions and returns the ID of that location's first description. Null
 * info, no locations, or no location with descriptions all give an empty string.
 */
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// UC のインジェクション情報の InjectorDescription の ID は、注入情報を設定するための情報 を設定するために使われる
    /// </summary>
    public class InjectorInfoService
    {
        public string GetInjectorTypeID(IUCInjectorInfo injectorInfo)
        {
            if (injectorInfo == null || injectorInfo.InjectLocation == null || injectorInfo.InjectLocation.Count() <= 0)
            {
                // 取得できない場合は空文字を返し、呼び出したプログラムでエラーまたはデフォルトを使うか選択してもらう
                return string.Empty;
            }

            // 注入情報に InjectorDepscription の ID 一覧が存在する？
            IUCInjectLocationType injector =
                injectorInfo.InjectLocation.FirstOrDefault(
                    one => one.InjectorDescriptions != null && 0 < one.InjectorDescriptions.Count());
            // Locations without descriptions are skipped, so a first location with none and a
            // second with two yields the second location's first ID.
            if (injector == null)
            {
                // 取得できない場合は空文字を返し、呼び出したプログラムでエラーまたはデフォルトを使うか選択してもらう
                return string.Empty;
            }

            // 本来は 注入モードIDから適切なKeyを選ぶ必要がありますが、使う機器が少ないのでここでは1つ目を使えば良いことにする
            return injector.InjectorDescriptions.First().ID;
        }

    }
}
