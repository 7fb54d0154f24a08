using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
	/// <summary>
	/// 恒温槽状態表示ユーザーコントロール(カラム恒温槽未接続時表示)
	/// </summary>
	public partial class L_OvenSimpleTile : TileBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public L_OvenSimpleTile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 槽温度クリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void paramOvenTemp_Click(object sender, System.EventArgs e)
		{
			// The set-point click is the only one this tile handles; it goes to the shared base
			// handler.
			this.OvenTemp_Click(sender, e);
		}
	}
}
