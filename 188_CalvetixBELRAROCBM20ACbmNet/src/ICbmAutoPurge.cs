#region Using directives
using Calvetix.BELRARO.CBM20A.CommonData;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// The interface used for auto purge on the CBM.
	/// </summary>
	public interface ICbmAutoPurge
	{
		/// <summary>
		/// 分析開始前に Auto Purge を実行する。
		/// </summary>
		/// <remarks>
		/// 直接 Do Purge をするのではなく、分析開始の DoRun メソッドの
		/// 中から実行して欲しい為、プロパティにしています。
		/// </remarks>
		bool ExecuteBeforeRun { get; set; }
		/// <summary>
		/// Auto Purge メソッドを CBM 単独で実行するかどうか。
		/// </summary>
		bool IsStandAlone { get; set; }
		/// <summary>
		/// Auto Purge の状態を取得。
		/// </summary>
		EnumAutoPurgeRunState State { get; }
		/// <summary>
		/// Auto Purge を実行。
		/// </summary>
		/// <param name="isStandAlone">
		/// Auto Purge メソッドを CBM 単独で実行するかどうか。
		/// </param>
		/// <returns>Auto Purge が実行できれば true, できなければ false。</returns>
		bool DoAutoPurge(bool isStandAlone);

		/// <summary>
		/// Auto Purge 実行要求を取り消す。
		/// </summary>
		void CancelAutoPurge(int line);

		/// <summary>
		/// Auto Purge 実行中の情報取得用プロパティ。
		/// </summary>
		AutoPurgeStatusData Status { get; }

		/// <summary>
		/// AP メソッド属性。
		/// </summary>
		AutoPurgeMethodData Method { get; set; }

	}
}
