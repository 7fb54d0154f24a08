/*
 * Wraps a fixed 708-byte configuration image and gives typed access to its parts: a two-byte
 * length, twelve 48-byte station records, one 34-byte option record and two further 48-byte
 * records. LCNF owns the whole image. Its section properties cut copies out of the image on first
 * access, through LcnfSt.FromByteArray and LcnfOp.FromByteArray, and cache them. Each LcnfSt and
 * LcnfOp holds its own byte array and reads or writes fields at fixed offsets. Changes made
 * through those objects therefore stay in their own copies and appear only in their own
 * ToByteArray output. Multi-byte fields go through BitConverter, so they follow the host's byte
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class LCNF
    {
        /// <summary>
        /// Total image size; the section offsets below end exactly here: 2 + 12*48 + 34 + 48 + 48 =
        /// 708.
        /// </summary>
        private const int CBMFILESIZE_LCNF = 708;

        private const int STINFSIZE = 48;
        private const int STINFNUM = 12;
        private const int OPINFSIZE = 34;

        /// <summary>
        /// Length sits at offset 0 and the station records start at 2. The option record sits at 2
        /// + 576 = 578, SclInf at 578 + 34 = 612 and CngInf at 612 + 48 = 660, and that last record
        /// ends at 708.
        /// </summary>
        private const int IDX_LENGTH = 0;
        private const int IDX_STINF = IDX_LENGTH + 2;
        private const int IDX_OPINF = IDX_STINF + (STINFSIZE * STINFNUM);
        private const int IDX_SCLINF = IDX_OPINF + OPINFSIZE;
        private const int IDX_CHGINF = IDX_SCLINF + STINFSIZE;

        private byte[] _baData;
        /// <summary>
        /// These caches stay null until their property is first read. After that they are never
        /// refreshed, so later writes to Buffer do not show through them.
        /// </summary>
        private LcnfSt[] _stInf;
        private LcnfOp _opInf;
        private LcnfSt _sclInf;
        private LcnfSt _cngInf;

        /// <summary>
        /// Starts from an all-zero image, so Length reads 0 and every station record reads StID 0.
        /// </summary>
        public LCNF()
        {
            _baData = new byte[CBMFILESIZE_LCNF];
        }

        /// <summary>
        /// A shorter array is copied into a zero-padded 708-byte image. An array of 708 bytes or
        /// more is kept as it is, without a copy, so the caller and this object then share it, and
        /// any bytes past 708 are kept. A null argument throws when its Length is read.
        /// </summary>
        public LCNF(byte[] data)
        {
            if (data.Length < CBMFILESIZE_LCNF)
            {
                _baData = new byte[CBMFILESIZE_LCNF];
                Array.Copy(data, _baData, data.Length);
            }
            else
            {
                _baData = data;
            }
        }

        /// <summary>
        /// Always makes a 708-byte copy: a 1000-byte buffer keeps its first 708 bytes, and a
        /// 100-byte buffer is padded with zeros. The constructor keeps that copy directly, so the
        /// new object never shares the caller's array. A null buffer throws on buffer.Length.
        /// </summary>
        public static LCNF FromByteArray(byte[] buffer)
        {
            byte[] temp = new byte[CBMFILESIZE_LCNF];
            int rSize = buffer.Length;

            if(rSize > CBMFILESIZE_LCNF)
            {
                rSize = CBMFILESIZE_LCNF;
            }

            Array.Copy(buffer, temp, rSize);
            return new LCNF(temp);
        }

        /// <summary>
        /// Returns a copy of the image as it stands now; it does not include edits made through
        /// cached LcnfSt or LcnfOp objects.
        /// </summary>
        public byte[] ToByteArray()
        {
            return (byte[])_baData.Clone();
        }

        /// <summary>
        /// Exposes the live array, not a copy. Writes through it change Length at once, but not
        /// section objects that are already cached.
        /// </summary>
        public byte[] Buffer
        {
            get { return _baData; }
        }

        /// <summary>
        /// BitConverter reads bytes 0 and 1 in host order. On little-endian hardware, bytes 0xC4
        /// then 0x02 give 708.
        /// </summary>
        public UInt16 Length
        {
            get { return BitConverter.ToUInt16(_baData, IDX_LENGTH); }
        }

        /// <summary>
        /// Builds all twelve records on the first read, with record i starting at 2 + 48*i (i = 3
        /// gives 146), and returns the same array afterwards. The image is always at least 708
        /// bytes, so FromByteArray never returns null here.
        /// </summary>
        public LcnfSt[] StInf
        {
            get
            {
                if (_stInf != null) return _stInf;

                _stInf = new LcnfSt[STINFNUM];
                for (int i = 0; i < STINFNUM; i++)
                {
                    _stInf[i] = LcnfSt.FromByteArray(_baData, IDX_STINF + (STINFSIZE * i));
                }
                return _stInf;
            }
        }

        /// <summary>
        /// Parsed from offset 578 on the first read; every later read returns the same cached
        /// object.
        /// </summary>
        public LcnfOp OpInf
        {
            get
            {
                if (_opInf != null) return _opInf;
                return _opInf = LcnfOp.FromByteArray(_baData, IDX_OPINF);
            }
        }

        /// <summary>
        /// Record at offset 612, parsed with the same 48-byte layout as a station record.
        /// </summary>
        public LcnfSt SclInf
        {
            get
            {
                if (_sclInf != null) return _sclInf;
                return _sclInf = LcnfSt.FromByteArray(_baData, IDX_SCLINF);
            }
        }

        /// <summary>
        /// Record at offset 660, the last section of the image.
        /// </summary>
        public LcnfSt CngInf
        {
            get
            {
                if (_cngInf != null) return _cngInf;
                return _cngInf = LcnfSt.FromByteArray(_baData, IDX_CHGINF);
            }
        }
    }

    /// <summary>
    /// LCNF STCHINF
    /// </summary>
    public class LcnfSt
    {
        /// <summary>
        /// The offsets below fill the record exactly: StID at 0, NoOfABC at 1, name 2 to 17,
        /// revision 18 to 21, serial 22 to 37, SubCode 38 and 39, UnitData 40 to 43, and
        /// CbmUnitData 44 to 47.
        /// </summary>
        private const int BASIZE = 48;

        private const int STNAMESIZE = 16;
        private const int STREVISIONSIZE = 4;
        private const int STSERIALSIZE = 16;


        private const int IDX_STID = 0;
        private const int IDX_NOOFABC = 1;
        private const int IDX_STNAME = IDX_NOOFABC + 1;
        private const int IDX_STREVISION = IDX_STNAME + STNAMESIZE;
        private const int IDX_STSERIAL = IDX_STREVISION + STREVISIONSIZE;
        private const int IDX_SUBCODE = IDX_STSERIAL + STSERIALSIZE;
        private const int IDX_UNITDATA = IDX_SUBCODE + 2;
        private const int IDX_CBMUNITDATA = IDX_UNITDATA + 4;

        /// <summary>
        /// Owned by this instance. FromByteArray hands it a fresh copy, so setters never write back
        /// into the LCNF image the record came from.
        /// </summary>
        private byte[] _baData;
        
        /// <summary>
        /// The ID lists hold LCID constants as bytes, which compiles only while each value fits in
        /// 0 to 255; adding a larger constant here would not compile. Each Is property below scans
        /// one or two of these lists for StID.
        /// </summary>
        private byte[] _sysconIDs = new byte[] { LCID.CBM20A, LCID.CBM20Alite };
        private byte[] _pumpIDs = new byte[] { 
                                                        LCID.LC6AD,
                                                        LCID.LC8A,
                                                        LCID.LC10AD,
                                                        LCID.LC10AS,
                                                        LCID.LC10AT,
                                                        LCID.LC10Ai,
                                                        LCID.LC10ADvp,
                                                        LCID.LC20AP,
                                                        LCID.LC10ATvp,
                                                        LCID.LC20AD,
                                                        LCID.LC20AT,
                                                        LCID.LC20AB,
                                                        LCID.LC20ADXR,
                                                        LCID.LC30AD
                                                    };

        private byte[] _detIDs = new byte[] {
                                                        LCID.SPD10A,                                                      
                                                        LCID.SPD10AV,                                                      
                                                        34,
                                                        LCID.RF10A,                                                      
                                                        LCID.RID10A,                                                      
                                                        38,
                                                        LCID.SPD10Ai,                                                      
                                                        LCID.SPD10AVi,                                                      
                                                        LCID.RF10AXL,                                                      
                                                        LCID.SPD10Avp,                                                      
                                                        LCID.SPD10AVvp,                                                      
                                                        44,
                                                        45,
                                                        46,
                                                        47,
                                                        LCID.CDD10Avp,                                                      
                                                        LCID.CDD10Asp,                                                      
                                                        LCID.SPD20A,                                                      
                                                        LCID.SPD20AV,                                                      
                                                        LCID.RF20A,                                                      
                                                        LCID.RF20AXS                                                   
                                                    };

        /// <summary>
        /// IsDet checks this list together with _fldIDs.
        /// </summary>
        private byte[] _uvdIDs = new byte[] {
                                                        LCID.SPD20A,                                                      
                                                        LCID.SPD20AV
                                                    };

        private byte[] _fldIDs = new byte[] {
                                                        LCID.RF20A,                                                      
                                                        LCID.RF20AXS
                                                    };

        /// <summary>
        /// COOLER equals SIL30AC (128), so a SIL30AC record is classed as a sampler here. SIL30ACMP
        /// (129) is listed as well.
        /// </summary>
        private byte[] _samplerIDs = new byte[] {
                                                        LCID.COOLER,                                                      
                                                        LCID.SIL30ACMP,
                                                        LCID.SIL10A,                                                      
                                                        LCID.SIL10Ai,                                                      
                                                        LCID.SIL10AXL,                                                      
                                                        LCID.SIL10ADvp,                                                      
                                                        LCID.SIL10AP,                                                      
                                                        LCID.SIL10AL,                                                      
                                                        LCID.SIL10AF,                                                      
                                                        LCID.SILHT,                                                      
                                                        LCID.SILHTC,                                                      
                                                        LCID.SIL20A,                                                      
                                                        LCID.SIL20AC,                                                      
                                                        LCID.SIL20AXR,                                                      
                                                        LCID.SIL20ACXR,                                                      
                                                       };

        private byte[] _ovenIDs = new byte[] {
                                                        LCID.CTO10A,                                                      
                                                        LCID.CTO10Avp,                                                      
                                                        LCID.CTO10ACvp,                                                      
                                                        LCID.CTO10ASvp,                                                      
                                                        LCID.CTO20A,                                                      
                                                        LCID.CTO20AC,                                                      
                                                        LCID.CTO30A,                                                      
                                                        LCID.CTO30AS,                                                   
                                                    };

        private byte[] _subconIDs = new byte[] {
                                                        LCID.OPTIONBOXL,                                                      
                                                        LCID.SUBCvp,                                                   
                                                    };

        /// <summary>
        /// All 48 bytes start at zero, so StID is 0 and the three strings read as empty.
        /// </summary>
        public LcnfSt()
        {
            _baData = new byte[BASIZE];
        }

        /// <summary>
        /// Keeps the given array without copying; only FromByteArray calls it, always with a fresh
        /// 48-byte array.
        /// </summary>
        private LcnfSt(byte[] data)
        {
            _baData = data;
        }

        /// <summary>
        /// Returns null instead of throwing when buffer is null, index is negative, or fewer than
        /// 48 bytes remain after index. For example, a 708-byte buffer with index 661 leaves 47
        /// bytes and gives null. Otherwise it copies the 48 bytes that start at index.
        /// </summary>
        public static LcnfSt FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0) return null;
            if (buffer.Length - index < BASIZE) return null;

            byte[] temp = new byte[BASIZE];
            Array.Copy(buffer, index, temp, 0, BASIZE);
            return new LcnfSt(temp);
        }

        public byte[] ToByteArray()
        {
            return (byte[])_baData.Clone();
        }

        /// <summary>
        /// Byte 0; every Is property and IsVP classify the record by this value alone.
        /// </summary>
        public Byte StID
        {
            get { return _baData[IDX_STID]; }
            set { _baData[IDX_STID] = value; }
        }

        public Byte NoOfABC
        {
            get { return _baData[IDX_NOOFABC]; }
            set { _baData[IDX_NOOFABC] = value; }
        }

        /// <summary>
        /// The getter decodes bytes 2 to 17 as ASCII and cuts at the first NUL, so a full
        /// 16-character name with no NUL comes back whole. The setter encodes with ASCII, where
        /// characters outside it become '?'. It clears all 16 bytes first so a shorter name leaves
        /// no old characters, then copies at most 16 bytes. For example, "LC-20AD" fills bytes 2 to
        /// 8 and leaves bytes 9 to 17 zero. A null value throws from GetBytes.
        /// </summary>
        public String StName
        {
            get
            {
                string stationName = Encoding.ASCII.GetString(_baData, IDX_STNAME, STNAMESIZE);
                int nowIdx = stationName.IndexOf('\0');
                if (nowIdx >= 0) stationName = stationName.Remove(nowIdx);  //Remove trailing nulls
                return stationName;
            }
            set
            {
                byte[] buf = Encoding.ASCII.GetBytes(value);
                int cpSize = buf.Length;
                if (cpSize > STNAMESIZE) cpSize = STNAMESIZE;
                Array.Clear(_baData, IDX_STNAME, STNAMESIZE);
                Array.Copy(buf, 0, _baData, IDX_STNAME, cpSize);
            }
        }

        /// <summary>
        /// Uses the same scheme over bytes 18 to 21, so a revision longer than four characters
        /// keeps only its first four.
        /// </summary>
        public String StRevision
        {
            get
            {
                string revision = Encoding.ASCII.GetString(_baData, IDX_STREVISION, STREVISIONSIZE);
                int nowIdx = revision.IndexOf('\0');
                if (nowIdx >= 0) revision = revision.Remove(nowIdx);  //Remove trailing nulls
                return revision;

            }
            set
            {
                byte[] buf = Encoding.ASCII.GetBytes(value);
                int cpSize = buf.Length;
                if (cpSize > STREVISIONSIZE) cpSize = STREVISIONSIZE;
                Array.Clear(_baData, IDX_STREVISION, STREVISIONSIZE);
                Array.Copy(buf, 0, _baData, IDX_STREVISION, cpSize);
            }
        }

        /// <summary>
        /// Uses the same scheme over bytes 22 to 37, sixteen bytes wide.
        /// </summary>
        public String StSerial
        {
            get
            {
                string serial = Encoding.ASCII.GetString(_baData, IDX_STSERIAL, STSERIALSIZE);
                int nowIdx = serial.IndexOf('\0');
                if (nowIdx >= 0) serial = serial.Remove(nowIdx);  //Remove trailing nulls
                return serial;
            }
            set
            {
                byte[] buf = Encoding.ASCII.GetBytes(value);
                int cpSize = buf.Length;
                if (cpSize > STSERIALSIZE) cpSize = STSERIALSIZE;
                Array.Clear(_baData, IDX_STSERIAL, STSERIALSIZE);
                Array.Copy(buf, 0, _baData, IDX_STSERIAL, cpSize);
            }
        }

        /// <summary>
        /// Two bytes at offset 38 in host byte order; the setter writes both bytes of
        /// BitConverter's output.
        /// </summary>
        public UInt16 SubCode
        {
            get { return BitConverter.ToUInt16(_baData, IDX_SUBCODE); }
            set {Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_SUBCODE, 2);}
        }

        /// <summary>
        /// Four bytes at offset 40 in host byte order; CheckAttr and CheckCbmAttr test bits of this
        /// value.
        /// </summary>
        public UInt32 UnitData
        {
            get { return BitConverter.ToUInt32(_baData, IDX_UNITDATA); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_UNITDATA, 4); }
        }

        /// <summary>
        /// Four bytes at offset 44; only CheckAttr reads it, as a mask combined with UnitData.
        /// </summary>
        public UInt32 CbmUnitData
        {
            get { return BitConverter.ToUInt32(_baData, IDX_CBMUNITDATA); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_CBMUNITDATA, 4); }
        }

        /// <summary>
        /// Only CBM20A and CBM20Alite count, so SCL10Avp gives false here even though LCID lists it
        /// under the same heading.
        /// </summary>
        public bool IsSyscon
        {
            get
            {
                foreach (byte i in _sysconIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Scans the fourteen listed pump codes; LC2010_PUMP is not in the list and gives false.
        /// </summary>
        public bool IsPump
        {
            get
            {
                foreach (byte i in _pumpIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for the four codes in _uvdIDs and _fldIDs: SPD20A, SPD20AV, RF20A and RF20AXS.
        /// Other detector codes, such as SPD10Avp, give false.
        /// </summary>
        public bool IsDet
        {
            get
            {
                foreach (byte i in _uvdIDs)
                {
                    if (StID == i) return true;
                }
                foreach (byte i in _fldIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        public bool IsUvd
        {
            get
            {
                foreach (byte i in _uvdIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        public bool IsFld
        {
            get
            {
                foreach (byte i in _fldIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        public bool IsSampler
        {
            get
            {
                foreach (byte i in _samplerIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        public bool IsOven
        {
            get
            {
                foreach (byte i in _ovenIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        public bool IsSubcon
        {
            get
            {
                foreach (byte i in _subconIDs)
                {
                    if (StID == i) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Passes the one-byte StID to LCID.IsVP, so a code above 255 can never match from here.
        /// </summary>
        public bool IsVP
        {
            get { return LCID.IsVP(StID); }
        }

        /// <summary>
        /// Requires every bit of attr to be set in both UnitData and CbmUnitData. With UnitData
        /// 0x0F and CbmUnitData 0x05 the combined mask is 0x05. Then attr 0x04 returns true, while
        /// attr 0x06 gives 0x04 and returns false. An attr of 0 always returns true.
        /// </summary>
        public bool CheckAttr(UInt32 attr)
        {
            //ModuleAttr & CbmModuleAttr & attr がAttrの値に一致するならtrueを返します
            UInt32 attr2 = UnitData & CbmUnitData;
            if ((attr2 & attr) == attr) return true;
            return false;
        }

        /// <summary>
        /// Tests only UnitData, ignoring CbmUnitData, and returns true when all bits of attr are
        /// set there. For example, UnitData 0x0F with attr 0x0C returns true, and attr 0 always
        /// passes.
        /// </summary>
        public bool CheckCbmAttr(UInt32 attr)
        {
            if ((this.UnitData & attr) == attr) return true;
            return false;
        }
    }

    /// <summary>
    /// LCNF ST4INF
    /// </summary>
    public class LcnfOp
    {
        /// <summary>
        /// Each field is one byte: Ad1 at 0 and Ad2 at 1, pumps A to D at 2 to 9 (sv then dgu),
        /// OvenB 10 and 11, OvenC 12 and 13, DetA 14, DetB 15, OvenD 16 and 17, SubcA 18 to 23,
        /// OvenA 24 and 25, and SubcB 26 to 31. Bytes 32 and 33 have no property, but FromByteArray
        /// and ToByteArray carry them along.
        /// </summary>
        private const int BASIZE = 34;
        private const int IDX_AD1 = 0;
        private const int IDX_AD2 = IDX_AD1 + 1;
        private const int IDX_PUMPA_SV = IDX_AD2 + 1;
        private const int IDX_PUMPA_DGU = IDX_PUMPA_SV + 1;
        private const int IDX_PUMPB_SV = IDX_PUMPA_DGU + 1;
        private const int IDX_PUMPB_DGU = IDX_PUMPB_SV + 1;
        private const int IDX_PUMPC_SV = IDX_PUMPB_DGU + 1;
        private const int IDX_PUMPC_DGU = IDX_PUMPC_SV + 1;
        private const int IDX_PUMPD_SV = IDX_PUMPC_DGU + 1;
        private const int IDX_PUMPD_DGU = IDX_PUMPD_SV + 1;
        private const int IDX_OVENB_VALVEL = IDX_PUMPD_DGU + 1;
        private const int IDX_OVENB_VALVER = IDX_OVENB_VALVEL + 1;
        private const int IDX_OVENC_VALVEL = IDX_OVENB_VALVER + 1;
        private const int IDX_OVENC_VALVER = IDX_OVENC_VALVEL + 1;
        private const int IDX_DETA_SV = IDX_OVENC_VALVER + 1;
        private const int IDX_DETB_SV = IDX_DETA_SV + 1;
        private const int IDX_OVEND_VALVEL = IDX_DETB_SV + 1;
        private const int IDX_OVEND_VALVER = IDX_OVEND_VALVEL + 1;
        private const int IDX_SUBCA_RVA = IDX_OVEND_VALVER + 1;
        private const int IDX_SUBCA_RVB = IDX_SUBCA_RVA + 1;
        private const int IDX_SUBCA_RVC = IDX_SUBCA_RVB + 1;
        private const int IDX_SUBCA_RVD = IDX_SUBCA_RVC + 1;
        private const int IDX_SUBCA_SV = IDX_SUBCA_RVD + 1;
        private const int IDX_SUBCA_DGU = IDX_SUBCA_SV + 1;
        private const int IDX_OVENA_VALVEL = IDX_SUBCA_DGU + 1;
        private const int IDX_OVENA_VALVER = IDX_OVENA_VALVEL + 1;
        private const int IDX_SUBCB_RVA = IDX_OVENA_VALVER + 1;
        private const int IDX_SUBCB_RVB = IDX_SUBCB_RVA + 1;
        private const int IDX_SUBCB_RVC = IDX_SUBCB_RVB + 1;
        private const int IDX_SUBCB_RVD = IDX_SUBCB_RVC + 1;
        private const int IDX_SUBCB_SV = IDX_SUBCB_RVD + 1;
        private const int IDX_SUBCB_DGU = IDX_SUBCB_SV + 1;

        /// <summary>
        /// This instance's own copy of the 34 bytes; setters change only this array.
        /// </summary>
        private byte[] _baData;


        /// <summary>
        /// All 34 bytes start at zero.
        /// </summary>
        public LcnfOp()
        {
            _baData = new byte[BASIZE];
        }

        private LcnfOp(byte[] data)
        {
            _baData = data;
        }


        /// <summary>
        /// Follows the same rules as LcnfSt.FromByteArray with a 34-byte size: null for a null
        /// buffer, a negative index or a short tail, otherwise a fresh copy. LCNF calls it at
        /// offset 578, which leaves at least 130 bytes, so it always succeeds there.
        /// </summary>
        public static LcnfOp FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0) return null;
            if (buffer.Length - index < BASIZE) return null;

            byte[] temp = new byte[BASIZE];
            Array.Copy(buffer, index, temp, 0, BASIZE);
            return new LcnfOp(temp);
        }

        /// <summary>
        /// Returns a copy of all 34 bytes, including the two that have no property.
        /// </summary>
        public byte[] ToByteArray()
        {
            return (byte[])_baData.Clone();
        }

        public Byte Ad1
        {
            get { return _baData[IDX_AD1]; }
            set { _baData[IDX_AD1] = value; }
        }

        public Byte Ad2
        {
            get { return _baData[IDX_AD2]; }
            set { _baData[IDX_AD2] = value; }
        }

        public Byte PumpA_sv
        {
            get { return _baData[IDX_PUMPA_SV]; }
            set { _baData[IDX_PUMPA_SV] = value; }
        }

        public Byte PumpA_dgu
        {
            get { return _baData[IDX_PUMPA_DGU]; }
            set { _baData[IDX_PUMPA_DGU] = value; }
        }

        public Byte PumpB_sv
        {
            get { return _baData[IDX_PUMPB_SV]; }
            set { _baData[IDX_PUMPB_SV] = value; }
        }

        public Byte PumpB_dgu
        {
            get { return _baData[IDX_PUMPB_DGU]; }
            set { _baData[IDX_PUMPB_DGU] = value; }
        }

        public Byte PumpC_sv
        {
            get { return _baData[IDX_PUMPC_SV]; }
            set { _baData[IDX_PUMPC_SV] = value; }
        }

        public Byte PumpC_dgu
        {
            get { return _baData[IDX_PUMPC_DGU]; }
            set { _baData[IDX_PUMPC_DGU] = value; }
        }

        public Byte PumpD_sv
        {
            get { return _baData[IDX_PUMPD_SV]; }
            set { _baData[IDX_PUMPD_SV] = value; }
        }

        public Byte PumpD_dgu
        {
            get { return _baData[IDX_PUMPD_DGU]; }
            set { _baData[IDX_PUMPD_DGU] = value; }
        }

        /// <summary>
        /// OvenA reads bytes 24 and 25, which come after the SubcA block, not the first oven bytes
        /// at 10 and 11.
        /// </summary>
        public Byte OvenA_valveL
        {
            get { return _baData[IDX_OVENA_VALVEL]; }
            set { _baData[IDX_OVENA_VALVEL] = value; }
        }

        public Byte OvenA_valveR
        {
            get { return _baData[IDX_OVENA_VALVER]; }
            set { _baData[IDX_OVENA_VALVER] = value; }
        }

        public Byte OvenB_valveL
        {
            get { return _baData[IDX_OVENB_VALVEL]; }
            set { _baData[IDX_OVENB_VALVEL] = value; }
        }

        public Byte OvenB_valveR
        {
            get { return _baData[IDX_OVENB_VALVER]; }
            set { _baData[IDX_OVENB_VALVER] = value; }
        }

        public Byte OvenC_valveL
        {
            get { return _baData[IDX_OVENC_VALVEL]; }
            set { _baData[IDX_OVENC_VALVEL] = value; }
        }

        public Byte OvenC_valveR
        {
            get { return _baData[IDX_OVENC_VALVER]; }
            set { _baData[IDX_OVENC_VALVER] = value; ;}
        }

        public Byte OvenD_valveL
        {
            get { return _baData[IDX_OVEND_VALVEL]; }
            set { _baData[IDX_OVEND_VALVEL] = value; }
        }

        public Byte OvenD_valveR
        {
            get { return _baData[IDX_OVEND_VALVER]; }
            set { _baData[IDX_OVEND_VALVER] = value; }
        }

        public Byte DetA_sv
        {
            get { return _baData[IDX_DETA_SV]; }
            set { _baData[IDX_DETA_SV] = value; }
        }

        public Byte DetB_sv
        {
            get { return _baData[IDX_DETB_SV]; }
            set { _baData[IDX_DETB_SV] = value; }
        }

        public Byte SubcA_rvA
        {
            get { return _baData[IDX_SUBCA_RVA]; }
            set { _baData[IDX_SUBCA_RVA] = value; }
        }

        public Byte SubcA_rvB
        {
            get { return _baData[IDX_SUBCA_RVB]; }
            set { _baData[IDX_SUBCA_RVB] = value; }
        }

        public Byte SubcA_rvC
        {
            get { return _baData[IDX_SUBCA_RVC]; }
            set { _baData[IDX_SUBCA_RVC] = value; }
        }

        public Byte SubcA_rvD
        {
            get { return _baData[IDX_SUBCA_RVD]; }
            set { _baData[IDX_SUBCA_RVD] = value; }
        }

        public Byte SubcA_sv
        {
            get { return _baData[IDX_SUBCA_SV]; }
            set { _baData[IDX_SUBCA_SV] = value; }
        }

        public Byte SubcA_dgu
        {
            get { return _baData[IDX_SUBCA_DGU]; }
            set { _baData[IDX_SUBCA_DGU] = value; }
        }

        public Byte SubcB_rvA
        {
            get { return _baData[IDX_SUBCB_RVA]; }
            set { _baData[IDX_SUBCB_RVA] = value; }
        }

        public Byte SubcB_rvB
        {
            get { return _baData[IDX_SUBCB_RVB]; }
            set { _baData[IDX_SUBCB_RVB] = value; }
        }

        public Byte SubcB_rvC
        {
            get { return _baData[IDX_SUBCB_RVC]; }
            set { _baData[IDX_SUBCB_RVC] = value; }
        }

        public Byte SubcB_rvD
        {
            get { return _baData[IDX_SUBCB_RVD]; }
            set { _baData[IDX_SUBCB_RVD] = value; }
        }

        public Byte SubcB_sv
        {
            get { return _baData[IDX_SUBCB_SV]; }
            set { _baData[IDX_SUBCB_SV] = value; }
        }

        public Byte SubcB_dgu
        {
            get { return _baData[IDX_SUBCB_DGU]; }
            set { _baData[IDX_SUBCB_DGU] = value; }
        }

        
    }
}
