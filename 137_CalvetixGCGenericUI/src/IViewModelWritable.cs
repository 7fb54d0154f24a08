/*
 * Contract for editable view models: read-only and error flags, dirty tracking, writing to or
 * restoring an IIDData target, and snapshot capture and reset.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public interface IViewModelWritable : IViewModel
    {

        bool Readonly {
            get;set;
        }

        bool IsDirty
        {
            get;
        }

        EUpdateResult SetDataTo( IIDData targetData );

        EUpdateResult RestoreTo(IIDData targetData);

        bool InErrorState { get; set; }

        string GetRangeDisplayInfo();

        /// <summary>
        /// Pair with ReleaseDirtyFlagReciever to detach the receiver again.
        /// </summary>
        void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver);
        void ReleaseDirtyFlagReciever();

        void TakeSnapShot();
        void ResetToSnapShot();
    }
}
