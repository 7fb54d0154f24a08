using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// Device report text block (lvpr.N file): a 4-byte header (byte 3 line count) then fixed
	/// 60-byte ASCII lines, which VPReport parses one by one.
	/// </summary>
	public class LVPR
	{
		private const int HEADERSIZE = 4;
		private const int TEXTLENGTH = 60;

		private byte _count;
		private string[] _line;

		public byte Count { get { return _count; } }
		public string GetLine(int index)
		{
			return _line[index];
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
				lvpr._count = buffer[3];
			}
			// The line count is cut to the whole lines the buffer holds.
			int line = (buffer.Length - HEADERSIZE) / TEXTLENGTH;
			if (lvpr._count > line)
			{
				lvpr._count = (byte)(line < 0 ? 0 : line);
			}

			lvpr._line = new string[lvpr._count];
			for (int i = 0; i < lvpr._count; i++)
			{
				lvpr._line[i] = Encoding.ASCII.GetString(buffer, HEADERSIZE + i * TEXTLENGTH, TEXTLENGTH);
			}
			return lvpr;
		}
	}
}
