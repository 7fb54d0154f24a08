using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.UniversalControl.KeyValueIdentificationInterfaces
{
	/// <summary>
	/// Execute marks a key that is run as an action rather than read or written; its parameters
	/// are in IUCKeyIdentificationExecutable.
	/// </summary>
	public enum eKeyIdentificationAccessModeTypes
	{
		ReadOnly = 0,
		WriteOnly = 1,
		ReadWrite = 2,
		Execute = 3,
	}
	/// <summary>
	///   This interface defines the key identification.</summary>
	public interface IUCKeyIdentification
	{
		/// <value>
		///   Gets the identifier.</value>
		string ID
		{
			get;
		}

		/// <value>
		///   Gets the name.</value>
		string Name
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification access mode.</summary>
	public interface IUCKeyIdentificationAccessMode
	{
		/// <value>
		///   Gets the access mode.</value>
		eKeyIdentificationAccessModeTypes AccessMode
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification collection.</summary>
	public interface IUCKeyIdentificationCollection : IUCKeyIdentification
	{
		/// <value>
		///   Gets the entries.</value>
		IUCKeyIdentification[] Entries
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification default interface.</summary>
	public interface IUCKeyIdentificationDefault
	{
		/// <summary>
		///   Creates key value default.</summary>
		/// <returns>
		///   The default key value.</returns>
		IUCKeyValue CreateDefaultValue();
	}
	/// <summary>
	///   This interface defines the key identification executable.</summary>
	public interface IUCKeyIdentificationExecutable
	{
		/// <value>
		///   Gets the in parameters.</value>
		IUCKeyIdentificationCollection InParameters
		{
			get;
		}

		/// <value>
		///   Gets the out parameters.</value>
		IUCKeyIdentificationCollection OutParameters
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification formatting double interface.;</summary>
	public interface IUCKeyIdentificationFormattingDouble : IUCKeyIdentificationFormatting
	{
		/// <value>
		///   Gets the increment.</value>
		double Increment
		{
			get;
		}

		/// <value>
		///   Gets the decimal places.</value>
		int DecimalPlaces
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification formatting int interface.</summary>
	public interface IUCKeyIdentificationFormattingInt : IUCKeyIdentificationFormatting
	{
		/// <value>
		///   Gets the increment.</value>
		int Increment
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification limit double interface.</summary>
	public interface IUCKeyIdentificationLimitDouble : IUCKeyIdentificationLimit
	{
		/// <value>
		///   Gets the maximum value.</value>
		double MaxValue
		{
			get;
		}

		/// <value>
		///   Gets the minimum value.</value>
		double MinValue
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification limit int interface.</summary>
	public interface IUCKeyIdentificationLimitInt : IUCKeyIdentificationLimit
	{
		/// <value>
		///   Gets the maximum value.</value>
		int MaxValue
		{
			get;
		}

		/// <value>
		///   Gets the minimum value.</value>
		int MinValue
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification possible values double interface.</summary>
	public interface IUCKeyIdentificationPossibleValuesDouble : IUCKeyIdentificationPossibleValues
	{
		/// <value>
		///   Gets the possible values.</value>
		double[] PossibleValues
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification possible values int interface.</summary>
	public interface IUCKeyIdentificationPossibleValuesInt : IUCKeyIdentificationPossibleValues
	{
		/// <value>
		///   Gets the possible values.</value>
		int[] PossibleValues
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification possible values named int interface.</summary>
	public interface IUCKeyIdentificationPossibleValuesNamedInt : IUCKeyIdentificationPossibleValuesInt, IUCKeyIdentificationPossibleValues
	{
		/// <value>
		///   Gets the names.
		///   This pointer is owned by the implementing object.
		///   Do not free this pointer.</value>
		string[] Names
		{
			get;
		}

		/// <value>
		///   Gets the display values as Strings.</value>
		string[] DisplayValues
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification possible values named string interface.</summary>
	public interface IUCKeyIdentificationPossibleValuesNamedString : IUCKeyIdentificationPossibleValues
	{
		/// <value>
		///   Gets the value for this possible value.
		///   This List is owned by the implementing object.
		///   Do no not free this object.</value>
		string Value
		{
			get;
		}

		/// <value>
		///   Gets the display value.</value>
		string DisplayValue
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification possible values string interface.</summary>
	public interface IUCKeyIdentificationPossibleValuesString : IUCKeyIdentificationPossibleValues
	{
		/// <value>
		///   Gets the possible values.</value>
		IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification sub item.</summary>
	public interface IUCKeyIdentificationSubItem
	{
		/// <value>
		///   Gets a value indicating whether this item is optional.</value>
		bool Optional
		{
			get;
		}

		/// <value>
		///   Gets a value indicating whether this item is unique.</value>
		bool Unique
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the key identification unit.</summary>
	public interface IUCKeyIdentificationUnit
	{
		/// <value>
		///   Gets the unit.</value>
		string Unit
		{
			get;
		}
	}
}
