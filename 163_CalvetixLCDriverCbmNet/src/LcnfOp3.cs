/*
 * Holds a private 260-byte record with a one-byte ID at 0, a 128-byte model name at 4 and a
 * 64-byte display name at 0x84. Bytes 1 to 3 and 0xC4 onward have no accessor but are kept and
 * returned by ToByteArray. Both string fields are fixed ASCII slots, truncated on write and
 * trimmed at the first NUL on read. FromByteArray copies the bytes, so edits change only this
 * object.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	/// LCNFOp3クラス
	/// </summary>
	public class LcnfOp3 {

		#region 定数

		// データのサイズ
		private const int BASIZE = 0x00000104;

		// master model name 文字列長
		private const int MODELNAMESIZE = 0x00000080;

		// display model name 文字列長
		private const int DISPMODELNAMESIZE = 0x00000040;

		// stid取得開始位置
		private const int IDX_STID = 0x00000000;

		// modelname取得開始位置
		private const int IDX_MODELNAME = 0x00000004;

		// dispmodelname取得開始位置
		private const int IDX_DISPMODELNAME = 0x00000084;

		#endregion


		#region メンバ変数

		// データのバイト配列
		private byte[] _baData;

		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LcnfOp3() {
			_baData = new byte[BASIZE];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		private LcnfOp3(byte[] data) {
			_baData = data;
		}

		/// <summary>
		/// データの配列からLcnfOp3オブジェクトを作成する
		/// </summary>
		/// <param name="buffer">Lcnfデータ</param>
		/// <param name="index">取得開始位置</param>
		/// <returns>LcnfOp3オブジェクト</returns>
		public static LcnfOp3 FromByteArray(byte[] buffer, int index = 0) {

			// A null buffer, a negative index, or fewer than 260 bytes from the index returns
			// null. The offsets that LCNF uses always leave enough room.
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

			return new LcnfOp3(baData);
		}

		/// <summary>
		///  LcnfOp3からLcnfデータを作成する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			return (byte[])_baData.Clone();
		}

		#endregion


		#region メンバ

		/// <summary>
		/// stID
		/// </summary>
		public byte StID {
			set {
				_baData[IDX_STID] = value;
			}
			get {
				return _baData[IDX_STID];
			}
		}

		/// <summary>
		/// modelname
		/// </summary>
		public string ModelName {
			set {
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				// A name longer than 128 bytes keeps only its first 128. The getter then finds no
				// NUL and returns all 128 characters.
				if (bytecount > MODELNAMESIZE) {
					bytecount = MODELNAMESIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_MODELNAME, MODELNAMESIZE);
				// Clearing the slot first matters: writing "LC-2030" over "LC-2040C 3D" without
				// clearing would leave "LC-2030C 3D".
				Array.Copy(data, 0, _baData, IDX_MODELNAME, bytecount);
			}
			get {
				string ModelName = Encoding.ASCII.GetString(_baData, IDX_MODELNAME, MODELNAMESIZE);
				int pos = ModelName.IndexOf('\0');
				if (pos >= 0) {
					ModelName = ModelName.Remove(pos);
				}
				return ModelName;
			}
		}

		/// <summary>
		/// 表示装置名称
		/// </summary>
		public string DispModelName {
			set {
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				if (bytecount > DISPMODELNAMESIZE) {
					bytecount = DISPMODELNAMESIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_DISPMODELNAME, DISPMODELNAMESIZE);
				Array.Copy(data, 0, _baData, IDX_DISPMODELNAME, bytecount);
			}
			get {
				// The same fixed-slot rule applies with 64 bytes. The text stops at the first NUL,
				// so a name that fills the slot comes back whole.
				string DispModelName = Encoding.ASCII.GetString(_baData, IDX_DISPMODELNAME, DISPMODELNAMESIZE);
				int pos = DispModelName.IndexOf('\0');
				if (pos >= 0) {
					DispModelName = DispModelName.Remove(pos);
				}
				return DispModelName;
			}
		}

		#endregion
	}
}
