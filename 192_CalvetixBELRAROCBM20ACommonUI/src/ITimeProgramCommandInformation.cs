using Calvetix.BELRARO.CBM20A.CommonData;
using System.Data.SqlClient;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// 时间程序的命令相关的接口声明
    /// </summary>
    public interface ITimeProgramCommandInformation
    {
        /// <summary>
        /// 因为不同的时间程序有各种命令名称，这次验证命令是否正确
        /// </summary>
        /// <param name="command">命令名称</param>
        /// <param name="message">验证失败的原因</param>
        /// <returns>返回验证是否成功，验证成功表示正确</returns>
        bool ValidateCommand(object command, out string message);
        /// <summary>
        /// 一个命令界面可能有很多的单元格命令，这些命令的合法性需要验证
        /// </summary>
        /// <param name="command">命令名称</param>
        /// <param name="value">参数</param>
        /// <param name="message">验证失败的原因</param>
        /// <returns>返回验证是否成功，验证成功表示正确</returns>
        bool ValidateValue(object command, object value, out string message);    }
}
