namespace Calvetix.LCDriver.CbmNet {
	/// <summary>
	/// LC 機種名称
	/// </summary>
	public class LCName {
		// 本来はResorce にてリソースを管理すべきだが
		// DLLからResource参照となるため、暫定的に
		// メンバにて管理する
		/// <summary>LC-2030</summary>
		public static readonly string LC2030 = "LC-2030";
		/// <summary>LC-2030C</summary>
		public static readonly string LC2030C = "LC-2030C";
		/// <summary>LC-2030C 3D</summary>
		public static readonly string LC2030C3D = "LC-2030C 3D";
		/// <summary>LC-2040C</summary>
		public static readonly string LC2040C = "LC-2040C";
		/// <summary>LC-2040C 3D</summary>
		public static readonly string LC2040C3D = "LC-2040C 3D";

		/// <summary>ExionLC 100</summary>
		public static readonly string LC2030CS = "ExionLC 100";
		/// <summary>LC-2030C LT</summary>
		public static readonly string LC2030CLT = "LC-2030C LT";
		/// <summary>LC-2040C LT</summary>
		public static readonly string LC2040CLT = "LC-2040C LT";
		/// <summary>LC-2040C MT</summary>
		public static readonly string LC2040CMT = "LC-2040C MT";
		/// <summary>LC-2040C 3D MT</summary>
		public static readonly string LC2040C3DMT = "LC-2040C 3D MT";
	}
}
