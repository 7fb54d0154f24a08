/*
 * An immutable holder for a double with its ID and a decimal-place count that affects only
 * display. Changed values are new instances that keep the ID and decimal places.
 */
using System;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	/// <summary>
	/// Double 型データの場合は、DoubleValueNoXML クラスを使用します。
	/// </summary>
	public class DoubleValueNoXML : IValueDouble
	{
		private string _id = string.Empty;
		private double _value;
		private int _decimalPlaces;


		public DoubleValueNoXML(
			string id,
			double value,
			int decimalPlaces)
		{
			this._id = id;
			this._value = value;
			this._decimalPlaces = decimalPlaces;
		}


		#region IValue

		public string GetID()
		{
			return this._id;
		}

		#endregion IValue


		#region IValueAbstruct

		/// <summary>
		/// Compares only the numbers with ==, ignoring ID and decimal places; a non-double is never
		/// the same, and neither is NaN.
		/// </summary>
		public bool AreSame(IValueAbstruct otherValue)
		{
			IValueDouble otherDoubleValue = otherValue as IValueDouble;
			if (otherDoubleValue == null) return false;

			return otherDoubleValue.GetValue() == this._value;
		}

		public string GetDisplayString()
		{
			// A negative count means no fixed format; otherwise, for example, 2 formats 3.14159 as
			// "3.14".
			if (this._decimalPlaces < 0)
			{
				return this._value.ToString();
			}
			else
			{
				string f = "F" + this._decimalPlaces.ToString();
				return this._value.ToString(f);
			}
		}

		/// <summary>
		/// Always sets newValue: for a non-double argument it is a copy of the current value and
		/// the method returns false.
		/// </summary>
		public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
		{
			IValueDouble doublevalue = value as IValueDouble;
			if (doublevalue != null)
			{
				newValue = this.CreateChanged(doublevalue.GetValue());
			}
			else
			{
				newValue = this.CreateChanged(this._value);
			}

			return (doublevalue != null);
		}

		#endregion IValueAbstruct


		#region children

		public IValueDouble CreateChanged(double value)
		{
			return new DoubleValueNoXML(this._id, value, this._decimalPlaces);
		}


		#endregion child

		public double GetValue()
		{
			return this._value;
		}

	}
}
