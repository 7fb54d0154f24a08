/*
 * Describes one instrument line (auto-sampler, injection port, column unit, up to four detectors
 * and an aft unit) in a fixed sequential layout so it can be marshalled as a block. Each 32-bit
 * field packs two 16-bit halves. The Get methods split them, reading the upper half as a unit or
 * type ID and the lower half as a port or unit number. ExistInj and ExistDet answer presence
 * queries from the same packed values. The copy constructor duplicates the detector array, so a
 * copy and its source never share storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// Sequential layout with 4-byte packing keeps field order and offsets fixed for marshalling.
    /// The expandable converter lets property grids show the nested fields.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZLineItem
    {
        /// <summary>
        /// Only the exact value 1 reads as true in LineExist. Any other stored value reads as
        /// false.
        /// </summary>
        private short _lineExist;	// 1 : line exist , 0 : no exist
        private uint _autoSampler;	// AoutSampeler ID, Unit No
        private uint _inj;			// Inj ID, Inj No
        private uint _column;		// DAFC unit No : for FlowUnitType 15 only
        /// <summary>
        /// The marshalled block always holds exactly four detector entries, which is why the Det
        /// setter accepts only four-element arrays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private uint[] _det = new uint[4];	//Det ID, Det No
        private uint _aft;			//aft unit No 

        public GCZLineItem()
        {
        }

        public GCZLineItem(GCZLineItem src)
        {
            _lineExist = src._lineExist;
            _autoSampler = src._autoSampler;
            _inj = src._inj;
            _column = src._column;
            // Cloning the array keeps the new item's detector slots independent of the source's.
            _det = src.Det.Clone() as uint[];
            _aft = src._aft;
        }

        public bool LineExist
        {
            get
            {
                if (_lineExist == 1)
                    return true;

                return false;
            }
            set
            {
                _lineExist = (short)(value == true ? 1 : 0);
            }
        }
        public uint AutoSampler
        {
            get { return _autoSampler; }
            set { _autoSampler = value; }
        }
        public uint Inj
        {
            get
            {
                return _inj;
            }
            set
            {
                _inj = value;
            }
        }

        public uint Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }

        public uint[] Det
        {
            get
            {
                // Returns the live internal array, so writing to its elements changes this item
                // directly.
                return _det;
            }
            set
            {
                if (value.Length != 4)
                    throw new ArgumentOutOfRangeException();
                // Values are copied into the existing array instead of keeping the caller's. Later
                // changes to the caller's array then do not leak in, and the marshalled array
                // stays the same object.
                value.CopyTo(_det, 0);
            }
        }

        public uint AFT
        {
            get
            {
                return _aft;
            }
            set
            {
                _aft = value;
            }
        }

        public Unit_ID GetAOCUnitID()
        {
            uint aoc = _autoSampler;

            // The upper 16 bits carry the unit ID. For example, 0x00050003 gives 5 here, and the
            // lower 3 is ignored.
            aoc = aoc & 0xFFFF0000;
            aoc = aoc >> 16;

            // Enum.ToObject does not check membership, so an ID with no matching Unit_ID member
            // comes back as an unnamed enum value rather than an error.
            return (Unit_ID)Enum.ToObject(typeof(Unit_ID), aoc);
        }

        public AOCNo GetAOCNo()
        {
            Unit_ID unitID = GetAOCUnitID();
            AOCNo noAOC;
            // Three unit types count as the first sampler position and one as the second. Any
            // other ID, including an unnamed one, maps to None.
            switch (unitID)
            {
                case Unit_ID.AOC20i:
                case Unit_ID.AOC20is:
                case Unit_ID.AOC20dMaster:
                    noAOC = AOCNo.AOC1;
                    break;
                case Unit_ID.AOC20dSlave:
                    noAOC = AOCNo.AOC2;
                    break;
                default:
                    noAOC = AOCNo.None;
                    break;
            }
            return noAOC;
        }

        public InjNo GetInjPort()
        {
            uint inj = _inj;

            // Only the lower 16 bits are used as the port number. GetInjType below reads the upper
            // half of the same field.
            inj = inj & 0x0000FFFF;

            return (InjNo)Enum.ToObject(typeof(InjNo), inj);
        }

        public Inj_ID GetInjType()
        {
            uint inj = _inj;

            inj = inj & 0xFFFF0000;
            inj = inj >> 16;

            return (Inj_ID)Enum.ToObject(typeof(Inj_ID), inj);
        }

        public DetNo GetDetNo(int index)
        {
            // index must be 0 to 3. Anything else makes the array access throw.
            uint det = _det[index];

            det = det & 0x0000FFFF;

            return (DetNo)Enum.ToObject(typeof(DetNo), det);
        }

        public Det_ID GetDetType(int index)
        {
            uint det = _det[index];

            det = det & 0xFFFF0000;
            det = det >> 16;

            return (Det_ID)Enum.ToObject(typeof(Det_ID), det);
        }

        public AFTNo GetAFTNo()
        {
            uint aft = _aft;

            aft = aft & 0x0000FFFF;

            AFTNo aftNo = (AFTNo)Enum.ToObject(typeof(AFTNo), aft);

            return aftNo;
        }

        /// <summary>
        /// Injの指定されたフローユニットのいずれかが存在するかを調べます。
        /// </summary>
        /// <returns></returns>
        public bool ExistInj()
        {
            // Any nonzero packed value counts, even one with only the type half or only the number
            // half set.
            return (_inj == 0) ? false : true;
        }

        /// <summary>
        /// 指定されたDetが存在するかを調べます。
        /// </summary>
        /// <param name="detNo"></param>
        /// <returns></returns>
        public bool ExistDet(DetNo detNo)
        {
            // Only the number halves of the four slots are compared. Two slots with different
            // types but the same number both match.
            for (int i = 0; i < 4; i++)
            {
                if (detNo == GetDetNo(i))
                    return true;
            }
            return false;
        }
    }
}
