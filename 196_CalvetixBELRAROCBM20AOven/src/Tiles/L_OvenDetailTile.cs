using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
	/// <summary>
	/// 恒温槽状態表示ユーザーコントロール(カラム恒温槽接続時表示詳細版)
	/// </summary>
	public partial class L_OvenDetailTile : TileBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public L_OvenDetailTile()
		{
			// Creates the child controls and binds them to bindingSource; nothing may touch them
			// before this runs.
			InitializeComponent();
		}

		/// <summary>
		/// カラム切替設定ボタンクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void valveControl_Column_Click(object sender, System.EventArgs e)
		{
			// Ignored while no status logic is attached, so a click before the tile is wired up
			// cannot throw.
			if (_statusUI != null)
			{
				_statusUI.valveControl_Column_Click();
			}
		}

		/// <summary>
		/// カラム切替バルブLクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void valveControl_ValveL_Click(object sender, System.EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.valveControl_ValveL_Click();
			}
		}

		/// <summary>
		/// カラム切替バルブRクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void valveControl_ValveR_Click(object sender, System.EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.valveControl_ValveR_Click();
			}
		}

		/// <summary>
		/// 槽温度クリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void paramOvenTemp_Click(object sender, System.EventArgs e)
		{
			// Routed through the shared base handler so all three tile variants react alike.
			this.OvenTemp_Click(sender, e);
		}

		/// <summary>
		/// MAX温度クリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void paramMaxTemp_Click(object sender, System.EventArgs e)
		{
			this.MaxTemp_Click(sender, e);
		}
		
		/// <summary>
		/// LC恒温槽ON/OFFボタンクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void statusButtonOvenOn_Click(object sender, EventArgs e)
		{
			// Same null guard: without status logic the oven on/off click does nothing.
			if (_statusUI != null)
			{
				_statusUI.statusOvenOn_Click();
			}
		}
	}
}
