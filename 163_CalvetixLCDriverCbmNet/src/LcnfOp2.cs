/*
 * Holds a private 26-byte record with a 4-character ASCII check string at offset 0 and a 16-bit
 * unit value at offset 4. The remaining bytes have no accessor but are kept. FromByteArray copies
 * the record out of a larger buffer, and ToByteArray returns a copy, so the object never shares
 * bytes with its source.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	/// LCNFOp2クラス
	/// </summary>
	public class LcnfOp2 {

		#region 定数

		// データのサイズ
		private const int BASIZE = 0x0000001A;

		// chkstr 文字列長
		private const int CHKSTRSIZE = 0x00000004;

		// chkstr取得開始位置
		private const int IDX_CHKSTR = 0x00000000;

		// svunit取得開始位置
		private const int IDX_SVUNIT = 0x00000004;

		#endregion


		#region メンバ変数

		// データのバイト配列
		private byte[] _baData;

		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LcnfOp2() {
			_baData = new byte[BASIZE];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		private LcnfOp2(byte[] data) {
			_baData = data;
		}

		/// <summary>
		/// データの配列からLcnfOp2オブジェクトを作成する
		/// </summary>
		/// <param name="buffer">Lcnfデータ</param>
		/// <param name="index">取得開始位置</param>
		/// <returns>LcnfOp2オブジェクト</returns>
		public static LcnfOp2 FromByteArray(byte[] buffer, int index = 0) {

			// A null buffer, a negative index, or fewer than 26 bytes after the index gives null.
			if ((buffer == null) || (index < 0)) {
				return null;
			}
			if ((buffer.Length - index) < BASIZE) {
				return null;
			}

			// new buffer
			byte[] baData = new byte[BASIZE];

			// Copy Array
			Array.Copy(buffer, index, baData, 0x00000000, BASIZE);

			return new LcnfOp2(baData);
		}

		/// <summary>
		///  LcnfOp2オブジェクトからLcnfデータを作成する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			return (byte[])_baData.Clone();
		}

		#endregion


		#region メンバ

		/// <summary>
		/// CHK文字列(オフライン用４文字)
		/// </summary>
		public string ChkStr {
			set {
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				if (bytecount > CHKSTRSIZE) {
					bytecount = CHKSTRSIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_CHKSTR, CHKSTRSIZE);
				// Characters past the fourth are dropped. Clearing the field first leaves unused
				// positions as zeros, so "AB" is stored as 41 42 00 00.
				Array.Copy(data, 0, _baData, IDX_CHKSTR, bytecount);
			}
			get {
				// Unlike the other string fields, this getter does no NUL trimming, so after
				// setting "AB" it returns "AB" followed by two NUL characters.
				return Encoding.ASCII.GetString(_baData, IDX_CHKSTR, CHKSTRSIZE);
			}
		}

		/// <summary>
		/// システムコントローラ情報
		/// </summary>
		public ushort SVunit {
			set {
				byte[] data = BitConverter.GetBytes(value);
				// Writes both bytes in the platform's byte order, which matches how the getter
				// reads them.
				Array.Copy(data, 0, _baData, IDX_SVUNIT, 2);
			}
			get {
				return BitConverter.ToUInt16(_baData, IDX_SVUNIT);
			}
		}

		#endregion
	}
}
