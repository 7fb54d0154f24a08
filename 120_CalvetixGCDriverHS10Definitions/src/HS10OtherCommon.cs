/*
 * Converts between managed HS10 objects and fixed-layout byte buffers that use the host byte order
 * of BitConverter. Settings, batch preprocessing parameters and the batch table are written field
 * by field, so the order of the BlockCopy and Concat calls is the layout, and moving a line
 * changes every later offset. Native status structs and byte arrays are decoded the other way into
 * HS10Status, HS10SystemCheckResult and HS10SystemCheckStatus. HS10Status.Create passes parts of
 * one native struct to the heater, counter and per-holder objects it builds in its constructor,
 * and HS10BatchActionStatus.IsSame lets callers compare two holder snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.HS10Definitions
{
    #region HS10 SystemCheck Settings

    public class HS10SystemCheckSettings
    {
        /// <summary>
        /// Equals five 2-byte fields (two header words plus three flags), so adding a field to
        /// GetBytes without enlarging this makes BlockCopy throw an ArgumentException.
        /// </summary>
        private const int NATIVE_STRUCT_SIZE = 10;

        public bool DoV1CountCheck { get; set; }

        public bool DoNeedleCountCheck { get; set; }

        public bool DoLoopUnitCountCheck { get; set; }

        public byte[] GetBytes()
        {
            // Fields land at offsets 0, 2, 4, 6 and 8, and the final offset of 10 matches
            // NATIVE_STRUCT_SIZE exactly.
            byte[] retVal = new byte[NATIVE_STRUCT_SIZE];

            int offset = 0;
            byte[] attribBytes = null;

            // The first two 16-bit words are always the fixed values 1 and 0, whatever the flags
            // hold.
            attribBytes = BitConverter.GetBytes((UInt16)1);
            Buffer.BlockCopy(attribBytes, 0, retVal, offset, attribBytes.Length);
            offset += sizeof(UInt16);

            attribBytes = BitConverter.GetBytes((UInt16)0);
            Buffer.BlockCopy(attribBytes, 0, retVal, offset, attribBytes.Length);
            offset += sizeof(UInt16);


            // Each flag becomes a 16-bit 0 or 1; with DoNeedleCountCheck true on a little-endian
            // host, bytes 6 and 7 are 01 00.
            short liAttrib = 0;
            liAttrib = (short)(DoV1CountCheck ? 1 : 0);
            attribBytes = BitConverter.GetBytes(liAttrib);
            Buffer.BlockCopy(attribBytes, 0, retVal, offset, attribBytes.Length);
            offset += sizeof(short);

            liAttrib = (short)(DoNeedleCountCheck ? 1 : 0);
            attribBytes = BitConverter.GetBytes(liAttrib);
            Buffer.BlockCopy(attribBytes, 0, retVal, offset, attribBytes.Length);
            offset += sizeof(short);

            liAttrib = (short)(DoLoopUnitCountCheck ? 1 : 0);
            attribBytes = BitConverter.GetBytes(liAttrib);
            Buffer.BlockCopy(attribBytes, 0, retVal, offset, attribBytes.Length);
            offset += sizeof(short);

            return retVal;
        }

    }

    #endregion

    #region HS10 BatchWirte Preparation 

    [Serializable]
    public class HS10BatchPreprocess
    {
        /// <summary>
        /// Cycle Time Min.
        /// </summary>
        public int CycleTime { get; set; }
        /// <summary>
        /// Oven Temp.
        /// </summary>
        public int OvenTemp { get; set; }
        /// <summary>
        /// Valve Temp.
        /// </summary>
        public int ValveTemp { get; set; }
        /// <summary>
        /// Transfer Temp.
        /// </summary>
        public int TransferTemp { get; set; }
        /// <summary>
        /// Temp Ready Check Flag.
        /// </summary>
        public ReadyCheckModes CheckTempReady { get; set; }
        /// <summary>
        /// Temperature Equilibration Time. [min]
        /// </summary>
        public int EquilibTime { get; set; }
        /// <summary>
        /// Mixing mode.
        /// Mixing Action Flag.
        /// </summary>
        public MixingModes ExecMixing { get; set; }
        /// <summary>
        /// Mixing Time.[min]
        /// </summary>
        public int MixingTime { get; set; }
        /// <summary>
        /// Mixing Intensity.
        /// </summary>
        public MixingIntensityLevel MixingIntensity { get; set; }
        /// <summary>
        /// Mixing Equilibration Time.[min]
        /// </summary>
        public int MixingEquilibTime { get; set; }
        /// <summary>
        /// Vial Pressurization Pressure.
        /// </summary>
        public short Pressure { get; set; }
        /// <summary>
        /// Vial Pressurization Time.[sec]
        /// </summary>
        public int PressTime { get; set; }
        /// <summary>
        /// Vial Pressurization Equilibration time.[sec]
        /// </summary>
        public int PressEquilibTime { get; set; }
        /// <summary>
        /// Pressure Equilibration Flow.[sec]
        /// </summary>
        public short PressFlow { get; set; }
        /// <summary>
        /// Vial Pressurization Extend Time.[sec]
        /// </summary>
        public int PrePressWaitTime { get; set; }
        /// <summary>
        /// SamplingTime .[sec]
        /// </summary>
        public int SamplingTime { get; set; }

        /// <summary>
        /// Derived and read-only, using integer division that truncates toward zero: Pressure 101
        /// gives 50 and Pressure -3 gives -1. GetBytes writes this value, not a stored one.
        /// </summary>
        public short SamplingPress { get { return (short)(Pressure / 2); } }
        /// <summary>
        /// SamplingEquilibTime. [sec]
        /// </summary>
        public int SamplingEquilibTime { get; set; }
        /// <summary>
        /// Injection Time.[sec]
        /// </summary>
        public int InjectionTime { get; set; }
        /// <summary>
        /// MHE Mode.
        /// </summary>
        public MHEModes MHEMode { get; set; }
        /// <summary>
        /// Multiple Head Injection Count.(MHE Cycle Time per One Vial)
        /// </summary>
        public byte MHECount { get; set; }
        /// <summary>
        /// Set the action to be taken when there is no vial.
        /// </summary>
        public NoVialActions ActionNoVial { get; set; }
        /// <summary>
        /// Max Skip Vial Count.
        /// </summary>
        public byte MaxSkipVialCount { get; set; }
        /// <summary>
        /// Action when the analysis completes in Cytle Time and GC is in a Not Ready status.
        /// </summary>
        public GCReadyWaitActions ActionWaitGCReadyForCycleTime { get; set; }
        /// <summary>
        /// GC Ready signal check flag.
        /// </summary>
        public ReadyCheckModes WaitGCReady { get; set; }
        /// <summary>
        /// Extend time. (-1: Until the signal cancels, 1 - 99: Minutes, [Hidden]0: Continuous)
        /// </summary>
        public int ExtendTime { get; set; }


        /// <summary>
        /// Most numeric fields start at 0, but temperature-ready checking is On, MHECount is 1, a
        /// missing vial stops the run and up to 20 vials may be skipped.
        /// </summary>
        public HS10BatchPreprocess()
        {
            this.CycleTime = 0;
            this.OvenTemp = 0;
            this.ValveTemp = 0;
            this.TransferTemp = 0;
            this.CheckTempReady = ReadyCheckModes.On;
            this.EquilibTime = 0;
            this.ExecMixing = MixingModes.Off;
            this.MixingTime = 0;
            this.MixingIntensity = MixingIntensityLevel.Level1;
            this.MixingEquilibTime = 0;
            this.Pressure = 0;
            this.PressTime = 0;
            this.PressEquilibTime = 0;
            this.PressFlow = 0;
            this.PrePressWaitTime = 0;
            this.SamplingTime = 0;
            this.SamplingEquilibTime = 0;
            this.InjectionTime = 0;
            this.MHEMode = MHEModes.Off;
            this.MHECount = 1;
            this.ActionNoVial = NoVialActions.Stop;
            this.MaxSkipVialCount = 20;
            this.ActionWaitGCReadyForCycleTime = GCReadyWaitActions.Continue;
            this.WaitGCReady = ReadyCheckModes.Off;
            this.ExtendTime = 0;

        }


        /// <summary>
        /// Convert to the Native Struct format.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            // Packs all fields with no padding: 4-byte ints, 2-byte shorts and 1-byte enums and
            // counts, 65 bytes in total. SamplingPress sits at offset 45 and ExtendTime at offset
            // 61.
            byte[] retVal = null;

            IEnumerable<byte> byteList = BitConverter.GetBytes(CycleTime);

            // The temperatures are int properties narrowed to 16 bits without a check, so a value
            // outside -32768..32767 wraps; 70000 would be sent as 4464.
            byteList = byteList.Concat(BitConverter.GetBytes((Int16)(OvenTemp)));
            byteList = byteList.Concat(BitConverter.GetBytes((Int16)(ValveTemp)));
            byteList = byteList.Concat(BitConverter.GetBytes((Int16)(TransferTemp)));

            // Enum values are narrowed to a single byte, so only their low 8 bits reach the
            // buffer.
            byteList = byteList.Concat(new Byte[] { (byte)CheckTempReady });
            byteList = byteList.Concat(BitConverter.GetBytes(EquilibTime));
            byteList = byteList.Concat(new Byte[] { (byte)ExecMixing });
            byteList = byteList.Concat(BitConverter.GetBytes(MixingTime));
            byteList = byteList.Concat(new Byte[] { (byte)MixingIntensity });
            byteList = byteList.Concat(BitConverter.GetBytes(MixingEquilibTime));
            // Pressure and PressFlow are already short and take 2 bytes each, unlike the 4-byte
            // int fields around them.
            byteList = byteList.Concat(BitConverter.GetBytes(Pressure));
            byteList = byteList.Concat(BitConverter.GetBytes(PressTime));
            byteList = byteList.Concat(BitConverter.GetBytes(PressEquilibTime));
            byteList = byteList.Concat(BitConverter.GetBytes(PressFlow));
            byteList = byteList.Concat(BitConverter.GetBytes(PrePressWaitTime));
            byteList = byteList.Concat(BitConverter.GetBytes(SamplingTime));
            // SamplingPress is already a short, so this cast leaves the 2-byte width unchanged.
            byteList = byteList.Concat(BitConverter.GetBytes((Int16)(SamplingPress)));
            byteList = byteList.Concat(BitConverter.GetBytes(SamplingEquilibTime));
            byteList = byteList.Concat(BitConverter.GetBytes(InjectionTime));

            byteList = byteList.Concat(new Byte[] { (byte)MHEMode });
            byteList = byteList.Concat(new Byte[] { (byte)MHECount });
            byteList = byteList.Concat(new Byte[] { (byte)ActionNoVial });
            byteList = byteList.Concat(new Byte[] { (byte)MaxSkipVialCount });
            byteList = byteList.Concat(new Byte[] { (byte)ActionWaitGCReadyForCycleTime });
            byteList = byteList.Concat(new Byte[] { (byte)WaitGCReady });
            // Written as a signed 4-byte int, so the -1 setting becomes FF FF FF FF.
            byteList = byteList.Concat(BitConverter.GetBytes(ExtendTime));

            retVal = byteList.ToArray();

            return retVal;
        }

    }

    #endregion

    #region HS10 OvenStatus

    /// <summary>
    /// Holds one holder's decoded state; HS10Status keeps six of these, one per oven holder
    /// position.
    /// </summary>
    public class HS10BatchActionStatus
    {
        public bool HasVial { get; set; }
        public UInt16 VialNumber { get; set; }
        public UInt16 ScheduleNo { get; set; }
        public ModeID ActionPhase { get; set; }
        public UInt64 OvenEquilTimeMSec { get; set; }
        /// <summary>
        /// Converts the stored milliseconds to minutes; 90000 ms reads as 1.5.
        /// </summary>
        public double OvenEquilTime
        {
            get { return this.OvenEquilTimeMSec / 60000d; }
        }

        /// <summary>
        /// HasVial and ScheduleNo keep their default false and 0.
        /// </summary>
        public HS10BatchActionStatus()
        {
            VialNumber = 0;
            ActionPhase = ModeID.PowerOn;
            OvenEquilTimeMSec = 0;
        }


        /// <summary>
        /// Enum.ToObject does not validate, so a modeID with no matching ModeID member becomes an
        /// unnamed ModeID value instead of throwing.
        /// </summary>
        public void SetStatus(HS10OvenStatusStruct ovenStatus)
        {
            this.VialNumber = ovenStatus.vialNo;
            this.ScheduleNo = ovenStatus.scheduleNo;
            // Only vialStatus 1 counts as a vial being present; any other value gives false.
            this.HasVial = (ovenStatus.vialStatus == 1);
            this.ActionPhase = (ModeID)Enum.ToObject(typeof(ModeID), ovenStatus.modeID);
            // A vialStatus of 0 overrides the decoded mode with Unknown, while other values other
            // than 1 keep the mode from the struct.
            if (ovenStatus.vialStatus == 0)
            {
                this.ActionPhase = ModeID.Unknown;
            }

            // Widened to 64 bits before multiplying so the product cannot overflow a narrower
            // type; an elapsedTime of 100 gives 60000 ms, which OvenEquilTime reports as 1.0.
            this.OvenEquilTimeMSec = (ulong)ovenStatus.elapsedTime * 600;

        }

        /// <summary>
        /// Judgement of a same status.
        /// </summary>
        /// <param name="hS10BatchActionStatus"></param>
        /// <returns></returns>
        public bool IsSame(HS10BatchActionStatus hS10BatchActionStatus)
        {
            // Compares only schedule, vial and phase, so changes in HasVial or elapsed time alone
            // still count as the same status. A null argument throws NullReferenceException.
            if (this.ScheduleNo == hS10BatchActionStatus.ScheduleNo &&
                this.VialNumber == hS10BatchActionStatus.VialNumber &&
                this.ActionPhase == hS10BatchActionStatus.ActionPhase)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The method to convert to the summary display string.
        /// </summary>
        /// <returns></returns>
        public string ToSummaryString()
        {
            // Produces text such as "Vial#3[Unknown]"; an unnamed ModeID value prints as its
            // number.
            StringBuilder summy = new StringBuilder("Vial#");
            summy.Append(this.VialNumber.ToString());
            summy.Append("[");
            summy.Append(this.ActionPhase.ToString());
            summy.Append("]");
            return summy.ToString();
        }
    }

    #endregion

    #region HS10 BatchTable

    /// <summary>
    /// Serialises as an 8-byte row: VialNo, MethodID, VialSize, then the Reserve bytes.
    /// </summary>
    [Serializable]
    public class HS10BatchRowData
    {
        public byte VialNo { get; set; }
        public byte MethodID { get; set; }
        public byte VialSize { get; set; }

        /// <summary>
        /// A public field whose current array is appended as is, so replacing it with a different
        /// length changes the row size and shifts every later row in the table.
        /// </summary>
        public byte[] Reserve=new byte[5];

        public HS10BatchRowData()
        {
            // Padding rows in HS10BatchTable come from this constructor, so they carry MethodID
            // 255 with every other byte 0.
            this.MethodID = 255;
        }

        public byte[] GetBytes()
        {
            byte[] onlyPars = new byte[]{
               VialNo,
               MethodID,
               VialSize,
            };

            IEnumerable<byte> byteList = null;

            byteList = onlyPars;
            byteList = byteList.Concat(Reserve);

            return byteList.ToArray();
        }

    }

    /// <summary>
    /// Serialises as exactly ROWDATANUM_MAX rows, padded when fewer are added, followed by the
    /// PowerSave byte.
    /// </summary>
    [Serializable]
    public class HS10BatchTable
    {
        public byte PowerSave { get; set; }

        /// <summary>
        /// Rows are written in the order they were added; AddRowData checks neither the count nor
        /// null.
        /// </summary>
        private List<HS10BatchRowData> _rowDataList = new List<HS10BatchRowData>();

        /// <summary>
        /// With 8-byte rows a padded table serialises to 241 * 8 + 1 = 1929 bytes.
        /// </summary>
        private  int ROWDATANUM_MAX =241;

        public void AddRowData(HS10BatchRowData rowData)
        {
            _rowDataList.Add(rowData);
        }


        public void ClearRowData()
        {
            _rowDataList.Clear();
        }


        /// <summary>
        /// With 3 rows added, the output holds those 3 rows and then 238 default rows. With more
        /// than 241 rows, every row is written and no padding is added, so the buffer is longer
        /// than 1929 bytes.
        /// </summary>
        public byte[] GetBytes()
        {
            IEnumerable<byte> byteList = null;

            int i = 0;

            // The first row seeds the sequence so that later rows can be concatenated onto it; a
            // null row throws here.
            if (_rowDataList.Count > 0)
            {
                byteList = _rowDataList[0].GetBytes();
                i++;

                for (; i < _rowDataList.Count; i++)
                {
                    byteList = byteList.Concat(_rowDataList[i].GetBytes());
                }
                //Fill to 241
                for (; i < ROWDATANUM_MAX; i++)
                {
                    byteList = byteList.Concat(new HS10BatchRowData().GetBytes());
                }
            }
            else
            {
                // An empty table still yields 241 default rows, the first one taking the place of
                // a real row.
                byteList = new HS10BatchRowData().GetBytes();
                i++;

                //Fill to 241
                for (; i < ROWDATANUM_MAX; i++)
                {
                    byteList = byteList.Concat(new HS10BatchRowData().GetBytes());
                }
            }

            // PowerSave always comes after every row, as the last byte.
            byteList = byteList.Concat(new Byte[] { PowerSave });

            return byteList.ToArray();
        }
    }
    #endregion

    #region HS10 Status
    /// <summary>
    /// A decoded device snapshot, normally filled by Create from a native HS10StatusStruct.
    /// </summary>
    public class HS10Status
    {
        /// <summary>
        /// Status of Oven Temp Controll.
        /// </summary>
        public HS10HeaterStatus OvenHeaterStatus { get; set; }
        /// <summary>
        /// Status of Valve Temp Controll.
        /// </summary>
        public HS10HeaterStatus ValveHeaterStatus { get; set; }
        /// <summary>
        /// Status of Transfer Temp Controll.
        /// </summary>
        public HS10HeaterStatus TransferHeaterStatus { get; set; }
        //SixValvePosition
        public SixValvePosition V1Position { get; set; }
        //SVPosition
        public SVPosition SV1Position { get; set; }
        //SVPosition
        public SVPosition SV2Position { get; set; }
        //Pressure [kPa]
        public Int16 Pressure { get; set; }
        //Counters
        public HS10CounterStatus CounterStatus { get; set; }

        public ModeID Mode { get; set; }

        //Oven Status...変更の可能性有.
        public List<HS10BatchActionStatus> OvenHolderStatus { get; set; }
        ////Needle Status
        public HS10BatchActionStatus InjectorStatus { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HS10Status()
        {
            this.OvenHeaterStatus = new HS10HeaterStatus();
            this.ValveHeaterStatus = new HS10HeaterStatus();
            this.TransferHeaterStatus = new HS10HeaterStatus();
            this.CounterStatus = new HS10CounterStatus();
            // A new list's Capacity equals the requested 6, so the loop below adds exactly six
            // holder entries, and Create expects at least six ovenStatusData elements.
            this.OvenHolderStatus = new List<HS10BatchActionStatus>(6);
            for (int i = 0; i < OvenHolderStatus.Capacity; i++)
            {
                this.OvenHolderStatus.Add(new HS10BatchActionStatus());

            }
        }

        /// <summary>
        /// Get current Vial number.
        /// </summary>
        /// <returns></returns>
        public int GetCurrentVialNo()
        {
            if (this.OvenHolderStatus == null)
            {
                return 0;
            }
            var rack = this.OvenHolderStatus.FirstOrDefault(one => one.VialNumber != 0);
            if (rack == null)
            {
                return 0;
            }
            return rack.VialNumber;
        }

        /// <summary>
        /// Bits 22 and 23 of ioStatus (0x00400000 and 0x00800000) together give the six-port valve
        /// position.
        /// </summary>
        private static readonly uint HS10_IOSTATUS_VALVE_POS_A = (uint)(0x1 << 22);
        private static readonly uint HS10_IOSTATUS_VALVE_POS_B = (uint)(0x1 << 23);
        /// <summary>
        /// Create a HS10 Status instance and return from the native structure.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static HS10Status Create(HS10StatusStruct data)
        {
            // The constructor has already created the heater, counter and holder objects, so
            // Create fills them in place rather than replacing them.
            HS10Status retVal = new HS10Status();

            HS10HeaterStatus ovenHtr = retVal.OvenHeaterStatus;
            ovenHtr.SetStatus(data.ovenMonitorTemp, data.ovenSettingTemp, data.ovenHeaterStatus);

            HS10HeaterStatus valveHtr = retVal.ValveHeaterStatus;
            valveHtr.SetStatus(data.valveMonitorTemp, data.valveSettingTemp, data.valveHeaterStatus);

            HS10HeaterStatus transferHtr = retVal.TransferHeaterStatus;
            transferHtr.SetStatus(data.transferMonitorTemp, data.transferSettingTemp, data.transferHeaterStatus);

            retVal.V1Position = GetSixValvePosition(data.ioStatus);
            // SV1 and SV2 codes are cast without validation, so an unexpected code gives an
            // unnamed SVPosition.
            retVal.SV1Position = (SVPosition)Enum.ToObject(typeof(SVPosition), data.sv1Status);
            retVal.SV2Position = (SVPosition)Enum.ToObject(typeof(SVPosition), data.sv2Status);

            retVal.Pressure = data.actPress;

            retVal.CounterStatus.SetStatus(data.analysisCount,
                                          data.v1Count,
                                          data.needleCount,
                                          data.sampleLoopCount);

            retVal.Mode = (ModeID)Enum.ToObject(typeof(ModeID), data.modeID);

            // The loop count comes from the six holders, so an ovenStatusData shorter than six
            // elements throws IndexOutOfRangeException.
            for (int i = 0; i < retVal.OvenHolderStatus.Count; i++)
            {
                retVal.OvenHolderStatus[i].SetStatus(data.ovenStatusData[i]);
            }


            return retVal;
        }

        /// <summary>
        /// Exactly one of the two bits must be set: 0x00400000 gives Load, 0x00800000 gives Inject,
        /// and both bits set (0x00C00000) or neither gives Unknown.
        /// </summary>
        private static SixValvePosition GetSixValvePosition(uint IOStatus)
        {
            SixValvePosition retValue;
            if (((IOStatus & HS10_IOSTATUS_VALVE_POS_A) == HS10_IOSTATUS_VALVE_POS_A) &&
                ((IOStatus & HS10_IOSTATUS_VALVE_POS_B) == 0))
            {
                retValue = SixValvePosition.Load;
            }
            else if (((IOStatus & HS10_IOSTATUS_VALVE_POS_A) == 0) &&
                     ((IOStatus & HS10_IOSTATUS_VALVE_POS_B) == HS10_IOSTATUS_VALVE_POS_B))
            {
                retValue = SixValvePosition.Inject;
            }
            else
            {
                retValue = SixValvePosition.Unknown;
            }

            return retValue;
        }
    }
    #endregion

    #region HS10 SystemCheck Result

    /// <summary>
    /// HS10 SystemCheck Status
    /// </summary>
    public class HS10SystemCheckResult
    {
        /// <summary>
        /// The members take the values 0 to 3 on a short base type, matching the Int16 codes that
        /// FromBytes reads.
        /// </summary>
        public enum Results : short
        {
            Pass,
            Fail,
            NotSelected,
            NotChecked,
        }

        /// <summary>
        /// Total Result
        /// </summary>
        public Results TotalResult { get; set; }

        //V1Count
        public Results V1CountResult { get; set; }
        public UInt32 V1CountActual { get; set; }
        public UInt32 V1CountThreshold { get; set; }

        //Needle Count
        public Results NeedleCountResult { get; set; }
        public UInt32 NeedleCountActual { get; set; }
        public UInt32 NeedleCountThreshold { get; set; }

        //Loop Count
        public Results LoopCountResult { get; set; }
        public UInt32 LoopCountActual { get; set; }
        public UInt32 LoopCountThreshold { get; set; }


        /// <summary>
        /// Protected, so outside code gets instances only through FromBytes. The total starts at
        /// Pass and each item at NotChecked.
        /// </summary>
        protected HS10SystemCheckResult()
        {
            this.TotalResult = Results.Pass;
            this.V1CountResult = Results.NotChecked;
            this.V1CountActual = 0;
            this.V1CountThreshold = 0;
            this.NeedleCountResult = Results.NotChecked;
            this.NeedleCountActual = 0;
            this.NeedleCountThreshold = 0;
            this.LoopCountResult = Results.NotChecked;
            this.LoopCountActual = 0;
            this.LoopCountThreshold = 0;
        }



        /// <summary>
        /// Convert to the data structure corresponding to the bytes.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static HS10SystemCheckResult FromBytes(byte[] bytes)
        {
            // Expects 40 bytes: a 4-byte header, then three 12-byte blocks (version, result,
            // actual, threshold) at offsets 4, 16 and 28. Version words are read but not checked,
            // extra bytes are ignored, and a shorter buffer makes BitConverter throw.
            if (bytes == null)
            {
                return null;
            }

            HS10SystemCheckResult newInstance = new HS10SystemCheckResult();

            UInt16 uShort = 0;
            Int16 short0 = 0;

            int offset = 0;

            //Struct Version
            uShort = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //Total Result...
            short0 = BitConverter.ToInt16(bytes, offset);
            // Enum.ToObject does not range-check, so a code outside 0 to 3 yields an unnamed
            // Results value.
            newInstance.TotalResult = (Results)Enum.ToObject(typeof(Results), short0);
            offset += sizeof(Int16);

            //V1カウント
            //Struct Version
            uShort = BitConverter.ToUInt16(bytes, offset);
            // Each item block starts with its own version word, which is skipped in the same way
            // as the header's.
            offset += sizeof(UInt16);

            //Total Result...
            short0 = BitConverter.ToInt16(bytes, offset);
            newInstance.V1CountResult = (Results)Enum.ToObject(typeof(Results), short0);
            offset += sizeof(Int16);

            //成立回数
            newInstance.V1CountActual = BitConverter.ToUInt32(bytes, offset);
            // Offset now points at the 4-byte threshold that follows the 4-byte actual count.
            offset += sizeof(UInt32);

            //成否回数
            newInstance.V1CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += sizeof(UInt32);



            //注入カウント
            //Struct Version
            uShort = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //Total Result...
            short0 = BitConverter.ToInt16(bytes, offset);
            // Decoding the needle block repeats the V1 block's pattern 12 bytes further on.
            newInstance.NeedleCountResult = (Results)Enum.ToObject(typeof(Results), short0);
            offset += sizeof(Int16);

            //成立回数
            newInstance.NeedleCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += sizeof(UInt32);

            //成否回数
            newInstance.NeedleCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += sizeof(UInt32);


            //ループユニットカウント
            //Struct Version
            uShort = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //Total Result...
            short0 = BitConverter.ToInt16(bytes, offset);
            // Decoding the loop block starts at offset 30, just after the version word at 28.
            newInstance.LoopCountResult = (Results)Enum.ToObject(typeof(Results), short0);
            offset += sizeof(Int16);

            //成立回数
            newInstance.LoopCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += sizeof(UInt32);

            //成否回数
            newInstance.LoopCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += sizeof(UInt32);


            // Offset ends at 40 but is not compared with bytes.Length, so trailing data is
            // silently dropped.
            return newInstance;
        }
    }

    #endregion

    #region HS10 Sys Check Status

    /// <summary>
    /// HS10 SystemCheck Status
    /// </summary>
    public class HS10SystemCheckStatus
    {
        /// <summary>
        /// Values run from NotExec = 0 to Stopped = 5 on a short base type, matching the Int16 that
        /// FromBytes reads.
        /// </summary>
        public enum ExecStates : short
        {
            NotExec, Executing, Finished, Aborted, Stopping, Stopped
        }

        public ExecStates State { get; set; }
        public UInt16 TotalTime { get; set; }
        public UInt16 RemainTime { get; set; }
        public UInt16 ProgressPercent { get; set; }

        /// <summary>
        /// Protected, so outside code creates instances only through FromBytes.
        /// </summary>
        protected HS10SystemCheckStatus()
        {
            this.State = ExecStates.NotExec;
            this.TotalTime = 0;
            this.RemainTime = 0;
            this.ProgressPercent = 0;
        }

        /// <summary>
        /// Convert to the data structure corresponding to the bytes.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static HS10SystemCheckStatus FromBytes(byte[] bytes)
        {
            // Expects 10 bytes: version, state, total time, remaining time and progress, 2 bytes
            // each. The version is skipped, and a buffer shorter than 10 bytes throws.
            if (bytes == null)
            {
                return null;
            }

            HS10SystemCheckStatus newInstance = new HS10SystemCheckStatus();

            int offset = 0;

            //Struct Version
            UInt16 uShort = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //State...
            Int16 short0 = BitConverter.ToInt16(bytes, offset);
            // The state code is cast without validation, so a value above 5 gives an unnamed
            // ExecStates value.
            newInstance.State = (ExecStates)Enum.ToObject(typeof(ExecStates), short0);
            offset += sizeof(Int16);

            //TotalTime
            newInstance.TotalTime = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //Remain Time
            newInstance.RemainTime = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);

            //Progress
            newInstance.ProgressPercent = BitConverter.ToUInt16(bytes, offset);
            offset += sizeof(UInt16);


            return newInstance;
        }
    }

    #endregion

}
