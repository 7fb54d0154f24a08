/*
 * Contract for the launcher's view model: once bound to an ILauncherModel, it exposes titles,
 * button texts, enabled flags and package data as a DataSet and a PackageFeature list. It also
 * receives Next, Previous, Cancel and timer ticks, and signals value changes through
 * INotifyPropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// ViewModel Interface
  /// </summary>
  public interface ILauncherViewModel : INotifyPropertyChanged
  {
    // モデルのセット
    bool Initialize(ILauncherModel model);
    List<Control> Controls { get; }
    string Title { get; }
    bool NextEnabled { get; }
    bool PreviousEnabled { get; }
    bool CancelEnabled { get; }
    bool IsFinish { get; }
    bool TimerEnabled { get; }
    string NextText { get; }
    string PreviousText { get; }
    string CancelText { get; }
    EnumMode Mode { set; get; }
    DataSet PackageTableSet { get; }
    List<PackageFeature> PackageInfo { get; }
    /// <summary>
    /// Unlike the overload above, this one takes no model.
    /// </summary>
    void Initialize();
    void OnNext();
    void OnPrevious();
    bool OnCancel();
    void AddArgument(string argument, string value);
    void OnTickTimer();
  }
}
