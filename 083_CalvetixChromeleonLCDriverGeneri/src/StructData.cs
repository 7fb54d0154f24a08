using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// Represent the data consisting its members.
    /// </summary>
    public class StructData : IIDDataStruct, IEnumerable<IIDData>
    {
        /// <summary>
        /// Id
        /// </summary>
        private string _id;
        /// <summary>
        /// DisplayName
        /// </summary>
        private string _displayName;
        /// <summary>
        /// Available
        /// </summary>
        private bool _available = true;
        /// <summary>
        /// Is ReadOnly
        /// </summary>
        private bool _isReadonly;
        /// <summary>
        /// Member collection
        /// </summary>
        protected List<IIDData> _memberCollection = new List<IIDData>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="available">Available</param>
        /// <param name="isReadonly">IsReadOnly</param>
        /// <param name="members">Member array.</param>
        public StructData(string id, string displayName, bool available, bool isReadonly, params IIDData[] members)
        {
            // A null id is kept as given; an empty or null display name falls back to the id.
            this._id = id;
            this._displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            this._available = available;
            this._isReadonly = isReadonly;
            // With params, a call passing no members yields an empty array; an explicit null array
            // is also accepted and leaves the struct with no members.
            if(members != null)
            {
                foreach(IIDData oneMember in members)
                {
                    // Members keep the order given; duplicate ids are not rejected, and lookups by
                    // id below pick the first match.
                    this._memberCollection.Add(oneMember);
                }
            }
        }

        /// <summary>
        /// Get the data.
        /// </summary>
        /// <returns>The data.</returns>
        public IValueAbstruct GetValue()
        {
            // Member values are collected in member order, so the returned struct value lists them
            // in the same order as the members.
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            this._memberCollection.ForEach(delegate(IIDData one)
            {
                values.Add(one.GetValue());
            });
            return new StructValue(this._id, values);
        }

        /// <summary>
        /// Update the data.
        /// </summary>
        /// <param name="value">The new data.</param>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // An id equal to this struct's own id means the value is the whole struct; any other
            // id is treated as a single member's value.
            if (this._id == value.GetID())
            {
                IValueStruct data = value as IValueStruct;
                if (data == null)
                {
                    return EUpdateResult.InvalidType;
                }
                // Values whose id matches no member are skipped silently, and members absent from
                // the value keep their current data.
                foreach (IValueAbstruct oneValue in data)
                {
                    IIDData targetMetaData = this._memberCollection.FirstOrDefault(
                        delegate(IIDData one)
                        {
                            return one.GetID() == oneValue.GetID();
                        });
                    if (targetMetaData != null)
                    {
                        EUpdateResult result = targetMetaData.Update(oneValue);
                        if (result != EUpdateResult.Success)
                        {
                            // Stops at the first failing member, so members updated before it stay
                            // changed; the update is not rolled back.
                            return result;
                        }
                    }
                }
                return EUpdateResult.Success;
            }

            // A member value is only looked up among direct members, not inside nested structs.
            IIDData member = this._memberCollection.FirstOrDefault(
                delegate(IIDData one)
                {
                    return one.GetID() == value.GetID();
                });
            if (member == null)
            {
                return EUpdateResult.InvalidID;
            }
            return member.Update(value);
        }

        /// <summary>
        /// Update a new data.
        /// </summary>
        /// <param name="value">The new data.</param>
        /// <returns>The updated data.</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // A whole-struct value must carry every member; one missing member makes the copy fail
            // with null.
            if (value.GetID() == this._id)
            {
                IValueStruct targetValues = value as IValueStruct;
                if (targetValues == null)
                {
                    return null;
                }
                List<IIDData> structMemberList = new List<IIDData>();

                foreach (IIDData oneMember in this._memberCollection)
                {
                    IValueAbstruct updatedValue = targetValues.FirstOrDefault(
                        delegate(IValueAbstruct one)
                        {
                            return one.GetID() == oneMember.GetID();
                        }
                    );
                    
                    if(updatedValue == null)
                    {
                        // Returns null rather than a partial copy when the struct value lacks a
                        // member's id.
                        return null;
                    }
                    // The result of the member's CreateChanged is added as is, so a member that
                    // returns null leaves a null entry in the copy.
                    IIDData memberData = oneMember.CreateChanged(updatedValue);
                    structMemberList.Add(memberData);
                }
                return new StructData(this._id, this._displayName, this._available, this._isReadonly, structMemberList.ToArray());
            }
            else
            {
                List<IIDData> structMemberList = new List<IIDData>();
                foreach(IIDData oneMember in this._memberCollection)
                {
                    // Every member is copied; only the member whose id matches takes the new
                    // value, the rest are rebuilt from their current values. A value whose id
                    // matches no member yields an unchanged copy.
                    IValueAbstruct updatedValue = oneMember.GetID() == value.GetID() ? value : oneMember.GetValue();
                    IIDData memberData = oneMember.CreateChanged(updatedValue);
                    structMemberList.Add(memberData);
                }
                return new StructData(this._id, this._displayName, this._available, this._isReadonly, structMemberList.ToArray());
            }
        }

        /// <summary>
        /// Get the ID of data.
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// Get the display name of data.
        /// </summary>
        /// <returns>The display name of the data.</returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }

        /// <summary>
        /// Get the default value of data.
        /// </summary>
        /// <returns>The default value.</returns>
        public IValueAbstruct GetDefault()
        {
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            // The cast to IIDMetaData assumes every member implements it; a member that does not
            // throws InvalidCastException here.
            foreach(IIDMetaData oneMemberData in this._memberCollection)
            {
                IValueAbstruct member = oneMemberData.GetDefault();
                values.Add(member);
            }

            return new StructValue(this._id, values);
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        /// <param name="value">Data value.</param>
        /// <returns>True: Valid, False: InValid</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // Only struct values are checked; any other value type fails as an invalid type.
            IValueStruct targetValue = value as IValueStruct;
            if(targetValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            // Every member must appear in the value; extra values with unknown ids are ignored.
            foreach(IIDMetaData oneMenmberInfo in this._memberCollection)
            {
                IValueAbstruct memberValue = targetValue.FirstOrDefault(
                    delegate(IValueAbstruct one)
                    {
                        return one.GetID() == oneMenmberInfo.GetID();
                    }
                );
                if(memberValue == null)
                {
                    // A missing member is reported with the invalid type message, the same as a
                    // non-struct value.
                    return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
                }
                IValidationResult result = oneMenmberInfo.Validate(memberValue);
                if (result.GetResult() == false)
                {
                    // Returns the first failing member's result; later members are not checked.
                    return result;
                }
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        /// <returns>True: Valid, False: InValid</returns>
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
            return this._memberCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._memberCollection.GetEnumerator();
        }

        /// <summary>
        /// Get the member meta data information.
        /// </summary>
        /// <returns>The member data information-array.</returns>
        public List<IIDMetaData> GetAllMemberMetaData()
        {
            // Builds a new list each call, so changing the returned list does not change the
            // members.
            List<IIDMetaData> metadataColection = new List<IIDMetaData>();
            this._memberCollection.ForEach(delegate(IIDData one)
            {
                metadataColection.Add(one);
            });
            return metadataColection;
        }

        /// <summary>
        /// Update the value with the XML.
        /// </summary>
        /// <param name="xmlValue">The updated value as the XML format.</param>
        public void UpdateByXML(string xmlValue)
        {
            IValueXelementCreator targetCreator = this.GetValue() as IValueXelementCreator;
            if(targetCreator == null)
            {
                return;
            }

            IValueAbstruct updatedValue;
            // XElement.Parse throws on malformed XML; a value that cannot be built from the XML is
            // ignored without notice, and the result of Update is discarded.
            if(targetCreator.TryCreateChanged(XElement.Parse(xmlValue), out updatedValue) == false)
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

            // The XML declaration sets standalone to "true"; the returned string is
            // XDocument.ToString output.
            XDocument doc = new XDocument(
                new XDeclaration("1.0","utf-8","true"),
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
                // When the current value cannot take XML, an unchanged copy is returned rather
                // than null.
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
            // Built from the member defaults, not the current values, so it does not change this
            // struct.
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
    }
}
