using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties {
	/// <summary>
	/// 文字列プロパティを保持する。
	/// </summary>
	public class StringPropertyItem : GeneralPropertyItem {

		/// <summary>
		/// Character count taken from the Config file; it is only stored and not checked against
		/// any value.
		/// </summary>
		private int _length;
		/// <summary>
		/// ファイルセット
		/// </summary>
		/// <param name="ddk">DDKのプロパティの文字列表現</param>
		/// <param name="rc">Configファイルのプロパティの文字列表現</param>
		/// <param name="length">文字数情報</param>
		public StringPropertyItem(string ddk, string rc, int length): base(ddk, rc) {
			this._length = length;
		}

		/// <summary>
		/// Configファイルに記述されている文字数
		/// </summary>
		public int Length {
			get { return this._length; }
		}
	}
}
