/*
 * Shows a borderless dialog whose counter controls are bound to the supplied view models and which
 * the user can drag by its title label. The view-model constructor sets the resource texts, binds
 * the controls found in the table layout and sets button captions. The title's MouseDown stores
 * the grab offset, which MouseMove then uses to move the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.HS10
{
	/// <summary>
	/// 消費部品リセット画面
	/// </summary>
	public partial class  HS10StatusUI_ConsumablesForm : Form
	{
    public HS10StatusUI_ConsumablesForm()
		{
			InitializeComponent();
		}

    /// <param name="viewModel"></param>
    /// <param name="commandViewModel"></param>
    public HS10StatusUI_ConsumablesForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
      : this()
    {
      this._ultraLabelTitle.Text = HS10UIResource.Consumables;
      this._btClose.Text = HS10UIResource.Close;
      
      var getter = new UIControlGetter();
      // Only tableLayoutPanel1 is searched, so data controls placed elsewhere stay unbound.
      var datas = getter.FindControls<IRootDataUIDirectControl>(this.tableLayoutPanel1.Controls);
      datas.ForEach(one => one.UpdateUI(viewModel,commandViewModel));

      var btns = getter.FindControls<IGCUICustomizableButton>(this.tableLayoutPanel1.Controls);
      btns.ForEach(one => one.CustomButtonCaption = HS10UIResource.Consumables_Rest);
    }

    /// <summary>
    /// 閉じるボタンクリック時の動作です。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region マウスダウン、マウス移動
		private Point _startMouseLocation;

		private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
		{
			if (!IsMouseLeftButton(e.Button))
			{
				return;
			}

			// Stored in title-label coordinates, so the form does not jump when dragging begins.
			_startMouseLocation.X = e.X;
			_startMouseLocation.Y = e.Y;
		}

		/// <summary>
		///　マウス左ボタンが押されているかどうかを取得します。
		/// </summary>
		/// <param name="mouseButton"></param>
		/// <returns></returns>
		private bool IsMouseLeftButton(MouseButtons mouseButton)
		{
			// The bitwise test is also true when other buttons are held together with the left
			// one.
			return ((mouseButton & MouseButtons.Left) == MouseButtons.Left);
		}

		private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (!IsMouseLeftButton(e.Button))
			{
				return;
			}

			// Example: grabbed at (10,5) and the cursor at (30,5) give (20,0), so the form moves
			// 20 pixels right.
			Point clientPoint = new Point(e.X - _startMouseLocation.X, e.Y - _startMouseLocation.Y);
			Point movepoint = this.PointToScreen(clientPoint);
			this.Location = movepoint;
		}
		#endregion
	}
}
