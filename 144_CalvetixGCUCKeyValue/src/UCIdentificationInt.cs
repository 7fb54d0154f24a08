/*
 * Exposes one integer item's metadata as a key identification for the control layer. Every answer
 * is read from the metadata object given to the constructor each time it is asked; nothing is
 * cached. Optional capabilities are found by casting the metadata to narrower interfaces, and each
 * one falls back to a fixed default when the cast fails. The converter maps the ID to its external
 * form when it also implements the ID-converting interface, and it builds the default key value.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCKeyValue {
    /// <summary>
    /// 数値型Key識別実装
    /// </summary>
    public class UCIdentificationInt : IUCKeyIdentificationInt, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode, IUCKeyIdentificationUnit, IUCKeyIdentificationFormattingInt, IUCKeyIdentificationLimitInt {
        //! メタ情報
        private IIDMetaData _metaData;
        //! value converter
        private IValueConverter _converter;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="converter">value converter</param>
        /// <param name="metaData">メタ情報</param>
        public UCIdentificationInt(IValueConverter converter, IIDMetaData metaData) {
            _converter = converter;
            _metaData = metaData;
        }
        #region IUCKeyIdentificationInt メンバ
        public string ID {
            get {
                // When the converter has no ID-converting capability, the internal ID from the
                // metadata is returned unchanged.
                IValueIDConverter converter = _converter as IValueIDConverter;
                String id = _metaData.GetID();
                if(converter != null) return converter.ToExternal(id);
                return id;
            }
        }
        public string Name {
            get { return _metaData.GetDisplayName(); }
        }
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue CreateDefaultValue() {
            IValueAbstruct defaultValue = _metaData.GetDefault();
            return _converter.ToRCKeyValue(defaultValue);
        }
        public eKeyIdentificationAccessModeTypes AccessMode {
            get {
                // Only the read-only flag is checked, so any item that is not read-only reports
                // ReadWrite.
                if(_metaData.IsReadonly()) return eKeyIdentificationAccessModeTypes.ReadOnly;
                return eKeyIdentificationAccessModeTypes.ReadWrite;
            }
        }
        public string Unit {
            get {
                IMetaDataUnit unit = _metaData as IMetaDataUnit;
                if(unit == null) return String.Empty;
                return unit.GetUnitString();
            }
        }
        #endregion

        #region IUCKeyIdentificationFormattingInt メンバ
        public int Increment {
            get {
                IMetaDataIncrementInt increment = _metaData as IMetaDataIncrementInt;
                // Metadata without an increment capability gets a step of 1.
                if(increment == null) return 1;
                return increment.GetIncrement();
            }
        }
        #endregion

        #region IUCKeyIdentificationLimitInt メンバ
        public int MaxValue {
            get {
                IMetaDataMinMaxInt minmax = _metaData as IMetaDataMinMaxInt;
                // Without a min/max capability the limits span the whole int range, int.MinValue
                // to int.MaxValue, so every int value falls inside them.
                if(minmax == null) return int.MaxValue;
                return minmax.GetMax();
            }
        }
        public int MinValue {
            get {
                IMetaDataMinMaxInt minmax = _metaData as IMetaDataMinMaxInt;
                if(minmax == null) return int.MinValue;
                return minmax.GetMin();
            }
        }
        #endregion
    }
}
