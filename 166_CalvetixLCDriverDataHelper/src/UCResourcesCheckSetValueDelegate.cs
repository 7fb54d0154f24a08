using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// UCResource結果がOKかどうかを確認します。
    /// </summary>
    /// <param name="value">判定対象のIUCKeyValue</param>
    /// <returns>IUCResourceResultオブジェクト</returns>
    public delegate IUCResourceResult UCResourcesCheckSetValueDelegate(IUCKeyValue value);
}
