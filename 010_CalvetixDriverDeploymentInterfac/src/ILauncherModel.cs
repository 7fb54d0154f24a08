using System.Collections.Generic;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// NEW InterfaceModel
  /// </summary>
  public interface ILauncherModel
  {
    EnumMode Mode { get; set; }
    /// <summary>
    /// There is no setter here, so only the implementing model changes this flag.
    /// </summary>
    bool IsProcessing { get; }
    List<DeploymentInformation> DeploymentList { get; set; }
    /// <summary>
    /// 事前チェック
    /// </summary>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
    bool Initialize(out string errorMessage);
    /// <summary>
    /// 実行前確認
    /// </summary>
    /// <returns></returns>
    bool ValidateAction();
    /// <summary>
    /// 処理実行
    /// </summary>
    /// <returns></returns>
    bool DoAction();
    /// <summary>
    /// These are declared separately from DoAction and return their own success flag.
    /// </summary>
    bool DoPreAction();
    bool DoPostAction();
    /// <summary>
    /// インストール中止
    /// </summary>
    /// <returns></returns>
    bool Abort();
    /// <summary>
    /// This has the same signature as ILauncherViewModel.AddArgument.
    /// </summary>
    void AddArgument(string argument, string value);
    void UpdateStatus();
  }
}
