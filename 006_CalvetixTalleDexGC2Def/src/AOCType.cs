namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC MultiAOC Start
	/// <summary>
	/// AOCの情報を定義したENum。ComboBox等に表すように使うなら、名前と値を対応させたArrayとセットで使うといい
	/// </summary>
    public enum AOCType {
		/// <summary>
		/// AOC(インジェクタ)未定義
		/// </summary>
		None,
		/// <summary>
		/// インジェクタのみ
		/// </summary>
		SoloIOnly,
		/// <summary>
		/// インジェクタ＋サブ
		/// </summary>
		SoloIplusS,
		/// <summary>
		/// デュアル(マスター)
		/// </summary>
		DualMaster,
		/// <summary>
		/// デュアル(スレーブ)
		/// </summary>
        DualSlave,
    }
}
