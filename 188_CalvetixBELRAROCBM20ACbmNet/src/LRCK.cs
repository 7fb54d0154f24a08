using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 	//ラック配置定義ファイルRACKデータ構造体（LRCKファイル名） /
	/// 	//Rack layout definition file RACK data structure (LRCK file name)data structure
	/// </summary>
	public class LRCK
	{
		//containing list of rack codes
		private List<RckDef> _rckDefList;
		/// <summary>
		/// ラックの個数 /
		/// Count of racks
		/// </summary>
		public int Count { get { return _rckDefList.Count; } }
		/// <summary>
		/// ラック列 /
		/// Rack train
		/// </summary>
		public RckDef[] Rack { get { return _rckDefList.ToArray(); } }

		public void AddRack(RckDef rack)
		{
			_rckDefList.Add(rack);
		}
		/// <summary>
		/// コンストラクタ /
		/// Constructor
		/// </summary>
		public LRCK()
		{
			_rckDefList = new List<RckDef>();
		}

		/// <summary>
		/// LRCKファイルのデータからビルドします /
		/// Build from the data of LRCK file
		/// </summary>
		/// <param name="buffer">bytes of a file</param>
		/// <returns></returns>
		public static LRCK FromByteArray(byte[] buffer)
		{
			LRCK lrck = new LRCK();
			if (buffer == null)
				return lrck;
			int sz = buffer.Length;
			// Fewer than 68 bytes cannot hold one record, so an empty list is returned.
			if (sz < 68)
				return lrck;
			// A file is one count byte followed by 67-byte rack records; the count byte is not
			// read and the record count comes from the length, e.g. 135 bytes gives 2 racks.
			int n = (sz - 1) / 67;
			int index = 1;
			for (int i = 0; i < n; i++)
			{
				if (index + 67 > sz)
					break;
				lrck._rckDefList.Add(RckDef.FromByteArray(buffer, index));
				index += 67;
			}
			return lrck;
		}

		public static byte[] CreateFile(List<RckDef> rackdefs)
		{
			// No racks gives a one-byte file with count 0.
			if (rackdefs == null || rackdefs.Count == 0)
			{
					byte[] arr1 = new byte[1];
					arr1[0] = 0;
					return arr1;
			}

			int n = rackdefs.Count;
			byte[] arr = new byte[1 + n * 67];
			// The count is stored in one byte, so more than 255 racks wrap.
			arr[0] = (byte)(n);

			int index = 1;
			foreach (RckDef rk in rackdefs)
			{
				Array.Copy(rk.ByteArray, 0, arr, index, 67);
				index += 67;
			}
			return arr;
		}
	}
}
