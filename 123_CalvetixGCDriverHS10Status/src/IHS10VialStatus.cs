using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Status{
	/// <summary>
	/// Callers should check IsValid before asking for a summary ID or creating a summary.
	/// </summary>
	public interface IHS10VialStatus{
		/// <summary>
		/// データが有効かどうかをチェックします
		/// </summary>
		/// <returns>有効の場合はtrue。無効の場合はfalse。</returns>
		bool IsValid();
		/// <summary>
		/// サマリＩＤを取得します。
		/// </summary>
		/// <returns>サマリID</returns>
		string GetSummaryID();
		/// <summary>
		/// サマリを作成します。
		/// </summary>
		/// <returns>作成されたサマリ情報</returns>
		HS10VialStatusSummary CreateSummary();
	}
}
