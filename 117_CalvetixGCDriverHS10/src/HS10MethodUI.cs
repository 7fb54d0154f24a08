/*
 * Editor for HS10 method parameters. The base MethodUI is built from HS10 method data, its view
 * model factory, its contents and a logger. Both help entry points open the Method_Main topic
 * through HS10HelpLauncher.
 */
using System.Windows.Forms;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCUCDriver;
using HS10HelpID = Calvetix.GCDriver.HS10Definitions.EnumDefinitions.HS10HelpID;

namespace Calvetix.GCDriver.HS10
{
	/// <summary>
	/// 分析条件パラメータを編集するクラスUI。
	/// </summary>
	public partial class HS10MethodUI : MethodUI<HS10MethodData>
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HS10MethodUI() :
			base(new HS10MethodData(),
			new HS10MethodViewModelFactory(),
			new HS10MethodUIContents(),
			new HS10Logger()
			)
		{
			InitializeComponent();
		}

		/// <summary>
		/// ヘルプ表示メソッド
		/// </summary>
		public override void ShowHelp()
		{
			HS10HelpLauncher.ShowHelp(this, HS10HelpID.Method_Main);
		}

		/// <summary>
		/// ハンドルされていないヘルプ要求（F1キー押下等）で呼ばれる。
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// Handled takes the launcher's result, so a failed help display leaves the request
			// marked unhandled.
			hevent.Handled = HS10HelpLauncher.ShowHelp(this, HS10HelpID.Method_Main);
		}
	}
}
