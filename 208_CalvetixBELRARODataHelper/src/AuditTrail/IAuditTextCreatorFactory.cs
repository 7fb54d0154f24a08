namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// IAuditTextCreatorを提供インターフェース
    /// </summary>
	public interface IAuditTextCreatorFactory
	{
        /// <summary>
        /// IAuditTextCreatorを生成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="title">行題</param>
        /// <returns>生成済のIAuditTextCreator</returns>
		IAuditTextCreator Get(string id, string title);
	}
}
