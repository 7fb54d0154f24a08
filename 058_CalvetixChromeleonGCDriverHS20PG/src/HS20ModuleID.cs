/*
 * Holds the HS20 sampler module ID and maps module IDs to unit IDs. Every input maps to SAMPLER:
 * the sampler ID, any other string, and null, which C# sends to the default branch.
 */
namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    /// <summary>
    /// Gsystemのモジュールユニットのタイプを表し、ひとつのシステムでの、必ず固有のデバイスを識別する文字列を提供する。
    /// ユニットタイプとユニットオーダーの組み合わせで一意となる
    /// </summary>
    public static class HS20ModuleID {
        public const string HS20Sampler = "Calvetix_HS20";

        /// <summary>
        /// ModuleIDからUnitIDへ変換する。
        /// </summary>
        /// <param name="moduleID">変換元</param>
        /// <returns>ユニットID</returns>
        public static string ToUnitID ( string moduleID ) {
            switch ( moduleID ) {
                case HS20Sampler:
                    return "SAMPLER";

                default:
                    return "SAMPLER";
            }
        }
    }
}
