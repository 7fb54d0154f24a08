/*
 * Serializes an autosampler StatusData object to XML under a root element named SamplerStatus, on
 * top of the base writer from System.Xml.Serialization. Write8_SamplerStatus is the entry point.
 * It starts the document and either writes a null root tag or hands the object to
 * Write7_StatusData. Write7_StatusData emits every property as a child element in a fixed order,
 * and the order of these calls is the element order in the output. Enum properties pass through
 * the four Write*_EDevice* helpers, which turn each known value into its member name. The helpers
 * throw on any other value, so a bad enum stops serialization midway instead of writing a number.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.StatusData {
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using System.Xml;
  using System;
  using Calvetix.LCDriver.CBM20A.Autosampler;
  
  
  ///<remarks/>
  ///<internalonly/>
  public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
    
    /// <summary>
    /// The argument is cast to StatusData, so an object of an unrelated type fails with an
    /// InvalidCastException before anything past the document start is written.
    /// </summary>
    public void Write8_SamplerStatus(object o) {
      this.WriteStartDocument();
      if ((o == null)) {
        // A null root becomes an empty SamplerStatus element marked nil rather than an empty
        // document.
        this.WriteNullTagLiteral(@"SamplerStatus", @"");
        return;
      }
      this.TopLevelElement();
      // The root passes isNullable true and needType false. Because of this, only an object whose
      // runtime type is exactly StatusData is accepted, and no xsi:type attribute is written.
      this.Write7_StatusData(@"SamplerStatus", @"", ((Calvetix.LCDriver.CBM20A.Autosampler.StatusData)(o)), true, false);
    }
    
    /// <summary>
    /// n and ns are the element name and namespace. isNullable decides whether a null object yields
    /// a nil tag or nothing at all. needType adds an xsi:type attribute and also lifts the
    /// exact-type check.
    /// </summary>
    private void Write7_StatusData(string n, string ns, Calvetix.LCDriver.CBM20A.Autosampler.StatusData o, bool isNullable, bool needType) {
      if ((o == null)) {
        if (isNullable) {
          this.WriteNullTagLiteral(n, ns);
        }
        return;
      }
      // Compares runtime types by reference. A subclass of StatusData is rejected because this
      // writer has no element mapping for any derived type.
      if (((needType == false) 
            && (((object)(o.GetType())) != ((object)(typeof(Calvetix.LCDriver.CBM20A.Autosampler.StatusData)))))) {
        throw this.CreateUnknownTypeException(((object)(o)));
      }
      this.WriteStartElement(n, ns, ((object)(o)), false, null);
      if ((needType != false)) {
        this.WriteXsiType(@"StatusData", @"");
      }
      // Enums go through WriteElementString after conversion to names, for example ConnectionState
      // eOnline is written as the text eOnline. An undefined value throws inside the helper before
      // this element is opened.
      this.WriteElementString(@"ConnectionState", @"", this.Write1_EDeviceConnectionStates(o.ConnectionState));
      this.WriteElementString(@"ReadyState", @"", this.Write2_EDeviceReadyStates(o.ReadyState));
      this.WriteElementString(@"RunState", @"", this.Write3_EDeviceRunStates(o.RunState));
      this.WriteElementString(@"ErrorState", @"", this.Write4_EDeviceErrorStates(o.ErrorState));
      // The raw variant skips escaping. This works because XmlConvert output for booleans and
      // numbers, such as true, false or 42, contains no characters that need escaping in XML.
      this.WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString(o.SystemIsReadyForRun));
      this.WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString(o.IsBusy));
      this.WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString(o.IsReady));
      this.WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString(o.IsError));
      this.WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString(o.KeyLock));
      this.WriteElementStringRaw(@"Status", @"", System.Xml.XmlConvert.ToString(o.Status));
      this.WriteElementStringRaw(@"CbmStatus1", @"", System.Xml.XmlConvert.ToString(o.CbmStatus1));
      this.WriteElementStringRaw(@"CbmStatus2", @"", System.Xml.XmlConvert.ToString(o.CbmStatus2));
      this.WriteElementStringRaw(@"CbmStatus3", @"", System.Xml.XmlConvert.ToString(o.CbmStatus3));
      this.WriteElementStringRaw(@"CbmStatus4", @"", System.Xml.XmlConvert.ToString(o.CbmStatus4));
      this.WriteElementStringRaw(@"CbmStatus5", @"", System.Xml.XmlConvert.ToString(o.CbmStatus5));
      this.WriteElementStringRaw(@"CbmStatus6", @"", System.Xml.XmlConvert.ToString(o.CbmStatus6));
      // Vial is the only plain string property, so it uses the escaping WriteElementString instead
      // of the raw form.
      this.WriteElementString(@"Vial", @"", o.Vial);
      // The cast to Double picks the XmlConvert double overload. That overload formats with the
      // invariant culture, so 2.5 is written as 2.5 whatever the machine locale, and infinity is
      // written as INF.
      this.WriteElementStringRaw(@"Volume", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.Volume))));
      this.WriteElementStringRaw(@"MaximumInjectionVolume", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.MaximumInjectionVolume))));
      this.WriteElementStringRaw(@"ValveLoopVolume", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.ValveLoopVolume))));
      this.WriteElementStringRaw(@"NeedleLoopVolume", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.NeedleLoopVolume))));
      // XmlConvert.ToString picks its overload from each property's declared type. The text format
      // of these codes therefore follows that type, not anything chosen here.
      this.WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString(o.RackCode));
      this.WriteElementStringRaw(@"RackL_Code", @"", System.Xml.XmlConvert.ToString(o.RackL_Code));
      this.WriteElementStringRaw(@"RackM_Code", @"", System.Xml.XmlConvert.ToString(o.RackM_Code));
      this.WriteElementStringRaw(@"RackR_Code", @"", System.Xml.XmlConvert.ToString(o.RackR_Code));
      this.WriteElementStringRaw(@"StackA_Code", @"", System.Xml.XmlConvert.ToString(o.StackA_Code));
      this.WriteElementStringRaw(@"StackB_Code", @"", System.Xml.XmlConvert.ToString(o.StackB_Code));
      this.WriteElementStringRaw(@"StackC_Code", @"", System.Xml.XmlConvert.ToString(o.StackC_Code));
      this.WriteElementStringRaw(@"StackD_Code", @"", System.Xml.XmlConvert.ToString(o.StackD_Code));
      this.WriteElementStringRaw(@"RackInf", @"", System.Xml.XmlConvert.ToString(o.RackInf));
      // The IsUsed flag is written alongside the cooler values, not in place of them. The actual
      // and set temperatures on the next lines are emitted whether the flag is true or false.
      this.WriteElementStringRaw(@"CoolerTemperature_IsUsed", @"", System.Xml.XmlConvert.ToString(o.CoolerTemperature_IsUsed));
      this.WriteElementStringRaw(@"CoolerTemperature_Actual", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.CoolerTemperature_Actual))));
      this.WriteElementStringRaw(@"CoolerTemperature", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.CoolerTemperature))));
      this.WriteElementStringRaw(@"ChangerTemperature", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.ChangerTemperature))));
      this.WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackL_UseTemperatureControl));
      this.WriteElementStringRaw(@"RackM_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackM_UseTemperatureControl));
      this.WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackR_UseTemperatureControl));
      this.WriteElementStringRaw(@"RackL_Temperature", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.RackL_Temperature))));
      this.WriteElementStringRaw(@"RackM_Temperature", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.RackM_Temperature))));
      this.WriteElementStringRaw(@"RackR_Temperature", @"", System.Xml.XmlConvert.ToString(((System.Double)(o.RackR_Temperature))));
      // Rinse solution, injection, valve and pump counters follow in the same raw pattern. Adding
      // a property to the output means adding a call at the wanted position in this sequence.
      this.WriteElementStringRaw(@"RinseSolutionR0_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR0_Remaining));
      this.WriteElementStringRaw(@"RinseSolutionR1_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR1_Remaining));
      this.WriteElementStringRaw(@"RinseSolutionR2_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR2_Remaining));
      this.WriteElementStringRaw(@"Injections", @"", System.Xml.XmlConvert.ToString(o.Injections));
      this.WriteElementStringRaw(@"HighPressureValveRotations", @"", System.Xml.XmlConvert.ToString(o.HighPressureValveRotations));
      this.WriteElementStringRaw(@"HighPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString(o.HighPressureValveStatorUsed));
      this.WriteElementStringRaw(@"LowPressureValveRotations", @"", System.Xml.XmlConvert.ToString(o.LowPressureValveRotations));
      this.WriteElementStringRaw(@"LowPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString(o.LowPressureValveStatorUsed));
      this.WriteElementStringRaw(@"RinsePumpOperatingTime", @"", System.Xml.XmlConvert.ToString(o.RinsePumpOperatingTime));
      // Closes the element opened with the same object.
      this.WriteEndElement(o);
    }
    
    /// <summary>
    /// Matches values exactly, so only the three listed members succeed; a combination or cast
    /// integer such as 5 throws. The exception message carries the value as invariant Int64 text,
    /// for example 5, plus the full enum type name.
    /// </summary>
    private string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
      string s = null;
      switch (v) {
        case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
        case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
        case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
        default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
      }
      return s;
    }
    
    /// <summary>
    /// Maps the nine listed run states to their member names. Any other value reaches the default
    /// branch and throws instead of returning null.
    /// </summary>
    private string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
      string s = null;
      switch (v) {
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune: s = @"eTune"; break;
        case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData: s = @"eTuneWithData"; break;
        default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
      }
      return s;
    }
    
    /// <summary>
    /// Uses the same exact-match switch for the three ready states; s stays null only on the
    /// throwing path, so no null is ever returned.
    /// </summary>
    private string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
      string s = null;
      switch (v) {
        case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
        case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
        case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
        default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
      }
      return s;
    }
    
    /// <summary>
    /// Covers the four connection states. A new member added to the enum would throw here until a
    /// case for it is added.
    /// </summary>
    private string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
      string s = null;
      switch (v) {
        case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
        case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
        case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
        case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
        default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
      }
      return s;
    }
    
    /// <summary>
    /// Left empty because no callback handling is needed for this type.
    /// </summary>
    protected override void InitCallbacks() {
    }
  }
}
