using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// 弹出式阀操作界面的容器的接口，用以传递阀的输入和输出
    /// </summary>
    public interface IValvePopupControlContainer
    {
        /// <summary>
        /// 这个阀是否支持L位置的选项
        /// </summary>
        bool IsValveL { get; set; }
        /// <summary>
        /// 用外部指定的方式更新阀的UI
        /// </summary>
        /// <param name="position">阀的位置的表达方式:0没有选中,1位置1,2位置2,3位置L</param>
        void UpdateUI(int position);
        /// <summary>
        /// 取出当前阀的UI指定的模式
        /// </summary>
        int GetData();
    }
}
