using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.LC2030.Autosampler.AuditTrail
{
    /// <summary>
    /// 監査証跡のメソッドファクトリ
    /// </summary>
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        /// <summary>
        /// 監査証跡の作成
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public IAuditTextCreator Get(string id, string title)
        {
            // Both arguments are ignored for the category, so every entry from this factory is
            // filed under "Method"; only the title varies.
            return new DefaultAuditTextCreator("Method", title);
        }
    }
}
