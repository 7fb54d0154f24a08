/*
 * Parses a read-only record from a byte array. The record is a 4-byte header giving an ID, a
 * component ID and a line count, followed by fixed 60-byte ASCII text lines. Only FromByteArray
 * fills the fields; the public constructor leaves them zero with no lines.
 */
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	public class LVPR
	{
		public const int MAXREPFILE = 13;

		private const int HEADERSIZE = 4;
		private const int TEXTLENGTH = 60;

		private byte _id;
		private byte _componentID;
		private byte _count;

		private string[] _line;

		public byte ID { get { return _id; } }
		public byte ComponentID { get { return _componentID; } }
		public byte Count { get { return _count; } }
		public string GetLine(int index)
		{
			return _line[index];
		}

		/// <summary>
		/// (Empty)Constructor
		/// </summary>
		/// <returns></returns>
		public LVPR()
		{
			_id = 0;
			_componentID = 0;
			_count = 0;
			_line = null;
		}
		/// <summary>
		/// byte配列からのオブジェクト生成
		/// </summary>
		/// <param name="buffer">オブジェクト構成byte配列</param>
		/// <returns>生成したオブジェクト</returns>
		public static LVPR FromByteArray(byte[] buffer)
		{
			LVPR lvpr = new LVPR();
			if (buffer.Length >= HEADERSIZE)
			{
				// The header fields are taken only when all 4 header bytes exist; otherwise they
				// stay 0.
				lvpr._id = buffer[0];
				lvpr._componentID = buffer[2];
				lvpr._count = buffer[3];
			}
			// 内蔵テキスト数がbuffer内のbyte配列数を超えて参照することのないよう修正
			int line = (buffer.Length - HEADERSIZE) / TEXTLENGTH;
			if (lvpr._count > line)
			{
				lvpr._count = (byte)line;
			}

			if (lvpr._count > 0)
			{
				// _line stays null when Count is 0, so GetLine only works with an index below
				// Count. Each line keeps all 60 characters, including any padding.
				lvpr._line = new string[lvpr._count];
				int offset = HEADERSIZE;
				for (int i = 0; i < lvpr._count; i++)
				{
					lvpr._line[i] = Encoding.ASCII.GetString(buffer, offset, TEXTLENGTH);
					offset += TEXTLENGTH;
				}
			}

			return lvpr;
		}
	}
}
