using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// 制御器に実行させるコマンドの提供を行います。
	/// </summary>
	/// <remarks>
	/// 　制御器のコンフィグを受け取り、制御器が扱えるコマンドを提供するクラスの標準実装です。
	/// 　制御器固有のコンフィグ配下にあるサブコンフィグ値を元に実装独自のコマンドを返すことが出来ます。
	/// </remarks>
	public class DefaultCommandProvider : ICommandProvider
	{
		#region ICommandProvider メンバ
		/// <summary>
		/// コンフィグを変更したものを生成する。
		/// </summary>
		/// <remarks>
		/// <para>
		/// 　制御器維持管理クラスが、現在メモリに維持している「制御器の」コンフィグを渡し、
		/// 　制御器実装クラスが内部的に維持する「制御器の」コンフィグを
		/// 　上書きできるコンフィグであれば必要な値を差し替える。
		/// </para>
		/// 　すべての値を上書きする必要があると制御器実装クラスが解釈した場合でも、
		/// 　一部の値のみが設定されている場合は、既存のコンフィグの値を修正するにとどめる。
		/// 　制御器実装クラスが知らないコンフィグは単に無視する。
		/// <para>
		/// 　また　引数は可変であるが、制御器のコンフィグ　として渡されたものから、
		/// 　一つの制御器のコンフィグがネストしたコンフィグを手動で抽出して利用することは
		/// 　禁則である。
		/// </para>
		/// </remarks>
		/// <param name="configXML"></param>
		/// <returns></returns>
		public void UpdateConfig(string configXML)
		{
            // 不適切なコンフィグであったとしても特に何もしない
		}

		/// <summary>
		/// コンフィグを変更したものを生成する。
		/// </summary>
		/// <remarks>
		/// <para>
		/// 　制御器維持管理クラスが、現在メモリに維持している「制御器の」コンフィグを渡し、
		/// 　制御器実装クラスが内部的に維持する「制御器の」コンフィグを
		/// 　上書きできるコンフィグであれば必要な値を差し換える。
		/// </para>
		/// 　すべての値を上書きする必要があると制御器実装クラスが解釈した場合でも、
		/// 　一部の値のみが設定されている場合は、既存のコンフィグの値を修正するにとどめる。
		/// 　制御器実装クラスが知らないコンフィグは単に無視する。
		/// <para>
		/// 　また　引数は可変であるが、制御器のコンフィグ　として渡されたものから、
		/// 　一つの制御器のコンフィグがネストしたコンフィグを手動で抽出して利用することは
		/// 　禁則である。
		/// </para>
		/// </remarks>
		/// <param name="configValue"></param>
		/// <returns></returns>
		public void UpdateConfig(IValueAbstruct configValue)
		{
            // 不適切なコンフィグであったとしても特に何もしない
		}

		/// <summary>
		/// A new empty list is returned on each call. Callers get an empty list rather than null
		/// and may change it freely.
		/// </summary>
		public List<ICommand> GetCommandCollection()
		{
			// 本来は何も返さないので空のコレクションを返す
			return new List<ICommand>();
		} 
		#endregion
	}
}
