namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC ターレットタイプ
	/// <summary>
	/// Short is zero, so an unset turret type reads as Short.
	/// </summary>
	public enum AOCTurretType{
        Short = 0,  //[MKM] ショートサンプラー専用タイプ
        Long = 1,   //[MKM] ロングサンプラー専ウチタイプ、またはユニバーサルタイプ
    }
}
