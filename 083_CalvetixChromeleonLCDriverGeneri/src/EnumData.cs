/*
 * Describes a setting whose value is one of a fixed list of name and display-text pairs; the
 * current and default values are stored as the name string. The list is given directly or built
 * from a .NET enum type, with display texts fetched from a resource provider by enum type name and
 * member name. Update, CreateChanged and Validate accept only strings that match a listed name
 * exactly. GetDisplayValue and GetInternalValue map between names and display texts. The generic
 * helpers convert the stored name to and from a caller's enum type with Enum.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
   public class EnumData : IIDData, IMetaDataPossibleString, IMetaDataDisplayValue
   {
      #region Field
      private List<INamedString> _namedValueCollection = new List<INamedString>();
      private string _id;
      private string _displayName;
      private string _defaultValue;
      private string _value;
      private bool _available = true;
      private bool _isReadonly;
      #endregion Field

      #region Constructor
      /// <summary>
      /// The default is not checked against the list, and the current value starts equal to it.
      /// </summary>
      public EnumData( string id, string displayName, string defaultValue,
                       List<INamedString> namedValues, bool available, bool isReadonly )
      {
         _id = id;
         _displayName = displayName;
         _defaultValue = defaultValue;
         _value = defaultValue;
         _available = available;
         namedValues.ForEach( one => _namedValueCollection.Add( one ) );
         _isReadonly = isReadonly;
      }

      /// <summary>
      /// Chains to the constructor above and then replaces the current value, again without
      /// checking it against the list.
      /// </summary>
      public EnumData( string id, string displayName, string defaultValue,
                       List<INamedString> namedValues, bool available, bool isReadonly, string value )
         : this( id, displayName, defaultValue, namedValues, available, isReadonly )
      {
         _value = value;
      }

      /// <summary>
      /// A type that is not an enum gives an unavailable, readonly entry with one empty pair; the
      /// available and isReadonly arguments are then ignored.
      /// </summary>
      public EnumData(
           string id, string displayName, Type enumType, IEnumResourceProvider resourceProvider,
                       bool available, bool isReadonly )
      {
         _id = id;
         _displayName = displayName;
         if( enumType.IsEnum == false )
         {
            _available = false;
            _isReadonly = true;
            _defaultValue = string.Empty;
            _value = string.Empty;
            _namedValueCollection.Add( new NamedString( string.Empty, string.Empty ) );
            return;
         }

         _available = available;

         // Names come in the order Enum.GetNames returns them, and the first becomes the default.
         // An enum with no members makes First throw InvalidOperationException.
         var strs = Enum.GetNames( enumType );
         foreach( var str in strs )
         {
            var val = resourceProvider.Get( enumType.Name, str );
            _namedValueCollection.Add( new NamedString( str, val ) );
         }

         _defaultValue = strs.First();
         _value = _defaultValue;
         _isReadonly = isReadonly;
      }

      /// <summary>
      /// Runs the enum-type constructor, then replaces its first-member default, and the current
      /// value, with the given default.
      /// </summary>
      public EnumData(
              string id, string displayName, string defaultValue, Type enumType, IEnumResourceProvider resourceProvider,
                          bool available, bool isReadonly )
         : this( id, displayName, enumType, resourceProvider, available, isReadonly )
      {
         _defaultValue = defaultValue;
         _value = defaultValue;
      }

      #endregion Constructor

      #region IIDData メンバ

      public IValueAbstruct GetValue()
      {
         return new StringValue( _id, _value );
      }

      /// <summary>
      /// Checks the id, then the type, then membership. A string that is not a listed name is also
      /// reported as InvalidType.
      /// </summary>
      public EUpdateResult Update( IValueAbstruct value )
      {
         if( value.GetID() != _id )
         {
            return EUpdateResult.InvalidID;
         }

         var stringValue = value as IValueString;
         if( stringValue == null )
         {
            return EUpdateResult.InvalidType;
         }

         string str = stringValue.GetValue();
         if( _namedValueCollection.Exists( one => one.GetValue() == str ) == false )
         {
            return EUpdateResult.InvalidType;
         }

         _value = str;
         return EUpdateResult.Success;
      }

      /// <summary>
      /// Returns a copy that keeps the current value when the input is not a string or not a listed
      /// name; the input's id is not checked.
      /// </summary>
      public virtual IIDData CreateChanged( IValueAbstruct newValue )
      {
         var stringValue = newValue as IValueString;
         if( stringValue == null )
         {
            return new EnumData( _id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, _value );
         }

         string str = stringValue.GetValue();
         if( _namedValueCollection.Exists( one => one.GetValue() == str ) == false )
         {
            return new EnumData( _id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, _value );
         }

         return new EnumData( _id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, str );
      }
      #endregion IIDData メンバ

      #region IIDMetaData メンバ

      public string GetID()
      {
         return _id;
      }

      public string GetDisplayName()
      {
         return _displayName;
      }

      public IValueAbstruct GetDefault()
      {
         return new StringValue( _id, _defaultValue );
      }

      public bool IsAvailable()
      {
         return _available;
      }


      public IValidationResult Validate( IValueAbstruct value )
      {
         var strValue = value as IValueString;
         if( strValue == null )
         {
            return new ValidationResult( false, GenericDataResource.ValidationError_InvalidType );
         }

         var str = strValue.GetValue();

         return ValidateValue( str );
      }

      public IValidationResult Validate()
      {
         return ValidateValue( _value );
      }

      private IValidationResult ValidateValue( string stringvalue )
      {
         if( _namedValueCollection.Exists( one => one.GetValue() == stringvalue ) == false )
         {
            return new ValidationResult( false, GetRangeInformation() );
         }

         return new ValidationResult( true );
      }

      public bool IsReadonly()
      {
         return _isReadonly;
      }

      /// <summary>
      /// Appends the display texts after the resource prefix, with the delimiter only between them.
      /// For entries A, B and C this gives prefix+A+delim+B+delim+C. An empty list gives just the
      /// prefix.
      /// </summary>
      public string GetRangeInformation()
      {
         StringBuilder sb = new StringBuilder( GenericDataResource.Range_PossibleValue );

         for( int i = 0; i < _namedValueCollection.Count(); ++i )
         {
            sb.Append( _namedValueCollection[i].GetDisplayValue() );
            if( i < _namedValueCollection.Count() - 1 )
            {
               sb.Append( GenericDataResource.Range_PossibleValue_Delimiter );
            }
         }

         return sb.ToString();
      }
      #endregion IIDMetaData メンバ

      #region IMetaDataPossibleString メンバ

      public INamedString[] GetNamedValues()
      {
         return _namedValueCollection.ToArray();
      }

      #endregion

      #region IMetaDataDisplayValue メンバ

      /// <summary>
      /// Returns null when the value is not a string or matches no name. With duplicate names, the
      /// first entry wins.
      /// </summary>
      public string GetDisplayValue( IValue value )
      {
         var stringValue = value as IValueString;
         if( stringValue == null )
         {
            return null;
         }

         var namedValue = _namedValueCollection.FirstOrDefault( one => one.GetValue() == stringValue.GetValue() );
         if( namedValue == null )
         {
            return null;
         }

         return namedValue.GetDisplayValue();
      }

      /// <summary>
      /// Reverse lookup by display text. The result carries this entry's id, or is null when no
      /// entry matches.
      /// </summary>
      public IValue GetInternalValue( string displayValue )
      {
         var namedValue = _namedValueCollection.FirstOrDefault( one => one.GetDisplayValue() == displayValue );
         if( namedValue == null )
         {
            return null;
         }

         return new StringValue( _id, namedValue.GetValue() );
      }

      #endregion

      /// <summary>
      /// Returns default(T) when T is not an enum. Otherwise Enum.Parse throws ArgumentException if
      /// the stored default, including an empty one, is not a name in T.
      /// </summary>
      public T GetDefaultValue<T>()
         where T : struct
      {
         Type type = typeof( T );
         if( type.IsEnum == false )
         { return default( T ); }

         return (T)Enum.Parse( type, _defaultValue );
      }

      /// <summary>
      /// Reads the current name through GetValue and parses it into T. It throws like
      /// GetDefaultValue when that name is not a member of T.
      /// </summary>
      public T GetEnumValue<T>()
          where T : struct
      {
         Type type = typeof( T );
         if( type.IsEnum == false )
         { return default( T ); }

         var stringValue = GetValue() as IValueString;
         if( stringValue == null )
         { return default( T ); }

         var str = stringValue.GetValue();
         return (T)Enum.Parse( type, str );

      }

      /// <summary>
      /// The enum value's ToString becomes the candidate name, so a value whose text is not a
      /// listed name returns InvalidType. No id or readonly check is made.
      /// </summary>
      public EUpdateResult Update<T>( T value )
          where T : struct
      {

         if( typeof( T ).IsEnum == false )
         {
            return EUpdateResult.InvalidType;
         }

         string str = value.ToString();
         if( _namedValueCollection.Exists( one => one.GetValue() == str ) == false )
         {
            return EUpdateResult.InvalidType;
         }

         _value = str;
         return EUpdateResult.Success;
      }
   }
}
