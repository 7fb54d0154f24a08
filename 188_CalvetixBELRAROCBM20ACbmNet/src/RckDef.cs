using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 	//ラック定義RckDef構造体 /
	/// 	//Rack Definition RckDef structure
	/// </summary>
	public class RckDef 
	{
		#region 定数 / constant

		public const byte RACKID_RACKA =	20; 
		public const byte RACKID_RACKB =	21; 
		public const byte RACKID_RACKC =	22; 
		public const byte RACKID_RACKD =	23; 
		public const byte RACKID_RACKE =	24; 
		public const byte RACKID_RACKF =	25; 
		public const byte RACKID_CONTROL =	0; 

		/// <summary>
		/// Record layout: ID at 0, barcode at 1, stack count at 2, then 64 bytes of UTF-8 memo
		/// padded with zeros.
		/// </summary>
		internal const int RCKDEFSIZE =		67;
		const int MEMOSIZE = 64;

		const int IDX_ID = 0;
		const int IDX_CODE = 1;
		const int IDX_NDLSTK = 2;
		const int IDX_MEMO = 3;

		#endregion

		#region プロパティ / properties
		/// <summary> //ラックID (OFF(0) / RACKA(20) / RACKB(21) / RACKC(22) / RACKD(23) / RACKE(24) / RACKF(25)) /
		///  //Rack ID(OFF(0) / RACKA(20) / RACKB(21) / RACKC(22) / RACKD(23) / RACKE(24) / RACKF(25))
		///  </summary>
		public byte ID { get { return _baData[IDX_ID]; } set { _baData[IDX_ID] = value; } }
		/// <summary>
		/// //ラックバーコード /
		/// </summary>
		public byte CODE { get { return _baData[IDX_CODE]; } set {  _baData[IDX_CODE] = value; } }
		/// <summary>
		/// //積み重ねる個数 /
		/// //the number of piling
		/// </summary>
		public byte NDLSTK { get { return _baData[IDX_NDLSTK]; } set {  _baData[IDX_NDLSTK] = value; } }
		/// <summary>
		/// //ラックメモ /
		/// </summary>
		public string MEMO
		{
			get 
			{
				string s= Encoding.UTF8.GetString(_baData, IDX_MEMO, MEMOSIZE);
				// The memo ends at the first zero byte.
				int pos = s.IndexOf((char)0);
				if (pos >= 0)
					s = s.Remove(pos);
				return s;
			}
			set
			{
				// Memos longer than 64 bytes are cut at a byte boundary, which can split a
				// multi-byte character; the field is cleared first so no old text remains.
				byte[] arr = Encoding.UTF8.GetBytes(value);
				int ln = arr.Length;
				if (ln > MEMOSIZE)
					ln = MEMOSIZE;
				Array.Clear(_baData, IDX_MEMO, MEMOSIZE);
				Array.Copy(arr, 0, _baData, IDX_MEMO, ln);
			}

		}
		/// <summary>
		/// 生データ /
		/// raw datat
		/// </summary>
		public byte[] ByteArray
		{
			get { return _baData; }
			set { Array.Copy(value, 0, _baData, 0, RCKDEFSIZE); }
		}
		#endregion
		#region メンバ / member
		/// <summary>
		/// 生データ /
		/// raw datat
		/// </summary>
		private byte[] _baData;
		#endregion
		#region コンストラクタ、ファイナライザ / constructor, finalizer
		/// <summary>
		/// コンストラクタ /
		/// constructor
		/// </summary>
		public RckDef()
		{
			_baData = new byte[RCKDEFSIZE];
		}
		/// <summary>
		/// バイト列からインスタンスを構築します /
		/// construct instance from bytes
		/// </summary>
		/// <param name="buffer">バイト列 / byte list</param>
		/// <param name="index">インデックス / index</param>
		/// <returns></returns>
		public static RckDef FromByteArray(byte[] buffer, int index = 0)
		{
			RckDef rk = new RckDef();
			// A short buffer leaves the missing tail bytes zero; an index past the end gives a
			// negative length and Array.Copy throws.
			int ln = buffer.Length - index;
			if (ln > RCKDEFSIZE)
				ln = RCKDEFSIZE;
			Array.Copy(buffer, index, rk._baData, 0, ln);
			return rk;
		}
		/// <summary>
		/// ラックをバイト列にして返却 /
		/// //Returns the rack to the byte string
		/// </summary>
		/// <returns>バイト列 / byte sentence</returns>
		public byte[] ToByteArray()
		{
			// Returns a copy, unlike ByteArray, which exposes the live buffer.
			return _baData.Clone() as byte[];
		}
		#endregion
	}	// class
}
