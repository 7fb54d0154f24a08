namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Marks a parameter setting control that ITilePanel.ShowActionUI hosts; the panel takes it
    /// as a Control and hooks its Close event when it has one.
    /// </summary>
    public interface ITilePanelActionBase
    {
    }

    /// <summary>
    /// Marks a control that a status tile shows in its action panel (ShowActionControlEventArgs).
    /// </summary>
    public interface IStatusPanelActionBase
    {
    }
}
