/*
 * Holds a composite value: an ID plus an ordered list of member values that are looked up by
 * member ID. No method alters an instance after construction. CreateChanged and TryCreateChanged
 * return a new StructValue holding a new list of member references. CreateXElement writes an
 * element named after the ID with one child per serializable member. TryCreateChanged reads such
 * an element back, keeping old values wherever a child cannot be used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    public class StructValue :
        IValueStruct,
        IEnumerable<IValueAbstruct>,
        IValueXelementCreator
    {
        private string _id = string.Empty;
        private List<IValueAbstruct> _memberCollection = new List<IValueAbstruct>();

        public StructValue(string id, List<IValueAbstruct> members)
        {
            _id = id;
            // Copying into a private list means later changes to the caller's list do not reach
            // this value.
            foreach (var oneMember in members)
            {
                _memberCollection.Add(oneMember);
            }
        }

        public IValueAbstruct GetMember(string id)
        {
            return _memberCollection.FirstOrDefault(one => one.GetID() == id);
        }

        public IValueStruct CreateChanged(params IValueAbstruct[] newMember)
        {
            var newValues = new List<IValueAbstruct>();
            foreach (var oneMember in _memberCollection)
            {
                // Replacements are matched by ID, and IDs not already present are ignored, so
                // count and order stay fixed. For example, [A=1, B=2] changed with B=5 becomes
                // [A=1, B=5].
                var changedValue = newMember.FirstOrDefault(one => one.GetID() == oneMember.GetID());
                var addedValue = changedValue ?? oneMember;
                newValues.Add(addedValue);
            }
            return new StructValue(_id, newValues);
        }

        public string GetID()
        {
            return _id;
        }

        public bool AreSame(IValueAbstruct otherValue)
        {
            var isSameStruct = otherValue as IValueStruct;
            if (isSameStruct == null)
            {
                return false;
            }

            // Counts must match, and then each incoming member must have a same-ID member here
            // that it considers the same. The struct IDs themselves are not compared.
            if (isSameStruct.Count() != _memberCollection.Count())
            {
                return false;
            }

            foreach (var oneMember in isSameStruct)
            {
                var isSameMember = _memberCollection.FirstOrDefault(one => one.GetID() == oneMember.GetID());
                if (isSameMember == null || !oneMember.AreSame(isSameMember))
                {
                    return false;
                }
            }
            return true;
        }

        public IEnumerator<IValueAbstruct> GetEnumerator()
        {
            return _memberCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _memberCollection.GetEnumerator();
        }

        public XElement CreateXElement()
        {
            var childElements = new List<XElement>();
            foreach ( var oneValue in _memberCollection )
            {
                // Members that cannot write XML are left out, so the element can have fewer
                // children than the struct has members.
                var creator = oneValue as IValueXelementCreator;
                if ( creator != null )
                {
                    childElements.Add( creator.CreateXElement() );
                }
            }
            // The ID becomes the element name, so it must be a valid XML name or XElement throws.
            return new XElement( _id, childElements.ToArray() );
        }

        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            // On a name mismatch the caller still gets a usable copy of the current values,
            // together with false.
            if (_id != element.Name.LocalName)
            {
                var copiedValues = new List<IValueAbstruct>();
                _memberCollection.ForEach( one => copiedValues.Add( one ) );
                result = new StructValue( _id, copiedValues );
                return false;
            }

            var createdSuccessfully = true;
            // A count mismatch marks failure but parsing continues, so a partial update is still
            // returned. A struct with a non-serializable member therefore always reports false
            // here.
            if (element.Elements().Count() != _memberCollection.Count() )
            {
                createdSuccessfully = false;
            }
            var newValues = new List<IValueAbstruct>();
            foreach ( var oneCollection in _memberCollection )
            {
                if ( oneCollection == null )
                {
                    // Null members are dropped from the result rather than copied.
                    createdSuccessfully = false;
                    continue;
                }
                var childElement = element.Element( oneCollection.GetID() );
                var changed = oneCollection as IValueXelementCreator;
                // A missing child or a non-serializable member keeps its old value and makes the
                // overall result false.
                if ( childElement == null || changed == null )
                {
                    createdSuccessfully = false;
                    newValues.Add( oneCollection );
                    continue;
                }

                IValueAbstruct createdValue;
                if (false == changed.TryCreateChanged( childElement, out createdValue ) )
                {
                    createdSuccessfully = false;
                    newValues.Add( oneCollection );
                    continue;
                }
                newValues.Add( createdValue );
            }
            result = new StructValue( _id, newValues );
            return createdSuccessfully;
        }
    }
}
