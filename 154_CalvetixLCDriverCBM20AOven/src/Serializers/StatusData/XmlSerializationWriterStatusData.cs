/*
 * Turns an oven StatusData object into an XML document whose root element is OvenStatus, using the
 * XmlSerializationWriter base class for all output. Write8_OvenStatus is the entry point: it
 * starts the document and either writes a null root tag or passes the object on to
 * Write7_StatusData. That method writes one child element per status field in a fixed order. It
 * turns the four enum fields into text through the small switch helpers, and the bool, double and
 * int fields through XmlConvert. An enum value missing from a helper's switch stops the write with
 * an exception.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using Calvetix.LCDriver.CBM20A.Oven;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.StatusData {
    /// <summary>
    /// All output goes through the writer held by the base class; the class keeps no state of its
    /// own between calls.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A non-null o that is not a StatusData fails at the cast below with InvalidCastException.
        /// A subclass passes the cast but is rejected later in Write7_StatusData, because needType
        /// is false.
        /// </summary>
        public void Write8_OvenStatus(object o) {
            this.WriteStartDocument();
            // A null object still produces a document: a single OvenStatus element marked as nil
            // in the empty namespace, with nothing inside it.
            if ((o == null)) {
                this.WriteNullTagLiteral("OvenStatus", "");
                return;
            }
            // Called right before the root element is written, so the base class treats the next
            // element as the document's top element.
            this.TopLevelElement();
            // isNullable is true, so a null would become a nil tag; needType is false, so the
            // object must be exactly StatusData and no xsi:type is written.
            this.Write7_StatusData("OvenStatus", "", ((Calvetix.LCDriver.CBM20A.Oven.StatusData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns name the element to write. isNullable decides whether a null object writes a
        /// nil tag or nothing at all. needType decides whether the exact type is enforced or an
        /// xsi:type attribute is added.
        /// </summary>
        private void Write7_StatusData(string n, string ns, Calvetix.LCDriver.CBM20A.Oven.StatusData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without needType, only the exact StatusData class is accepted; an instance of any
            // derived type throws.
            if ((needType == false)) {
                if ((o.GetType() != typeof(Calvetix.LCDriver.CBM20A.Oven.StatusData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Opens the element with no forced prefix and no extra namespace declarations; it is
            // closed by WriteEndElement at the end of this method.
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("StatusData", "");
            }
            // Enum values go through WriteElementString, which escapes the text. The bool, double
            // and int values below use WriteElementStringRaw and write the XmlConvert text exactly
            // as given.
            this.WriteElementString("ConnectionState", "", this.Write1_EDeviceConnectionStates(((Calvetix.UniversalControl.Types.EDeviceConnectionStates)(o.@ConnectionState))));
            this.WriteElementString("ReadyState", "", this.Write2_EDeviceReadyStates(((Calvetix.UniversalControl.Types.EDeviceReadyStates)(o.@ReadyState))));
            this.WriteElementString("RunState", "", this.Write3_EDeviceRunStates(((Calvetix.UniversalControl.Types.EDeviceRunStates)(o.@RunState))));
            this.WriteElementString("ErrorState", "", this.Write4_EDeviceErrorStates(((Calvetix.UniversalControl.Types.EDeviceErrorStates)(o.@ErrorState))));
            // XmlConvert writes bools as lowercase "true" or "false", independent of the current
            // culture.
            this.WriteElementStringRaw("SystemIsReadyForRun", "", System.Xml.XmlConvert.ToString(((bool)(o.@SystemIsReadyForRun))));
            this.WriteElementStringRaw("IsBusy", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsBusy))));
            this.WriteElementStringRaw("IsReady", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsReady))));
            this.WriteElementStringRaw("IsError", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsError))));
            this.WriteElementStringRaw("KeyLock", "", System.Xml.XmlConvert.ToString(((bool)(o.@KeyLock))));
            this.WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString(((bool)(o.@UseTemperatureControl))));
            // Doubles are formatted culture-invariantly: 37.5 becomes "37.5" even where the
            // decimal separator is a comma; NaN becomes "NaN" and positive infinity becomes "INF".
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((double)(o.@Temperature))));
            this.WriteElementStringRaw("OvenOn", "", System.Xml.XmlConvert.ToString(((bool)(o.@OvenOn))));
            this.WriteElementStringRaw("Temperature_Actual", "", System.Xml.XmlConvert.ToString(((double)(o.@Temperature_Actual))));
            this.WriteElementStringRaw("RoomTemp", "", System.Xml.XmlConvert.ToString(((double)(o.@RoomTemp))));
            this.WriteElementStringRaw("MaximumTemperatureLimit", "", System.Xml.XmlConvert.ToString(((double)(o.@MaximumTemperatureLimit))));
            // Ints are written as plain invariant decimal text, so -3 becomes "-3".
            this.WriteElementStringRaw("ValveL_Position", "", System.Xml.XmlConvert.ToString(((int)(o.@ValveL_Position))));
            this.WriteElementStringRaw("ValveR_Position", "", System.Xml.XmlConvert.ToString(((int)(o.@ValveR_Position))));
            this.WriteElementStringRaw("RotaryValveL_Rotations", "", System.Xml.XmlConvert.ToString(((int)(o.@RotaryValveL_Rotations))));
            this.WriteElementStringRaw("RotaryValveR_Rotations", "", System.Xml.XmlConvert.ToString(((int)(o.@RotaryValveR_Rotations))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Each enum helper maps a member to its own name as text, so the XML holds names rather
        /// than numbers.
        /// </summary>
        private string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown:
                    s = "eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError:
                    s = "eError";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError:
                    s = "eNoError";
                    break;
                default:
                    // For a value outside the three listed members, e.g. (EDeviceErrorStates)7,
                    // the number is formatted invariantly as "7" and reported together with the
                    // enum's full name.
                    throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }
        
        /// <summary>
        /// Covers nine run states; any other value reaches the default branch and throws.
        /// </summary>
        private string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown:
                    s = "eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby:
                    s = "eRStandby";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle:
                    s = "eRIdle";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun:
                    s = "eRPrerun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting:
                    s = "eRInjecting";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun:
                    s = "eRRun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun:
                    s = "eRPostrun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune:
                    s = "eTune";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData:
                    s = "eTuneWithData";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }
        
        private string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown:
                    s = "eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady:
                    s = "eReady";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady:
                    s = "eNotReady";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }
        
        /// <summary>
        /// Matches the four connection states by name, the same way the other helpers do.
        /// </summary>
        private string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized:
                    s = "eNotInitialized";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline:
                    s = "eOnline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline:
                    s = "eOffline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor:
                    s = "eMonitor";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }
        
        /// <summary>
        /// Left empty, so no reference or callback handling is registered with the base class; the
        /// override exists because the base class requires it.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
