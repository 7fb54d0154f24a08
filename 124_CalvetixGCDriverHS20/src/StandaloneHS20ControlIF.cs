namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// スタンドアローンのためのクラス
    /// </summary>
    public class StandaloneHS20ControlIF : HS20ControlIF
    {
        #region Constructors
        /// <summary>
        ///  Creates an instance of HS20ControlIF for standalone.
        /// </summary>
        public StandaloneHS20ControlIF() : base(false) { }
        #endregion

    }
}
