using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// 弹出式阀操作界面的容器的接口，用以传递阀的输入和输出
    /// </summary>
    public interface ISolenoidValvePopupControlContainer
    {
        /// <summary>
        /// 电磁阀的类型
        /// </summary>
        EnumSolenoidValveType ValveType { get; set; }
        /// <summary>
        /// 用外部指定的方式更新阀的UI
        /// </summary>
        /// <param name="solenoidValveMode">【B,Pump\nP\nS】</param>
        /// <returns>是否成功</returns>
        bool UpdateUI(string solenoidValveMode);
        /// <summary>
        /// 取出当前阀的UI指定的模式
        /// </summary>
        string GetData();
    }
}
