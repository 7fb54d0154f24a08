using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// UCResource登録結果を返却します。
    /// </summary>
    /// <param name="value">登録対象のIUCKeyValue</param>
    /// <returns>IUCResourceResultオブジェクト</returns>
    public delegate IUCResourceResult UCResourcesSetValueDelegate(IUCKeyValue value);
}
