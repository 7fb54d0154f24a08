namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// System Check状態データ基底クラス
    /// </summary>
    public class SystemCheckStatusDataBase
    {
        /// <summary>
        ///  System Check状態
        /// </summary>
        public EnumSystemCheckState SystemCheckRunState { get; set; }
        
        /// <summary>
        /// Time table
        /// </summary>
        public SystemCheckTimeTable SystemCheckTimeTable { get; set; }
        
        /// <summary>
        /// Progress
        /// </summary>
        public SystemCheckProgress SystemCheckProgress { get; set; }
        
        /// <summary>
        /// Summary
        /// </summary>
        public SystemCheckSummary SystemCheckSummary { get; set; }

        /// <summary>
        /// クラスインスタンスを生成
        /// </summary>
        public SystemCheckStatusDataBase()
        {
            // The three parts are created here so a new instance never exposes a null time table,
            // progress or summary, even before any status XML is applied.
            SystemCheckTimeTable = new SystemCheckTimeTable();
            SystemCheckProgress = new SystemCheckProgress();
            SystemCheckSummary = new SystemCheckSummary();
        }

        /// <summary>
        /// SystemCheck設定を行います。
        /// </summary>
        /// <param name="statusXml">status xml 文字列</param>
        public void SetStatusSettings(string statusXml)
        {
            // Public entry point stays fixed while derived classes supply the parsing in
            // OnSetStatusSettings; the base version ignores the XML, so calling this on the base
            // type leaves every property unchanged.
            OnSetStatusSettings(statusXml);
        }
        /// <summary>
        /// SystemCheck設定を行います。
        /// </summary>
        /// <param name="statusXml">status xml 文字列</param>
        protected virtual void OnSetStatusSettings(string statusXml)
        {
        }

    }
}
