namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// システムレジストリ共通情報定義クラス
    /// </summary>
    public static class GCCommonRegDef
    {
		#region クラスルート
		/// <summary>
		/// クラスＬＳＳレジストリキー 
		/// </summary>
		public const string	REG_CLASSLSS = @"SOFTWARE\CALVETIX\TalleDex\TalleDex2";
		#endregion
    }
}
