/*
 * Writes a StatusData object as an XML document whose root element is RidStatus. Write9_RidStatus
 * is the entry point: it starts the document and then hands the object to Write8_StatusData, which
 * emits each status property as a child element in a fixed order. Each enum-typed property goes
 * through its own helper, which returns the member name as text or throws on an unnamed value.
 * Booleans and doubles are formatted with XmlConvert. The class holds no fields, so all output
 * state lives in the base XmlSerializationWriter.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <summary>
    /// Writer for the StatusData type; it only emits XML and keeps no state of its own between
    /// calls.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Public entry point. The object must be a StatusData or null, because any other type
        /// fails the cast below with an InvalidCastException. A null produces a single RidStatus
        /// element marked nil and no children.
        /// </summary>
        public void Write9_RidStatus(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("RidStatus", "");
                return;
            }
            // Marks the next element as the document root, then delegates. Passing isNullable true
            // and needType false means a null is written as nil and only the exact StatusData type
            // is accepted.
            this.TopLevelElement();
            this.Write8_StatusData("RidStatus", "", ((Calvetix.LCDriver.CBM20A.RID.StatusData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null writes a
        /// nil element or nothing at all, and needType adds an xsi:type attribute naming
        /// StatusData.
        /// </summary>
        private void Write8_StatusData(string n, string ns, Calvetix.LCDriver.CBM20A.RID.StatusData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Derived types are refused unless a type attribute was requested. For example, a
            // subclass instance passed with needType false throws instead of being written as if
            // it were the base type.
            if ((!needType && (o.GetType() != typeof(Calvetix.LCDriver.CBM20A.RID.StatusData)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // Opens the element unprefixed with no extra namespace declarations; WriteEndElement
            // at the end of this method closes it.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("StatusData", "");
            }
            // Enum values become names through the helpers below and go through
            // WriteElementString, which escapes text. The boolean and numeric values further down
            // use WriteElementStringRaw, because XmlConvert output contains no characters that
            // need escaping.
            this.WriteElementString("ConnectionState", "", this.Write1_EDeviceConnectionStates(o.ConnectionState));
            this.WriteElementString("ReadyState", "", this.Write2_EDeviceReadyStates(o.ReadyState));
            this.WriteElementString("RunState", "", this.Write3_EDeviceRunStates(o.RunState));
            this.WriteElementString("ErrorState", "", this.Write4_EDeviceErrorStates(o.ErrorState));
            // XmlConvert writes booleans as lowercase "true" or "false", so the output does not
            // depend on culture.
            this.WriteElementStringRaw("SystemIsReadyForRun", "", System.Xml.XmlConvert.ToString(((bool)(o.SystemIsReadyForRun))));
            this.WriteElementStringRaw("IsBusy", "", System.Xml.XmlConvert.ToString(((bool)(o.IsBusy))));
            this.WriteElementStringRaw("IsReady", "", System.Xml.XmlConvert.ToString(((bool)(o.IsReady))));
            this.WriteElementStringRaw("IsError", "", System.Xml.XmlConvert.ToString(((bool)(o.IsError))));
            this.WriteElementStringRaw("KeyLock", "", System.Xml.XmlConvert.ToString(((bool)(o.KeyLock))));
            this.WriteElementStringRaw("DataAcquisition", "", System.Xml.XmlConvert.ToString(((bool)(o.DataAcquisition))));
            // Doubles are formatted by XmlConvert with invariant rules, so 45.6 is written as
            // "45.6" in every locale. Infinities come out as INF or -INF, and NaN comes out as
            // NaN.
            this.WriteElementStringRaw("Signal1", "", System.Xml.XmlConvert.ToString(((double)(o.Signal1))));
            this.WriteElementStringRaw("Balance", "", System.Xml.XmlConvert.ToString(((double)(o.Balance))));
            this.WriteElementStringRaw("WLampEnergyL", "", System.Xml.XmlConvert.ToString(((double)(o.WLampEnergyL))));
            this.WriteElementStringRaw("WLampEnergyR", "", System.Xml.XmlConvert.ToString(((double)(o.WLampEnergyR))));
            // Unlike its neighbours, Response is passed without a cast, so the XmlConvert overload
            // used depends on the property's declared type. The same holds for WLampOperatingTime.
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(o.Response));
            this.WriteElementString("Polarity", "", this.Write7_EnumPolarity(o.Polarity));
            this.WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString(((bool)(o.UseTemperatureControl))));
            this.WriteElementStringRaw("CellTemperature_Actual", "", System.Xml.XmlConvert.ToString(((double)(o.CellTemperature_Actual))));
            this.WriteElementStringRaw("CellTemperature", "", System.Xml.XmlConvert.ToString(((double)(o.CellTemperature))));
            this.WriteElementStringRaw("DetectorPurgeOn", "", System.Xml.XmlConvert.ToString(((bool)(o.DetectorPurgeOn))));
            this.WriteElementStringRaw("DetectorAutopurgeIsRunning", "", System.Xml.XmlConvert.ToString(((bool)(o.DetectorAutopurgeIsRunning))));
            this.WriteElementStringRaw("WLampOperatingTime", "", System.Xml.XmlConvert.ToString(o.WLampOperatingTime));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each named EnumPolarity member to its identifier text. Any other value, such as
        /// (EnumPolarity)7, reaches the default case and throws.
        /// </summary>
        private string Write7_EnumPolarity(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Reversed:
                    s = @"Reversed";
                    break;
                case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Positive:
                    s = @"Positive";
                    break;
                default:
                    // The unknown value is reported as its number in invariant culture, together
                    // with the enum's full type name, so the message reads the same on every
                    // machine.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity");
            }
            return s;
        }
        
        /// <summary>
        /// Same pattern for the three error states: eUnknown, eError and eNoError map to their own
        /// names, and anything else throws.
        /// </summary>
        private string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown:
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError:
                    s = @"eError";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError:
                    s = @"eNoError";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }
        
        /// <summary>
        /// Covers the nine named run states. A combined or out-of-range value has no case and
        /// throws rather than writing an empty element.
        /// </summary>
        private string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown:
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby:
                    s = @"eRStandby";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle:
                    s = @"eRIdle";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun:
                    s = @"eRPrerun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting:
                    s = @"eRInjecting";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun:
                    s = @"eRRun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun:
                    s = @"eRPostrun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune:
                    s = @"eTune";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData:
                    s = @"eTuneWithData";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }
        
        /// <summary>
        /// The three ready states map to their names, and any other value throws.
        /// </summary>
        private string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown:
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady:
                    s = @"eReady";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady:
                    s = @"eNotReady";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }
        
        /// <summary>
        /// The four connection states map to their names, and any other value throws. The result
        /// feeds the ConnectionState element, which is written first.
        /// </summary>
        private string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized:
                    s = @"eNotInitialized";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline:
                    s = @"eOnline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline:
                    s = @"eOffline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor:
                    s = @"eMonitor";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Required override of the abstract base method. It is empty because this writer registers
        /// no custom callbacks for any type.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
