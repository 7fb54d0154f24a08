namespace Calvetix.BELRARO.CBM20A.CommonData
{
	using System;

	/// <summary>
	/// CBMのステータスを表すビットフラグ
	/// </summary>
	[Flags]
	public enum CBMStatus1
	{
		/// <summary>
		/// The flags combine with OR. For example, LC_RUN | LC_ERROR = 0x44 = 68. The bits 0x10,
		/// 0x80, 0x1000, 0x2000 and 0x10000 are unassigned.
		/// </summary>
		None = 0x0000, //    0(0x0000)

		LC_READY = 0x0001, //    1(0x0001)
		LC_CTONOTREADY = 0x0002, //    2(0x0002)
		LC_RUN = 0x0004, //    4(0x0004)
		LC_PAUSE = 0x0008, //    8(0x0008)
		LC_HOLD = 0x0020, //   32(0x0020)
		LC_ERROR = 0x0040, //   64(0x0040)
		LC_ACTIVATE = 0x0100, //  256(0x0100)
		LC_FRC_COL = 0x0200, //  512(0x0200)
		LC_WAITPAC = 0x0400, // 1024(0x0400)
		LC_PURGE = 0x0800, // 2048(0x0800)
		LC_WAITCTO = 0x4000, //16384(0x4000)
		LC_SLEEP = 0x8000, //32768(0x8000)
		LC_WAITSUPP = 0x20000, //131072(0x20000)
	}

	/// <summary>
	/// CBMのNotReady状態を表すビットフラグ
	/// </summary>
	[Flags]
	internal enum CBMNotReadyStatus
	{
		/// <summary>
		/// This enum is internal, so only this assembly can read it. None means no bit is set.
		/// </summary>
		None = 0x0000, //    0(0x0000)
		LocalMode = 0x0001,//    1(0x0001)
	}

	/// <summary>
	/// CBMのエラー状態を表すビットフラグ
	/// </summary>
	[Flags]
	internal enum CBMErrorStatus
	{
		/// <summary>
		/// This enum is internal to this assembly. OpticalLinkOff is its only defined bit.
		/// </summary>
		None = 0x0000, //    0(0x0000)
		OpticalLinkOff = 0x0001,//    1(0x0001)
	}
}
