namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Top control of a method page; told when a method XML has been set.
    /// </summary>
    public interface IRootDataUIMethod : IRootDataUI
    {
        void NotifyMethodXMLSet();
    }
}
