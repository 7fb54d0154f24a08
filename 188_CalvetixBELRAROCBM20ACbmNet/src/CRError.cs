/*
 * Collects the integer result codes used by the CBM communication layer: general codes under their
 * COM names, driver codes for timeouts, retries, hardware faults, busy devices, bad commands and
 * offline targets, and codes reported by the CBM firmware and by the PDA. The firmware and PDA
 * codes are built by adding a small offset to a private base value. As a result, two codes in one
 * group differ only by their offsets, and the codes of different groups do not collide.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	#region  CBM 用のエラーコード定数

	/// <summary>
	/// The class holds only constants, so it is used through its names and never needs an instance.
	/// </summary>
	internal class CRError
	{
		// デバイス独自エラーの基点
		private const int CBMERROR = -2147219712;
		private const int CBMWARNING = 263936;
		/// <summary>
		/// Base of the PDA group; PDA codes below add their offset to this value rather than to
		/// CBMERROR.
		/// </summary>
		private const int PDAERROR = -2147199744;

		public const int NOERROR = 0;

		// COM共通エラーコード
		public const int S_OK = (NOERROR);
		public const int S_FALSE = (1);
		public const int E_UNEXPECTED = (-2147418113);
		public const int E_NOTIMPL = (-2147467263);
		public const int E_OUTOFMEMORY = (-2147024882);
		public const int E_INVALIDARG = (-2147024809);
		public const int E_NOINTERFACE = (-2147467262);
		public const int E_POINTER = (-2147467261);
		public const int E_HANDLE = (-2147024890);
		public const int E_ABORT = (-2147467260);
		public const int E_FAIL = (-2147467259);
		public const int E_ACCESSDENIED = (-2147024891);


		// ドライバエラーコード
		// Timeout時にCBMFirmが0xA4を返す時のエラー
		public const int PROT_E_TIMEOUT = (-2147220451);

		// ブザー鳴動時に1回でもTimeoutすると0xC6を返す時のエラー
		public const int PROT_E_RETRY_EXCEEDED = (-2147220267);

		// ハードウェアエラーが発生した時のエラー
		public const int PROT_E_HARDWARE_ERROR = (-2147221447);

		// デバイスBUSY時のエラー
		public const int PROT_E_BUSY = (-2147221334);

		// 不正なコマンドが送信された時のエラー
		public const int PROT_E_INVALID_CMD = (-2147221503);

		// デバイス未オンライン時のエラー
		public const int PROT_E_NO_TARGET = (-2147221390);


		// CBMFirmエラーコード
		public const int CBM_E_INVALIDSYNTAX = (CBMERROR + 0x001);
		/// <summary>
		/// The firmware offsets are not consecutive; for example 0x003, 0x005 and 0x006 have no
		/// constant, so a code built from those offsets has no name here.
		/// </summary>
		public const int CBM_E_INVALIDVALUE = (CBMERROR + 0x002);
		public const int CBM_E_TYPEMISMATCH = (CBMERROR + 0x004);
		public const int CBM_E_INVALIDNAME = (CBMERROR + 0x007);
		public const int CBM_E_FILEALREADYEXISTS = (CBMERROR + 0x008);
		public const int CBM_E_TOOMANYOPENFILES = (CBMERROR + 0x009);
		public const int CBM_E_FILENOTFOUND = (CBMERROR + 0x00a);
		public const int CBM_E_DIRFULL = (CBMERROR + 0x00b);
		public const int CBM_E_INVALIDTOKEN = (CBMERROR + 0x00d);
		public const int CBM_E_INVALIDOPE = (CBMERROR + 0x00f);
		public const int CBM_E_BREAK = (CBMERROR + 0x011);
		public const int CBM_E_INSUFFICIENTMEMORY = (CBMERROR + 0x012);
		public const int CBM_E_INVALIDPATH = (CBMERROR + 0x013);
		public const int CBM_E_PORTNOTOPENED = (CBMERROR + 0x02a);
		public const int CBM_E_NOTACCEPTED = (CBMERROR + 0x02b);
		public const int CBM_E_INVALIDFUNC = (CBMERROR + 0x02c);
		public const int CBM_E_LINK = (CBMERROR + 0x02d);
		public const int CBM_E_TIMEOUT = (CBMERROR + 0x03A);
		public const int CBM_E_WRITEPROTECT = (CBMERROR + 0x041);
		public const int CBM_E_DRIVENOTREADY = (CBMERROR + 0x043);
		public const int CBM_E_DISKFULL = (CBMERROR + 0x04c);
		public const int CBM_E_DISKNOTINITIALIZED = (CBMERROR + 0x050);
		public const int CBM_E_SIZEMISMATCH = (CBMERROR + 0x060);
		public const int CBM_E_MEMORYOVER = (CBMERROR + 0x0a5);
		public const int CBM_E_PRENESTTOODEEP = (CBMERROR + 0x0c0);
		public const int CBM_E_PRENESTMISMATCH = (CBMERROR + 0x0c1);
		public const int CBM_E_PREFILEEXCEEDED = (CBMERROR + 0x0c2);

		// PDAエラーコード
		public const int PDA_E_MULTIPLE_CMD_EXECUTION = (PDAERROR + 0x016);
		/// <summary>
		/// Uses the same kind of small offsets as the firmware group, but on PDAERROR, so an offset
		/// of 0x018 here yields a different code than 0x018 added to CBMERROR.
		/// </summary>
		public const int PDA_E_CMD_STATUS_CODE = (PDAERROR + 0x018);
	}
	
	#endregion //  CBM 用のエラーコード定数

}
