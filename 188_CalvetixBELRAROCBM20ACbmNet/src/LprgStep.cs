using System;
using System.Text;

/// <summary>
/// LPRGコマンド関連の共通クラス
/// </summary>
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// ステップ
	/// </summary>
	public class LprgStep
	{
		private byte[] _baData;
		/// <summary>
		/// RPGステップ(全体) /
		/// RPGステップ(全体)
		/// </summary>
		public byte[] ByteArray { get { return _baData; }
			// Only the first 9 bytes of the assigned array are copied into the existing buffer, so
			// the array returned by the getter keeps its identity; a shorter value throws.
			set { Array.Copy(value, 0, _baData, 0, 9); }
		}
		/// <summary>
		/// 経過時間[秒] /
		/// Time
		/// </summary>
		public UInt32 Time
		{
			// Layout is time (4 bytes, 0-3), function code (byte 4), value as a single-precision
			// float (bytes 5-8), in the machine's byte order from BitConverter.
			get { return BitConverter.ToUInt32(_baData, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, 0, 4); }
		}
		/// <summary>
		/// 機能コード /
		/// Function code
		/// </summary>
		public byte Func
		{
			get { return _baData[4]; }
			set { _baData[4] = value; }
		}
		/// <summary>
		/// 移動値 /
		/// Value
		/// </summary>
		public float Value
		{
			get { return BitConverter.ToSingle(_baData, 5); }
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, 5, 4); }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LprgStep()
		{
			_baData = new byte[9];
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LprgStep(uint time, byte func, float value)
			: this()
		{
			Time = time;
			Func = func;
			Value = value;
		}
		/// <summary>
		/// ステートメントを構成するbyte配列を作成します /
		/// Statement construct the byte array is created See below
		/// </summary>
		/// <param name="time">経過時間[秒] / Elapsed time [second]</param>
		/// <param name="func">機能コード / function code</param>
		/// <param name="value">移動量 / Traverse</param>
		/// <returns>ステートメント / statements</returns>
		public static byte[] CreateByteArray(UInt32 time, byte func, float value)
		{
			byte[] ret = new byte[9];
			Array.Copy(BitConverter.GetBytes(time), 0, ret, 0, 4);
			ret[4] = func;
			// Same 9-byte layout as an instance's ByteArray, e.g. time 10, func 2, value 1.5 gives
			// bytes 0-3 = time, 4 = 2, 5-8 = the float.
			Array.Copy(BitConverter.GetBytes(value), 0, ret, 5, 4);
			return ret;
		}
	}
}
