/*
 * Clicks on the flow and pressure-limit controls are forwarded to shared ControlFlow_Click,
 * PMin_Click and PMax_Click handlers, and the pump button goes to _statusUI. The designer part
 * binds each control to bindingSource, so the tile shows values and does not change them itself.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// ポンプタイルの表示設定クラス
	/// </summary>
	public partial class L_IsoNormalTile : TileBase
	{
		#region 公開メソッド
		/// <summary>
		/// Pumpタイルのコンストラクタ
		/// </summary>
		public L_IsoNormalTile()
		{
			// This creates the controls, their data bindings and the Click wiring that the
			// handlers below rely on.
			InitializeComponent();
		}
		#endregion

		#region イベントハンドラ メソッド

		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			ControlFlow_Click(sender, e);
		}

		private void paramPMin_Click(object sender, EventArgs e)
		{
			PMin_Click(sender, e);
		}

		private void paramPMax_Click(object sender, EventArgs e)
		{
			PMax_Click(sender, e);
		}
		#endregion
		#region イベントハンドラ statusButton
		private void statusButtonPumpOn_Click(object sender, EventArgs e)
		{
			// While _statusUI is unset, a click on the pump button does nothing.
			if (_statusUI != null)
			{
				_statusUI.statusPumpOn_Click();
			}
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
			// Base disposal runs whether or not disposing is true, after the designer components
			// are released.
			base.Dispose(disposing);
		}
		#endregion
	}
}
