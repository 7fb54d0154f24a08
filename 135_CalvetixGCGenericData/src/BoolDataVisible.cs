/*
 * Boolean data item that adds a visibility flag on top of the base bool data. The flag starts true
 * and can be read or changed at any time. It is not a constructor argument, so the four
 * constructors just forward to the base. CreateChanged builds a new instance with the same
 * settings and copies the flag across, so visibility survives value changes.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class BoolDataVisible : BoolData, IMetaDataVisible
    {
        private bool _isVisible = true;

        public BoolDataVisible(string id, string displayName, bool defaultValue, bool available, bool isReadonly) :
            base(id, displayName, defaultValue, available, isReadonly)
        {
        }

        public BoolDataVisible(string id, string displayName, bool defaultValue, bool available, bool isReadonly, bool value) :
            base(id, displayName, defaultValue, available, isReadonly, value)
        {
        }

        public BoolDataVisible(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName) :
            base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName)
        {
        }

        public BoolDataVisible(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName, bool value) :
            base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName, value)
        {
        }
        /// <summary>
        /// When the argument is not a bool value, the copy keeps the current value instead of
        /// failing; for example, passing a double value returns an equal copy.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            IValueBool MyValue = value as IValueBool;
            if (MyValue == null)
            {
                // Visibility is passed on to the copy.
                return new BoolDataVisible(this.GetID(), this.GetDisplayName(), this.GetDefaultBoolValue(), this.IsAvailable(), this.IsReadonly(), this.GetTrueDisplayValue(), this.GetFalseDisplayValue(), this.GetBoolValue()) { _isVisible = this._isVisible };
            }
            else
            {
                return new BoolDataVisible(this.GetID(), this.GetDisplayName(), this.GetDefaultBoolValue(), this.IsAvailable(), this.IsReadonly(), this.GetTrueDisplayValue(), this.GetFalseDisplayValue(), MyValue.GetValue()) { _isVisible = this._isVisible };
            }
        }
        public bool IsVisible()
        {
            return this._isVisible;
        }

        /// <summary>
        /// Changes this instance only; copies already made by CreateChanged keep the flag they were
        /// given.
        /// </summary>
        public void UpdateVisible(bool isVisible)
        {
            this._isVisible = isVisible;
        }
    }
}
