using Calvetix.UniversalControl.GenericInterfaces;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
	/// <summary>
	/// Contract for a tool window that hosts item panels or tile actions and can be shown either
	/// modal or modeless; callers choose the display mode, then close and dispose through this
	/// interface.
	/// </summary>
	public interface IActionFrameUI
    {
        /// <summary>
        /// 子控件是否充满
        /// </summary>
        bool CanShow { get; set; }

        /// <summary>
        /// 增加子控件，控件标题和控件ID相同
        /// </summary>
        void AddControl(IUCGenericItemUI itemUI, string controlTitle = "");

        /// <summary>
        /// 增加子控件，控件的标题和控件ID相同
        /// </summary>
        void AddControl(ITilePanelActionBase tileAction, string controlTitle = "");

        /// <summary>
        /// 工具窗口标题
        /// </summary>
        string FormTitle { get; set; }

        /// <summary>
        /// 以模式对话框方式显示窗口
        /// </summary>
        DialogResult ShowModal();

        /// <summary>
        /// 以非模式方式显示窗口
        /// </summary>
        void ShowModeless();

        /// <summary>
        /// 关闭窗口
        /// </summary>
        void CloseForm();

        /// <summary>
        /// 释放窗口
        /// </summary>
        void DisposeForm();
	}
}
