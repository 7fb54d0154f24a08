/*
 * Holds a device-defined section name as struct data; the base receives the ID, the display name
 * and the fixed flags true and false.
 */
namespace Calvetix.GCDriver.GC2030.Report
{
    using Calvetix.GCGenericData;

    /// <summary>
    /// 後処理印刷ではセクション名として表示はされないが、デバイス側で定義しているセクション名がここにセットされます。
    /// </summary>
    public class SectionMetaData : StructDataBase<SectionMetaData>
    {
        public SectionMetaData(string Id, string displayName)
            : base(Id, displayName, true, false)
        {
        }
    }
}
