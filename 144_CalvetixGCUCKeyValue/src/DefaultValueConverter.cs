using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCUCKeyValue
{
    /// <summary>
    /// KeyValueをDefaultKeyValueを使用して、ユニバーサルコントロールのKeyValueに変換処理を行うクラス<br/>
    /// In addition to this function, no additional operations are performed, so there are significant restrictions on 
    /// the mechanism support when the model is changed. 
    /// (Currently, it was designed to support only additions)
    /// </summary>
    /// <seealso cref="IValueConverter"/>
    public class DefaultValueConverter : IValueConverter
    {
        /// <summary>
        /// Gets the RC key value.
        /// </summary>
        /// <param name="srcValue">The source value.</param>
        /// <returns></returns>
        public IUCKeyValue? ToRCKeyValue(IValueAbstruct srcValue)
        {
            string id = srcValue.GetID();
            if (srcValue is IValueBool boolValue) // bool
            {
                return new UCKeyValueBool(id, boolValue.GetValue());
            }
            if (srcValue is IValueInt intValue) // int
            {
                return new UCKeyValueInt(id, intValue.GetValue());
            }
            if (srcValue is IValueDouble doubleValue)// double
            {
                return new UCKeyValueDouble(id, doubleValue.GetValue());
            }
            if (srcValue is IValueString stringValue) // string
            {
                return new UCKeyValueString(id, stringValue.GetValue());
            }
            if (srcValue is IValueCollection collectionValue) // collection
            {
                // The factory is given only the collection's default element, so elements added
                // later through the control layer are built from that one template.
                var factory = new DefaultKeyValueFactory(new IValueAbstruct[] { collectionValue.GetDefaultElement() });
                UCKeyValueCollection result = new(id, factory);
                foreach (IValueAbstruct one in collectionValue)
                {
                    IUCKeyValue? rcValue = ToRCKeyValue(one);
                    // Elements of a kind this converter cannot map are skipped, so the result can
                    // hold fewer entries than the source.
                    if (rcValue != null)
                    {
                        result.Add(rcValue);
                    }
                }
                return result;
            }
            if (srcValue is IValueStruct structValue) // struct
            {
                // A struct's factory is given all of its current members, so any member ID of the
                // struct can be recreated by the factory.
                var factory = new DefaultKeyValueFactory(structValue.ToArray());
                UCKeyValueCollection result = new(id, factory);
                foreach (IValueAbstruct one in structValue) // Each value
                {
                    IUCKeyValue? rcValue = ToRCKeyValue(one);
                    if (rcValue != null)
                    {
                        result.Add(rcValue);
                    }
                }
                return result;
            }
            // Only bool, int, double, string, collection and struct values are mapped. Any other
            // value type gives null.
            return null;    //error
        }

        /// <summary>
        /// Converts the value.<br/>
        /// Primitive types, collection types and structure types are supported.
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="srcKeyValue">The source key value.</param>
        /// <returns></returns>
        public IValueAbstruct? ToValue(IValueAbstruct defaultValue, IUCKeyValue srcKeyValue)
        {
            // The default value decides the target type, and the source key value only supplies
            // the new content. CreateChanged builds the result from the default rather than from
            // the key value.
            if (defaultValue is IValueBool valueBool && srcKeyValue is IUCKeyValueBool rcToBool) // bool
            {
                return valueBool.CreateChanged(rcToBool.Value);
            }
            if (defaultValue is IValueInt valueInt && srcKeyValue is IUCKeyValueInt rcToInt) // int
            {
                return valueInt.CreateChanged(rcToInt.Value);
            }
            if (defaultValue is IValueDouble valueDouble && srcKeyValue is IUCKeyValueDouble rcToDouble) // double
            {
                return valueDouble.CreateChanged(rcToDouble.Value);
            }
            if (defaultValue is IValueString valueString && srcKeyValue is IUCKeyValueString rcToString)// string
            {
                return valueString.CreateChanged(rcToString.Value);
            }
            // The cast is done once because a collection and a struct both arrive as an
            // IUCKeyValueCollection. The type of the default value alone decides which branch
            // applies.
            IUCKeyValueCollection? rcToColl = srcKeyValue as IUCKeyValueCollection;
            if (defaultValue is IValueCollection valueColl && rcToColl != null) // collection
            {
                var defaultElmValues = new List<IValueAbstruct>() { valueColl.GetDefaultElement() };
                List<IValueAbstruct> changedMemberValues = CreateMembers(defaultElmValues, rcToColl);

                return valueColl.CreateChanged(changedMemberValues); 
            }
            // This is reached only when the default is not an IValueCollection, so a value
            // implementing both interfaces is treated as a collection.
            if (defaultValue is IValueStruct valueStruct && rcToColl != null) // struct
            {
                List<IValueAbstruct> changedMemberValues = CreateMembers(valueStruct.ToList(), rcToColl);
                return valueStruct.CreateChanged(changedMemberValues.ToArray());
            }
            // Null is returned when the default value's type and the key value's type do not form
            // one of the pairs above.
            return null;   // ERROR
        }

        /// <summary>
        /// Creates list of members.
        /// </summary>
        /// <param name="defaultMemberValues">Default member values.</param>
        /// <param name="collectionRCValue">UC collection to be changed.</param>
        /// <returns></returns>
        private List<IValueAbstruct> CreateMembers(List<IValueAbstruct> defaultMemberValues,
                                   IUCKeyValueCollection collectionRCValue)
        {
            var resultValues = new List<IValueAbstruct>();
            // The order of the result follows the order of the key value's entries, not the order
            // of the default members.
            foreach (IUCKeyValue one in collectionRCValue.Entries)    // SubCollection or SubStruct
            {
                // Entries whose ID matches no default member are dropped, so members present in
                // the key value but absent from the model are skipped rather than reported as
                // errors. A default member with no matching entry is likewise left out of the
                // result.
                IValueAbstruct? sameDefault = defaultMemberValues.FirstOrDefault(oneMember => oneMember.GetID() == one.ID);
                if (sameDefault != null)
                {
                    IValueAbstruct? subValue = ToValue(sameDefault, one);
                    // ToValue returns null when the default and the entry differ in kind (for
                    // example a bool default with an int entry), and that null is added to the
                    // list as it is.
                    resultValues.Add(subValue!);
                }
            }
            return resultValues;
        }
    }

    /// <summary>
    /// Class that performs IUCKeyIdentificationString processing from IIDMetaData<br/>
    /// Uc key识别接口的实现
    /// </summary>
    /// <seealso cref="IUCKeyIdentificationString" />
    public class UCIdentificationString : IUCKeyIdentificationString, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode
    {
        private IIDMetaData _metaData;  //Metadata (immutable value)
        private IValueConverter _converter; //Converter (immutable value)

        /// <summary>
        /// Initializes a new instance of the <see cref="UCIdentificationString"/> class.
        /// </summary>
        /// <param name="converter">The converter.</param>
        /// <param name="metaData">The metadata.</param>
        public UCIdentificationString(IValueConverter converter, IIDMetaData metaData)
        {
            _converter = converter;
            _metaData = metaData;
        }

        /// <summary>
        /// Gets the ID.<br/>
        /// In case of IValueIDConverter, convert uses the internal ID to the external ID
        /// </summary>
        /// <value>
        /// 標識子.
        /// </value>
        public string ID
        {
            get
            {
                // The ID is mapped to its external form only when the converter also implements
                // IValueIDConverter. Otherwise the metadata ID is returned unchanged.
                var idConverter = _converter as IValueIDConverter;
                string id = _metaData.GetID();
                if (idConverter != null)
                {
                    return idConverter.ToExternal(id);
                }
                return id;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// 名前.
        /// </value>
        public string Name
        {
            get
            {
                return _metaData.GetDisplayName();
            }
        }

        /// <summary>
        /// Creates the default value.<br/>
        /// The Default Value是Immutable
        /// </summary>
        /// <returns></returns>
        public IUCKeyValue? CreateDefaultValue()
        {
            IValueAbstruct defaultValue = _metaData.GetDefault();
            // This can return null when the default value has a type the converter does not map.
            return _converter.ToRCKeyValue(defaultValue);
        }

        public eKeyIdentificationAccessModeTypes AccessMode
        {
            get
            {
                // Every setting that is not read-only is reported with the Access mode.
                if (_metaData.IsReadonly())
                {
                    return eKeyIdentificationAccessModeTypes.ReadOnly;
                }
                return eKeyIdentificationAccessModeTypes.ReadWrite;
            }
        }
    }

    /// <summary>
    /// Factory interface to create IUCKeyValue objects
    /// </summary>
    public interface IKeyValueFactory
    {
        /// <summary>
        /// Creates IUCKeyValue instance based on the specified ID.<br/>
        /// ID of the instance creation would return presence premise.
        /// </summary>    
        /// <param name="id">Identifier.</param>
        /// <returns>
        /// If you return a IUCKeyValue instance having the specified ID<br />
        /// The managed object could be used continuously.
        /// </returns>
        IUCKeyValue Create(string id);

    }

    /// <summary>
    /// Class for converting the meta data to the universal control.<br/>
    /// For the implementation, please configure the Metadata to the RC.
    /// </summary>
    public interface IMetaDataConverter
    {
        /// <summary>
        /// Convert the meta data to the universal control, and returns RC .
        /// </summary>
        /// <param name="metaData">meta data.</param>
        /// <returns>RC object</returns>
        IUCKeyIdentification? ToRCKeyIdentification(IIDMetaData metaData);
    }

    /// <summary>Converts values between the meta data and the universal control.</summary>
    public interface IValueConverter
    {
        /// <summary>
        /// ユニバーサルコントロールからの値に変換.<br/>
        /// Model support without limitations .
        /// Is not meant to be used directly, but rather to perform InitValue the RC.
        /// </summary>
        /// <param name="srcValue">The source value.</param>
        /// <returns>
        /// Ucの値.
        /// </returns>
        public IUCKeyValue? ToRCKeyValue(IValueAbstruct srcValue);

        /// <summary>
        /// Converts the value to <seealso cref="IValueAbstruct"/>.
        /// Does not refer to the meta data, so the relative changes in the model or the download has been restricted.
        /// </summary>
        /// <param name="defaultValue">The default value. <seealso cref="IIDMetaData.GetDefault() "/>  </param>
        /// <param name="srcKeyValue">The source key value. : <seealso cref="IUCKeyValue" /> , <seealso cref="IUCKeyValueCollection"/>.</param>
        /// <returns></returns>
        public IValueAbstruct? ToValue(IValueAbstruct defaultValue, IUCKeyValue srcKeyValue);
    }

    /// <summary>
    /// Value converter that also converts between the internal ID and the external ID.
    /// </summary>
    public interface IValueIDConverter : IValueConverter
    {
        /// <summary>
        /// Converts the value to the internal<br/>
        /// (External ID -> Internal ID)
        /// </summary>
        /// <param name="externalID">The external identifier.</param>
        /// <returns>
        /// 内部ID.
        /// </returns>
        public string ToInternal(string externalID);

        /// <summary>
        ///  Converts the value to the external<br/>
        ///  (Internal ID -> External ID)
        /// </summary>
        /// <param name="internalID">The internal identifier.</param>
        /// <returns>
        /// 外部ID.
        /// </returns>
        public string ToExternal(string internalID);
    }
}
