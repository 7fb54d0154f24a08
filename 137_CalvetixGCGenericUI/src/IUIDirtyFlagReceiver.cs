namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Told by view models when the user changed a value.
    /// </summary>
    public interface IUIDirtyFlagReceiver
    {
        void SetDirty();
    }
}
