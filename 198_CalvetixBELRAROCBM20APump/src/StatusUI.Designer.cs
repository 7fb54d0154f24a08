using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Pump.ParamUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	partial class StatusUI
	{
		/// <summary>
		/// Property of pressure min. ID
		/// </summary>
		private static readonly string ParamID_MinimumPressureLimit = "MinimumPressureLimit";

		/// <summary>
		/// Property of pressure max. ID
		/// </summary>
		private static readonly string ParamID_MaximumPressureLimit = "MaximumPressureLimit";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region Component Designer generated code

		private EnumTileState _tileState = EnumTileState.Normal;
		private EnumTileSize _tileSize;
		private EnumComponentID _componentType = EnumComponentID.ISO;
		private ITilePanel _tilePanel = null;
		/// <summary>
		/// Tile of NormalState
		/// </summary>
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _normalTile;
		/// <summary>
		/// Tile of SimpleState
		/// </summary>
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _simpleTile;
		/// <summary>
		/// Tile of DetailsState
		/// </summary>
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _detailTile;
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _normalTileL;
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _simpleTileL;
		private Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase _detailTileL;
		private TileData _tileData;
		private ValveSettingControl _valveSettingUI;
		private ConcSettingControl _concSettingUI;
		private BlendingSettingControl _blendingSettingUI;
		private Calvetix.LCDriver.LCBaseUI.ParamSettingUI _paramSettingUI;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
			this.SuspendLayout();
			// 
			// StatusUI
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this.MaximumSize = new System.Drawing.Size(445, 211);
			this.MinimumSize = new System.Drawing.Size(105, 151);
			this.Name = "StatusUI";
			this.ResumeLayout(false);
		}
		#endregion

	}
}
