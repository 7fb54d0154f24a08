using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.FractionCollectorInterfaces
{
	/// <summary>
	///   This interface should be implemented in the control portion of a fraction collector
	///   device that requires fraction collection information.</summary>
	public interface IUCControlFractionCollectionInfo : IUCIFBase
	{
		/// <summary>
		///   Sets the fraction collection information in a class that implements the
		///   IUCControlFractionCollectionInfo interface.</summary>
		/// <param name="fractionCollectionInfo">
		///   Fraction collection start location information.</param>
		void SetFractionCollectionInfo(
			IUCFractionCollectionInfo fractionCollectionInfo);
	}
	/// <summary>
	///   This interface defines the fraction collection information.</summary>
	public interface IUCFractionCollectionInfo
	{
		/// <value>
		///   Gets a value indicating whether you can get the StartLocation property of 
		///   this IUCFractionCollectionInfo.</value>
		bool StartLocationSpecified
		{
			// Read StartLocation only when this flag is true.
			get;
		}

		/// <value>
		///   Gets the start vial of the fraction collection.</value>
		string StartLocation
		{
			get;
		}
	}
	///<summary>
	/// Use this interface to talk to a fraction collector device that requires fraction collection 
	/// information from the method control.</summary>
	public interface IUCProcessIFFractionCollector
	{
		/// <summary>
		///   Gets the default valid vial name</summary>
		/// <param name="vial">
		///   This is the default valid vial in this fraction collector.</param>
		void GetDefaultVial(
			out string vial);

		/// <summary>
		///   Determine if a vial name is valid.</summary>
		/// <param name="vial">
		///   This is the vial returned from GetDefaultInjectionVial or GetInjectionVial by the SampleControl,
		///   or the new fraction collection start vial.</param>
		/// <param name="error">
		///   if false then, error only appears as a tooltip.</param>
		bool ValidateVial(string vial, out string error);

		/// <summary>
		///   Gets a vial name that is "IncrementBy" vials after the CurrentVial.
		///   For instance if CurrentVial is "1:A,1" and IncrementBy of 1 would return "1:A,2", but if 
		///   IncrementBy is 95 than it should return "1:B,11" for
		///   building the vials for each sample.</summary>
		/// <param name="currentVial">
		///   Current valid vial in the autosampler class.</param>
		/// <param name="incrementBy">
		///   Number of vials to increment by.</param>
		/// <param name="nextVial">
		///   New valid vial in the autosampler class.</param>
		bool IncrementVial(
			string currentVial,
			int incrementBy,
			out string nextVial);

		/// <summary>
		///   This function returned the text to be passed to the Tray Vial control.</summary>
		/// <param name="shortLabel">
		///   Very short label text to be displayed directly on the UI (optional, IS, May be empty).</param>
		///  <param name="completeMessage">
		///   This is the text returned by the 'i' for more information. (required).</param>
		void GetValidVialDescription(
			out string shortLabel,
			out string completeMessage);

		/// <summary>
		///   VialNames const std::vector<VialPositionEntry> property of the class with the information about
		///   all of the possible vials for a manual injection for this device.
		///   It is the responsibility of the caller to delete all of the individual vial position members contained in the
		///   vector before destroying the vector, or this will create a memory leak within the driver.</summary>
		void GetValidVialPositions(
			out IUCVialPositionEntry[] vialPositions);
	}
	/// <summary>
	///   This interface defines the unified control fraction collection information.</summary>
	public interface IUCUnifiedControlFractionCollectionInfo : IUCIFBase
	{
		/// <summary>
		///   Sets the fraction collection information.</summary>
		/// <param name="deviceNum">
		///  The number of the hardware device in the unified control device.</param>
		/// <param name="fractionCollectionInfo">
		///  Fraction collection information.</param>
		void SetFractionCollectionInfo(int deviceNum, IUCFractionCollectionInfo fractionCollectionInfo);
	}
}
