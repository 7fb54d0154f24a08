/*
 * Parses a fixed-layout binary system-check result buffer into result items keyed by
 * ESystemCheckResultItemID, and converts whole result objects to and from gzip-compressed
 * BinaryFormatter bytes. Two static tables are built once in the static constructor and drive two
 * things: the instance constructor, which pre-creates a blank item per ID, and SetBytes, which
 * clears all state and re-reads each item from its byte offset using one of three record shapes.
 * Header fields (timestamp, serial, ROM version, detector and flow unit types, total result) and
 * the nine temperature items come from fixed offsets outside the table. The nested
 * LocalStartSettingsData then reads its own fields from the same buffer. Deserialize limits the
 * types BinaryFormatter may create to a fixed list plus generic collections of those types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Tools;
using System.Globalization;

namespace Calvetix.TalleDex.DALTENIX.SystemCheck
{
    /// <summary>
    /// ファイル「ResultData.dat」の解析結果を保持するクラスです。
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SystemCheckResult : IFileReadData
    {
        /// <summary>
        /// Describes where one result item lives in the buffer: its ID, which of the three record
        /// shapes to read, and the byte offset where that record starts. The shape fixes the record
        /// width: Full is 12 bytes (threshold, actual value, result code), NoThreashold is 8 bytes
        /// (actual value, result code), and OnlyResult is 4 bytes (result code). That is why, for
        /// example, CAR1Septum at 84 is followed by CAR2Septum at 96.
        /// </summary>
        private class ResultItemReadDefTableData
        {
            private ESystemCheckResultItemID _id;
            private SystemCheckResultItem.EDataType _dataType;
            /// <summary>
            /// Offset of the record's first byte. The temperature entries carry -1 because SetBytes
            /// reads them from fixed offsets and never consults this value for them.
            /// </summary>
            private int _startIndex;

            /// <summary>
            /// 結果アイテムIDを取得/設定します。
            /// </summary>
            public ESystemCheckResultItemID ItemID
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// データタイプを取得/設定します。
            /// </summary>
            public SystemCheckResultItem.EDataType DataType
            {
                get { return _dataType; }
                set { _dataType = value; }
            }

            /// <summary>
            /// 検索開始バイトインデックスを取得/設定します。
            /// </summary>
            public int StartIndex
            {
                get { return _startIndex; }
                set { _startIndex = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="itemID">結果アイテム情報構造体</param>
            /// <param name="dataType">データタイプ</param>
            public ResultItemReadDefTableData(
                ESystemCheckResultItemID itemID,
                SystemCheckResultItem.EDataType dataType,
                int startIndex)
            {
                _id = itemID;
                _dataType = dataType;
                _startIndex = startIndex;
            }
        }

        /// <summary>
        /// Offset-driven table for every item read in the table loop of SetBytes. Its order sets
        /// the order in which items are added to the dictionary, not the order of offsets in the
        /// buffer: CAR4Septum at 1056 sits between entries at 96 and 108.
        /// </summary>
        private static List<ResultItemReadDefTableData> _resultItemReadDefTable;
        /// <summary>
        /// IDs for the nine temperature items. Only the instance constructor iterates this list, to
        /// pre-create their entries; SetBytes fills them from the fixed temperature block instead.
        /// </summary>
        private static List<ResultItemReadDefTableData> _resultItemReadDefTableTemperatureSensor;
        /// <summary>
        /// Smallest buffer SetBytes accepts. Every fixed read falls below it: the highest table
        /// record is a Full item at 1128 that ends at 1140, the film temperature code ends at 1116,
        /// and the local start block ends at 1044. A buffer of at least 1152 bytes therefore never
        /// makes BitConverter read past its end.
        /// </summary>
        private static int _minimumByteSize;
        /// <summary>
        /// Length of the last buffer SetBytes parsed successfully. It stays 0 after a rejected
        /// buffer and is carried over by the copy constructor.
        /// </summary>
        private int _readFileSize;

        /// <summary>
        /// ローカルスタート設定情報を取得/設定します。
        /// </summary>
        public LocalStartSettingsData LocalStartSettings
        {
            // Returns the stored instance itself, so a caller's changes to it alter this result.
            get { return this._localStartSettings; }
            set { this._localStartSettings = value; }
        }

        /// <summary>
        /// Runs once, before the type is first used, so both tables and the minimum size are ready
        /// before any instance constructor iterates them. The tables are static and shared by every
        /// instance.
        /// </summary>
        static SystemCheckResult()
        {

            //
            // 試験アイテム情報一覧をセットアップします。
            //
            _resultItemReadDefTable = new List<ResultItemReadDefTableData>();
             _resultItemReadDefTableTemperatureSensor = new List<ResultItemReadDefTableData>();
            _minimumByteSize = 1152;  //(0x480)
            //
            // ガス配管・流量モジュール
            //
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR1Septum, SystemCheckResultItem.EDataType.Full, 84 /*0x54*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR2Septum, SystemCheckResultItem.EDataType.Full, 96 /*0x60*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR3Septum, SystemCheckResultItem.EDataType.Full, 108 /*0x6C*/));
            // The CAR4 entries sit in a separate region near the end of the buffer (1056 here,
            // 1068 and 1080 for the matching Insert and PrimPress items) rather than directly
            // after the CAR3 entries.
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR4Septum, SystemCheckResultItem.EDataType.Full, 1056 /*0x420*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR1Insert, SystemCheckResultItem.EDataType.Full, 120 /*0x78*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR2Insert, SystemCheckResultItem.EDataType.Full, 132 /*0x84*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR3Insert, SystemCheckResultItem.EDataType.Full, 144 /*0x90*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR4Insert, SystemCheckResultItem.EDataType.Full, 1068 /*0x42C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.OvenCRG, SystemCheckResultItem.EDataType.Full, 156 /*0x9C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.INJ2CRG, SystemCheckResultItem.EDataType.Full, 168 /*0xA8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.LCD, SystemCheckResultItem.EDataType.Full, 248 /*0xF8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.Fan, SystemCheckResultItem.EDataType.Full, 260 /*0x104*/));
            // NoThreashold records are spaced 8 bytes apart (272, 280, 288) because each holds
            // only an actual value and a result code.
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DC5V, SystemCheckResultItem.EDataType.NoThreashold, 272 /*0x110*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DC24V, SystemCheckResultItem.EDataType.NoThreashold, 280 /*0x118*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DC_15V, SystemCheckResultItem.EDataType.NoThreashold, 288  /*0x120*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.RoomTemp, SystemCheckResultItem.EDataType.NoThreashold, 304  /*0x130*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.AtmPress, SystemCheckResultItem.EDataType.NoThreashold, 312  /*0x138*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR1PrimPress, SystemCheckResultItem.EDataType.Full, 320  /*0x140*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR2PrimPress, SystemCheckResultItem.EDataType.Full, 332 /*0x14C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR3PrimPress, SystemCheckResultItem.EDataType.Full, 344 /*0x158*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR4PrimPress, SystemCheckResultItem.EDataType.Full, 1080 /*0x438*/));
            // OnlyResult records are spaced 4 bytes apart because each holds only a result code
            // float.
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CPURegister, SystemCheckResultItem.EDataType.OnlyResult, 452 /*0x1C4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.RTCRegister, SystemCheckResultItem.EDataType.OnlyResult, 456 /*0x1C8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1Rom, SystemCheckResultItem.EDataType.OnlyResult, 460 /*0x1CC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2Rom, SystemCheckResultItem.EDataType.OnlyResult, 464 /*0x1D0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3Rom, SystemCheckResultItem.EDataType.OnlyResult, 468 /*0x1D4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4Rom, SystemCheckResultItem.EDataType.OnlyResult, 472 /*0x1D8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1ADCRegister, SystemCheckResultItem.EDataType.OnlyResult, 476 /*0x1DC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2ADCRegister, SystemCheckResultItem.EDataType.OnlyResult, 480 /*0x1E0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3ADCRegister, SystemCheckResultItem.EDataType.OnlyResult, 484 /*0x1E4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4ADCRegister, SystemCheckResultItem.EDataType.OnlyResult, 488 /*0x1E8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1HighVoltage, SystemCheckResultItem.EDataType.NoThreashold, 524 /*0x20C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2HighVoltage, SystemCheckResultItem.EDataType.NoThreashold, 532 /*0x214*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3HighVoltage, SystemCheckResultItem.EDataType.NoThreashold, 540 /*0x21C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4HighVoltage, SystemCheckResultItem.EDataType.NoThreashold, 548 /*0x224*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1IgnitePulse, SystemCheckResultItem.EDataType.OnlyResult, 556 /*0x22C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2IgnitePulse, SystemCheckResultItem.EDataType.OnlyResult, 560 /*0x230*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3IgnitePulse, SystemCheckResultItem.EDataType.OnlyResult, 564 /*0x234*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4IgnitePulse, SystemCheckResultItem.EDataType.OnlyResult, 568 /*0x238*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1Ignite, SystemCheckResultItem.EDataType.OnlyResult, 572 /*0x23C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2Ignite, SystemCheckResultItem.EDataType.OnlyResult, 576 /*0x240*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3Ignite, SystemCheckResultItem.EDataType.OnlyResult, 580 /*0x244*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4Ignite, SystemCheckResultItem.EDataType.OnlyResult, 584 /*0x248*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1ECDFrequency, SystemCheckResultItem.EDataType.Full, 588 /*0x24C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2ECDFrequency, SystemCheckResultItem.EDataType.Full, 600 /*0x258*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET3ECDFrequency, SystemCheckResultItem.EDataType.Full, 612 /*0x264*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET4ECDFrequency, SystemCheckResultItem.EDataType.Full, 624 /*0x270*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.CAR1FlowControllerRom, SystemCheckResultItem.EDataType.OnlyResult, 696 /*0x2B8*/));
            // The remaining IDs are given as numeric casts of ESystemCheckResultItemID. Each value
            // must differ from every other ID in both tables, because the constructor and SetBytes
            // add them to a dictionary with Add, which throws on a repeated key.
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)58, SystemCheckResultItem.EDataType.OnlyResult, 700 /*0x2BC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)59, SystemCheckResultItem.EDataType.OnlyResult, 704 /*0x2C0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)60, SystemCheckResultItem.EDataType.OnlyResult, 1092 /*0x444*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)61, SystemCheckResultItem.EDataType.OnlyResult, 708 /*0x2C4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)62, SystemCheckResultItem.EDataType.OnlyResult, 712 /*0x2C8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)63, SystemCheckResultItem.EDataType.OnlyResult, 716 /*0x2CC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)64, SystemCheckResultItem.EDataType.OnlyResult, 720 /*0x2D0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)65, SystemCheckResultItem.EDataType.OnlyResult, 724 /*0x2D4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)66, SystemCheckResultItem.EDataType.OnlyResult, 728 /*0x2D8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)67, SystemCheckResultItem.EDataType.OnlyResult, 732 /*0x2DC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)68, SystemCheckResultItem.EDataType.OnlyResult, 736 /*0x2E0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)69, SystemCheckResultItem.EDataType.OnlyResult, 740 /*0x2E4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)70, SystemCheckResultItem.EDataType.OnlyResult, 744 /*0x2E8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)71, SystemCheckResultItem.EDataType.OnlyResult, 748 /*0x2EC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)72, SystemCheckResultItem.EDataType.OnlyResult, 752 /*0x2F0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)73, SystemCheckResultItem.EDataType.OnlyResult, 756 /*0x2F4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)74, SystemCheckResultItem.EDataType.OnlyResult, 1096 /*0x448*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)75, SystemCheckResultItem.EDataType.OnlyResult, 760 /*0x2F8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)76, SystemCheckResultItem.EDataType.OnlyResult, 764 /*0x2FC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)77, SystemCheckResultItem.EDataType.OnlyResult, 768 /*0x300*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)78, SystemCheckResultItem.EDataType.OnlyResult, 772 /*0x304*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)79, SystemCheckResultItem.EDataType.OnlyResult, 776 /*0x308*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)80, SystemCheckResultItem.EDataType.OnlyResult, 780 /*0x30C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)81, SystemCheckResultItem.EDataType.OnlyResult, 784 /*0x310*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)82, SystemCheckResultItem.EDataType.OnlyResult, 788 /*0x314*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)83, SystemCheckResultItem.EDataType.OnlyResult, 792 /*0x318*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)84, SystemCheckResultItem.EDataType.OnlyResult, 796 /*0x31C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)85, SystemCheckResultItem.EDataType.OnlyResult, 800 /*0x320*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)86, SystemCheckResultItem.EDataType.OnlyResult, 804 /*0x324*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)87, SystemCheckResultItem.EDataType.OnlyResult, 808 /*0x328*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)88, SystemCheckResultItem.EDataType.OnlyResult, 1100 /*0x44C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)89, SystemCheckResultItem.EDataType.OnlyResult, 812 /*0x32C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)90, SystemCheckResultItem.EDataType.OnlyResult, 816 /*0x330*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)91, SystemCheckResultItem.EDataType.OnlyResult, 820 /*0x334*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)92, SystemCheckResultItem.EDataType.OnlyResult, 1104 /*0x450*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)93, SystemCheckResultItem.EDataType.OnlyResult, 824 /*0x338*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)94, SystemCheckResultItem.EDataType.OnlyResult, 828 /*0x33C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)95, SystemCheckResultItem.EDataType.OnlyResult, 832 /*0x340*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)96, SystemCheckResultItem.EDataType.OnlyResult, 836 /*0x344*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)97, SystemCheckResultItem.EDataType.OnlyResult, 840 /*0x348*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)98, SystemCheckResultItem.EDataType.OnlyResult, 844 /*0x34C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)99, SystemCheckResultItem.EDataType.OnlyResult, 848 /*0x350*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)100, SystemCheckResultItem.EDataType.OnlyResult, 852 /*0x354*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)101, SystemCheckResultItem.EDataType.OnlyResult, 856 /*0x358*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)102, SystemCheckResultItem.EDataType.OnlyResult, 860 /*0x35C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)103, SystemCheckResultItem.EDataType.OnlyResult, 864 /*0x360*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)104, SystemCheckResultItem.EDataType.OnlyResult, 868 /*0x364*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)105, SystemCheckResultItem.EDataType.OnlyResult, 872 /*0x368*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)106, SystemCheckResultItem.EDataType.OnlyResult, 876 /*0x36C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)107, SystemCheckResultItem.EDataType.OnlyResult, 880 /*0x370*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)108, SystemCheckResultItem.EDataType.OnlyResult, 884 /*0x374*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)109, SystemCheckResultItem.EDataType.OnlyResult, 888 /*0x378*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)110, SystemCheckResultItem.EDataType.OnlyResult, 892 /*0x37C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)111, SystemCheckResultItem.EDataType.OnlyResult, 896 /*0x380*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)112, SystemCheckResultItem.EDataType.OnlyResult, 900 /*0x384*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)113, SystemCheckResultItem.EDataType.OnlyResult, 904 /*0x388*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)114, SystemCheckResultItem.EDataType.OnlyResult, 908 /*0x38C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)115, SystemCheckResultItem.EDataType.OnlyResult, 912 /*0x390*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)116, SystemCheckResultItem.EDataType.OnlyResult, 916 /*0x394*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)117, SystemCheckResultItem.EDataType.OnlyResult, 920 /*0x398*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)118, SystemCheckResultItem.EDataType.OnlyResult, 924 /*0x39C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)119, SystemCheckResultItem.EDataType.OnlyResult, 928 /*0x3A0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)120, SystemCheckResultItem.EDataType.OnlyResult, 932 /*0x3A4*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)121, SystemCheckResultItem.EDataType.OnlyResult, 936 /*0x3A8*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)122, SystemCheckResultItem.EDataType.OnlyResult, 940 /*0x3AC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)123, SystemCheckResultItem.EDataType.OnlyResult, 992 /*0x3E0*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)124, SystemCheckResultItem.EDataType.OnlyResult, 1004 /*0x3EC*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)125, SystemCheckResultItem.EDataType.OnlyResult, 1008 /*0x3F0*/));
            // The last two table entries are Full records at 1116 and 1128. The latter ends at
            // byte 1140, the furthest any table read reaches.
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)126, SystemCheckResultItem.EDataType.Full, 1116 /*0x45C*/));
            _resultItemReadDefTable.Add(new ResultItemReadDefTableData((ESystemCheckResultItemID)127, SystemCheckResultItem.EDataType.Full, 1128 /*0x468*/));
            //
            // 温度モジュール
            //
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.OvenTempSensor, SystemCheckResultItem.EDataType.Full, -1));
            // These offsets are -1 because the entries serve only to pre-create items. Their order
            // matches the targetIDs array in SetBytes, which pairs each ID with a position in the
            // temperature lists.
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.INJ1TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET1TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.INJ2TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.DET2TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.AUX3TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.AUX4TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.AUX5TempSensor, SystemCheckResultItem.EDataType.Full, -1));
            _resultItemReadDefTableTemperatureSensor.Add(new ResultItemReadDefTableData(ESystemCheckResultItemID.SateTempSensor, SystemCheckResultItem.EDataType.Full, -1));
        }

        #region PublicProperties

        /// <summary>
        /// データファイル格納バッファの最小容量（byte）
        /// </summary>
        public static int MinimumByteSize
        {
            // Callers can compare a buffer's length against this before calling SetBytes, which
            // returns false for anything shorter.
            get { return _minimumByteSize; }
        }

        /// <summary>
        /// システムチェック総合結果を取得します。
        /// </summary>
        public ESystemCheckTotalResult TotalResult
        {
            // Starts as NoResult and is reset to it whenever SetBytes runs. A successful parse
            // then sets it from the float at offset 80.
            get { return _totalResult; }
            internal set { _totalResult = value; }
        }

        /// <summary>
        /// 結果データアイテムをリストで取得します。
        /// </summary>
        public List<SystemCheckResultItem> AllResultItem
        {
            // Builds a new list on every call, so adding or removing list entries does not touch
            // the dictionary. The entries themselves are the stored item instances, not new ones.
            get
            {
                List<SystemCheckResultItem> result = new List<SystemCheckResultItem>();

                foreach (KeyValuePair<ESystemCheckResultItemID, SystemCheckResultItem> kvp in _dictResultItems)
                {
                    result.Add(kvp.Value);
                }

                return result;
            }
        }

        #endregion

        #region Static Methodss
        /// <summary>
        /// Serializes the whole object graph with BinaryFormatter, then gzip-compresses the result.
        /// Any exception during either step makes the method return null rather than throw, so
        /// callers must test for null.
        /// </summary>
        public static byte[] Serialize(SystemCheckResult result)
        {
            byte[] ret = null;

            try
            {
                using (MemoryStream streamOutMem = new MemoryStream())
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    f.Serialize(streamOutMem, result);
                    byte[] bytesSerialized = streamOutMem.GetBuffer();
                    using (MemoryStream streamOutGZipMem = new MemoryStream())
                    {
                        // The leaveOpen argument true keeps streamOutGZipMem usable after the gzip
                        // stream is closed. Close must come before GetBuffer so the compressor
                        // writes its final block and footer into the memory stream.
                        using (System.IO.Compression.GZipStream streamOutGZip = new System.IO.Compression.GZipStream(streamOutGZipMem, System.IO.Compression.CompressionMode.Compress, true))
                        {
                            streamOutGZip.Write(bytesSerialized, 0, bytesSerialized.Length);
                            streamOutGZip.Close();
                            ret = streamOutGZipMem.GetBuffer();
                        }
                    }
                }
            }
            catch (Exception)
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Reverses Serialize: it gunzips the bytes, then runs BinaryFormatter with
        /// ResultTypeBinder. Null input returns null at once. Any failure also yields null,
        /// including corrupt gzip data, a type the binder refuses, or a graph whose root is not a
        /// SystemCheckResult.
        /// </summary>
        public static SystemCheckResult Deserialize(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }

            SystemCheckResult ret = null;

            try
            {
                // Chunk buffer for decompression. The loop copies up to 100000 bytes per Read into
                // streamDecompressed until Read returns 0, so the decompressed size is not limited
                // by this buffer.
                byte[] bytesGzip = new byte[100000];
                int sizeRead = 0;

                using (MemoryStream streamInMem = new MemoryStream(bytes))
                {
                    using (System.IO.Compression.GZipStream streamInZip = new System.IO.Compression.GZipStream(streamInMem, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        MemoryStream streamDecompressed = new MemoryStream();
                        while ((sizeRead = streamInZip.Read(bytesGzip, 0, bytesGzip.Length)) > 0)
                        {
                            streamDecompressed.Write(bytesGzip, 0, sizeRead);
                        }
                        streamInZip.Close();
                        // The decompressed bytes are placed in a fresh stream so BinaryFormatter
                        // starts reading at position 0, not at the end where the copy loop left
                        // streamDecompressed.
                        using (MemoryStream streamInMem2 = new MemoryStream(streamDecompressed.ToArray()))
                        {
                            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f2 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            // BinaryFormatter asks the binder for each type named in the stream.
                            // Here each requested type must pass IsResultType, or deserialization
                            // stops with SerializationException and Deserialize returns null.
                            f2.Binder = new ResultTypeBinder();
                            object objRet = f2.Deserialize(streamInMem2);
                            // The as cast turns a root object of any other allowed type into null
                            // instead of an exception.
                            ret = objRet as SystemCheckResult;
                        }
                    }
                }
            }
            catch (Exception)
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// 結果データが保持する型だけを復元させます。
        /// </summary>
        private sealed class ResultTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Non-generic types accepted during deserialization, matched exactly. A type newly
            /// stored in the serialized graph must also appear here, or Deserialize of data
            /// containing it returns null.
            /// </summary>
            private static readonly List<Type> _resultTypes = new List<Type>(new Type[] {
                typeof(SystemCheckResult), typeof(LocalStartSettingsData), typeof(LocalStartSettingsData.eLocalStartValue),
                typeof(ESystemCheckTotalResult), typeof(SystemCheckResultItem), typeof(SystemCheckResultItem.EDataType),
                typeof(ESystemCheckResultItemID), typeof(DrepResultCode),
                typeof(DetNo), typeof(Det_ID), typeof(CARPort), typeof(DetAPCNo), typeof(FlowUnitType) });

            /// <summary>
            /// Resolves the type from its assembly-qualified name. A name that does not resolve, or
            /// that resolves to a type outside the allowed set, throws SerializationException
            /// carrying the type name.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsResultType(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            /// <summary>
            /// Accepts a non-generic type only by exact match against _resultTypes. A generic type
            /// passes only when it comes from the core library (the assembly of object), lives in
            /// System.Collections.Generic, and every type argument passes this same test
            /// recursively. For example, Dictionary&lt;ESystemCheckResultItemID,
            /// SystemCheckResultItem&gt; and List&lt;KeyValuePair&lt;DetNo, Det_ID&gt;&gt; pass,
            /// while List&lt;string&gt; fails because string is not in the list.
            /// </summary>
            private static bool IsResultType(Type type)
            {
                if (!type.IsGenericType)
                {
                    return _resultTypes.Contains(type);
                }
                // 一覧・辞書とその比較子は、引数がすべて結果データの型の場合だけ許可します。
                if (type.Assembly != typeof(object).Assembly || type.Namespace != "System.Collections.Generic")
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsResultType(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Runs after BinaryFormatter rebuilds the object, which does not run field initializers.
        /// Data written before _localStartSettings existed carries no value for this OptionalField
        /// and leaves it null, so a default instance is supplied here to keep LocalStartSettings
        /// non-null.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext sc)
        {
            if (_localStartSettings == null)
            {
                _localStartSettings = new LocalStartSettingsData();
            }
        }

        #region MemberVariables

        /// <summary>
        /// Instance fields are written by BinaryFormatter under their names. Renaming or retyping
        /// any of them changes the serialized form that Deserialize must read back.
        /// </summary>
        ESystemCheckTotalResult _totalResult = ESystemCheckTotalResult.NoResult;
        string _gcSerialNo = string.Empty;
        string _gcRomVersion = string.Empty;
        /// <summary>
        /// Defaults to construction time. SetBytes replaces it with the buffer's timestamp
        /// converted to UTC, or with a fixed fallback value when the stored date cannot form a
        /// DateTime.
        /// </summary>
        DateTime _execDateTimeUTC = DateTime.UtcNow;

        /// <summary>
        /// Each list pairs a slot with the unit type read from the header: four detectors, three
        /// CAR ports and four detector APC slots. SetBytes clears and refills them in that fixed
        /// order.
        /// </summary>
        List<KeyValuePair<DetNo, Det_ID>> _detTypes = new List<KeyValuePair<DetNo, Det_ID>>();
        List<KeyValuePair<CARPort, FlowUnitType>> _flowTypes = new List<KeyValuePair<CARPort, FlowUnitType>>();
        List<KeyValuePair<DetAPCNo, FlowUnitType>> _detAPCTypes = new List<KeyValuePair<DetAPCNo, FlowUnitType>>();

        /// <summary>
        /// Holds one item per ID. The constructor adds a blank item for each table entry, and
        /// SetBytes clears the dictionary and adds the parsed items again.
        /// </summary>
        Dictionary<ESystemCheckResultItemID, SystemCheckResultItem> _dictResultItems = new Dictionary<ESystemCheckResultItemID, SystemCheckResultItem>();

        /// <summary>
        /// Set false only when SetBytes rejects a buffer shorter than MinimumByteSize. A successful
        /// parse sets it back to true.
        /// </summary>
        bool _isValid = true;

        /// <summary>
        /// VersionAdded = 2 lets BinaryFormatter read older data that lacks this field instead of
        /// failing; OnDeserialized then fills the field in.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        LocalStartSettingsData _localStartSettings = new LocalStartSettingsData();
        #endregion

        #region Constructor

        /// <summary>
        /// Pre-creates one item per ID from both static tables, so GetResultItem finds every known
        /// ID before any buffer is parsed.
        /// </summary>
        public SystemCheckResult()
        {
            SystemCheckResultItem resultItem = null;
            foreach (ResultItemReadDefTableData data in _resultItemReadDefTable)
            {
                // Each pre-created item carries only ItemID and DataType. Its values stay as
                // SystemCheckResultItem's constructor leaves them until SetBytes replaces the
                // item.
                resultItem = new SystemCheckResultItem();
                resultItem.ItemID = data.ItemID;
                resultItem.DataType = data.DataType;
                _dictResultItems.Add(data.ItemID, resultItem);
            }

            foreach (ResultItemReadDefTableData data in _resultItemReadDefTableTemperatureSensor)
            {
                resultItem = new SystemCheckResultItem();
                resultItem.ItemID = data.ItemID;
                resultItem.DataType = data.DataType;
                _dictResultItems.Add(data.ItemID, resultItem);
            }
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">結果データ</param>
        public SystemCheckResult(SystemCheckResult src)
        {
            // Scalar fields are assigned directly: the strings are immutable, and DateTime and the
            // enum are value types.
            _totalResult = src._totalResult;
            _gcSerialNo = src._gcSerialNo;
            _gcRomVersion = src._gcRomVersion;
            _execDateTimeUTC = src._execDateTimeUTC;

            // Each list is rebuilt from an array copy, so later additions to or removals from
            // either object's lists do not affect the other. KeyValuePair entries are value types
            // and need no further copying.
            _detTypes = new List<KeyValuePair<DetNo, Det_ID>>(src._detTypes.ToArray());
            _flowTypes = new List<KeyValuePair<CARPort, FlowUnitType>>(src._flowTypes.ToArray());
            _detAPCTypes = new List<KeyValuePair<DetAPCNo, FlowUnitType>>(src._detAPCTypes.ToArray());

            // Each item is passed through SystemCheckResultItem's constructor that takes an item,
            // so the new dictionary holds new instances rather than the source's references.
            foreach (KeyValuePair<ESystemCheckResultItemID, SystemCheckResultItem> kvp in src._dictResultItems)
            {
                _dictResultItems.Add(kvp.Key, new SystemCheckResultItem(kvp.Value));
            }

            // Validity and file size are carried over, so the copy reports the same IsValid and
            // FileSize as the source.
            _isValid = src._isValid;
            _readFileSize = src._readFileSize;
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// システムチェック結果データアイテムを取得する。
        /// </summary>
        /// <param name="itemID">アイテムID</param>
        /// <returns>システムチェック結果データアイテム</returns>
        public SystemCheckResultItem GetResultItem(ESystemCheckResultItemID itemID)
        {
            // Unknown IDs return null. After SetBytes rejects a buffer the dictionary is empty, so
            // every ID returns null until a later parse succeeds.
            if (!_dictResultItems.ContainsKey(itemID))
            {
                return null;
            }

            // Returns a new SystemCheckResultItem built from the stored one, not the stored
            // instance.
            return new SystemCheckResultItem(_dictResultItems[itemID]);
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// バイナリデータの内容をセットする。
        /// </summary>
        /// <param name="bytes">バイナリデータ</param>
        public bool SetBytes(byte[] bytes)
        {
            //
            // 作成されているリストをクリアします。
            //
            _dictResultItems.Clear();
            // State from any earlier parse is reset together with the dictionary above. A rejected
            // buffer therefore leaves the dictionary and lists empty rather than holding stale or
            // pre-created items.
            _flowTypes.Clear();
            _detTypes.Clear();
            _detAPCTypes.Clear();
            _gcRomVersion = string.Empty;
            _gcSerialNo = string.Empty;
            _totalResult = ESystemCheckTotalResult.NoResult;
            _isValid = true;

            //読込時のデータサイズを初期化
            _readFileSize = 0;

            // もし、必要なデータが無ければ、データを無効とする。
            if (bytes.Length < MinimumByteSize)
            {
                // A buffer shorter than 1152 bytes marks the object invalid and returns false,
                // with FileSize still 0. The bytes argument must be non-null, since Length is read
                // without a check.
                _isValid = false;
                return false;
            }

            // ByteからDateTime型へ変換
            int stIdx = 0;  // 0x0 : 開始場所の初期化
            // Header timestamp: six ushorts at offsets 0, 2, 4, 6, 8 and 10 (year, month, day,
            // hour, minute, second), read in the machine's byte order as BitConverter does. After
            // these reads stIdx is 12.
            ushort year = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            ushort month = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            ushort day = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            ushort hour = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            ushort minute = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            ushort second = BitConverter.ToUInt16(bytes, stIdx);
            stIdx += 2;
            {
                try
                {
                    // The values are taken as local time and converted to UTC. A field out of
                    // range, such as month 13, throws ArgumentOutOfRangeException, and the catch
                    // stores a fixed fallback value instead.
                    DateTime dt = new DateTime(year, month, day, hour, minute, second, 0, DateTimeKind.Local);
                    _execDateTimeUTC = dt.ToUniversalTime();
                }
                catch (Exception)
                {
                    _execDateTimeUTC = new DateTime(2014, 01, 01);
                }
            }
            // シリアルNo.
            byte[] serial = new byte[20];
            // The 20 serial bytes at offsets 12 to 31 are converted by NCBMTools.BytesToString;
            // stIdx becomes 32.
            System.Buffer.BlockCopy(bytes, stIdx, serial, 0, 20);
            _gcSerialNo = NCBMTools.BytesToString(serial);
            stIdx += serial.Length;
            {
                // ROMバージョン
                float ver = BitConverter.ToSingle(bytes, stIdx);
                // The float at 32 is formatted with the invariant culture so the decimal separator
                // is always a period, e.g. 1.5f becomes "1.5" whatever the machine's locale. stIdx
                // then becomes 36.
                _gcRomVersion = ver.ToString(CultureInfo.InvariantCulture);
                stIdx += 4;
            }
            ushort det = 0;
            Det_ID detID;
            // Unit types are stored as floats and truncated to an integer before the enum
            // conversion. Enum.ToObject does not check that the number is a defined member, so an
            // unknown code still becomes a Det_ID value. The four detector floats occupy bytes 36
            // to 51.
            det = (ushort)BitConverter.ToSingle(bytes, stIdx);
            detID = (Det_ID)Enum.ToObject(typeof(Det_ID), det);
            _detTypes.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det1, detID));
            stIdx += 4;
            det = (ushort)BitConverter.ToSingle(bytes, stIdx);
            detID = (Det_ID)Enum.ToObject(typeof(Det_ID), det);
            _detTypes.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det2, detID));
            stIdx += 4;
            det = (ushort)BitConverter.ToSingle(bytes, stIdx);
            detID = (Det_ID)Enum.ToObject(typeof(Det_ID), det);
            _detTypes.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det3, detID));
            stIdx += 4;
            det = (ushort)BitConverter.ToSingle(bytes, stIdx);
            detID = (Det_ID)Enum.ToObject(typeof(Det_ID), det);
            _detTypes.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det4, detID));
            stIdx += 4;
            ushort flowType = 0;
            FlowUnitType flowUnitType;
            // Three CAR port floats occupy bytes 52 to 63, then four detector APC floats occupy 64
            // to 79, all converted to FlowUnitType. After the last one stIdx is 80.
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _flowTypes.Add(new KeyValuePair<CARPort, FlowUnitType>(CARPort.Car1, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _flowTypes.Add(new KeyValuePair<CARPort, FlowUnitType>(CARPort.Car2, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _flowTypes.Add(new KeyValuePair<CARPort, FlowUnitType>(CARPort.Car3, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            // From here the same FlowUnitType conversion fills _detAPCTypes instead of _flowTypes.
            _detAPCTypes.Add(new KeyValuePair<DetAPCNo, FlowUnitType>(DetAPCNo.DetAPC1, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _detAPCTypes.Add(new KeyValuePair<DetAPCNo, FlowUnitType>(DetAPCNo.DetAPC2, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _detAPCTypes.Add(new KeyValuePair<DetAPCNo, FlowUnitType>(DetAPCNo.DetAPC3, flowUnitType));
            stIdx += 4;
            flowType = (ushort)BitConverter.ToSingle(bytes, stIdx);
            flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), flowType);
            _detAPCTypes.Add(new KeyValuePair<DetAPCNo, FlowUnitType>(DetAPCNo.DetAPC4, flowUnitType));
            stIdx += 4;

            //
            // @brief Total result (uint) 0: NG, 1: CAUTION, 2: GO
            //
            stIdx = 80;
            // stIdx was set to 80 explicitly, which also equals the running count (12 + 20 + 4 +
            // 11 × 4). The total result float is cast to int, e.g. 2.0f becomes 2, and then
            // converted to ESystemCheckTotalResult.
            float dataTR = BitConverter.ToSingle(bytes, stIdx);
            _totalResult = (ESystemCheckTotalResult)Enum.ToObject(typeof(ESystemCheckTotalResult), (int)dataTR);

            SystemCheckResultItem resultItem = null;
            //
            // 判定あり
            //
            foreach (ResultItemReadDefTableData readData in _resultItemReadDefTable)
            {
                // Each entry jumps to its own StartIndex, so the table order need not follow byte
                // order. Every table entry uses one of the three cases below, so resultItem is set
                // before its ItemID is assigned; a data type added to the table without a matching
                // case would leave it null.
                resultItem = null;
                stIdx = readData.StartIndex;
                switch (readData.DataType)
                {
                    case SystemCheckResultItem.EDataType.Full:
                        ReadStandardResultItem(bytes, stIdx, out resultItem);
                        break;
                    case SystemCheckResultItem.EDataType.NoThreashold:
                        ReadNoThresholdResultItem(bytes, stIdx, out resultItem);
                        break;
                    case SystemCheckResultItem.EDataType.OnlyResult:
                        ReadOnlyResultResultItem(bytes, stIdx, out resultItem);
                        break;
                }
                resultItem.ItemID = readData.ItemID;
                // Add throws on a duplicate ID. The dictionary was cleared above, so this succeeds
                // only while the table IDs are distinct.
                _dictResultItems.Add(readData.ItemID, resultItem);
            }

            //
            // 温度モジュール
            //
            {
                // Temperature block: one shared threshold float at 180, eight actual temperatures
                // at 184 to 215, and eight result codes at 216 to 247.
                stIdx = 180;
                float dataTempThreshold = BitConverter.ToSingle(bytes, stIdx);
                {
                    stIdx += 4;
                    List<float> temps = new List<float>();
                    for (int i = 0; i < 8; ++i)
                    {
                        float dataTemp = BitConverter.ToSingle(bytes, stIdx);
                        stIdx += 4;
                        temps.Add(dataTemp);
                    }
                    {
                        // Explicit jump to 216, which also equals 184 + 8 × 4, the position after
                        // the eight temperatures.
                        stIdx = 216;
                        List<DrepResultCode> results = new List<DrepResultCode>();
                        for (int i = 0; i < 8; ++i)
                        {
                            // Codes are floats truncated to int before the enum conversion, as in
                            // the table readers.
                            int drepResultCode = (int)BitConverter.ToSingle(bytes, stIdx);
                            DrepResultCode result = (DrepResultCode)Enum.ToObject(typeof(DrepResultCode), drepResultCode);
                            stIdx += 4;
                            results.Add(result);
                        }
                        {
                            {
                                {
                                    // The ninth temperature item is stored apart from the block:
                                    // its value at 1108 and its result code at 1112, appended as
                                    // index 8 of both lists.
                                    stIdx = 1108;
                                    {
                                        {
                                            float dataFilmTemp = BitConverter.ToSingle(bytes, stIdx);
                                            {
                                                temps.Add(dataFilmTemp);
                                                stIdx = 1112;
                                                {
                                                    {
                                                        {
                                                            int dataFilmTempResult = (int)BitConverter.ToSingle(bytes, stIdx);
                                                            {
                                                                DrepResultCode filmResult = (DrepResultCode)Enum.ToObject(typeof(DrepResultCode), dataFilmTempResult);
                                                                results.Add(filmResult);
                                                                {
                                                                    {
                                                                        {
                                                                            // The order of this array must match the lists:
                                                                            // indices 0 to 7 pair with the block at 180 to 247,
                                                                            // and index 8 with the values at 1108 and 1112. All
                                                                            // nine items get the same threshold, read at 180.
                                                                            ESystemCheckResultItemID[] targetIDs = {
                                                                ESystemCheckResultItemID.OvenTempSensor, 
                                                                ESystemCheckResultItemID.INJ1TempSensor, 
                                                                ESystemCheckResultItemID.DET1TempSensor, 
                                                                ESystemCheckResultItemID.INJ2TempSensor, 
                                                                ESystemCheckResultItemID.DET2TempSensor, 
                                                                ESystemCheckResultItemID.AUX3TempSensor, 
                                                                ESystemCheckResultItemID.AUX4TempSensor, 
                                                                ESystemCheckResultItemID.AUX5TempSensor, 
                                                                ESystemCheckResultItemID.SateTempSensor};
                                                                            for (int i = 0; i < targetIDs.Length; ++i)
                                                                            {
                                                                                // Temperature items are built here directly rather
                                                                                // than through ReadStandardResultItem, because their
                                                                                // threshold, values and codes are not laid out as
                                                                                // contiguous 12-byte records.
                                                                                resultItem = new SystemCheckResultItem();
                                                                                resultItem.ItemID = targetIDs[i];
                                                                                resultItem.DataType = SystemCheckResultItem.EDataType.Full;
                                                                                resultItem.Threashold = dataTempThreshold;
                                                                                resultItem.ActualValue = temps[i];
                                                                                resultItem.Result = results[i];
                                                                                _dictResultItems.Add(targetIDs[i], resultItem);
                                                                            }
                                                                            // Local start settings are read only after every
                                                                            // item is added, and FileSize is set last. If any
                                                                            // earlier step throws, FileSize therefore stays 0.
                                                                            _localStartSettings.SetBytes(bytes);
                                                                            _readFileSize = bytes.Length;
                                                                            return true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a 12-byte Full record as three floats: threshold at startIndex, actual value at +4
        /// and result code at +8. For example, CAR1Septum at 84 reads offsets 84, 88 and 92. The
        /// caller sets each offset from the table, so nothing depends on this method's final
        /// startIndex.
        /// </summary>
        private void ReadStandardResultItem(byte[] bytes, int startIndex, out SystemCheckResultItem resultItem)
        {
            resultItem = new SystemCheckResultItem();
            resultItem.DataType = SystemCheckResultItem.EDataType.Full;
            //
            // 閾値 
            //
            resultItem.Threashold = BitConverter.ToSingle(bytes, startIndex);
            startIndex += 4;
            //
            // 実測値 
            //
            resultItem.ActualValue = BitConverter.ToSingle(bytes, startIndex);
            startIndex += 4;
            //
            // 判定結果 : @brief Result code（0：Undefined,1:Skip,2:NG or B or W,3:CAUTION,4:GO）
            //
            int resultCode = (int)BitConverter.ToSingle(bytes, startIndex); ;
            // The result code float is truncated toward zero before conversion, so 4.0f becomes 4;
            // the comment above lists the meaning of each code.
            resultItem.Result = (DrepResultCode)Enum.ToObject(typeof(DrepResultCode), resultCode);
            startIndex += 4;
        }

        /// <summary>
        /// Reads an 8-byte record: actual value at startIndex and result code at +4. No threshold
        /// is read, so Threashold keeps whatever SystemCheckResultItem's constructor gives it. For
        /// example, DC5V at 272 reads offsets 272 and 276.
        /// </summary>
        private void ReadNoThresholdResultItem(byte[] bytes, int startIndex, out SystemCheckResultItem resultItem)
        {
            resultItem = new SystemCheckResultItem();
            resultItem.DataType = SystemCheckResultItem.EDataType.NoThreashold;
            //
            // 実測値 
            //
            resultItem.ActualValue = BitConverter.ToSingle(bytes, startIndex);
            startIndex += 4;
            //
            // 判定結果 : @brief Result code（0：Undefined,1:Skip,2:NG or B or W,3:CAUTION,4:GO）
            //
            int resultCode = (int)BitConverter.ToSingle(bytes, startIndex); ;
            resultItem.Result = (DrepResultCode)Enum.ToObject(typeof(DrepResultCode), resultCode);
            startIndex += 4;
        }

        /// <summary>
        /// Reads a single result code float. For example, CPURegister at 452 reads only bytes 452
        /// to 455.
        /// </summary>
        private void ReadOnlyResultResultItem(byte[] bytes, int startIndex, out SystemCheckResultItem resultItem)
        {
            resultItem = new SystemCheckResultItem();
            resultItem.DataType = SystemCheckResultItem.EDataType.OnlyResult;
            //
            // 判定結果 : @brief Result code（0：Undefined,1:Skip,2:NG or B or W,3:CAUTION,4:GO）
            //
            int resultCode = (int)BitConverter.ToSingle(bytes, startIndex); ;
            resultItem.Result = (DrepResultCode)Enum.ToObject(typeof(DrepResultCode), resultCode);
            startIndex += 4;
        }


        #endregion

        #region File Read Data

        /// <summary>
        /// データの有効性を取得します。 
        /// falseの場合、PDQファイルの復元等でうまく機能しないのでデータが無効です。
        /// </summary>
        public bool IsValid
        {
            // True after construction and after a successful SetBytes; false only after SetBytes
            // has rejected a short buffer. The value is carried by the copy constructor and
            // written by Serialize.
            get { return _isValid; }
        }

        /// <summary>
        /// ファイル読込時のデータサイズを取得または設定します。
        /// </summary>
        public int FileSize
        {
            // Holds bytes.Length from the last successful SetBytes. The internal setter lets code
            // in the same assembly assign it directly.
            get { return _readFileSize; }
            internal set { _readFileSize = value; }
        }
        #endregion

        #region Internals

        /// <summary>
        /// システムチェック結果アイテムを上書き
        /// </summary>
        /// <param name="itemID">アイテムID</param>
        /// <param name="resultItem">システムチェック結果アイテム</param>
        internal void OverwriteResultItem(ESystemCheckResultItemID itemID, SystemCheckResultItem resultItem)
        {
            // Replaces the stored reference for an existing ID or adds a new entry. The passed
            // instance is stored as-is, so later changes the caller makes to it show through
            // AllResultItem.
            if (_dictResultItems.ContainsKey(itemID))
            {
                _dictResultItems[itemID] = resultItem;
            }
            else
            {
                _dictResultItems.Add(itemID, resultItem);
            }
        }

        #endregion
        /// <summary>
        /// ローカルスタート設定情報クラスです。
        /// </summary>
        [Serializable()]
        public class LocalStartSettingsData
        {
            #region Public Enums
            /// <summary>
            /// ローカルスタート設定値を指します。
            /// </summary>
            public enum eLocalStartValue : int
            {
                /// <summary>
                /// Local Startを許可
                /// </summary>
                Allow = 0,
                /// <summary>
                /// Local Startを禁止
                /// </summary>
                Forbid = 1,
                /// <summary>
                /// バージョン違いにより、GC側がLocal Startをサポートしていなかった
                /// </summary>
                NotSupported = -1
            }
            #endregion

            #region Constructor

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LocalStartSettingsData()
            {
                // A new instance holds NotSupported internally until SetBytes or the setter
                // assigns a value; the Value getter reports that state as Allow.
                this._value = eLocalStartValue.NotSupported;
                
                // LastForbiddenDateTimeUTC starts at DateTime.MinValue converted to UTC, the same
                // value SetBytes stores whenever no usable forbidden time is present.
                this._lastForbiddenDateTimeUTC = DateTime.MinValue.ToUniversalTime();
            }
            #endregion

            #region Public Properties
            /// <summary>
            /// Local Start設定値を取得/設定します。
            /// </summary>
            public eLocalStartValue Value
            {
                // NotSupported is stored but never returned, so code cannot tell it apart from
                // Allow through this property. SetBytes below compares this getter against Forbid,
                // which the mapping leaves unchanged.
                get
                {
                    // GC側がローカルスタート未サポートの場合は、許可として扱う。
                    return _value == eLocalStartValue.NotSupported ? eLocalStartValue.Allow : _value;
                }
                set { this._value = value; }
            }

            /// <summary>
            /// 最後にLocal Start禁止を設定した時間が正しいかを取得/設定します。
            /// </summary>
            public bool IsValidLastForbiddenDateTime
            {
                get { return _isValidLastForbiddenDateTime; }
                set { this._isValidLastForbiddenDateTime = value; }
            }

            /// <summary>
            /// 最後にLocal Start禁止を設定した時間（UTC）を取得/設定します。
            /// </summary>
            public DateTime LastForbiddenDateTimeUTC
            {
                get { return _lastForbiddenDateTimeUTC; }
                set { this._lastForbiddenDateTimeUTC = value; }
            }
            #endregion

            #region MemberVariables
            /// <summary>
            /// These fields are written with the outer result by BinaryFormatter, which is why
            /// ResultTypeBinder lists eLocalStartValue.
            /// </summary>
            eLocalStartValue _value;
            bool _isValidLastForbiddenDateTime;
            DateTime _lastForbiddenDateTimeUTC;
            #endregion

            #region Functions
            /// <summary>
            /// バイナリデータからローカルスタート設定情報をセットします。
            /// </summary>
            /// <param name="bytes">バイナリデータ</param>
            /// <returns>常にtrue</returns>
            public bool SetBytes(byte[] bytes)
            {
                int stIdx;

                // The local start flag is a float at 1028. Exactly 0.0 means Allow, exactly 1.0
                // means Forbid, and any other value, such as 2.0, is stored as NotSupported.
                stIdx = 1028;
                {
                    float localStart = BitConverter.ToSingle(bytes, stIdx);
                    if (localStart == (float)0.0)
                    {
                        this.Value = eLocalStartValue.Allow;
                    }
                    else if (localStart == (float)1.0)
                    {
                        this.Value = eLocalStartValue.Forbid;
                    }
                    else
                    {
                        this.Value = eLocalStartValue.NotSupported;
                    }
                }

                // Six ushorts at offsets 1032 to 1043 hold the year, month, day, hour, minute and
                // second of the last forbid setting.
                stIdx = 1032;
                {
                    int year = BitConverter.ToUInt16(bytes, stIdx);
                    int month = BitConverter.ToUInt16(bytes,
                        stIdx + 2);
                    int day = BitConverter.ToUInt16(bytes,
                        stIdx + 4);
                    int hour = BitConverter.ToUInt16(bytes,
                        stIdx + 6);
                    int minute = BitConverter.ToUInt16(bytes,
                        stIdx + 8);
                    int second = BitConverter.ToUInt16(bytes,
                        stIdx + 10);

                    // The timestamp is kept only when the flag is Forbid and year, month and day
                    // are all nonzero. Every other case marks it invalid and stores
                    // DateTime.MinValue converted to UTC.
                    if (this.Value == eLocalStartValue.Forbid)
                    {
                        if (0 != year && 0 != month && 0 != day)
                        {
                            try
                            {
                                // No DateTimeKind is given, so the value is Unspecified and
                                // ToUniversalTime treats it as local time. An out-of-range field,
                                // such as hour 25, throws and is handled as an invalid time.
                                DateTime dt = new DateTime(year, month, day, hour, minute, second);

                                // UTC
                                this._lastForbiddenDateTimeUTC = dt.ToUniversalTime();
                                this._isValidLastForbiddenDateTime = true;
                            }
                            catch (Exception)
                            {
                                this._isValidLastForbiddenDateTime = false;

                                // DateTime型のデフォルトは、DateTime.MinValueなのでそれを使用しておく。
                                this._lastForbiddenDateTimeUTC = DateTime.MinValue.ToUniversalTime();
                            }
                        }
                        else
                        {
                            // Forbidだが、時間設定がゼロなのでInvalid。
                            this._isValidLastForbiddenDateTime = false;

                            // DateTime型のデフォルトは、DateTime.MinValueなのでそれを使用しておく。
                            this._lastForbiddenDateTimeUTC = DateTime.MinValue.ToUniversalTime();
                        }
                    }
                    else
                    {
                        this._isValidLastForbiddenDateTime = false;

                        // DateTime型のデフォルトは、DateTime.MinValueなのでそれを使用しておく。
                        this._lastForbiddenDateTimeUTC = DateTime.MinValue.ToUniversalTime();
                    }
                }

                // Always returns true. The outer SetBytes ignores this return value, and its
                // length check already keeps offsets 1028 to 1043 inside the buffer.
                return true;
            }
            #endregion
        }
    }
}
