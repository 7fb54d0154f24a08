using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// 監査証跡を入手するために使用するインターフェースです。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IAuditTrailFactory<T> where T : class, IIDDataStruct
    {
        /// <summary>
        /// IAuditTrailText を作成します
        /// </summary>
        /// <param name="oldData"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        AuditTrailData Create(T oldData, T newData);
    }
}
