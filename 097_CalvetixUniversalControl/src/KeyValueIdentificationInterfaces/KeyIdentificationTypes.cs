namespace Calvetix.UniversalControl.KeyValueIdentificationInterfaces
{
	/// <summary>Identification of a bool value.</summary>
	public interface IUCKeyIdentificationBool : IUCKeyIdentification
	{
	}

	/// <summary>Identification of an int value.</summary>
	public interface IUCKeyIdentificationInt : IUCKeyIdentification
	{
	}

	/// <summary>Identification of a double value.</summary>
	public interface IUCKeyIdentificationDouble : IUCKeyIdentification
	{
	}

	/// <summary>Identification of a string value.</summary>
	public interface IUCKeyIdentificationString : IUCKeyIdentification
	{
	}

	/// <summary>Base of the formatting of a value (int, double).</summary>
	public interface IUCKeyIdentificationFormatting
	{
	}

	/// <summary>Base of the limits of a value (int, double).</summary>
	public interface IUCKeyIdentificationLimit
	{
	}

	/// <summary>Base of the possible values of a value (int, double, string).</summary>
	public interface IUCKeyIdentificationPossibleValues
	{
	}
}
