/*
 * Draws the sub-controller status tiles. One base control lays out a model-name label, one
 * rotary-valve icon per valve and an optional solenoid-valve label. Six subclasses only fix the
 * valve count, the solenoid label and the size. Each control reads its text, position and
 * visibility through bindings on one shared BindingSource, so the tile changes when the bound data
 * source changes. Icon and label clicks are forwarded to the StatusUI given to SetStatusUI and are
 * dropped until it is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Tiles
{
	/// <summary>
	/// タイルのベースクラス: モデル名と、バルブA～(最大D)のアイコン、詳細タイルでは電磁弁の位置を表示する。
	/// Every value is bound by name to the TileData that StatusUI puts into BindingSource; clicks go to StatusUI.
	/// </summary>
	public class TileBase : UserControl
	{
		/// <summary>StatusUI (null until SetStatusUI: clicks are then ignored)</summary>
		protected StatusUI _statusUI;

		/// <summary>バインディングソース</summary>
		protected BindingSource bindingSource = new BindingSource();

		/// <param name="valves">表示するバルブの数（A から）</param>
		/// <param name="solenoidValve">電磁弁の位置を表示するか</param>
		/// <param name="large">Large サイズのタイルか</param>
		protected TileBase(int valves, bool solenoidValve, bool large)
		{
			// Icons are spaced 24 pixels apart on large tiles and 8 pixels apart on small ones.
			int gap = large ? 24 : 8;
			this.SuspendLayout();
			Label model = new Label() { Name = "ultraLabelModelName", Location = new Point(4, 4), Size = new Size(large ? 300 : 200, 18) };
			model.DataBindings.Add(new Binding("Text", bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
			this.Controls.Add(model);
			// valves must not exceed 4, because the name letter is taken from "ABCD"[i].
			for (int i = 0; i < valves; i++)
			{
				// A and B are two-position valves, C and D six-position valves.
				RVIconControl icon = new RVIconControl() { Name = "rvIcon" + "ABCD"[i], RVType = i < 2 ? RVIconControl.EnumRVType.RV2 : RVIconControl.EnumRVType.RV6, AB = (RVIconControl.EnumABType)i };
				// x = 4 + i*(icon width + gap). With a 36-pixel icon on a small tile, the icons
				// sit at 4, 48, 92 and 136.
				icon.Location = new Point(4 + i * (icon.Width + gap), 26);
				// The bound property names are built from the letter; for example, valve 2 binds
				// "ValveC_Position" and "ValveC_Installed". The data source has to expose these
				// names.
				icon.DataBindings.Add(new Binding("ValvePosition", bindingSource, "Valve" + "ABCD"[i] + "_Position", true, DataSourceUpdateMode.OnPropertyChanged));
				icon.DataBindings.Add(new Binding("Visible", bindingSource, "Valve" + "ABCD"[i] + "_Installed", true, DataSourceUpdateMode.OnPropertyChanged));
				// Each lambda needs its own copy of i. Capturing the shared loop variable would
				// give every handler 4, which falls into the default case (valve D).
				int valve = i;
				icon.Click += (s, e) => OnValveClick(valve);
				this.Controls.Add(icon);
			}
			if (solenoidValve)
			{
				// The label follows the last icon and assumes 36-pixel icons: 4 + 4*(36+8) = 180
				// on a small tile and 4 + 4*(36+24) = 244 on a large one.
				Label sv = new Label() { Name = "labelSolenoidValve", Location = new Point(4 + valves * (36 + gap), 44), AutoSize = true, BorderStyle = BorderStyle.FixedSingle };
				Binding position = new Binding("Text", bindingSource, "SolenoidValve_Position", true, DataSourceUpdateMode.OnPropertyChanged);
				// The position is shown by its name for the configured valve type; -1 (no valid position) shows nothing.
				position.Format += (s, e) =>
				{
					TileData data = bindingSource.DataSource as TileData;
					// Convert.ChangeType turns the boxed bound value into an int whatever numeric
					// type the source property has.
					int value = (int)Convert.ChangeType(e.Value, typeof(int));
					// For example, -1 gives an empty label, and a data source that is not a
					// TileData also gives an empty label because the valve type is unknown.
					e.Value = (data == null || value < 0) ? string.Empty : ValveValue.ToString(data.SolenoidValve_Type, value);
				};
				sv.DataBindings.Add(position);
				sv.DataBindings.Add(new Binding("Visible", bindingSource, "SolenoidValve_Installed", true, DataSourceUpdateMode.OnPropertyChanged));
				sv.Click += (s, e) => { if (_statusUI != null) _statusUI.svControl_Click(); };
				this.Controls.Add(sv);
			}
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(222, 224, 227);
			this.Size = large ? new Size(440, 100) : new Size(260, 100);
			this.ResumeLayout(false);
		}

		/// <summary>バインディングソース</summary>
		public BindingSource BindingSource
		{
			get { return bindingSource; }
		}

		/// <summary>StatusUIを設定</summary>
		public void SetStatusUI(StatusUI statusUI)
		{
			_statusUI = statusUI;
		}

		private void OnValveClick(int valve)
		{
			if (_statusUI == null)
			{
				return;
			}
			switch (valve)
			{
				case 0: _statusUI.rvIconA_Click(); break;
				case 1: _statusUI.rvIconB_Click(); break;
				case 2: _statusUI.rvIconC_Click(); break;
				// Only indexes 0–3 are created, so index 3 is the only one that reaches the
				// default case.
				default: _statusUI.rvIconD_Click(); break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the BindingSource is disposed here; the base UserControl disposes the child
				// controls.
				bindingSource.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>サブコントローラのタイル（バルブA～D）</summary>
	public class SubcNormalTile : TileBase { public SubcNormalTile() : base(4, false, false) { } }

	/// <summary>サブコントローラのタイル（バルブA、B）</summary>
	public class SubcSimpleTile : TileBase { public SubcSimpleTile() : base(2, false, false) { } }

	/// <summary>サブコントローラのタイル（バルブA～D、電磁弁）</summary>
	public class SubcDetailTile : TileBase { public SubcDetailTile() : base(4, true, false) { } }

	/// <summary>サブコントローラのタイル（大サイズ：バルブA～D）</summary>
	public class L_SubcNormalTile : TileBase { public L_SubcNormalTile() : base(4, false, true) { } }

	/// <summary>サブコントローラのタイル（大サイズ：バルブA、B）</summary>
	public class L_SubcSimpleTile : TileBase { public L_SubcSimpleTile() : base(2, false, true) { } }

	/// <summary>サブコントローラのタイル（大サイズ：バルブA～D、電磁弁）</summary>
	public class L_SubcDetailTile : TileBase { public L_SubcDetailTile() : base(4, true, true) { } }
}
