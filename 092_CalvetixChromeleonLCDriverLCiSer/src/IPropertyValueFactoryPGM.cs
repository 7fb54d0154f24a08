using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
	/// <summary>
	/// Implementations are picked per command type, so CheckCommandType must be true before Create
	/// is called for that type.
	/// </summary>
	public interface IPropertyValueFactoryPGM
	{
		/// <summary>
		/// 指定されたコマンドタイプの処理を行えれば true を返す。
		/// </summary>
		/// <param name="commandType"></param>
		/// <returns></returns>
		bool CheckCommandType(string commandType);
		/// <summary>
		/// 指定されたコマンドの情報を保持する PropertyValue を返す。
		/// </summary>
		/// <param name="descriptions"></param>
		/// <param name="timeProgramData"></param>
		/// <returns></returns>
		IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData);
	}

}
