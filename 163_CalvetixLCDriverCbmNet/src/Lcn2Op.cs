/*
 * Decodes one 180-byte device record, either as a view into a larger LCN2 buffer at an offset or
 * as a standalone copy at offset 0. Every getter adds _index to a fixed field offset. The fields
 * fill the record exactly: ID, count, sixteen 32-bit words, a 64-byte name, a 16-byte version and
 * a 32-byte serial.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	///  LCN2Opクラス
	/// </summary>
	public class Lcn2Op {

		#region 定数

		// データのサイズ
		private const int BASIZE = 0x000000B4;

		// サブデータの数
		private const int SUBDATANUM = 0x00000010;

		#endregion


		#region メンバ変数

		/// <summary>データ</summary>
		private byte[] _baData;

		/// <summary>取得開始位置</summary>
		private int _index;
	
		// Object data
		/// <summary>各ユニットごとのサブデータ</summary>
		private int[] _subData;

		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data">LCN2データ</param>
		/// <param name="index">取得開始位置</param>
		internal Lcn2Op(byte[] data, int index = 0) {
			// The array is kept by reference, and callers must make sure that index + 180 fits
			// within data.
			_baData = data;
			_index = index;
		}

		/// <summary>
		/// データの配列からLcn2Opオブジェクトを作成する
		/// </summary>
		/// <param name="buffer">LCN2データ</param>
		/// <param name="index">取得開始位置</param>
		/// <returns>Lcn2Opオブジェクト</returns>
		public static Lcn2Op FromByteArray(byte[] buffer, int index = 0) {
			// Returns null instead of throwing when the buffer is null, the index is negative, or
			// fewer than 180 bytes remain. For example, a length of 200 with index 30 leaves 170
			// bytes, so the result is null.
			if ((buffer == null) || (index < 0)) {
				return null;
			}
			if ((buffer.Length - index) < BASIZE) {
				return null;
			}
			byte[] baData = new byte[BASIZE];
			// Copy Array
			Array.Copy(buffer, index, baData, 0, BASIZE);

			return new Lcn2Op(baData);
		}

		/// <summary>
		/// Lcn2Opオブジェクトからデータの配列を作成する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			// Copies the 180-byte slice at _index. For LCN2 option 1, this extracts bytes
			// 0x20C..0x2BF of the LCN2 image.
			byte[] baData = new byte[BASIZE];
			// Copy Array
			Array.Copy(_baData, _index, baData, 0, BASIZE);

			return baData;
		}

		#endregion


		#region メンバ

		/// <summary>
		/// ID番号
		/// </summary>
		public ushort ID {
			get {
				return BitConverter.ToUInt16(_baData, _index + 0x00000000);
			}
		}

		/// <summary>
		/// 搭載数
		/// </summary>
		public ushort NoOfABC {
			get {
				return BitConverter.ToUInt16(_baData, _index + 0x00000002);
			}
		}

		/// <summary>
		/// 装置の追加情報
		/// </summary>
		public int[] SubData {
			get {
				if (_subData == null) {
					_subData = new int[SUBDATANUM];
					for (int i = 0x00000000; i < SUBDATANUM; i++) {
						// Word i is read at _index + 4 + 4*i, so the sixteen words cover 4..0x43
						// and end where Name starts at 0x44.
						_subData[i] = BitConverter.ToInt32(_baData, _index + 0x00000004 + (0x00000004 * i));
					}
				}
				return (int[])_subData.Clone();
			}
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string Name {
			get {
				string name = Encoding.ASCII.GetString(_baData, _index + 0x00000044, 0x00000040);
				int pos = name.IndexOf('\0');
				if (pos >= 0) {
					name = name.Remove(pos);
				}
				return name;
			}
		}

		/// <summary>
		/// バージョン
		/// </summary>
		public string Version {
			get {
				string version = Encoding.ASCII.GetString(_baData, _index + 0x00000084, 0x00000010);
				int pos = version.IndexOf('\0');
				if (pos >= 0) {
					version = version.Remove(pos);
				}
				return version;
			}
		}

		/// <summary>
		/// シリアル番号
		/// </summary>
		public string Serial {
			get {
				string serial = Encoding.ASCII.GetString(_baData, _index + 0x00000094, 0x00000020);
				int pos = serial.IndexOf('\0');
				if (pos >= 0) {
					serial = serial.Remove(pos);
				}
				return serial;
			}
		}

		#endregion
	}
}
