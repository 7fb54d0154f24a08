using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
	/// <summary>
	/// 恒温槽状態表示ユーザーコントロール(カラム恒温槽接続時表示)
	/// </summary>
	public partial class L_OvenNormalTile : TileBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public L_OvenNormalTile()
		{
			// Builds the controls and bindings; this variant omits the room and maximum
			// temperature displays.
			InitializeComponent();
		}

		/// <summary>
		/// カラム切替設定ボタンクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void valveControl_Column_Click(object sender, System.EventArgs e)
		{
			// Ignored while no status logic is attached; the valve L and R handlers below follow
			// the same rule.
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
			// Passes the original sender and event data on to the shared base handler.
			this.OvenTemp_Click(sender, e);
		}

		/// <summary>
		/// LC恒温槽ON/OFFボタンクリック
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベントデータ</param>
		private void statusButtonOvenOn_Click(object sender, EventArgs e)
		{
			// The oven on/off click is likewise dropped without status logic.
			if (_statusUI != null)
			{
				_statusUI.statusOvenOn_Click();
			}
		}
	}
}
