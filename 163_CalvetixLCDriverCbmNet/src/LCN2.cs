/*
 * Wraps a fixed 6360-byte LCN2 image and decodes its fields from fixed offsets when they are read.
 * FromByteArray copies the input into a new buffer of exactly that size, and ToByteArray returns a
 * copy, so the object owns its bytes and no member changes them after construction. The two
 * four-word tables at 0x138 and 0x148, the 32 option records of 180 bytes from 0x158 and the link
 * bytes at 0x17D8 follow one another without gaps. Array properties are decoded once, cached, and
 * handed out as clones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {

	/// <summary>
	/// LCN2ファイルクラス
	/// </summary>
	public class LCN2 {

		#region 定数

		// データのファイルサイズ
		private const int FILESIZE = 6360;

		// option取得開始位置
		private const int IDX_OPTION = 0x00000158;

		// optionの数
		private const int OPTIONNUM = 0x00000020;

		// optionのサイズ
		private const int OPTIONSIZE = 0x000000B4;

		// unitlinkinf取得開始位置
		private const int IDX_UNITLINKINF = 0x000017D8;

		#endregion


		#region メンバ変数

		/// <summary>データ</summary>
		private byte[] _baData;

		// Object data
		/// <summary>各デバイス情報</summary>
		private Lcn2Op[] _option;

		/// <summary>システム構成情報</summary>
		private uint[] _unitData;

		/// <summary>CBM装着情報</summary>
		private uint[] _cbmUnitData;

		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LCN2() {
			// A default object holds only zero bytes, so numeric fields read 0 and string fields
			// read empty.
			_baData = new byte[FILESIZE];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		private LCN2(byte[] data) {
			_baData = data;
		}

		/// <summary>
		/// データの配列からLCN2オブジェクトを作成する
		/// </summary>
		/// <param name="buffer">LCN2データ</param>
		/// <returns>LCN2オブジェクト</returns>
		public static LCN2 FromByteArray(byte[] buffer) {
			byte[] baData = new byte[FILESIZE];

			// At most FILESIZE bytes are copied. A shorter input leaves the tail zero: a 100-byte
			// input leaves bytes 100..6359 as zero, so the option records and link bytes read as
			// zeros.
			int bytecount = buffer.Length;
			if (bytecount > FILESIZE) {
				bytecount = FILESIZE;
			}

			// Copy Array
			Array.Copy(buffer, baData, bytecount);

			return new LCN2(baData);
		}

		/// <summary>
		///  LCN2オブジェクトからLCN2データを取得する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			// Returns a copy so callers cannot alter the bytes that the cached properties were
			// decoded from.
			return (byte[])_baData.Clone();
		}

		#endregion


		#region メンバ

		/// <summary>
		/// id番号(機種)
		/// </summary>
		public ushort StID {
			get {
				return BitConverter.ToUInt16(_baData, 0x00000000);
			}
		}

		/// <summary>
		/// sub-id番号(機種製品名称)
		/// </summary>
		public ushort SubID {
			get {
				return BitConverter.ToUInt16(_baData, 0x00000002);
			}
		}

		/// <summary>
		/// 親機の接続数
		/// </summary>
		public ushort NoOfABC {
			get {
				return BitConverter.ToUInt16(_baData, 0x00000004);
			}
		}

		/// <summary>
		/// モデル名称
		/// </summary>
		public string ModelName {
			get {
				// The field is a fixed 128-byte ASCII slot. The text stops at the first NUL, and a
				// slot with no NUL yields all 128 characters.
				string modelName = Encoding.ASCII.GetString(_baData, 0x00000008, 0x00000080);
				int pos = modelName.IndexOf('\0');
				if (pos >= 0) {
					modelName = modelName.Remove(pos);
				}
				return modelName;
			}
		}

		/// <summary>
		/// TalleDex表示装置名称
		/// </summary>
		public string DispModelName {
			get {
				string dispName = Encoding.ASCII.GetString(_baData, 0x00000088, 0x40);
				int pos = dispName.IndexOf('\0');
				if (pos >= 0) {
					dispName = dispName.Remove(pos);
				}
				return dispName;
			}
		}

		/// <summary>
		/// ソフトバージョン
		/// </summary>
		public string Version {
			get {
				string version = Encoding.ASCII.GetString(_baData, 0x00000108, 0x00000010);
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
				string serial = Encoding.ASCII.GetString(_baData, 0x00000118, 0x00000020);
				int pos = serial.IndexOf('\0');
				if (pos >= 0) {
					serial = serial.Remove(pos);
				}
				return serial;
			}
		}

		/// <summary>
		/// システム構成情報
		/// </summary>
		public uint[] UnitData {
			get {
				if (_unitData == null) {
					_unitData = new uint[0x00000004];
					for (int i = 0x00000000; i < 0x00000004; i++) {
						// The four 32-bit words sit at 0x138, 0x13C, 0x140 and 0x144, and the
						// table ends at 0x148, where CbmUnitData begins.
						_unitData[i] = BitConverter.ToUInt32(_baData, 0x00000138 + (0x00000004 * i));
					}
				}
				return (uint[])_unitData.Clone();
			}
		}

		/// <summary>
		/// CBMの取付装置情報
		/// </summary>
		public uint[] CbmUnitData {
			get {
				if (_cbmUnitData == null) {
					_cbmUnitData = new uint[0x00000004];
					for (int i = 0x00000000; i < 0x00000004; i++) {
						_cbmUnitData[i] = BitConverter.ToUInt32(_baData, 0x00000148 + (0x00000004 * i));
					}
				}
				return (uint[])_cbmUnitData.Clone();
			}
		}


		/// <summary>
		/// 各装置情報
		/// </summary>
		public Lcn2Op[] Option {
			get {
				if (_option == null) {
					_option = new Lcn2Op[OPTIONNUM];
					for (int i = 0x00000000; i < OPTIONNUM; i++) {
						// Each record shares this object's buffer at its own offset instead of
						// copying it. Record i starts at 0x158 + 180*i, so the last record ends at
						// 0x17D8.
						_option[i] = new Lcn2Op(_baData, IDX_OPTION + OPTIONSIZE * i);
					}
				}
				// The clone is shallow, so the Lcn2Op objects themselves are shared with the
				// cache.
				return (Lcn2Op[])_option.Clone();
			}
		}

		/// <summary>
		/// 装置リンク情報
		/// </summary>
		public int[] UnitLinkInf {
			get {
				List<int> linkinfs = new List<int>();
				// This value is not cached and is rebuilt on each call. It reads up to 128 bytes
				// and stops at the first zero, so bytes 3, 5, 0, 7 give [3, 5], and a leading zero
				// gives an empty array.
				for (int i = 0x00000000; i < 0x00000080; i++) {
					int linkinf = (int)_baData[IDX_UNITLINKINF + i];
					if (linkinf == 0) {
						break;
					}
					linkinfs.Add(linkinf);
				}
				return linkinfs.ToArray();
			}
		}
		
		#endregion
	}
}
