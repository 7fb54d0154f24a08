/*
 * Shows the status controls chosen by the current key, stacking an upper and a lower view with a
 * one-pixel divider image between them. Setting CurrentKey rebuilds the shown children at once.
 * StatusUIList, ComponentID and TileFrameType have no such hook, so they should be set before the
 * key, or the key set again, to take effect. ResizePanel switches the control between its minimum
 * and maximum size and passes the tile size on to each listed control that implements
 * ITilePanelTile.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
	public partial class StatusFrameUI : UserControl
	{
		#region Public properties

		/// <summary>
		/// コンポーネントID
		/// </summary>
		public EnumComponentID ComponentID { get; set; }

		/// <summary>
		/// 管理対象の各モジュールのユーザーコントロールリストです。
		/// </summary>
		public Dictionary<string, UserControl> StatusUIList { get; set; }

		/// <summary>
		/// 現在表示対象のモジュールのキーです。(モジュール+機能やモジュール名等)
		/// </summary>
		public string CurrentKey
		{
			get
			{
				return _currentKey;
			}
			set
			{
				// The layout is rebuilt on every assignment, even when the value is unchanged, so
				// setting the same key again refreshes the view after the list changes.
				_currentKey = value;
				this.UpdateStatusUI();
			}
		}

		public TileFrameData.EnumTileFrameType TileFrameType { get; set; }

		#endregion

		/// <summary>
		/// 描画対象の現在のキー
		/// </summary>
		string _currentKey = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StatusFrameUI()
		{
			this.InitializeComponent();
			// Base is the default; only Detector selects the port-based layouts in UpdateStatusUI.
			this.TileFrameType = TileFrameData.EnumTileFrameType.Base;
		}

		/// <summary>
		/// 有効なUserControlを表示エリアに表示させます。
		/// </summary>
		void UpdateStatusUI()
		{
			// Controls.Clear also removes the divider, so every branch that shows it adds it back
			// to Controls before making it visible.
			if (this.StatusUIList == null)
			{
				this.Controls.Clear();
				return;
			}

			// For these components the upper view comes from the current key as is, and the lower
			// view from the port B key.
			if (ComponentID == EnumComponentID.ISO
				|| ComponentID == EnumComponentID.BGE)
			{
				string keyUpper = string.Format("{0}", this._currentKey);
				if (!this.StatusUIList.ContainsKey(keyUpper))
				{
					this.Controls.Clear();
					this._ultraPictureBorder.Visible = false;
					return;
				}
				UserControl ctrlUpper = this.StatusUIList[keyUpper];

				this._ultraPictureBorder.Visible = false;
				this.Controls.Clear();
				this.Controls.Add(ctrlUpper);
				// With DockStyle.Top, the control at the back of the z-order docks first and sits
				// topmost, so the first control added ends up at the top.
				ctrlUpper.Dock = DockStyle.Top;

				this.Controls.Add(this._ultraPictureBorder);
				this._ultraPictureBorder.Visible = true;
				this._ultraPictureBorder.Dock = DockStyle.Top;
				// BringToFront makes the divider dock after the upper view, which places it just
				// below that view.
				this._ultraPictureBorder.BringToFront();

				string keyLower = string.Format("{0}", EnumModulePort.B);
				if (this.StatusUIList.ContainsKey(keyLower))
				{
					UserControl ctrlLower = this.StatusUIList[keyLower];
					this.Controls.Add(ctrlLower);
					ctrlLower.Dock = DockStyle.Top;
					// Brought to front so it docks last and sits below the divider. The lower view
					// always comes from the B key, whatever the current key is.
					ctrlLower.BringToFront();
				}
			}
			else
			{
				if (TileFrameType == TileFrameData.EnumTileFrameType.Detector)
				{
					// Unlike the other detector types, either port view may be shown alone here,
					// and the divider only appears when both exist.
					if (_currentKey == ChangedDetectorEventArgs.EnumDetectorType.AnalogInput.ToString())
					{
						// Analog input views are keyed per port, for example "AnalogInput_A"
						// and "AnalogInput_B".
						string keyDev1 = string.Format("{0}_{1}", this._currentKey, EnumModulePort.A);

						this.Controls.Clear();
						// Records whether the A view was added, so the divider is only inserted
						// when it has a view above it.
						bool dev1Visible = false;

						if (this.StatusUIList.ContainsKey(keyDev1))
						{
							UserControl ctrlDev1 = this.StatusUIList[keyDev1];
							this._ultraPictureBorder.Visible = false;
							this.Controls.Add(ctrlDev1);
							ctrlDev1.Dock = DockStyle.Top;
							dev1Visible = true;
						}

						string keyDev2 = string.Format("{0}_{1}", this._currentKey, EnumModulePort.B);
						if (this.StatusUIList.ContainsKey(keyDev2))
						{
							if (dev1Visible)
							{
								this.Controls.Add(this._ultraPictureBorder);
								this._ultraPictureBorder.Visible = true;
								this._ultraPictureBorder.Dock = DockStyle.Top;
								this._ultraPictureBorder.BringToFront();
							}
							else
							{
								// If only B exists, no divider is shown above it.
								this._ultraPictureBorder.Visible = false;
							}

							UserControl ctrlDev2 = this.StatusUIList[keyDev2];
							this.Controls.Add(ctrlDev2);
							ctrlDev2.Dock = DockStyle.Top;
							ctrlDev2.BringToFront();
						}
					}
					else if (_currentKey == ChangedDetectorEventArgs.EnumDetectorType.PDA.ToString())
					{
						// PDA has one view, keyed by the detector type alone with no port suffix.
						string key = string.Format("{0}", this._currentKey);
						this.Controls.Clear();
						this._ultraPictureBorder.Visible = false;

						if (this.StatusUIList.ContainsKey(key))
						{
							UserControl ctrl = this.StatusUIList[key];
							this.Controls.Add(ctrl);
							ctrl.Dock = DockStyle.Top;
						}
					}
					else
					{
						// Other detector types are keyed per port as well, for example a key "X"
						// looks up "X_A" and then "X_B".
						string keyDev1 = string.Format("{0}_{1}", this._currentKey, EnumModulePort.A);
						// Without a A view, nothing is shown, even if a B view exists.
						if (!this.StatusUIList.ContainsKey(keyDev1))
						{
							this.Controls.Clear();
							this._ultraPictureBorder.Visible = false;
							return;
						}
						UserControl ctrlDev1 = this.StatusUIList[keyDev1];

						this.Controls.Clear();
						this._ultraPictureBorder.Visible = false;

						this.Controls.Add(ctrlDev1);
						ctrlDev1.Dock = DockStyle.Top;

						this.Controls.Add(this._ultraPictureBorder);
						this._ultraPictureBorder.Visible = true;
						this._ultraPictureBorder.Dock = DockStyle.Top;
						this._ultraPictureBorder.BringToFront();

						string keyDev2 = string.Format("{0}_{1}", this._currentKey, EnumModulePort.B);
						if (this.StatusUIList.ContainsKey(keyDev2))
						{
							UserControl ctrlDev2 = this.StatusUIList[keyDev2];
							this.Controls.Add(ctrlDev2);
							ctrlDev2.Dock = DockStyle.Top;
							ctrlDev2.BringToFront();
						}
					}
				}
				else
				{
					// Outside detector frames a single view is looked up by the exact key and
					// fills the whole control.
					if (!this.StatusUIList.ContainsKey(this._currentKey))
					{
						this.Controls.Clear();
						this._ultraPictureBorder.Visible = false;
						return;
					}
					UserControl ctrl = this.StatusUIList[this._currentKey];

					this.Controls.Clear();
					this._ultraPictureBorder.Visible = false;

					this.Controls.Add(ctrl);
					// Fill rather than Top, since no second view or divider shares the space here.
					ctrl.Dock = DockStyle.Fill;
				}
			}
		}

		/// <summary>
		/// タイルサイズ変更時の処理を定義します。
		/// </summary>
		internal void ResizePanel(EnumTileSize panelSize)
		{
			// Any other tile size leaves the control's own size unchanged but is still passed on
			// to the listed controls.
			switch (panelSize)
			{
				case EnumTileSize.Normal:
					this.Size = this.MinimumSize;
					break;
				case EnumTileSize.Large:
					this.Size = this.MaximumSize;
					break;
			}

			if (this.StatusUIList != null)
			{
				foreach (KeyValuePair<string, UserControl> control in this.StatusUIList)
				{
					ITilePanelTile resizeTileControl = control.Value as ITilePanelTile;

					if (resizeTileControl != null)
					{
						resizeTileControl.TileSize = panelSize;
					}
				}

				// In detector frames, any shown control other than the divider that is not at the
				// top is moved to half the height, so a height of 151 puts it at 75 through
				// integer division.
				if (this.TileFrameType == TileFrameData.EnumTileFrameType.Detector)
				{
					foreach (Control control in this.Controls)
					{
						if (control != this._ultraPictureBorder)
						{
							if (control.Location.Y != 0)
							{
								control.Top = this.Height / 2;
							}
						}
					}
				}
			}
		}
	}
}
