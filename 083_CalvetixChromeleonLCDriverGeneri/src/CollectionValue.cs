/*
 * Holds an ordered list of values under one id, with a default element that serves as the template
 * for its items, and converts that list to and from XML. Comparison goes position by position, and
 * the change methods never alter this instance; they build a new one. CreateChanged keeps only
 * items whose id matches the template's id. TryCreateChanged parses each XML child through the
 * template and keeps the children that parse. CreateXElement wraps each child's own element in an
 * element named by the id.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
namespace Calvetix.ChromeleonLCDriver.GenericData
{
   public class CollectionValue : IValueCollection, IValueXelementCreator
   {
      #region Field
      private string _id;
      private List<IValueAbstruct> _valueCollection = new List<IValueAbstruct>();
      private IValueAbstruct _defaultElement;
      #endregion Field

      #region Constructor
      public CollectionValue( string id, IValueAbstruct defaultElement, List<IValueAbstruct> valueCollection )
      {
         _id = id;
         _defaultElement = defaultElement;
         // Items are copied into this instance's own list, so later adds or removes on the
         // caller's list do not change this collection; the elements themselves are shared.
         valueCollection.ForEach( one => _valueCollection.Add( one ) );
      }
      #endregion Constructor

      #region IValueCollection メンバ
      /// <summary>
      /// The result is false when the other value is not a collection, the counts differ, or any
      /// position differs, judged by the other element's AreSame. The id and the default element
      /// are not compared, so two empty collections with different ids are the same.
      /// </summary>
      public bool AreSame( IValueAbstruct otherValue )
      {
         var other = otherValue as IValueCollection;
         if( other == null )
         {
            return false;
         }

         if( other.Count() != _valueCollection.Count() )
         {
            return false;
         }

         for( int i = 0; i < other.Count(); ++i )
         {
            if( other.ElementAt( i ).AreSame( _valueCollection[i] ) == false )
            {
               return false;
            }
         }

         return true;
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return _valueCollection.GetEnumerator();
      }

      public IEnumerator<IValueAbstruct> GetEnumerator()
      {
         return _valueCollection.GetEnumerator();
      }

      /// <summary>
      /// Items whose id differs from the template's are dropped without notice. For example, with a
      /// template id "Flow" and input ids [Flow, Temp, Flow], the new collection holds the two Flow
      /// items in their original order.
      /// </summary>
      public IValueCollection CreateChanged( List<IValueAbstruct> valueCollection )
      {
         List<IValueAbstruct> copiedValue = new List<IValueAbstruct>();
         foreach( var one in valueCollection )
         {
            if( one.GetID() == _defaultElement.GetID() )
            {
               copiedValue.Add( one );
            }
         }
         return new CollectionValue( _id, _defaultElement, copiedValue );
      }

      public IValueAbstruct GetDefaultElement()
      {
         return _defaultElement;
      }
      #endregion IValueCollection メンバ

      #region IValueAbstruct メンバ

      public string GetID()
      {
         return _id;
      }

      #endregion IValueAbstruct メンバ
      #region IValueXelementCreator メンバ

      /// <summary>
      /// Children that do not implement IValueXelementCreator are skipped, so the element can have
      /// fewer children than the collection has items.
      /// </summary>
      public XElement CreateXElement()
      {
         List<XElement> xelements = new List<XElement>();
         foreach( var one in _valueCollection )
         {
            var one_xelement = one as IValueXelementCreator;
            if( one_xelement != null )
            {
               xelements.Add( one_xelement.CreateXElement() );
            }

         }

         return new XElement( _id, xelements.ToArray() );
      }

      /// <summary>
      /// When the element name differs from the id, or the template cannot parse XML, the result is
      /// an unchanged copy and the return value is false.
      /// </summary>
      public bool TryCreateChanged( XElement element, out IValueAbstruct result )
      {
         if( _id != element.Name.LocalName )
         {
            List<IValueAbstruct> copiedValues = new List<IValueAbstruct>();
            _valueCollection.ForEach( one => copiedValues.Add( one ) );
            result = new CollectionValue( _id, _defaultElement, copiedValues );
            return false;
         }

         var defaultCreator = _defaultElement as IValueXelementCreator;
         if( defaultCreator == null )
         {
            List<IValueAbstruct> copiedValues = new List<IValueAbstruct>();
            _valueCollection.ForEach( one => copiedValues.Add( one ) );
            result = new CollectionValue( _id, _defaultElement, copiedValues );
            return false;
         }

         // A child that fails to parse is dropped, but the rest are kept. Three children with a
         // bad second one give a two-item collection and false. An element with no children gives
         // an empty collection and true.
         bool isAllSuccess = true;
         List<IValueAbstruct> createdValues = new List<IValueAbstruct>();
         foreach( var child in element.Elements() )
         {
            IValueAbstruct one;
            if( defaultCreator.TryCreateChanged( child, out one ) == false )
            {
               isAllSuccess = false;
            }
            else
            {
               createdValues.Add( one );
            }
         }

         result = new CollectionValue( _id, _defaultElement, createdValues );
         return isAllSuccess;
      }

      #endregion
   }
}
