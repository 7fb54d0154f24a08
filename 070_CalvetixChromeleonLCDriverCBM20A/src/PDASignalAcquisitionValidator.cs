/*
 * Builds the device-qualified property IDs for one AcqOn/AcqOff command pair and checks that both
 * halves of that pair are present in a set of property values. The constructor fixes the pair
 * once, from the signal type and channel, and stores AcqOn first and AcqOff second. ValidateValues
 * looks up both IDs in the given collection and passes the pair to CheckSignalPair, which reports
 * which half is missing. Stand-alone validation always succeeds, and the validator does not count
 * as a flow device validator.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
	public class PDASignalAcquisitionValidator : IPropertyValidator
	{
		internal static readonly string Property2DFormat = "@Time.@Signal#Signal{0}.{1}";
		internal static readonly string PropertySpectrumFormat = "@Time.@Signal#Spectrum.{0}";
		internal static readonly string PropertyReferenceFormat = "@Time.@Signal#Reference.{0}";

		internal static readonly string CommandAcqOn = "AcqOn";
		internal static readonly string CommandAcqOff = "AcqOff";

		internal static readonly int SignalCount = 8;

		/// <summary>
		/// These indices depend on CreateSignalAcqOnProperty adding the AcqOn ID before the AcqOff
		/// ID.
		/// </summary>
		private static readonly int IndexAcqOn = 0;
		private static readonly int IndexAcqOff = 1;

		public enum EnumSignalType
		{
			Signal,
			Spectrum,
			Reference
		}

		private readonly string _validatorID;
		private readonly List<string> _ddkIDs;

		public PDASignalAcquisitionValidator(IDeviceSettings deviceSettings, int channelNumber, EnumSignalType signalType)
		{
			_ddkIDs = CreateSignalAcqOnProperty(deviceSettings, channelNumber, signalType);
			// Channel 2 of a Spectrum validator gives "PDASignalAcquisitionValidator_Spectrum_2".
			_validatorID = string.Format("PDASignalAcquisitionValidator_{0}_{1}", signalType, channelNumber);
		}

		private List<string> CreateSignalAcqOnProperty(IDeviceSettings deviceSettings, int channelNumber, EnumSignalType signalType)
		{
			List<string> targetIDs = new List<string>();
			
			// Spectrum and Reference IDs do not include the channel number, so only the validator
			// ID separates their channels.
			switch (signalType)
			{
				case EnumSignalType.Signal:
					targetIDs.Add(string.Format(Property2DFormat, channelNumber, CommandAcqOn));
					targetIDs.Add(string.Format(Property2DFormat, channelNumber, CommandAcqOff));
					break;

				case EnumSignalType.Spectrum:
					targetIDs.Add(string.Format(PropertySpectrumFormat, CommandAcqOn));
					targetIDs.Add(string.Format(PropertySpectrumFormat, CommandAcqOff));
					break;

				case EnumSignalType.Reference:
					targetIDs.Add(string.Format(PropertyReferenceFormat, CommandAcqOn));
					targetIDs.Add(string.Format(PropertyReferenceFormat, CommandAcqOff));
					break;

				default:
					targetIDs.Add(string.Format(Property2DFormat, channelNumber, CommandAcqOn));
					targetIDs.Add(string.Format(Property2DFormat, channelNumber, CommandAcqOff));
					break;

			}

			// Each raw name is prefixed with the unit ID and device order, so the IDs match the
			// IDs of values in the collection.
			var resultList = from x in targetIDs
							 select PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, null, x, false);

			return resultList.ToList();
		}

		public string ValidatorID
		{
			get { return _validatorID; }
		}

		public List<string> GetTargetPropertyIDs()
		{
			return _ddkIDs;
		}

		public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
		{
			// Without both IDs there is no pair to check, so the check passes.
			if (_ddkIDs.Count < 2)
			{
				return ValidateResult.OK();
			}

			// FirstOrDefault yields null when no value has this ID, and CheckSignalPair treats
			// null as absent.
			IPropertyValueInternal acqOn = targetCollection.FirstOrDefault(m => m.ID == _ddkIDs[IndexAcqOn]);
			IPropertyValueInternal acqOff = targetCollection.FirstOrDefault(m => m.ID == _ddkIDs[IndexAcqOff]);

			string ddkID = "";
			string errorMessage = "";

			if (!(this.CheckSignalPair(acqOn, acqOff, out ddkID, out errorMessage)))
			{
				return new ValidateResult(ddkID, errorMessage, false);
			}
			return ValidateResult.OK();

		}

		public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
		{
			return ValidateResult.OK();
		}

		public bool IsFlowDeviceValidator()
		{
			return false;
		}

		private bool CheckSignalPair(IPropertyValueInternal acqOn, IPropertyValueInternal acqOff, out string ddkID, out string errorMessage)
		{
			ddkID = "";
			errorMessage = "";
			// A value that is not PropertyValue<int> becomes null here and counts as missing.
			PropertyValue<int> acqOnInt = acqOn as PropertyValue<int>;
			PropertyValue<int> acqOffInt = acqOff as PropertyValue<int>;

			// without ACQ ON, since without ACQ On is single data.
			if (acqOnInt == null && acqOffInt == null)
			{
				// When both are absent, false is returned with an empty ID and message, so
				// ValidateValues returns a failing result with empty text.
				return false;
			}

			// when AcqOff is without AcqOn.
			if (acqOnInt == null)
			{
				ddkID = acqOffInt.ID;
				errorMessage = ValidateMessage.AcqOffWithoutPreviousAcqOn;
				return false;
			}

			// when ACQ on is without ACQ off
			if (acqOffInt == null)
			{
				ddkID = acqOnInt.ID;
				errorMessage = ValidateMessage.AcqOffIsMissing;
				return false;
			}

			return true;
		}
	}
}
