using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Common;

namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
	/// <summary>
	/// AFTタイルの共通ステータス表示UIが提供する基本的な機能を定義した基底クラスです。
	/// </summary>
	public partial class AftStatusUIBase : StatusTileBase
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AftStatusUIBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="refStatusData">ステータス情報リスト</param>
		/// <param name="deviceName">ユニット名称</param>
		public AftStatusUIBase(GCZStatusData refStatusData, string deviceName)
			: base(refStatusData)
		{
			// Only this constructor sets the unit name; the parameterless one leaves it unset.
			InitializeComponent();

			//ユニット名称設定
			_deviceInfoControl.SetupUI(deviceName);
		}

		#endregion
	}
}
