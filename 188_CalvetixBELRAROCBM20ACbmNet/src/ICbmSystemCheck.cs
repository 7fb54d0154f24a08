#region Using directives
using Calvetix.BELRARO.CBM20A.CommonData;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// The interface for starting, following and reading back a system check.
	/// </summary>
	public interface ICbmSystemCheck
	{
		/// <summary>
		/// システムチェック処理の状態を返す。
		/// </summary>
		EnumSystemCheckState State { get; }

		/// <summary>
		/// 直近のシステムチェック処理の結果を返す。
		/// </summary>
		string LastResult { get; }

		/// <summary>
		/// 直近のシステムチェック処理の実行日時を返す。
		/// </summary>
		string LastDateChecked { get; }

		/// <summary>
		/// システムチェック処理を実行する。
		/// </summary>
		/// <param name="mode">システムチェックのモード。</param>
		/// <param name="reportType">レポート出力のフラグ。</param>
		/// <returns>実行要求が受け入れられたら、True。 受け入れられなければ、False。</returns>
		bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType);

		/// <summary>
		/// システムチェック処理を中断する。
		/// </summary>
		void CancelSystemCheck();

		/// <summary>
		/// システムチェック処理の判定結果（レポート）を返す。
		/// </summary>
		/// <returns></returns>
		SystemCheckReportData GetResult();

		/// <summary>
		/// システムチェック処理の各状態における所要時間予定値を返す。
		/// </summary>
		/// <returns></returns>
		SystemCheckTimeTable GetTimeTable();

		/// <summary>
		/// システムチェック処理の進捗状況を返す。
		/// </summary>
		/// <returns></returns>
		SystemCheckProgress GetProgress();
	}
}
