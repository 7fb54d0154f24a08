namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// Values 0 to 4 are explicit, and Normal is zero, so it is the default.
    /// </summary>
    public enum AOCInjectionMode{ //[MKM] Slit
        Normal = 0,						//[MKM] Slit ノーマル
        Slvt_Air_Smpl = 1,              //[MKM] Slit スリットファーストモード
        Slvt_Smpl_Air = 2,              //[MKM] Slit スリットセカンドモード
        Slvt_Air_Std_Air_Smpl_Air = 3,	//[MKM] Slit スリットラストモード
        Slvt_Std_Smpl_Air = 4			//[MKM] Slit スリットセカンドモード(スリットエア無し) // (2009.12.10)
    }
}
