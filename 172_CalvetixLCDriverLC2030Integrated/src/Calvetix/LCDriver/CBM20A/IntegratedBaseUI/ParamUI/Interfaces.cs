/*
 * Declares a parameterless bool-returning delegate type and two interfaces: one hands out an
 * IChangedCombinedConfig on request, the other reports through a read-only flag whether a status
 * UI exists.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.IntegratedBaseUI.ParamUI
{
    /// <summary>
    /// Takes no arguments, so any state it needs comes from its target.
    /// </summary>
    public delegate bool DoSetParamDelegate();
}

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// コンフィグUIデータ通知インターフェース
    /// </summary>
    /// <remarks>常駐UIとの通信手段</remarks>
    public interface INotifyChangedCombineConfig
    {
        IChangedCombinedConfig GetModuleConfigUIData();
    }

    /// <summary>
    /// システムコントローラステータス用のUI付きインターフェース
    /// </summary>
    /// <remarks>一部モジュールに組み込まれているシステムコントローラステータスUIを開くボタンを
    /// 出すかどうかを切り替えるのに利用する</remarks>
    public interface ISystemControllerStatusUI
    {
        bool HasStatusUI { get; }
    }
}
