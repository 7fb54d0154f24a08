/*
 * Exposes a product name together with the package descriptions that make up its deployment.
 */
using System.Collections.Generic;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// インストールパッケージの情報リスト
  /// </summary>
  public interface IDeploymentInformation
  {
    string ProductName { get; }
    List<PackageInformation> PackageList { get; }
  }
}
