namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// AppControlの機能インタフェースの基底<br/>
    /// [機能説明]<br/>
    /// IAppControlIF***の各インタフェースはこれを継承し、機能を一つずつ追加します<br/>
    /// </summary>
    public interface IAppControlIF{
    }
}
