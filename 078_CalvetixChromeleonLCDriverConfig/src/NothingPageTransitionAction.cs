namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	/// <summary>
	/// 画面遷移時に何もしないアクション
	/// </summary>
	public class NothingPageTransitionAction : IPageTransitionAction
	{
		#region IPageTransitionAction メンバ

		/// <summary>
		/// Always reports success, so the page transition goes ahead.
		/// </summary>
		public bool Execute()
		{
			/*
			 * 何もしない。
			 * IConfigPage では pageIID を true にして終了したいケースがあるが、
			 * 実際には、IPageTransitionAction が何も無い時は無い時はtrueしているため
			 * 何もしないActionを作るのが煩わしかった。
			 */
			return true;
		}

		#endregion
	}
}
