/*
 * Returns DDK vial position names unchanged as the values handed to the control layer.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// 引き出しポジションを制御群に渡される値に変換するクラスのデフォルト実装。
	/// </summary>
	public class DefaultVialPositionConverter : IVialPositionConverter
	{
		public string ToUCPosition(string ddkPosition)
		{
			return ddkPosition;
		}
	}
}
