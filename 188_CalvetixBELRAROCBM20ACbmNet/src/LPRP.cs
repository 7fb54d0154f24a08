using System;

/// <summary>
/// LPRPコマンド関連の共通クラス
/// </summary>
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// Lプログラムデータ構造体 /
	/// L Programdataa structure
	/// </summary>
	public class LPRP
	{
		#region 定数定義 / constant
		/// <summary>
		/// ファイル数上限値 /
		/// Upper limit Number of files
		/// </summary>
		public const int MAXPREFILE = 20;
		/// <summary>
		/// Lプログラムの実効サイズ /
		/// Effective size L program
		/// </summary>
		public const int MAXPREPROG = 251;
		#endregion
		#region プロパティ /  property
		/// <summary>
		/// ファイル番号 /
		/// File No
		/// </summary>
		public byte FileNo { get { return _fileNo; } set { _fileNo = value; } }
		#endregion
		#region メンバ変数 /  member variable
		/// <summary>
		/// ファイル番号 /
		/// File No
		/// </summary>
		private byte _fileNo;
		/// <summary>
		/// Lプログラムのサイズ /
		/// Size of L program
		/// </summary>
		private byte _size;
		/// <summary>
		/// Lプログラム列 /
		/// L program train
		/// </summary>
		private byte[] _baProg;
		#endregion
		#region コンストラクタ、 finalize / constructor, finalize
		/// <summary>
		/// コンストラクタ /
		/// constructor
		/// </summary>
		public LPRP()
		{
			_fileNo	=	0;
			_size	=	0;
			_baProg	=	null;
		}
		#endregion
		#region メソッド /  method
		/// <summary>
		/// Lプログラムをbyte列にして返却 /
		/// program L to byte string and then return
		/// </summary>
		/// <returns>Lプログラムを格納したbyte列 / L a byte string which stores the program</returns>
		public byte[] ToByteArray()
		{
			byte[] ret;
			if(null == _baProg)
			{
				// With no program set, a 5-byte record is produced whose body is only the end code
				// 0xE4 and whose length byte is 5.
				ret = new byte[5];
				ret[0] = 0xff;
				ret[1] = 0xff;
				ret[2] = _fileNo;
				ret[3] = 5;
				ret[4] = 0xe4;
			}
			else
			{
				ret = new byte[_size + 4];
				ret[0] = 0xff;
				ret[1] = 0xff;
				ret[2] = _fileNo;
				// The length byte counts the 4 header bytes too, so a 100-byte program gives 104;
				// a size above 251 wraps past a byte, matching the MAXPREPROG limit.
				ret[3] = (byte)(_size + 4);
				Array.Copy(_baProg, 0, ret, 4, _size);
			}
			return ret;
		}
		/// <summary>
		/// Lプログラムを設定 /
		/// L program set
		/// </summary>
		/// <param name="program">Lプログラムのコピー先ポインタ / L point to a copy destination of the program</param>
		/// <param name="size">Lプログラムのサイズ / the size of the L program</param>
		public void SetProgram(byte[] program, int size)
		{
			// Size is cut to a byte, so sizes of 256 or more wrap (e.g. 300 becomes 44); program
			// must hold at least that many bytes or Array.Copy throws.
			_size = (byte)size;
			_baProg = new byte[_size];
			Array.Copy(program, _baProg, _size);
		}
		#endregion
	}	// class
}	// namespace
