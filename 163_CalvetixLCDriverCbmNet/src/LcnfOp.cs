using System;

namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	/// LCNFOpクラス
	/// </summary>
	public class LcnfOp {

		#region 定数

		// データのサイズ
		private const int BASIZE = 0x00000022;

		// ad1取得開始位置
		private const int IDX_AD1 = 0x00000000;

		// ad2取得開始位置
		private const int IDX_AD2 = 0x00000001;

		// pumpa_sv取得開始位置
		private const int IDX_PUMPA_SV = 0x00000002;

		// pumpa_dgu取得開始位置
		private const int IDX_PUMPA_DGU = 0x00000003;

		// pumpb_sv取得開始位置
		private const int IDX_PUMPB_SV = 0x00000004;

		// pumpb_dgu取得開始位置
		private const int IDX_PUMPB_DGU = 0x00000005;

		// pumpc_sv取得開始位置
		private const int IDX_PUMPC_SV = 0x00000006;

		// pumpc_dgu取得開始位置
		private const int IDX_PUMPC_DGU = 0x00000007;

		// pumpd_sv取得開始位置
		private const int IDX_PUMPD_SV = 0x00000008;

		// pumpd_dgu取得開始位置
		private const int IDX_PUMPD_DGU = 0x00000009;

		// ovenb_valvel取得開始位置
		private const int IDX_OVENB_VALVEL = 0x0000000A;

		// ovenb_valver取得開始位置
		private const int IDX_OVENB_VALVER = 0x0000000B;

		// ovenc_valvel取得開始位置
		private const int IDX_OVENC_VALVEL = 0x0000000C;

		// ovenc_valver取得開始位置
		private const int IDX_OVENC_VALVER = 0x0000000D;

		// deta_sv取得開始位置
		private const int IDX_DETA_SV = 0x0000000E;

		// detb_sv取得開始位置
		private const int IDX_DETB_SV = 0x0000000F;

		// oven_valvel取得開始位置
		private const int IDX_OVEND_VALVEL = 0x00000010;

		// oven_valver取得開始位置
		private const int IDX_OVEND_VALVER = 0x00000011;

		// subca_rva取得開始位置
		private const int IDX_SUBCA_RVA = 0x00000012;

		// subca_rvb取得開始位置
		private const int IDX_SUBCA_RVB = 0x00000013;

		// subca_rvc取得開始位置
		private const int IDX_SUBCA_RVC = 0x00000014;

		// subca_rvd取得開始位置
		private const int IDX_SUBCA_RVD = 0x00000015;

		// subca_sv取得開始位置
		private const int IDX_SUBCA_SV = 0x00000016;

		// subca_dgu取得開始位置
		private const int IDX_SUBCA_DGU = 0x00000017;

		// ovena_valvel取得開始位置
		private const int IDX_OVENA_VALVEL = 0x00000018;

		// ovena_valver取得開始位置
		private const int IDX_OVENA_VALVER = 0x00000019;

		// subcb_rva取得開始位置
		private const int IDX_SUBCB_RVA = 0x0000001A;

		// subcb_rvb取得開始位置
		private const int IDX_SUBCB_RVB = 0x0000001B;

		// subcb_rvc取得開始位置
		private const int IDX_SUBCB_RVC = 0x0000001C;

		// subcb_rvd取得開始位置
		private const int IDX_SUBCB_RVD = 0x0000001D;

		// subcb_sv取得開始位置
		private const int IDX_SUBCB_SV = 0x0000001E;

		// subcb_dgu取得開始位置
		private const int IDX_SUBCB_DGU = 0x0000001F;

		#endregion


		#region メンバ変数

		// データのバイト配列
		private byte[] _baData;

		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LcnfOp() {
			// A blank record of 0x22 bytes; each property below maps to exactly one byte.
			_baData = new byte[BASIZE];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		private LcnfOp(byte[] data) {
			_baData = data;
		}

		/// <summary>
		/// データの配列からLcnfOpオブジェクトを作成する
		/// </summary>
		/// <param name="buffer">Lcnfデータ</param>
		/// <param name="index">取得開始位置</param>
		/// <returns>LcnfOpオブジェクト</returns>
		public static LcnfOp FromByteArray(byte[] buffer, int index = 0) {

			// Returns null rather than throwing for a null buffer or negative offset.
			if ((buffer == null) || (index < 0)) {
				return null;
			}
			// Also returns null when fewer than 0x22 bytes remain.
			if ((buffer.Length - index) < BASIZE) {
				return null;
			}

			// new buffer
			byte[] baData = new byte[BASIZE];

			// Copy Array
			Array.Copy(buffer, index, baData, 0x00000000, BASIZE);

			return new LcnfOp(baData);
		}
		
		/// <summary>
		///  LcnfOpオブジェクトからLcnfデータを作成する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			return (byte[])_baData.Clone();
		}

		#endregion


		#region メンバ

		/// <summary>
		/// AD1
		/// </summary>
		public byte Ad1 {
			set {
				// Byte 0x00; AD2 is byte 0x01 and the pump A to D SV/DGU pairs take 0x02 to 0x09.
				_baData[IDX_AD1] = value;
			}
			get {
				return _baData[IDX_AD1];
			}
		}

		/// <summary>
		/// AD2
		/// </summary>
		public byte Ad2 {
			set {
				_baData[IDX_AD2] = value;
			}
			get {
				return _baData[IDX_AD2];
			}
		}

		/// <summary>
		/// ポンプA SVユニット
		/// </summary>
		public byte PumpA_sv {
			set {
				_baData[IDX_PUMPA_SV] = value;
			}
			get {
				return _baData[IDX_PUMPA_SV];
			}
		}

		/// <summary>
		/// ポンプA DGUユニット
		/// </summary>
		public byte PumpA_dgu {
			set {
				_baData[IDX_PUMPA_DGU] = value;
			}
			get {
				return _baData[IDX_PUMPA_DGU];
			}
		}

		/// <summary>
		/// ポンプB SVユニット
		/// </summary>
		public byte PumpB_sv {
			set {
				_baData[IDX_PUMPB_SV] = value;
			}
			get {
				return _baData[IDX_PUMPB_SV];
			}
		}

		/// <summary>
		/// ポンプB DGUユニット
		/// </summary>
		public byte PumpB_dgu {
			set {
				_baData[IDX_PUMPB_DGU] = value;
			}
			get {
				return _baData[IDX_PUMPB_DGU];
			}
		}

		/// <summary>
		/// ポンプC SVユニット
		/// </summary>
		public byte PumpC_sv {
			set {
				_baData[IDX_PUMPC_SV] = value;
			}
			get {
				return _baData[IDX_PUMPC_SV];
			}
		}

		/// <summary>
		/// ポンプC DGUユニット
		/// </summary>
		public byte PumpC_dgu {
			set {
				_baData[IDX_PUMPC_DGU] = value;
			}
			get {
				return _baData[IDX_PUMPC_DGU];
			}
		}

		/// <summary>
		/// ポンプD SVユニット
		/// </summary>
		public byte PumpD_sv {
			set {
				_baData[IDX_PUMPD_SV] = value;
			}
			get {
				return _baData[IDX_PUMPD_SV];
			}
		}

		/// <summary>
		/// ポンプD DGUユニット
		/// </summary>
		public byte PumpD_dgu {
			set {
				_baData[IDX_PUMPD_DGU] = value;
			}
			get {
				return _baData[IDX_PUMPD_DGU];
			}
		}

		/// <summary>
		/// カラムOvenA 左切換バルブユニット
		/// </summary>
		public byte OvenA_valveL {
			set {
				// OvenA sits at 0x18 and 0x19, after the SUBCA bytes, not before OvenB at 0x0A;
				// the order of properties does not follow the order of bytes.
				_baData[IDX_OVENA_VALVEL] = value;
			}
			get {
				return _baData[IDX_OVENA_VALVEL];
			}
		}

		/// <summary>
		/// カラムOvenA 右切換バルブユニット
		/// </summary>
		public byte OvenA_valveR {
			set {
				_baData[IDX_OVENA_VALVER] = value;
			}
			get {
				return _baData[IDX_OVENA_VALVER];
			}
		}

		/// <summary>
		/// カラムOvenB 左切換バルブユニット
		/// </summary>
		public byte OvenB_valveL {
			set {
				_baData[IDX_OVENB_VALVEL] = value;
			}
			get {
				return _baData[IDX_OVENB_VALVEL];
			}
		}

		/// <summary>
		/// カラムOvenB 右切換バルブユニット
		/// </summary>
		public byte OvenB_valveR {
			set {
				_baData[IDX_OVENB_VALVER] = value;
			}
			get {
				return _baData[IDX_OVENB_VALVER];
			}
		}

		/// <summary>
		/// カラムOvenC 左切換バルブユニット
		/// </summary>
		public byte OvenC_valveL {
			set {
				_baData[IDX_OVENC_VALVEL] = value;
			}
			get {
				return _baData[IDX_OVENC_VALVEL];
			}
		}

		/// <summary>
		/// カラムOvenC 右切換バルブユニット
		/// </summary>
		public byte OvenC_valveR {
			set {
				_baData[IDX_OVENC_VALVER] = value;
			}
			get {
				return _baData[IDX_OVENC_VALVER];
			}
		}

		/// <summary>
		/// カラムOvenD 左切換バルブユニット
		/// </summary>
		public byte OvenD_valveL {
			// OvenD is at 0x10 and 0x11, after the detector bytes at 0x0E and 0x0F.
			set {
				_baData[IDX_OVEND_VALVEL] = value;
			}
			get {
				return _baData[IDX_OVEND_VALVEL];
			}
		}

		/// <summary>
		/// カラムOvenD 右切換バルブユニット
		/// </summary>
		public byte OvenD_valveR {
			set {
				_baData[IDX_OVEND_VALVER] = value;
			}
			get {
				return _baData[IDX_OVEND_VALVER];
			}
		}

		/// <summary>
		/// 検出器 SV ユニットA（使用していません）
		/// </summary>
		public byte DetA_sv {
			set {
				_baData[IDX_DETA_SV] = value;
			}
			get {
				return _baData[IDX_DETA_SV];
			}
		}

		/// <summary>
		/// 検出器 SV ユニットB（使用していません）
		/// </summary>
		public byte DetB_sv {
			set {
				_baData[IDX_DETB_SV] = value;
			}
			get {
				return _baData[IDX_DETB_SV];
			}
		}

		/// <summary>
		/// Subcon SUBCA 流路切換ユニットA
		/// </summary>
		public byte SubcA_rvA {
			// SUBCA fills 0x12 to 0x17 and SUBCB fills 0x1A to 0x1F; bytes 0x20 and 0x21 have no
			// property.
			set {
				_baData[IDX_SUBCA_RVA] = value;
			}
			get {
				return _baData[IDX_SUBCA_RVA];
			}
		}

		/// <summary>
		/// Subcon SUBCA 流路切換ユニットB
		/// </summary>
		public byte SubcA_rvB {
			set {
				_baData[IDX_SUBCA_RVB] = value;
			}
			get {
				return _baData[IDX_SUBCA_RVB];
			}
		}

		/// <summary>
		/// Subcon SUBCA 流路切換ユニットC
		/// </summary>
		public byte SubcA_rvC {
			set {
				_baData[IDX_SUBCA_RVC] = value;
			}
			get {
				return _baData[IDX_SUBCA_RVC];
			}
		}

		/// <summary>
		/// Subcon SUBCA 流路切換ユニットD
		/// </summary>
		public byte SubcA_rvD {
			set {
				_baData[IDX_SUBCA_RVD] = value;
			}
			get {
				return _baData[IDX_SUBCA_RVD];
			}
		}

		/// <summary>
		/// Subcon SUBCA SVユニット
		/// </summary>
		public byte SubcA_sv {
			set {
				_baData[IDX_SUBCA_SV] = value;
			}
			get {
				return _baData[IDX_SUBCA_SV];
			}
		}

		/// <summary>
		/// Subcon SUBCA DGUユニット
		/// </summary>
		public byte SubcA_dgu {
			set {
				_baData[IDX_SUBCA_DGU] = value;
			}
			get {
				return _baData[IDX_SUBCA_DGU];
			}
		}

		/// <summary>
		/// Subcon SUBCB 流路切換ユニットA
		/// </summary>
		public byte SubcB_rvA {
			set {
				_baData[IDX_SUBCB_RVA] = value;
			}
			get {
				return _baData[IDX_SUBCB_RVA];
			}
		}

		/// <summary>
		/// Subcon SUBCB 流路切換ユニットB
		/// </summary>
		public byte SubcB_rvB {
			set {
				_baData[IDX_SUBCB_RVB] = value;
			}
			get {
				return _baData[IDX_SUBCB_RVB];
			}
		}

		/// <summary>
		/// Subcon SUBCB 流路切換ユニットC
		/// </summary>
		public byte SubcB_rvC {
			set {
				_baData[IDX_SUBCB_RVC] = value;
			}
			get {
				return _baData[IDX_SUBCB_RVC];
			}
		}

		/// <summary>
		/// Subcon SUBCB 流路切換ユニットD
		/// </summary>
		public byte SubcB_rvD {
			set {
				_baData[IDX_SUBCB_RVD] = value;
			}
			get {
				return _baData[IDX_SUBCB_RVD];
			}
		}

		/// <summary>
		/// Subcon SUBCB SVユニット
		/// </summary>
		public byte SubcB_sv {
			set {
				_baData[IDX_SUBCB_SV] = value;
			}
			get {
				return _baData[IDX_SUBCB_SV];
			}
		}

		/// <summary>
		/// Subcon SUBCB DGUユニット
		/// </summary>
		public byte SubcB_dgu {
			set {
				_baData[IDX_SUBCB_DGU] = value;
			}
			get {
				return _baData[IDX_SUBCB_DGU];
			}
		}

		#endregion
	}
}
