using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// ポンプタイルの表示設定クラス
	/// </summary>
	public partial class L_IsoSimpleTile : TileBase
	{
		#region 公開メソッド
		/// <summary>
		/// Pumpタイルのコンストラクタ
		/// </summary>
		public L_IsoSimpleTile()
		{
			// Builds the model name, flow and pressure controls bound to bindingSource. This tile
			// has no pump-on button and no pressure limits.
			InitializeComponent();
		}
		#endregion

		#region イベントハンドラ メソッド

		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			// Passes the sender and arguments on unchanged.
			ControlFlow_Click(sender, e);
		}
		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Disposeメソッドのオーバーライド メソッド
		/// </summary>
		/// <param name="disposing">
		/// True: Disposeメソッドから呼び出し、
		/// False: デストラクタから呼び出し
		/// </param>
		protected override void Dispose(bool disposing)
		{
			//　Designerにて定義したコンポーネントのDispose処理
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

	}
}
