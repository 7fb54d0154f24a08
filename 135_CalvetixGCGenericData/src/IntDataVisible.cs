/*
 * Extends the integer data item with a visibility flag that callers can read and set.
 * CreateChanged returns a new IntDataVisible that carries the flag along; when the new value is
 * not an integer, the copy keeps the current integer value instead of failing.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class IntDataVisible : IntData, IMetaDataVisible
    {
        /// <summary>
        /// Visibility starts true on construction; UpdateVisible changes it and copies keep it.
        /// </summary>
        private bool _isVisible = true;
        public IntDataVisible(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
        }

        public IntDataVisible(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly, int value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
              IValueInt valueInt = newValue as IValueInt;
              if (valueInt == null)
              {
                  // Visibility is passed to the copy.
                  return new IntDataVisible(GetID(), GetDisplayName(), GetDefaultIntValue(), GetUnitString(), GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), GetIntValue()) { _isVisible = _isVisible };
              }
              int value = valueInt.GetValue();
              // The object initializer runs after the constructor, so it overrides the field's
              // initial true with this instance's current flag.
              return new IntDataVisible(GetID(), GetDisplayName(), GetDefaultIntValue(), GetUnitString(), GetMin(), GetMax(),GetIncrement(), IsAvailable(), IsReadonly(), value) { _isVisible = _isVisible };
        }

        public bool IsVisible()
        {
            return _isVisible;
        }
        /// <summary>
        /// Changes only this instance; copies already made by CreateChanged keep the flag they were
        /// given.
        /// </summary>
        public void UpdateVisible(bool isVisible)
        {
            _isVisible = isVisible;
        }
    }
}
