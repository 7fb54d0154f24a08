/*
 * Two system check arguments, one on/off and one text, store their value as the base data classes
 * do and, after each successful update, push the new value to a tile view under the data ID given
 * at construction. The tile view is attached separately through SetTileView, so updates made
 * before that call only change the stored value.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// System check argument (on/off) whose value, once updated, is shown on the tile view under its data ID.
    /// </summary>
    public class SystemCheckBoolData : BoolData, IIDData
    {
        private GCZUnifiedTileView.EExtDataID _dataID;
        private GCZUnifiedTileView _tileView;

        public SystemCheckBoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, GCZUnifiedTileView.EExtDataID dataID)
            : base(id, displayName, defaultValue, available, isReadonly)
        {
            _dataID = dataID;
        }

        public void SetTileView(GCZUnifiedTileView tileView)
        {
            _tileView = tileView;
        }

        /// <summary>
        /// Declared with new, so the tile push happens only when Update is called through this
        /// type; a caller holding a BoolData reference gets the base Update alone.
        /// </summary>
        public new EUpdateResult Update(IValueAbstruct value)
        {
            EUpdateResult result = base.Update(value);
            // A failed update or a missing tile view leaves the tile showing its earlier value.
            if (result == EUpdateResult.Success && _tileView != null)
            {
                _tileView.SetSystemCheckExternalData(_dataID, GetBoolValue());
            }
            return result;
        }
    }

    /// <summary>
    /// System check argument (text) whose value, once updated, is shown on the tile view under its data ID.
    /// </summary>
    public class SystemCheckStringData : StringData, IIDData
    {
        private GCZUnifiedTileView.EExtDataID _dataID;
        private GCZUnifiedTileView _tileView;

        public SystemCheckStringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, GCZUnifiedTileView.EExtDataID dataID)
            : base(id, displayName, defaultValue, available, isReadonly)
        {
            _dataID = dataID;
        }

        public void SetTileView(GCZUnifiedTileView tileView)
        {
            _tileView = tileView;
        }

        public new EUpdateResult Update(IValueAbstruct value)
        {
            EUpdateResult result = base.Update(value);
            if (result == EUpdateResult.Success && _tileView != null)
            {
                // The value is read back from storage after the update, not taken from the
                // argument.
                _tileView.SetSystemCheckExternalData(_dataID, ((IValueString)GetValue()).GetValue());
            }
            return result;
        }
    }
}
