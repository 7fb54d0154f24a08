using System.Windows.Forms;
using Calvetix.TalleDex.DALTENIX;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
	/// <summary>
	/// ＡＦＴ情報構造体
	/// </summary>
	public class GCZAFTData
	{
		// AFTID
		AFTNo _id;
		// AFTタイプ
		AFTType _type;
		// AUX/APCポート番号
		int _auxAPCNo;

		/// <summary>
		/// AFTID
		/// </summary>
		public AFTNo AFTID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		/// <summary>
		/// AFTタイプ
		/// </summary>
		public AFTType AFTType
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// AUX/APCポート番号
		/// </summary>
		public int AUXAPCNo
		{
			get
			{
				return _auxAPCNo;
			}
			set
			{
				_auxAPCNo = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="aftID">AFTのID番号</param>
		public GCZAFTData( AFTNo aftID )
		{
			// AFT
			_id = aftID;
		}
	}

}
