using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	/// LCNFStクラス
	/// </summary>
	public class LcnfSt {

		#region 定数

		// データのサイズ
		private const int BASIZE = 0x00000030;

		// stname 文字列長
		private const int STNAMESIZE = 0x00000010;

		// streivison 文字列長
		private const int STREVISIONSIZE = 0x00000004;

		// stserial 文字列長
		private const int STSERIALSIZE = 0x00000010;

		// stid取得開始位置
		private const int IDX_STID = 0x00000000;

		// noofabc取得開始位置
		private const int IDX_NOOFABC = 0x00000001;

		// stname取得開始位置
		private const int IDX_STNAME = 0x00000002;

		// streivison取得開始位置
		private const int IDX_STREVISION = 0x00000012;

		// stserial取得開始位置
		private const int IDX_STSERIAL = 0x00000016;

		// subcode取得開始位置
		private const int IDX_SUBCODE = 0x00000026;

		// unitdata取得開始位置
		private const int IDX_UNITDATA = 0x00000028;

		// cbmunitdata取得開始位置
		private const int IDX_CBMUNITDATA = 0x0000002c;

		#endregion


		#region メンバ変数

		/// <summary>データ</summary>
		private byte[] _baData;


		#endregion


		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LcnfSt() {
			// A blank record of 0x30 bytes with all fields zero.
			_baData = new byte[BASIZE];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		private LcnfSt(byte[] data) {
			_baData = data;
		}

		/// <summary>
		/// データの配列からLcnfStオブジェクトを作成する
		/// </summary>
		/// <param name="buffer">Lcnfデータ</param>
		/// <param name="index">取得開始位置</param>
		/// <returns>LcnfStオブジェクト</returns>
		public static LcnfSt FromByteArray(byte[] buffer, int index = 0) {

			// Returns null rather than throwing when the input is missing or the offset is
			// negative.
			if((buffer == null) || (index < 0)) {
				return null;
			}
			// Also returns null when fewer than 0x30 bytes remain, so callers must check for null.
			if((buffer.Length - index) < BASIZE) {
				return null;
			}

			// new buffer
			byte[] baData = new byte[BASIZE];

			// Copy Array
			Array.Copy(buffer, index, baData, 0x00000000, BASIZE);

			return new LcnfSt(baData);
		}

		/// <summary>
		///  LcnfStオブジェクトからLcnfデータを作成する
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray() {
			return (byte[])_baData.Clone();
		}

		#endregion


		#region メンバ

		/// <summary>
		/// マージ情報 id-05
		/// FFH の場合、すべてマージする
		/// </summary>
		public byte StID {
			set {
				// A single byte; the same value drives all the Is* checks below.
				_baData[IDX_STID] = value;
			}
			get {
				return _baData[IDX_STID];
			}
		}

		/// <summary>
		/// 接続数 id-04
		/// unitdata が無い場合の表示台数
		/// </summary>
		public byte NoOfABC {
			set {
				_baData[IDX_NOOFABC] = value;
			}
			get {
				return _baData[IDX_NOOFABC];
			}
		}

		/// <summary>
		/// 装置名称 id-03
		/// 表示装置名称（50*6文字まで）表示するのは１６文字まで
		/// </summary>
		public string StName {
			set {
				// Characters outside ASCII are written as '?'; a null value throws from GetBytes.
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				// Text longer than 16 bytes is cut off; at exactly 16 bytes no NUL is stored and
				// the getter returns all 16.
				if(bytecount > STNAMESIZE) {
					bytecount = STNAMESIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_STNAME, STNAMESIZE);
				Array.Copy(data, 0, _baData, IDX_STNAME, bytecount);
			}
			get {
				// Name 0x02 to 0x12, revision 0x12 to 0x16, serial 0x16 to 0x26; each is read up
				// to its first NUL.
				string StName = Encoding.ASCII.GetString(_baData, IDX_STNAME, STNAMESIZE);
				int pos = StName.IndexOf('\0');
				if(pos >= 0) {
					StName = StName.Remove(pos);
				}
				return StName;
			}
		}

		/// <summary>
		/// ST Version
		/// </summary>
		public string StRevision {
			set {
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				// At most 4 characters are stored; longer revisions are cut off.
				if(bytecount > STREVISIONSIZE) {
					bytecount = STREVISIONSIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_STREVISION, STREVISIONSIZE);
				Array.Copy(data, 0, _baData, IDX_STREVISION, bytecount);
			}
			get {
				string StRevision = Encoding.ASCII.GetString(_baData, IDX_STREVISION, STREVISIONSIZE);
				int pos = StRevision.IndexOf('\0');
				if (pos >= 0) {
					StRevision = StRevision.Remove(pos);
				}
				return StRevision;
			}
		}

		/// <summary>
		/// ST#Serial
		/// </summary>
		public string StSerial {
			set {
				byte[] data = Encoding.ASCII.GetBytes(value);
				int bytecount = data.Length;
				// At most 16 characters are stored; longer serials are cut off.
				if (bytecount > STSERIALSIZE) {
					bytecount = STSERIALSIZE;
				}
				// クリアしてからセットする
				Array.Clear(_baData, IDX_STSERIAL, STSERIALSIZE);
				Array.Copy(data, 0, _baData, IDX_STSERIAL, bytecount);
			}
			get {
				string StSerial = Encoding.ASCII.GetString(_baData, IDX_STSERIAL, STSERIALSIZE);
				int pos = StSerial.IndexOf('\0');
				if (pos >= 0) {
					StSerial = StSerial.Remove(pos);
				}
				return StSerial;
			}
		}

		/// <summary>
		/// サブコード
		/// </summary>
		public ushort SubCode {
			set {
				byte[] data = BitConverter.GetBytes(value);
				// Two little-endian bytes at 0x26 to 0x28.
				Array.Copy(data, 0, _baData, IDX_SUBCODE, 2);
			}
			get {
				return BitConverter.ToUInt16(_baData, IDX_SUBCODE);
			}
		}

		/// <summary>
		/// system情報
		/// </summary>
		public UInt32 UnitData {
			set {
				byte[] data = BitConverter.GetBytes(value);
				// Four little-endian bytes at 0x28 to 0x2C; CbmUnitData follows at 0x2C to 0x30,
				// ending the record.
				Array.Copy(data, 0, _baData, IDX_UNITDATA, 4);
			}
			get {
				return BitConverter.ToUInt32(_baData, IDX_UNITDATA);
			}
		}

		/// <summary>
		/// CBMの取り付け装置情報
		/// </summary>
		public UInt32 CbmUnitData {
			set {
				byte[] data = BitConverter.GetBytes(value);
				Array.Copy(data, 0, _baData, IDX_CBMUNITDATA, 4);
			}
			get {
				return BitConverter.ToUInt32(_baData, IDX_CBMUNITDATA);
			}
		}

		/// <summary>
		/// シスコン
		/// </summary>
		public bool IsSyscon {
			get {
				return LCID.IsSyscon(this.StID);
			}
		}

		/// <summary>
		/// ポンプ
		/// </summary>
		public bool IsPump {
			get {
				return LCID.IsPump(this.StID);
			}
		}

		/// <summary>
		/// 検出器
		/// </summary>
		public bool IsDet {
			get {
				return LCID.IsDet(this.StID);
			}
		}

		/// <summary>
		/// UVD954/956
		/// </summary>
		public bool IsUvd {
			get {
				return LCID.IsUvd(this.StID);
			}
		}

		/// <summary>
		/// 蛍光検出器
		/// </summary>
		public bool IsFld {
			get {
				return LCID.IsFld(this.StID);
			}
		}

		/// <summary>
		/// RID（示差検出器）
		/// </summary>
		public bool IsRid {
			get {
				return LCID.IsRid(this.StID);
			}
		}

		/// <summary>
		/// オートサンプラ
		/// </summary>
		public bool IsSampler {
			get {
				return LCID.IsSampler(this.StID);
			}
		}

		/// <summary>
		/// カラムオーブン
		/// </summary>
		public bool IsOven {
			get {
				return LCID.IsOven(this.StID);
			}
		}

		/// <summary>
		/// サブコントローラ
		/// </summary>
		public bool IsSubcon {
			get {
				return LCID.IsSubcon(this.StID);
			}
		}

		/// <summary>
		/// フラクションコレクタ
		/// </summary>
		public bool IsFrc {
			get {
				return LCID.IsFrc(this.StID);
			}
		}

		/// <summary>
		/// VP装置
		/// </summary>
		public bool IsVP {
			get {
				return LCID.IsVP(this.StID);
			}
		}


		/// <summary>
		/// 取りつけ装置情報
		/// 装置属性（ST） or 装置属性（CBM）
		/// </summary>
		/// <param name="attr">対象Attribute</param>
		/// <param name="checkCbm">true:cbm false:st</param>
		public bool CheckAttr(UInt32 attr, bool checkCbm = true) {
			// With checkCbm every bit of attr must be set in both words; for example UnitData
			// 0x06, CbmUnitData 0x03 gives true for attr 0x02 and false for 0x04, while the
			// ST-only check gives true for 0x04.
			var atcur = (checkCbm ? this.UnitData & this.CbmUnitData : this.UnitData);
			// An attr of 0 always gives true.
			return ((atcur & attr) == attr ? true : false);
		}

		/// <summary>
		/// システム構成情報
		/// （StではなくLCCBM にあるシステム情報)
		/// </summary>
		/// <param name="attr">対象Attribute</param>
		public bool CheckCbmAttr(UInt32 attr) {
			// Only UnitData is tested; CbmUnitData plays no part here.
			var atcur = this.UnitData;
			return ((atcur & attr) == attr ? true : false);
		}

		#endregion
	}
}
