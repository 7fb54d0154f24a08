/*
 * Describes one numeric setting: its current and default values, unit, min and max, step,
 * availability and a readonly flag. Values go out as DoubleValue carrying a decimal-place count
 * that is derived from the step. Update changes this instance in place after checking the id and
 * type, while CreateChanged returns a new instance and leaves this one as it was. Neither Update
 * nor UpdateByDoubleValue checks the range; Validate does that separately, using an exclusive
 * window widened by one step plus a precision limit.
 */
using System;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
   public class DoubleData : IIDData, IMetaDataUnit, IMetaDataMinMaxDouble, IMetaDataDecimalPlaces, IMetaDataIncrementDouble
   {

      #region Field
      private string _id = string.Empty;
      private string _displayName = string.Empty;
      private double _value;
      private double _defaultValue;
      private string _unit = string.Empty;
      private double _minValue = double.MinValue;
      private double _maxValue = double.MaxValue;
      private double _increment = 0.1;
      private int _decimalPlaces = 1;
      private bool _available = true;
      private bool _isReadonly;
      #endregion Field

      #region Constructor
      public DoubleData( string id, string displayName,
                         double defaultValue, string unit,
                         double min, double max,
                         double increment,
                         bool available, bool isReadonly )
      {
         _id = id;
         // A null or empty display name falls back to the id.
         _displayName = string.IsNullOrEmpty( displayName ) ? id : displayName;
         _defaultValue = defaultValue;
         _unit = unit != null ? unit : string.Empty;
         _minValue = min;
         _maxValue = max;
         _increment = increment;
         _value = _defaultValue;
         DecimalPlacesService decimalService = new DecimalPlacesService();
         // The precision used for output and validation comes from the increment, not from a
         // separate argument.
         _decimalPlaces = decimalService.GetDecimalPlaces( increment );
         _available = available;
         _isReadonly = isReadonly;
      }

      /// <summary>
      /// Same as the first constructor, but the current value is passed in rather than starting at
      /// the default; CreateChanged uses this to carry the value over.
      /// </summary>
      public DoubleData( string id, string displayName,
                         double defaultValue, string unit,
                         double min, double max,
                         double increment,
                         bool available, bool isReadonly, double value )
      {
         _id = id;
         _displayName = string.IsNullOrEmpty( displayName ) ? id : displayName;
         _defaultValue = defaultValue;
         _unit = unit != null ? unit : string.Empty;
         _minValue = min;
         _maxValue = max;
         _increment = increment;
         _value = value;
         DecimalPlacesService decimalService = new DecimalPlacesService();
         _decimalPlaces = decimalService.GetDecimalPlaces( increment );
         _available = available;
         _isReadonly = isReadonly;
      }
      #endregion Constructor

      #region IIDData メンバ
      public IValueAbstruct GetValue()
      {
         return new DoubleValue( _id, _value, _decimalPlaces );
      }

      /// <summary>
      /// The id is checked before the type. The value is stored without a range or readonly check,
      /// so call Validate to enforce the limits.
      /// </summary>
      public EUpdateResult Update( IValueAbstruct value )
      {
         if( value.GetID() != _id )
         {
            return EUpdateResult.InvalidID;
         }

         var doubleValue = value as IValueDouble;
         if( doubleValue == null )
         {
            return EUpdateResult.InvalidType;
         }

         _value = doubleValue.GetValue();
         return EUpdateResult.Success;
      }

      /// <summary>
      /// Input that is not a double gives a copy that keeps the current value. Unlike Update, the
      /// id of newValue is not checked.
      /// </summary>
      public virtual IIDData CreateChanged( IValueAbstruct newValue )
      {
         var doubleValue = newValue as IValueDouble;
         if( doubleValue == null )
         {
            return new DoubleData( _id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, _value );
         }

         double dValue = doubleValue.GetValue();
         return new DoubleData( _id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, dValue );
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
         return new DoubleValue( _id, _defaultValue, _decimalPlaces );
      }

      public bool IsAvailable()
      {
         return _available;
      }


      public IValidationResult Validate( IValueAbstruct value )
      {
         var doubleValue = value as IValueDouble;
         if( doubleValue == null )
         {
            return new ValidationResult( false, GenericDataResource.ValidationError_InvalidType );
         }

         double dValue = doubleValue.GetValue();

         return ValidateValue( dValue );
      }

      public IValidationResult Validate()
      {
         return ValidateValue( _value );
      }

      /// <summary>
      /// Both bounds are exclusive and widened by one increment, then rounded to _decimalPlaces.
      /// For min 0, max 10, increment 0.1 and _decimalPlaces 1, the window is -0.1 &lt; v &lt;
      /// 10.1. So 10 and 0 pass, and 10.05 lies inside the window but passes only if its own
      /// decimal places do not exceed 1.
      /// </summary>
      private IValidationResult ValidateValue( double doublevalue )
      {
         DecimalPlacesService decimalService = new DecimalPlacesService();
         var decimalPlaces = decimalService.GetDecimalPlaces( doublevalue );
         if( ( Math.Round( _minValue - _increment, _decimalPlaces ) < doublevalue && doublevalue < Math.Round( _maxValue + _increment, _decimalPlaces ) ) == false
             || decimalPlaces > _decimalPlaces )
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
      /// Fills min, max and increment into the resource template. The same text is the failure
      /// message of ValidateValue.
      /// </summary>
      public string GetRangeInformation()
      {
         return string.Format( GenericDataResource.Range_MinMaxIncrement, _minValue, _maxValue, _increment );
      }
      #endregion IIDMetaData メンバ

      #region IMetaDataUnit メンバ

      public string GetUnitString()
      {
         return _unit;
      }

      #endregion

      #region IMetaDataMinMaxDouble メンバ

      public double GetMax()
      {
         return _maxValue;
      }

      public double GetMin()
      {
         return _minValue;
      }

      #endregion

      #region IMetaDataDecimalPlaces メンバ

      public int GetDecimalPlaces()
      {
         return _decimalPlaces;
      }

      #endregion

      #region IMetaDataIncrementDouble メンバ

      public double GetIncrement()
      {
         return _increment;
      }

      #endregion

      #region Double value
      public double GetDoubleValue()
      {
         return _value;
      }

      public double GetDefaultDoubleValue()
      {
         return _defaultValue;
      }

      /// <summary>
      /// Stores the value with no id, range, precision or readonly check, and always reports
      /// Success.
      /// </summary>
      public EUpdateResult UpdateByDoubleValue( double value )
      {
         _value = value;
         return EUpdateResult.Success;
      }

      #endregion
   }
}
