using System;

namespace Calvetix.TalleDex.GC2Def{
	/// <summary>
	/// Config情報とGCのroomVerの情報が異なる項目
	/// </summary>
	[Flags]
	public enum DifferentConfigFlags : uint {
		/// <summary>
		/// None gets 0 implicitly, so it means no differences at all.
		/// </summary>
		None                     ,
		GCRomVersion     = 0x0001, //GC本体のロムバージョン
		GCSerialNo       = 0x0002, //GCのシリアルNo
		AOCRomVersion    = 0x0004,
		GCGeneral        = 0x0008, //GCの一般情報(カラムオーブン、オーブン温度等)
		AOC              = 0x0010, //AOCのコンフィグ情報
		Inj              = 0x0020, //インジェクタ部コンフィグ情報
		Detector         = 0x0040, //検出器部コンフィグ情報
		AddHeater        = 0x0080, //追加OVEN(AddHeater)情報
		AddFlow          = 0x0100, //追加流路(AddFlow)情報
		AFT              = 0x0200, //分岐バルブ(AFT)情報
		/// <summary>
		///Config情報とGCのromVerの結果が以下の情報(圧力・流量の単位)だった場合に判定する。
		/// (圧力でないにもかかわらずKPAであったり、圧力なのにKPAじゃなかったり)
		/// 圧力・流量以外の単位も出てくるかもしれないので想定したエラーだけを起こしたいので
		/// 少しエラー検査方式が甘くなるが、それは許容
		/// </summary>
		LineInfoInvalidUnit      = 0x40000000,
		/// <summary>
		/// 0x80000000 is above int.MaxValue, which is why this enum is uint.
		/// </summary>
		GCType                   = 0x80000000,  //GCの種類
	}
}
