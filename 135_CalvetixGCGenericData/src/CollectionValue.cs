/*
 * Holds an ID, a default element that serves as a template, and an ordered list of values. Every
 * method that produces a changed collection builds a new CollectionValue and leaves this one as it
 * was. The list-based CreateChanged keeps only values whose ID matches the default element's ID,
 * and the value-based TryCreateChanged goes through it. For XML, CreateXElement writes one element
 * named after the ID with a child for each value that can produce XML. TryCreateChanged(XElement)
 * rebuilds the children by passing each child element to the default element's own XML parser.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Value Collection
    /// </summary>
    public class CollectionValue : IValueCollection, IValueXelementCreator
    {
        #region members

        string _id;
        IValueAbstruct _defaultElement;
        private List<IValueAbstruct> _valueCollection = new List<IValueAbstruct>();

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">The ID</param>
        /// <param name="defaultElement">Default element of Collection</param>
        /// <param name="valueCollection">Value</param>
        public CollectionValue(string id, IValueAbstruct defaultElement, List<IValueAbstruct> valueCollection)
        {
            _id = id;
            _defaultElement = defaultElement;
            // Copies the items into this instance's own list, so later changes to the caller's
            // list do not reach this collection; the element objects themselves are shared.
            valueCollection.ForEach(one => _valueCollection.Add(one));
        }

        #endregion

        #region IValueGetter Members

        /// <summary>
        /// Return the ID
        /// </summary>
        /// <returns>The ID</returns>
        public string GetID()
        {
            return _id;
        }

        #endregion

        #region IValueCollection Members
        /// <summary>
        /// Compare the input value to this
        /// </summary>
        /// <param name="otherValue">Value to compare</param>
        /// <returns>Result of compare</returns>
        public bool AreSame(IValueAbstruct otherValue)
        {
            IValueCollection target = otherValue as IValueCollection;
            if (target == null)
            {
                return false;
            }

            // Lengths are checked first so the positional loop below cannot index past either
            // list.
            if (target.Count() != _valueCollection.Count())
            {
                return false;
            }

            // Comparison is by position, so [A, B] and [B, A] are not the same even when they hold
            // equal elements.
            for (int loop = 0; loop < target.Count(); loop++)
            {
                if (!target.ElementAt(loop).AreSame(_valueCollection[loop]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Create changed collection value
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="newValue">New value</param>
        /// <returns>If the creation is successful, return true, if not return false</returns>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            IValueCollection target = value as IValueCollection;
            IValueCollection changedValue;
            // A non-collection argument still yields a result: this instance's own values,
            // filtered by ID, with false returned. newValue is therefore always set.
            if (target == null)
            {
                changedValue = this.CreateChanged(_valueCollection);
            }
            else
            {
                changedValue = this.CreateChanged(target.ToList<IValueAbstruct>());
            }
            newValue = changedValue;
            return target != null;
        }
        #endregion

        #region IEnumerable<IValueAbstruct> Members

        /// <summary>
        /// Return enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IValueAbstruct> GetEnumerator()
        {
            return ((IEnumerable<IValueAbstruct>)_valueCollection).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_valueCollection).GetEnumerator();
        }

        #endregion

        /// <summary>
        /// CollectionValue
        /// </summary>
        /// <param name="valueCollection">valueCollection</param>
        /// <returns>IValueCollection</returns>
        public IValueCollection CreateChanged(List<IValueAbstruct> valueCollection)
        {
            List<IValueAbstruct> newValues = new List<IValueAbstruct>();

            foreach (IValueAbstruct value in valueCollection)
            {
                // Only values sharing the default element's ID survive, in their original order.
                // For example, with a default ID "item" and inputs with IDs item, other, item, the
                // result holds the two "item" values.
                if (value.GetID() != _defaultElement.GetID())
                {
                    continue;
                }

                newValues.Add(value);
            }

            return new CollectionValue(_id, _defaultElement, newValues);
        }
        /// <summary>
        /// GetDefaultElement
        /// </summary>
        /// <returns>IValueAbstruct</returns>
        public IValueAbstruct GetDefaultElement()
        {
            return _defaultElement;
        }
        /// <summary>
        /// Create XElement 
        /// </summary>
        /// <returns></returns>
        public XElement CreateXElement()
        {
            List<XElement> elements = new List<XElement>();
            foreach (IValueAbstruct value in _valueCollection)
            {
                // Values that cannot create an XElement are left out of the output, so the XML can
                // have fewer children than the collection.
                IValueXelementCreator creator = value as IValueXelementCreator;
                if (creator != null)
                {
                    elements.Add(creator.CreateXElement());
                }
            }
            // The ID becomes the element name, so it must be a valid XML name for the XElement to
            // be built.
            XElement element = new XElement(_id, elements.ToArray());
            return element;
        }

        /// <summary>
        /// Try creating changed XElement
        /// </summary>
        /// <param name="element">The value of XElement</param>
        /// <param name="result">Target value</param>
        /// <returns>If the creation is successful, return true, if not return false</returns>
        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            // Id is mismatch. It can not create changed value.
            if (_id != element.Name.LocalName)
            {
                // On an ID mismatch, the result is a copy of the current values and the method
                // returns false; the passed element is ignored.
                List<IValueAbstruct> copiedValues = new List<IValueAbstruct>();
                _valueCollection.ForEach(one => copiedValues.Add(one));
                result = new CollectionValue(_id, _defaultElement, copiedValues);
                return false;
            }

            IValueXelementCreator defaultCreator = _defaultElement as IValueXelementCreator;
            if (defaultCreator == null)
            {
                // Without an XML-capable default element there is no way to parse the children, so
                // the current values are returned unchanged with false.
                List<IValueAbstruct> copiedValues = new List<IValueAbstruct>();
                _valueCollection.ForEach(one => copiedValues.Add(one));
                result = new CollectionValue(_id, _defaultElement, copiedValues);
                return false;
            }

            bool result2 = true;
            List<IValueAbstruct> copiedValues2 = new List<IValueAbstruct>();

            foreach (XElement one in element.Elements())
            {
                IValueAbstruct createdValue;
                // A child that fails to parse does not stop the loop. Whatever value the default
                // creator produced is still added, and only the returned flag turns false, so the
                // result has one value per child element.
                if (!defaultCreator.TryCreateChanged(one, out createdValue))
                {
                    result2 = false;
                }
                copiedValues2.Add(createdValue);
            }

            result = new CollectionValue(_id, _defaultElement, copiedValues2);

            return result2;
        }
    }

}
