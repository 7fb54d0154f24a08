using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
using Calvetix.ChromeleonLCDriver.GenericData.StructAccessor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// Represents the base class of definition for the Struct data.
    /// </summary>
    /// <typeparam name="T">Target data type.</typeparam>
    public class StructDataBase<T> : IIDDataStruct
    {
        /// <summary>
        /// The accessor
        /// </summary>
        private StructDataAccessor<T> _accessor;

        /// <summary>
        /// Id
        /// </summary>
        private string _id;
        /// <summary>
        /// Display name
        /// </summary>
        private string _displayName;
        /// <summary>
        /// Is ReadOnly
        /// </summary>
        private bool _isReadonly;
        /// <summary>
        /// Get Accessor
        /// </summary>
        /// <returns>Accessor instance</returns>
        protected StructDataAccessor<T> GetAccessor()
        {
            return this._accessor;
        }
        /// <summary>
        /// Set Availability
        /// </summary>
        /// <param name="available">Availability</param>
        protected void SetAvailable(bool available)
        {
            this._available = available;
        }
        /// <summary>
        /// Set Read-Only Information.
        /// </summary>
        /// <param name="isReadonly">Read-Only Information.</param>
        protected void SetReadonly(bool isReadonly)
        {
            this._isReadonly = isReadonly;
        }

        /// <summary>
        /// Availability
        /// </summary>
        private bool _available = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="displayName">Display name</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">Isreadonly</param>
        public StructDataBase(string id, string displayName, bool available, bool isReadonly)
        {
            this._id = id;
            this._displayName = displayName;
            this._available = available;
            this._isReadonly = isReadonly;

            // Every member read, write, copy and check goes through this accessor with this
            // instance as the target.
            this._accessor = new StructDataAccessor<T>();
        }

        /// <summary>
        /// Get the data.
        /// </summary>
        /// <returns>The data.</returns>
        public virtual IValueAbstruct GetValue()
        {
            return this._accessor.GetValue(this);
        }

        /// <summary>
        /// Update the data.
        /// </summary>
        /// <param name="value">The new data.</param>
        public virtual EUpdateResult Update(IValueAbstruct value)
        {
            // As in StructData, a matching id means a whole struct value, any other id a single
            // member value passed to the accessor.
            if (this._id == value.GetID())
            {
                IValueStruct targetData = value as IValueStruct;
                if(targetData == null)
                {
                    return EUpdateResult.InvalidType;
                }

                // Each member value goes to the accessor in the order given; the first non-success
                // result stops the loop and earlier writes stay.
                foreach(IValueAbstruct one in targetData)
                {
                    EUpdateResult result = this._accessor.Update(this, one);
                    if(result != EUpdateResult.Success)
                    {
                        return result;
                    }
                }
                return EUpdateResult.Success;
            }
            return this._accessor.Update(this, value);
        }

        /// <summary>
        /// Update a new data.
        /// </summary>
        /// <param name="value">The new data.</param>
        /// <returns>The updated data.</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes no constructor arguments, so the accessor must be able to clone the type
            // without any; subtypes whose constructor needs arguments should call
            // CreateChangedWithParams.
            return this.CreateChangedWithParams(value, new object[] { });
        }
        /// <summary>
        /// Update a new data.(Parameter)
        /// </summary>
        /// <param name="value">The new data.</param>
        /// <param name="constructor_parameters">The parameters for the constructor of the copy.</param>
        /// <returns></returns>
        public IIDData CreateChangedWithParams(IValueAbstruct value, params object[] constructor_parameters)
        {
            // The clone is made first and then changed, so this instance is never modified by
            // CreateChanged.
            IIDData copiedData = this._accessor.CreateClone(this, constructor_parameters);
            this.UpdateCopiedData(copiedData, value);
            return copiedData;
        }

        private void UpdateCopiedData(IIDData copied, IValueAbstruct value)
        {
            if (value.GetID() == this._id)
            {
                IValueStruct targetData = value as IValueStruct;
                if (targetData == null)
                {
                    // A non-struct value with this struct's id leaves the clone as the accessor
                    // made it, without an error.
                    return;
                }

                foreach (IValueAbstruct one in targetData)
                {
                    // Accessor results are ignored here, so a member value that fails to apply
                    // leaves that member as cloned.
                    this._accessor.Update(copied, one);
                }
            }
            else
            {
                // Every member is written back; only the member with the matching id gets the new
                // value, the rest get their current values.
                var metaDataes = GetAllMemberMetaData();
                foreach(IIDData one in metaDataes)
                {
                    // The cast to IIDData in the foreach assumes all metadata entries from the
                    // accessor are IIDData; otherwise InvalidCastException is thrown.
                    IValueAbstruct targetValue = one.GetID() == value.GetID() ? value : one.GetValue();
                    this._accessor.Update(copied, targetValue);
                }
            }
        }

        /// <summary>
        /// ID of data
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// Display name of data
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }

        /// <summary>
        /// Get the default value.
        /// </summary>
        /// <returns>The default value.</returns>
        public virtual IValueAbstruct GetDefault()
        {
            return this._accessor.CreateDefaultValue(this);
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        /// <param name="value">The data to be validated.</param>
        /// <returns>True: Valid, False: Invalid.</returns>
        public virtual IValidationResult Validate(IValueAbstruct value)
        {
            DataSearchService search = new DataSearchService();

            // search related data.
            List<IValueAbstruct> relatedIDValues = new List<IValueAbstruct>();
            // Ids are gathered without duplicates from every member that depends on other data, so
            // each related value is fetched once.
            List<string> relatedIDList = new List<string>();
            foreach (IIDData oneData in this)
            {
                IMetaDataDependentValidate validateTarget = oneData as IMetaDataDependentValidate;
                if (validateTarget != null)
                {
                    foreach (string id in validateTarget.GetRelatedIDs())
                    {
                        if (!relatedIDList.Contains(id))
                        {
                            relatedIDList.Add(id);
                        }
                    }
                }
            }

            foreach (string oneId in relatedIDList)
            {
                // Related ids not found are skipped, so the accessor may get fewer values than
                // requested ids.
                IIDData data = search.Find(this, oneId);
                if (data != null)
                {
                    IValueAbstruct idValue = data.GetValue();
                    relatedIDValues.Add(idValue);
                }
            }

            // The related values are the current values of the found data, not parts of the value
            // being validated.
            return this._accessor.Validate(this, value, relatedIDValues);
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        /// <returns>True: Valid, False: Invalid.</returns>
        public IValidationResult Validate()
        {
            return this.Validate(this.GetValue());
        }

        /// <summary>
        /// Get the availability of the data.
        /// </summary>
        /// <returns>The availability. if true, available.</returns>
        public bool IsAvailable()
        {
            return this._available;
        }

        /// <summary>
        /// Get the readonly status of the data.
        /// </summary>
        /// <returns>The read-only information. if true, read-only data.</returns>
        public bool IsReadonly()
        {
            return this._isReadonly;
        }

        /// <summary>
        /// Get the range information.
        /// </summary>
        /// <returns>The range information. (empty if no range is defined.)</returns>
        public string GetRangeInformation()
        {
            return string.Empty;
        }

        /// <summary>
        /// Get the enumerator for IIDData.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            // The member list is rebuilt by the accessor on every enumeration, so each foreach
            // over this struct builds a new list.
            List<IIDData> memberColection = this._accessor.CreateDataList(this);
            return memberColection.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            List<IIDData> memberColection = this._accessor.CreateDataList(this);
            return memberColection.GetEnumerator();
        }
        /// <summary>
        /// Get the member meta data information.
        /// </summary>
        /// <returns>The member data information-array.</returns>
        public List<IIDMetaData> GetAllMemberMetaData()
        {
            return this._accessor.GetAllMemberMetaData(this);
        }

        /// <summary>
        /// Update the value with the XML.
        /// </summary>
        /// <param name="xmlValue">The updated value as the XML format.</param>
        public void UpdateByXML(string xmlValue)
        {
            IValueXelementCreator targetCreator = this.GetValue() as IValueXelementCreator;
            if (targetCreator == null)
            {
                return;
            }

            IValueAbstruct updatedValue;
            // XElement.Parse throws on malformed XML; a value not creatable from the XML is
            // ignored and the Update result discarded.
            if (targetCreator.TryCreateChanged(XElement.Parse(xmlValue), out updatedValue) == false)
            {
                return;
            }
            this.Update(updatedValue);
        }

        /// <summary>
        /// Get the value as the XML format.
        /// </summary>
        /// <returns>The value as the XML format.</returns>
        public string GetXmlValue()
        {
            IValueXelementCreator targetCreator = this.GetValue() as IValueXelementCreator;
            if (targetCreator == null)
            {
                return string.Empty;
            }

            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "true"),
                targetCreator.CreateXElement());
            return doc.ToString();
        }

        /// <summary>
        /// Create the IIDData-Struct instance with the XML value.
        /// </summary>
        /// <param name="xmlValue">The value of the XML format.</param>
        /// <returns></returns>
        public IIDDataStruct CreateChangedByXML(string xmlValue)
        {
            XElement targetXML = XElement.Parse(xmlValue);
            IValueXelementCreator targetCreator = this.GetValue() as IValueXelementCreator;
            if (targetCreator == null)
            {
                // Falls back to an unchanged copy instead of null when the XML cannot be applied.
                return this.CreateChanged(this.GetValue()) as IIDDataStruct;
            }

            IValueAbstruct updatedValue;
            if (targetCreator.TryCreateChanged(targetXML, out updatedValue) == false)
            {
                return this.CreateChanged(this.GetValue()) as IIDDataStruct;
            }
            return this.CreateChanged(updatedValue) as IIDDataStruct;
        }
        /// <summary>
        /// Get the default value as the XML format.
        /// </summary>
        /// <returns>The default value as the XML format.</returns>
        public string GetDefaultXmlValue()
        {
            IValueXelementCreator targetCreator = this.GetDefault() as IValueXelementCreator;
            if (targetCreator == null)
            {
                return string.Empty;
            }

            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "true"),
                targetCreator.CreateXElement());
            return doc.ToString();
        }

        /// <summary>
        /// Get the members by cast.
        /// </summary>
        /// <typeparam name="memberType">Cast Type</typeparam>
        /// <returns></returns>
        protected List<memberType> GetMembers<memberType>()
            where memberType : class
        {
            List<memberType> colection = new List<memberType>();
            // Members that do not cast to memberType are skipped, so the list may be empty.
            foreach (IIDData one in this)
            {
                memberType newType = one as memberType;
                if(newType != null)
                {
                    colection.Add(newType);
                }
            };
            return colection;
        }
    }
}
