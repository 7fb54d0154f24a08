namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Marks a parameter setting control that ITilePanel.ShowActionUI hosts.
    /// </summary>
    public interface ITilePanelActionBase
    {
    }
}
