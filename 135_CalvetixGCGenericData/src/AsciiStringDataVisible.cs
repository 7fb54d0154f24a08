/*
 * Adds a visibility flag to the printable-ASCII string setting. Each constructor forwards its
 * arguments unchanged to the matching base constructor, and the flag starts true. The flag is not
 * part of the base state, so CreateChanged sets it on the copy before applying the new value.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class AsciiStringDataVisible : AsciiStringData, IMetaDataVisible
    {
        /// <summary>
        /// Mirrors the base overloads one to one. None takes a visibility argument, so callers
        /// change it afterwards with UpdateVisible.
        /// </summary>
        public AsciiStringDataVisible(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly, string value) :
            base(id, displayName, minlength, maxlength, defaultValue, available, isReadonly, value)
        { }

        public AsciiStringDataVisible(string id, string displayName,
            int maxlength, string defaultValue,
            bool available, bool isReadonly, string value) :
            base(id, displayName, maxlength, defaultValue, available, isReadonly, value)
        { }

        public AsciiStringDataVisible(string id, string displayName,
            string defaultValue,
            bool available, bool isReadonly, string value) :
            base(id, displayName, defaultValue, available, isReadonly, value)
        { }

        public AsciiStringDataVisible(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly) :
            base(id, displayName, minlength, maxlength, defaultValue, available, isReadonly)
        { }

        public AsciiStringDataVisible(string id, string displayName,
            int maxlength, string defaultValue,
            bool available, bool isReadonly) :
            base(id, displayName, maxlength, defaultValue, available, isReadonly)
        { }

        public AsciiStringDataVisible(string id, string displayName,
            string defaultValue,
            bool available, bool isReadonly) :
            base(id, displayName, defaultValue, available, isReadonly)
        { }

        /// <summary>
        /// The visibility flag is passed to the copy.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Built directly rather than through base.CreateChanged, which would produce a plain
            // AsciiStringData without the visibility flag.
            var result = new AsciiStringDataVisible(
                            this.GetID(), this.GetDisplayName(),
                            this.GetMinLength(), this.GetMaxLength(),
                            this.GetDefaultStringValue(),
                            this.IsAvailable(), this.IsReadonly(),
                            this.GetStringValue());
            result.UpdateVisible(this.IsVisible());
            // Applied last; a value with the wrong id or type leaves the copied current value in
            // place.
            result.Update(value);
            return result;
        }

        public bool IsVisible() { return _isVisible; }
        /// <summary>
        /// Changes only the flag; validation here does not read it.
        /// </summary>
        public void UpdateVisible(bool isVisible) 
        { _isVisible = isVisible;  }
        #region プライベートメンバ
        /// <summary>
        /// True until UpdateVisible is called.
        /// </summary>
        private bool _isVisible = true;
        #endregion
    }
}
