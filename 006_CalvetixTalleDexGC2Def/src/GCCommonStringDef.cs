/*
 * Holds compile-time constants and nothing else: no methods, no instance state and nothing that
 * runs. The string values name transfer ports, product groups, product units and channels, and
 * serve as keys for configuration, line-info, device, program and status items. Every member is a
 * public const, so each caller's assembly carries its own copy of the value, and a change here
 * reaches a caller only after that caller is rebuilt. Many keys are short segments joined by '$',
 * such as "CFG$TP$DevID" or "InjTempPg$Rate", and the same segment text recurs across groups, for
 * example "Rate", "FVal" and "HTim" under every program. Keys that end in '#' mostly sit next to
 * an integer _MIN/_MAX pair that bounds their index, for example "LNI$Htr#" with 1 and 7. Several
 * names share one value, so a lookup by value can't say which name was meant: PU_CTO and PU_OVEN
 * are both "OVEN", and PPM_GENERAL_AUTO_ZERO_AFTER_READY and CP_GCINST_GENAUTOZEROAFTERREADY are
 * both "Auto0AfterRdy".
 */
using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// GCStreamゲートウェイ用文字列定義
    /// </summary>
    public static class GCCommonStringDef
    {
        #region TransferPort
        /// <summary>USB</summary>
        public const String TT_USB = "USB";
        /// <summary>Ethernet</summary>
        public const String TT_ETHERNET = "Ethernet";
        #endregion

        #region ProductGroup

        /// <summary>LC</summary>
        public const String PG_LC = "LC";
        /// <summary>GC</summary>
        public const String PG_GC = "GC";
        /// <summary>PDA</summary>
        public const String PG_PDA = "PDA";
        /// <summary>HS</summary>
        public const String PG_HS = "HS";
        /// <summary>ADC</summary>
        public const String PG_ADC = "ADC";
        //Begin 2013.06.04 対ターゲット番号機種が出るとき品ごと比較用
        /// <summary>Mass</summary>
        public const String PG_MASS = "MS";
        //End
        /// <summary>LCMS High-Performance</summary>
        public const String PG_LCMSQP = "LCMS-QP";

        /// <summary>GCMS High-Performance</summary>
        public const String PG_GCMSQP = "GCMS-QP";

        /// <summary>
        /// This product-group value contains a slash and lists the two names in the opposite order
        /// from the unit value "CTCGilson" in PU_CTC_GILSON. A group string therefore can't be
        /// turned into the matching unit string by trimming or changing case, so any mapping
        /// between the two needs an explicit pairing. The '/' is part of the value, so splitting
        /// group strings on '/' would break this one into "Gilson" and "CTC".
        /// </summary>
        public const String PG_CTC_GILSON = "Gilson/CTC";

        /// <summary>
        /// Holds the same text as PU_APV. Where product-group and product-unit values share one
        /// dictionary, table or switch, this entry and the unit entry collide. A single C# switch
        /// rejects two case labels with equal constant values at compile time, so both constants
        /// can't appear there. Keep groups and units in separate lookups, or decide which kind of
        /// value is in hand before comparing.
        /// </summary>
        public const String PG_APV = "APV";

        /// <summary>
        /// Equal to the unit value PU_ELSD, so the collision rule described at PG_APV applies here
        /// too. If either text changed on its own, the group and unit strings would no longer be
        /// equal, which alters every comparison that relies on them matching.
        /// </summary>
        public const String PG_ELSD = "ELSD";
        /// <summary>TS</summary>
        public const String PG_TS = "TS";
        /// <summary>RS</summary>
        public const String PG_RS = "RS";
        /// <summary>過去の古い機器制御項目を表示するためだけに使っている製品グループ</summary>
        public const String PG_LH = "LH";
        #endregion

        #region Product Unit

        /// <summary>SCL</summary>
        public const String PU_SCL = "SCL";
        /// <summary>
        /// "PUMP" is also the tail of PU_SPUMP ("SPUMP") and PU_MPUMP ("MPUMP"). A Contains or
        /// EndsWith test on this value is therefore true for all three units, and only exact
        /// equality selects this unit alone. C# string equality is ordinal and case-sensitive by
        /// default, so "Pump" would not compare equal to it.
        /// </summary>
        public const String PU_PUMP = "PUMP";
        /// <summary>
        /// "DET" is the tail of PU_MSDET ("MSDET"), so EndsWith or Contains checks against this
        /// value also accept that unit; compare whole values instead. The same letters start
        /// detector keys such as "DET$Polarity" in PPM_DET_POLARITY, but those are key strings, not
        /// unit values, and an exact comparison keeps them apart.
        /// </summary>
        public const String PU_DET = "DET";
        /// <summary>
        /// Holds the same text as PU_OVEN, so a received "OVEN" can't be told apart as one unit or
        /// the other; any equality test against either constant is true for the same input. Two
        /// case labels using PU_CTO and PU_OVEN in one switch won't compile, because their constant
        /// values are equal. Changing this value without changing PU_OVEN would split the two,
        /// which changes every place that treats them as the same unit.
        /// </summary>
        public const String PU_CTO = "OVEN";
        /// <summary>
        /// "AD" is the leading text of PU_ADC ("ADC"), PU_ADDHEATER ("ADDHEATER") and PU_ADDFLOW
        /// ("ADDFLOW"), so StartsWith(PU_AD) accepts all four. For example, "ADC" == PU_AD is false
        /// while "ADC".StartsWith(PU_AD) is true. Use exact equality, or test the longer values
        /// first, to single out this unit.
        /// </summary>
        public const String PU_AD = "AD";
        /// <summary>
        /// No other unit value in this class equals "SIL", starts with it or ends with it, so
        /// equality and prefix tests give the same answer for it. As a const, its text is built
        /// into every calling assembly, and those assemblies must be rebuilt to see a new value.
        /// </summary>
        public const String PU_SIL = "SIL";
        /// <summary>
        /// Upper-case, and no other unit value here overlaps it. Because default C# string
        /// comparison is case-sensitive, input such as "frc" will not match unless the caller
        /// compares with an ignore-case option.
        /// </summary>
        public const String PU_FRC = "FRC";
        /// <summary>
        /// No other unit value equals, begins with or ends with "SUBCON". Here the value repeats
        /// the constant name after PU_, but that isn't true of every unit (PU_CTO holds "OVEN" and
        /// PU_MPP holds "MOBILEPHASE"). Values should therefore be read from these constants rather
        /// than derived from constant names.
        /// </summary>
        public const String PU_SUBCON = "SUBCON";

        /// <summary>
        /// Begins with the full text of PU_COLUMN ("COLUMN"), so "COLUMNLIST".StartsWith(PU_COLUMN)
        /// is true. Code that picks out the column unit must use exact equality or test this longer
        /// value first; otherwise a column-list value is taken for a single column.
        /// </summary>
        public const String PU_COLUMNLIST = "COLUMNLIST";
        /// <summary>
        /// This value is a prefix of PU_COLUMNLIST. In a chain of StartsWith checks that tests
        /// COLUMN before COLUMNLIST, the COLUMNLIST branch is never reached for the input
        /// "COLUMNLIST". Exact comparison has no such dependence on order.
        /// </summary>
        public const String PU_COLUMN = "COLUMN";

        /// <summary>
        /// Differs from the key texts "AcqMd" (PPM_DET_ACQUIREMODE) and "AcqTim"
        /// (PPM_DET_ACQUIRETIME) only by case and length. A case-insensitive StartsWith("ACQ")
        /// would accept those keys as well, while the default case-sensitive comparison does not.
        /// </summary>
        public const String PU_ACQ = "ACQ";
        /// <summary>
        /// The value "MOBILEPHASE" does not follow from the constant name, so searching for "MPP"
        /// will not find where this unit shows up as text at run time; search for the value or for
        /// the constant itself. No other unit value shares or overlaps this text.
        /// </summary>
        public const String PU_MPP = "MOBILEPHASE";

        /// <summary>
        /// Upper-case, and it overlaps no other unit value. The class does no checking of its own,
        /// so any unit text that is not exactly equal to one of these constants simply compares
        /// unequal; nothing here reports it.
        /// </summary>
        public const String PU_CMD = "CMD";
        /// <summary>
        /// Five letters with no overlap with other unit values. Equality is the only test the shown
        /// values need to tell it apart, and a prefix test would give the same result for it.
        /// </summary>
        public const String PU_STLOG = "STLOG";

        /// <summary>
        /// Same text as the product group PG_PDA, so the shared-lookup collision described at
        /// PG_APV also applies here. "PDA" compares equal to both constants, so the surrounding
        /// context, group or unit, decides which one is meant.
        /// </summary>
        public const String PU_PDA = "PDA";

        /// <summary>
        /// "SYSTEM" overlaps no other unit value. It is also distinct from the "S$" program keys
        /// such as "S$Md" (PPM_HS20_SYSTE_MODE), which are key strings and not unit values.
        /// </summary>
        public const String PU_SYSTEM = "SYSTEM";

        /// <summary>
        /// The same three letters appear inside some mixed-case keys. A case-sensitive
        /// Contains("AOC") over the strings in this class hits "GasSvAOClink"
        /// (PPC_GAS_SAVER_AOC_LINK) and "AOCOv" (PPM_GENERAL_AUTOSAMPLER_OVERLAP), but not
        /// "LNI$LN$Aoc". Equality against this constant stays exact.
        /// </summary>
        public const String PU_AOC = "AOC";
        /// <summary>
        /// Keys such as "Inj1SptmLCnt" and "LNI$LN$Inj" spell these letters as "Inj". A
        /// case-sensitive comparison keeps those keys apart from this unit value, but an
        /// ignore-case Contains would not.
        /// </summary>
        public const String PU_INJ = "INJ";
        /// <summary>
        /// Same text as PU_CTO, so every equality test against PU_OVEN is also true for input meant
        /// as PU_CTO, and the reverse. The two can't both be case labels in one switch.
        /// </summary>
        public const String PU_OVEN = "OVEN";
        /// <summary>
        /// Starts with PU_AD ("AD"), so a prefix check for PU_AD has to come after an exact check
        /// for this value, or be replaced by one. Its text also differs only by case and length
        /// from the "AddHeat" segment in keys such as "AddHeatPgIniTemp", so case-sensitive
        /// comparison keeps unit and key apart.
        /// </summary>
        public const String PU_ADDHEATER = "ADDHEATER";
        /// <summary>
        /// Shares its first three letters, "ADD", with PU_ADDHEATER and begins with PU_AD. The two
        /// ADD values first differ at the fourth character, 'F' versus 'H', so a prefix test must
        /// cover at least four characters, or compare the full values, to tell them apart.
        /// </summary>
        public const String PU_ADDFLOW = "ADDFLOW";
        /// <summary>
        /// Ends with "DET", the text of PU_DET, so an EndsWith or Contains test for PU_DET also
        /// accepts this unit. Its first two letters equal PG_MASS ("MS"), a product-group value, so
        /// StartsWith(PG_MASS) applied to a unit string would match this unit.
        /// </summary>
        public const String PU_MSDET = "MSDET";
        /// <summary>
        /// Same text as PG_HS, and the first two letters of PU_HS20 ("HS20") and PU_HS10 ("HS10"),
        /// so StartsWith(PU_HS) accepts all three; only equality tells the plain unit from the
        /// numbered ones. Keys such as "HS$device_id" and "HS20$serial_no" also begin with these
        /// letters, followed by '$' or digits.
        /// </summary>
        public const String PU_HS = "HS";
        /// <summary>HS20</summary>
        public const String PU_HS20 = "HS20";
        /// <summary>HS10</summary>
        public const String PU_HS10 = "HS10";
        /// <summary>AFT</summary>
        public const String PU_AFT = "AFT";
        /// <summary>ADC</summary>
        public const String PU_ADC = "ADC";
        /// <summary>LCMS</summary>
        public const String PU_LCMS = "LCMS";

        /// <summary>
        /// Mixed case with no separator, unlike the group value "Gilson/CTC" in PG_CTC_GILSON. It
        /// starts with PU_CTC ("CTC") and ends with PU_GILSON ("Gilson"), so StartsWith(PU_CTC) and
        /// EndsWith(PU_GILSON) both match it as well as the single-unit values; compare whole
        /// strings to keep the three apart.
        /// </summary>
        public const String PU_CTC_GILSON = "CTCGilson";
        /// <summary>
        /// This value is a prefix of PU_CTC_GILSON: "CTCGilson" == PU_CTC is false, but
        /// "CTCGilson".StartsWith(PU_CTC) is true. In a StartsWith chain, test "CTCGilson" before
        /// this value, or compare exactly.
        /// </summary>
        public const String PU_CTC = "CTC";
        /// <summary>
        /// Mixed case, unlike most unit values here. Default C# string equality is ordinal and
        /// case-sensitive, so "GILSON" or "gilson" will not equal it. It is also the tail of
        /// "CTCGilson" and a part of "Gilson/CTC", so EndsWith or Contains checks on it reach those
        /// values too.
        /// </summary>
        public const String PU_GILSON = "Gilson";
        /// <summary>
        /// Same text as the product group PG_APV, so the collision described there applies to any
        /// lookup that holds both groups and units.
        /// </summary>
        public const String PU_APV = "APV";
        /// <summary>
        /// Equal to the product group PG_ELSD, so a combined group-and-unit lookup or a single
        /// switch can't hold both constants as separate entries.
        /// </summary>
        public const String PU_ELSD = "ELSD";
        /// <summary>
        /// No other unit value equals "TM". The same two letters form the middle segment of the
        /// system-time keys, such as "CFG$TM$StrtTm", so a text search for "TM" across keys is not
        /// a search for this unit.
        /// </summary>
        public const String PU_TM = "TM";
        /// <summary> General Purpose Pump</summary>
        public const String PU_SPUMP = "SPUMP";
        /// <summary> Logic Pump</summary>
        public const String PU_MPUMP = "MPUMP";

        /// <summary>
        /// No other unit value shares or overlaps "RST". As a const string it can be a switch case
        /// label alongside the other unit constants, except where two constants hold the same
        /// value, such as PU_CTO and PU_OVEN.
        /// </summary>
        public const String PU_RST = "RST";

        #endregion

        #region Channel

        /// <summary>CH#1</summary>
        public const String CHN_CH1 = "CH#1";

        /// <summary>CH#2</summary>
        public const String CHN_CH2 = "CH#2";

        #endregion

        #region CONFIG状態通知

        #region TYPE状態通知

        /// <summary>TYPE DeviceID</summary>
        public const String PPC_CONFIG__TYPE__DEVICE_ID = "CFG$TP$DevID";

        /// <summary>TYPE 使用フラグ</summary>
        public const String PPC_CONFIG__TYPE__USE_FLAG = "CFG$TP$UseF";

        /// <summary>TYPE 属性</summary>
        public const String PPC_CONFIG__TYPE__ATTRIB = "CFG$TP$Att";

        /// <summary>TYPE ポート番号</summary>
        public const String PPC_CONFIG__TYPE__PORT_NO = "CFG$TP$PortN";

        /// <summary>TYPE シリアル番号</summary>
        public const String PPC_CONFIG__TYPE__SERIAL_NO = "CFG$TP$SeriN";

        /// <summary>TYPE ROMバージョン(1-3)</summary>
        public const String PPC_CONFIG__TYPE__ROM_VERSION_n = "CFG$TP$RomV#";
        /// <summary>TYPE ROMバージョンMIN</summary>
        public const int PPC_CONFIG__TYPE__ROM_VERSION_MIN = 1;
        /// <summary>TYPE ROMバージョンMAX</summary>
        public const int PPC_CONFIG__TYPE__ROM_VERSION_MAX = 1;

        /// <summary>TYPE ユーザーNO</summary>
        public const String PPC_CONFIG__TYPE__USER_NO = "CFG$TP$UsrN";

        /// <summary>TYPE 項目名</summary>
        public const String PPC_CONFIG__TYPE__DEVICE_NAME = "CFG$TP$DevN";

        #endregion

        #region CBM状態通知

        /// <summary>CBM DeviceID</summary>
        public const String PPC_CONFIG__CBM__DEVICE_ID = "CFG$CBM$DevID";

        /// <summary>CBM 使用フラグ</summary>
        public const String PPC_CONFIG__CBM__USE_FLAG = "CFG$CBM$UseF";

        /// <summary>CBM 属性</summary>
        public const String PPC_CONFIG__CBM__ATTRIB = "CFG$CBM$Att";

        /// <summary>CBM ポート番号</summary>
        public const String PPC_CONFIG__CBM__PORT_NO = "CFG$CBM$PortN";

        /// <summary>CBM シリアル番号</summary>
        public const String PPC_CONFIG__CBM__SERIAL_NO = "CFG$CBM$SeriN";

        /// <summary>CBM ROMバージョン(1-3)</summary>
        public const String PPC_CONFIG__CBM__ROM_VERSION_n = "CFG$CBM$RomV#";
        /// <summary>CBM ROMバージョンMIN</summary>
        public const int PPC_CONFIG__CBM__ROM_VERSION_MIN = 1;
        /// <summary>CBM ROMバージョンMAX</summary>
        public const int PPC_CONFIG__CBM__ROM_VERSION_MAX = 1;

        /// <summary>CBM ユーザーNO</summary>
        public const String PPC_CONFIG__CBM__USER_NO = "CFG$CBM$UsrN";

        /// <summary>CBM 項目名</summary>
        public const String PPC_CONFIG__CBM__DEVICE_NAME = "CFG$CBM$DevN";

        #endregion

        #region その他状態通知

        /// <summary>CRG装着情報</summary>
        public const String PPC_CRG = "crg";

        /// <summary>リレーボード装着情報(出力IOエキスパンダ装着数)</summary>
        public const String PPC_RELAY = "relay";

        /// <summary>ファン装着情報</summary>
        public const String PPC_FAN = "fan";

        /// <summary>圧力単位</summary>
        public const String PPC_GAS_PRESS_UNIT = "GasPrsU";

        #endregion
        #region System Time

        /// <summary>開始時間</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__START_TIME = "CFG$TM$StrtTm";

        /// <summary>停止時間</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__STOP_TIME = "CFG$TM$StopTm";

        /// <summary>スリープ時間</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__SLEEP_TIME = "CFG$TM$SleepTm";

        /// <summary>フローオフ時間</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__FLOW_OFF_TIME = "CFG$TM$FlOffTm";

        /// <summary>スリープ時間状態</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__SLEEP_TIME_ON = "CFG$TM$SleepTmOn";

        /// <summary>フローオフ時間状態</summary>
        public const string PPC_CONFIG__SYSTEM_TIME__FLOW_OFF_TIME_ON = "CFG$TM$FlOffTmOn";
        #endregion

        /// <summary>Status表示トレース</summary>
        public const String PPC_STATUS_TRACE = "StsTrace";

        /// <summary>Status表示更新レート(ms)</summary>
        public const String PPC_STATUS_TRACE_RATE = "StsTraceR";

        /// <summary>大気圧</summary>
        public const String PPC_ATMOSPHERE = "Atm";

        /// <summary>電源ON時の操作</summary>
        public const String PPC_WHEN_POWER_ON = "WhenPwOn";

        /// <summary>GC起動時のGC動作</summary>
        public const String PPC_SYSTEM_ON_MODE = "SysOnMd";

        /// <summary>クライオ装置冷却時間(COOL1)</summary>
        public const String PPC_CRG_COOLANT_TIME_n = "CrgCoolTm#";
        /// <summary>クライオ装置冷却時間 MIN</summary>
        public const int PPC_CRG_COOLANT_TIME_MIN = 1;
        /// <summary>クライオ装置冷却時間 MAX</summary>
        public const int PPC_CRG_COOLANT_TIME_MAX = 2;

        /// <summary>DAFC使用</summary>
        public const String PPC_USE_DAFC = "UseDAFC";

        /// <summary>MS使用</summary>
        public const String PPC_USE_MS = "UseMS";

        /// <summary>CBM AD Gain / Range</summary>
        public const String PPC_CBM_AD = "CbmAD";

        /// <summary>ガスセーバー(AOC制御)</summary>
        public const String PPC_GAS_SAVER_AOC_LINK = "GasSvAOClink";

        /// <summary>リレー出力端子1 出力契機</summary>
        public const String PPC_RELAY_OUT1_EVENT = "RlyO1EVT";

        /// <summary>リレー出力端子1 出力極性</summary>
        public const String PPC_RELAY_OUT1_POLARITY = "RlyO1POL";

        /// <summary>リレー出力端子2 出力契機</summary>
        public const String PPC_RELAY_OUT2_EVENT = "RlyO2EVT";

        /// <summary>リレー出力端子2 出力極性</summary>
        public const String PPC_RELAY_OUT2_POLARITY = "RlyO2POL";

        /// <summary>リレー出力端子3 出力契機</summary>
        public const String PPC_RELAY_OUT3_EVENT = "RlyO3EVT";

        /// <summary>リレー出力端子3 出力極性</summary>
        public const String PPC_RELAY_OUT3_POLARITY = "RlyO3POL";

        /// <summary>リレー出力端子4 出力契機</summary>
        public const String PPC_RELAY_OUT4_EVENT = "RlyO4EVT";

        /// <summary>リレー出力端子4 出力極性</summary>
        public const String PPC_RELAY_OUT4_POLARITY = "RlyO4POL";

        /// <summary>リレー入力端子 入力契機</summary>
        public const String PPC_RELAY_IN_EVENT = "RlyINEVT";

        /// <summary>リレー入力端子 入力極性</summary>
        public const String PPC_RELAY_IN_POLARITY = "RlyINPOL";

        /// <summary>リレー入力端子2 入力契機</summary>
        public const String PPC_RELAY_IN2_EVENT = "RlyIN2EVT";

        /// <summary>リレー入力端子2 入力極性</summary>
        public const String PPC_RELAY_IN2_POLARITY = "RlyIN2POL";

        #endregion

        #region LINEINFO状態通知(ノード名; LNI)

        #region LINE状態通知
        //--------------------------------------------------
        /// <summary>LINEINFO 該当ライン(GCライン1または2)の存在するか状態通知(module:LNI node:LN[1])</summary>
        public const String PPC_LINEINFO__LINE__LINEEXIST = "LNI$LN$LnExst";

        /// <summary>LINEINFO 機器存在状態通知(module:LNI node:LN　attribute:Aoc)</summary>
        public const String PPC_LINEINFO__LINE__AOC = "LNI$LN$Aoc";

        /// <summary>LINEINFO 機器存在状態通知(module:LNI node:LN　attribute:Inj)</summary>
        public const String PPC_LINEINFO__LINE__INJ = "LNI$LN$Inj";

        //Support項追加 2014/05/09
        /// <summary>LINEINFO 機器存在状態通知(module:LNI node:LN　attribute:Det)</summary>
        public const String PPC_LINEINFO__LINE__DET = "LNI$LN$Det";

        //--------------------------------------------------
        //--------------------------------------------------
        /// <summary>LINEINFO ヒーター装着状態通知(module:LNI node:Htr)</summary>
        public const String PPC_LINEINFO__HEATER = "LNI$Htr";

        /// <summary>LINEINFO 付加流路装着状態通知(module:LNI node:AddFl)</summary>
        public const String PPC_LINEINFO__ADDFLOW = "LNI$AddFl";

        //--------------------------------------------------
        //--------------------------------------------------
        /// <summary>GCライン存在状態(1-2)</summary>
        public const String PPC_LINEINFO__LINE__LINEEXIST_n = "LNI$LN$LnExst#";
        /// <summary>GCライン存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE__LINEEXIST_MIN = 1;
        /// <summary>GCライン存在状態 MAX</summary>
        public const int PPC_LINEINFO__LINE__LINEEXIST_MAX = 2;

        /// <summary>AOC存在状態通知(1-2)</summary>
        public const String PPC_LINEINFO__LINE__AOC_n = "LNI$LN$Aoc#";
        /// <summary>AOC存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE__AOC_MIN = 1;
        /// <summary>AOC存在状態 MAX</summary>
        public const int PPC_LINEINFO__LINE__AOC_MAX = 2;

        /// <summary>INJ存在状態通知(1-2)</summary>
        public const String PPC_LINEINFO__LINE__INJ_n = "LNI$LN$Inj#";
        /// <summary>INJ存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE__INJ_MIN = 1;
        /// <summary>INJ存在状態 MAX</summary>
        public const int PPC_LINEINFO__LINE__INJ_MAX = 2;

        //Support項追加 2014/05/09
        /// <summary>Det存在状態通知(1-4)</summary>
        public const String PPC_LINEINFO__LINE1__DET_n = "LNI$LN1$Det#";
        /// <summary>Det存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE1__DET_MIN = 1;
        /// <summary>Det存在状態 MAX</summary>
        public const int PPC_LINEINFO__LINE1__DET_MAX = 4;

        //Support項追加 2014/05/09
        /// <summary>Det存在状態通知(1-4)</summary>
        public const String PPC_LINEINFO__LINE2__DET_n = "LNI$LN2$Det#";
        /// <summary>Det存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE2__DET_MIN = 1;
        /// <summary>Det存在状態 MAX</summary>
        public const int PPC_LINEINFO__LINE2__DET_MAX = 4;

        //--------------------------------------------------
        //--------------------------------------------------
        /// <summary>Heater存在状態(1-7)</summary>
        public const String PPC_LINEINFO__HEATER_n = "LNI$Htr#";
        /// <summary>Heater存在状態MIN</summary>
        public const int PPC_LINEINFO__HEATER_MIN = 1;
        /// <summary>Heater存在状態 MAX</summary>
        public const int PPC_LINEINFO__HEATER_MAX = 7;

        /// <summary>付加流路存在状態通知(1-18)</summary>
        public const String PPC_LINEINFO__ADDFLOW_n = "LNI$AddFl#";
        /// <summary>付加流路存在状態MIN</summary>
        public const int PPC_LINEINFO__ADDFLOW_MIN = 1;
        /// <summary>付加流路存在状態 MAX</summary>
        public const int PPC_LINEINFO__ADDFLOW_MAX = 18;
        #endregion

        #endregion

        #region TYPE状態通知

        /// <summary>DeviceID</summary>
        public const String PPC_TYPE__DEVICE_ID = "TP$DevID";

        /// <summary>使用フラグ</summary>
        public const String PPC_TYPE__USE_FLAG = "TP$UseF";

        /// <summary>属性</summary>
        public const String PPC_TYPE__ATTRIB = "TP$Att";

        /// <summary>ポート番号</summary>
        public const String PPC_TYPE__PORT_NO = "TP$PortN";

        /// <summary>シリアル番号</summary>
        public const String PPC_TYPE__SERIAL_NO = "TP$SeriN";

        /// <summary>ROMバージョン(1-3)</summary>
        public const String PPC_TYPE__ROM_VERSION_n = "TP$RomV#";
        /// <summary>ROMバージョンMIN</summary>
        public const int PPC_TYPE__ROM_VERSION_MIN = 1;
        /// <summary>ROMバージョンMAX</summary>
        public const int PPC_TYPE__ROM_VERSION_MAX = 1;

        /// <summary>ユーザーNO</summary>
        public const String PPC_TYPE__USER_NO = "TP$UsrN";

        /// <summary>項目名</summary>
        public const String PPC_TYPE__DEVICE_NAME = "TP$DevN";

        #endregion

        #region 各機器状態通知

        #region SAMPLER状態通知

        /// <summary>SAMPLER DeviceID</summary>
        public const String PPC_SAMPLER__DEVICE_ID = "SMP$DevID";

        /// <summary>SAMPLER 使用フラグ</summary>
        public const String PPC_SAMPLER__USE_FLAG = "SMP$UseF";

        /// <summary>SAMPLER 属性</summary>
        public const String PPC_SAMPLER__ATTRIB = "SMP$Att";

        /// <summary>SAMPLER ポート番号</summary>
        public const String PPC_SAMPLER__PORT_NO = "SMP$PortN";

        /// <summary>SAMPLER シリアル番号</summary>
        public const String PPC_SAMPLER__SERIAL_NO = "SMP$SeriN";

        /// <summary>SAMPLER ROMバージョン(1-3)</summary>
        public const String PPC_SAMPLER__ROM_VERSION_n = "SMP$RomV#";
        /// <summary>SAMPLER ROMバージョンMIN</summary>
        public const int PPC_SAMPLER__ROM_VERSION_MIN = 1;
        /// <summary>SAMPLER ROMバージョンMAX</summary>
        public const int PPC_SAMPLER__ROM_VERSION_MAX = 1;

        /// <summary>SAMPLER ユーザーNO</summary>
        public const String PPC_SAMPLER__USER_NO = "SMP$UsrN";

        /// <summary>SAMPLER 項目名</summary>
        public const String PPC_SAMPLER__DEVICE_NAME = "SMP$DevN";

        #endregion

        #endregion
        #region SCL状態通知

        /// <summary>Rack型状態(タイプ)</summary>
        public const String PPC_RACK_TYPE = "RackTp";

        /// <summary>バイアル容量</summary>
        public const String PPC_VIAL_CAPACITY = "VialCap";

        /// <summary>シリンジ容量</summary>
        public const String PPC_SYRINGE_CAPACITY = "SyrngCap";

        /// <summary>オプション</summary>
        public const String PPC_USE_OPTIONS = "UseOpt";

        #endregion

        #region PP共通状態通知

        /// <summary>名称</summary>
        public const String PPC_NAME = "Name";

        /// <summary>装着位置</summary>
        public const String PPC_POS = "Pos";

        /// <summary>ライン(Line1,Line2)</summary>
        public const String PPC_TYPE = "Type";

        /// <summary>ポート</summary>
        public const String PPC_PORT = "Port";

        /// <summary>キャリアガスタイプ</summary>
        public const String PPC_CARRIER_GAS_TYPE = "CarGasTp";

        /// <summary>ヒーター</summary>
        public const String PPC_HEAT_PORT = "HtPort";

        /// <summary>上限温度</summary>
        public const String PPC_MAX_TEMP = "MaxTmp";

        /// <summary>ヒータータイプ</summary>
        public const String PPC_HEATER_UNIT_TYPE = "HtrUnitTp";

        /// <summary>ユニットOI or YI Type</summary>
        public const String PPC_FLOW_TYPE = "FlTp";

        /// <summary>ポート</summary>
        public const String PPC_FLOW_PORT = "FlPort";

        /// <summary>装着スロット</summary>
        public const String PPC_FLOW_SLOT = "FlSlot";

        /// <summary>一次圧</summary>
        public const String PPC_PRIMARY_PRESSURE = "PriPrs";

        /// <summary>パージ流量</summary>
        public const String PPC_PURGE_FLOW = "PurgeFl";

        /// <summary>入口圧力</summary>
        public const String PPC_INLET_PRESSURE = "InlPrs";

        /// <summary>SEPTAM Used Counts</summary>
        public const String PPC_SEPTUM_USED_COUNTS = "SeptUseCnt";

        /// <summary>INSERT Used Counts</summary>
        public const String PPC_INSERT_USED_COUNTS = "InsUseCnt";

        /// <summary>NGC Type専用（1,2,3,4,5,6）</summary>
        public const String PPC_APC_PORT = "ApcPort";

        /// <summary>制御 </summary>
        public const String PPC_CONTROL_MODE = "CtrlMd";

        /// <summary> コントロールユニットのモード </summary>
        public const String PPC_MODE = "Mode";

        /// <summary>NGC Type専用（参照キャリアガス）</summary>
        public const String PPC_CARRIER_GAS_TYPE_R = "CarGasTpR";
        #endregion

        /// <summary>POWER CONTROL UNIT装着状態</summary>
        public const string PPC_EXIST_POWER_CONTROL = "ExstPwrCtrl";

        /// <summary>POWER CONTROL UNIT動作状態</summary>
        public const string PPC_USE_POWER_CONTROL = "UsePwrCtrl";

        #region DET状態通知

        // DET状態通知 ※2013.06.19 検出器編集から列名変更
        // 検出器2 -> 右側検出器
        // 検出器3 -> N/A
        // 検出器1 -> 上段検出器
        // 検出器4 -> 下段検出器

        // 検出器1は上段、検出器4は下段、検出器3は未使用(NA)
        // 検出器1,検出器2は既存のGC/2010の仕様変更、検出器3,検出器4はNC3PC用

        // TCD,FPD,ECD,FID,ECD-μ
        // BID,TCD-μE/FTD,TCD-μE/FPD

        /// <summary>BasePeriod</summary>
        public const string PPC_BASE_PERIOD = "BsePriod";

        /// <summary>ヒーターポート</summary>
        public const string PPC_HEATER_PORT = "HtrPort";

        /// <summary>ヒーター上限温度</summary>
        public const string PPC_HEATER_MAX_TEMP = "HtrMaxTmp";

        // BID/TCD-μE/FTD
        /// <summary>プレヒーター</summary>
        public const string PPC_PREHEATER_PORT = "PreHtrPort";

        /// <summary>プレヒーターユニット名</summary>
        public const string PPC_PREHEATER_NAME = "PreHtrName";

        /// <summary>プレヒーター上限温度</summary>
        public const string PPC_PREHEATER_MAX_TEMP = "PreHtrMaxTmp";

        /// <summary>プレヒータータイプ</summary>
        public const string PPC_PREHEATER_UNIT_TYPE = "PreHtrUnitTp";

        // TCD-μE/FPD

        /// <summary>APCタイプ</summary>
        public const string PPC_APC_TYPE = "ApcTp";

        /// <summary>APCスロット</summary>
        public const string PPC_APC_SLOT = "ApcSlot";

        /// <summary>参照側APCタイプ</summary>
        public const string PPC_APC_TYPE_R = "ApcRTp";

        /// <summary>参照側APC装着PORT</summary>
        public const string PPC_APC_PORT_R = "ApcRPort";

        /// <summary>参照側APC スロットNo</summary>
        public const string PPC_APC_SLOT_R = "ApcRSlot";

        /// <summary>メイクアップガスタイプ</summary>
        public const string PPC_MAKEUP_GAS_TYPE = "MupGasTp";

        /// <summary>ベースラインノイズ</summary>
        public const string PPC_BASELINE_NOISE = "BselnNoise";

        /// <summary>ベースラインドリフト</summary>
        public const string PPC_BASELINE_DRIFT = "BselnDrift";

        /// <summary>ECD周波数</summary>
        public const string PPC_ECD_FREQUENCY = "EcdFreq";

        /// <summary>フィルター時定数</summary>
        public const string PPC_FILTER_TIME_CONST = "FltrTmCnst";

        /// <summary>アナログ信号入力</summary>
        public const string PPC_ANALOG_INPUT = "AnlgInp";

        /// <summary>メイクアップAPCポート</summary>
        public const string PPC_MAKEUP_APC_PORT = "MupApcPort";

        /// <summary>H2 APCポート</summary>
        public const string PPC_H2_APC_PORT = "H2ApcPort";

        /// <summary>AIR APCポート</summary>
        public const string PPC_AIR_APC_PORT = "AirApcPort";

        /// <summary>メイクアップ制御モード</summary>
        public const string PPC_MAKEUP_CONTROL_MODE = "MupCtrlMd";

        /// <summary>H2制御モード</summary>
        public const string PPC_H2_CONTROL_MODE = "H2CtrlMd";

        /// <summary>Air制御モード</summary>
        public const string PPC_AIR_CONTROL_MODE = "AirCtrlMd";
        #endregion

        #region TCD-μE/FTD

        /// <summary>CBMワイド領域オフセット</summary>
        public const string PPC_CBM_WIDE_OFFSET = "CbmWOfs";

        /// <summary>補助ヒーター1ポート</summary>
        public const string PPC_AUX_HEATER1_PORT = "AuxHtr1Port";

        /// <summary>補助ヒーター1上限温度</summary>
        public const string PPC_AUX_HEATER1_MAX_TEMP = "AuxHtr1MaxTmp";

        /// <summary>補助ヒーター1タイプ</summary>
        public const string PPC_AUX_HEATER1_UNIT_TYPE = "AuxHtr1UnitTp";

        /// <summary>補助ヒーター1ユニット名</summary>
        public const string PPC_AUX_HEATER1_NAME = "AuxHtr1Name";

        /// <summary>補助ヒーター2ポート</summary>
        public const string PPC_AUX_HEATER2_PORT = "AuxHtr2Port";

        /// <summary>補助ヒーター2上限温度</summary>
        public const string PPC_AUX_HEATER2_MAX_TEMP = "AuxHtr2MaxTmp";

        /// <summary>補助ヒーター2タイプ</summary>
        public const string PPC_AUX_HEATER2_UNIT_TYPE = "AuxHtr2UnitTp";

        /// <summary>補助ヒーター2ユニット名</summary>
        public const string PPC_AUX_HEATER2_NAME = "AuxHtr2Name";

        /// <summary>FPD干渉フィルター</summary>
        public const string PPC_INTERFERENCE_FILTER = "IfFltr";

        /// <summary>TCDプリアンプ</summary>
        public const string PPC_PREAMPLIFIER = "PreamPlif";

        #endregion
        #region FID

        //検出器2->右側検出器、検出器3->N/A、検出器1->上段検出器
        /// <summary>参照側メイクアップガスタイプ</summary>
        public const string PPC_MAKEUP_GAS_TYPE_R = "MupGasTpR";

        /// <summary>用途</summary>
        public const string PPC_FOR_USE = "forUse";

        /// <summary>ユニットタイプ</summary>
        public const string PPC_UNIT_TYPE = "UnitTp";

        /// <summary>用途ポート</summary>
        public const string PPC_FOR_USE_PORT = "forUsePort";

        /// <summary>スロット</summary>
        public const string PPC_SLOT = "Slot";

        #endregion

        #region INJ状態通知

        /// <summary>GCラインタイプ</summary>
        public const string PPC_GAS_TYPE = "GasTp";

        /// <summary>主カラム系種類</summary>
        public const string PPC_MAIN_TYPE = "MainT";

        /// <summary>サブタイプ</summary>
        public const string PPC_SUB_TYPE = "sub_type";

        /// <summary>カラムID</summary>
        public const string PPC_COLUMNDB_ID = "ColDBID";

        /// <summary>使用フラグ</summary>
        public const string PPC_USE_FLAG = "UseF";

        /// <summary>カラム名</summary>
        public const string PPC_COLUMN_NAME = "ColN";

        /// <summary>カラムID</summary>
        public const string PPC_COLUMN_ID = "ColID";

        /// <summary>カラム長</summary>
        public const string PPC_COLUMN_LEN = "ColLen";

        /// <summary>カラム内径</summary>
        public const string PPC_COLUMN_DIAM = "ColDiam";

        /// <summary>カラム膜厚</summary>
        public const string PPC_FILM_THICK = "film_thick";

        /// <summary>最高使用可能温度</summary>
        public const string PPC_MAX_USABLE_TEMP = "MaxUTmp";

        /// <summary>最大注入回数</summary>
        public const string PPC_MAX_INJ_TIMES = "MaxInjT";

        /// <summary>取付け日付</summary>
        public const string PPC_INSTALL_DATE = "InstD";

        /// <summary>使用可能日付</summary>
        public const string PPC_USABLE_DATE = "UsaD";

        /// <summary>オプション名(1-3)</summary>
        public const string PPC_OPTION_TITLE_n = "OpT#";
        /// <summary>オプション名MIN</summary>
        public const int PPC_OPTION_TITLE_MIN = 1;
        /// <summary>オプション名 MAX</summary>
        public const int PPC_OPTION_TITLE_MAX = 3;

        /// <summary>オプション情報(1-3)</summary>
        public const string PPC_OPTION_INFO_n = "OpI#";
        /// <summary>オプション情報MIN</summary>
        public const int PPC_OPTION_INFO_MIN = 1;
        /// <summary>オプション情報 MAX</summary>
        public const int PPC_OPTION_INFO_MAX = 3;

        /// <summary>コメント</summary>
        public const String PPC_COMMENT = "Cmt";
        #endregion

        #region GC協調AD状態通知

        /// <summary>AD コールチャンネル(1-2)(module:AD node:CH)</summary>
        public const String PPC_CH_n = "CH#";
        #endregion

        #region GC協調STACK状態通知

        /// <summary>STACK コールチャンネル(1-4)</summary>
        public const String PPC_ST_n = "ST#";
        #endregion

        #region GC SYSTEM通知

        /// <summary>LCD設定</summary>
        public const String PPC_LCD_AUTO_OFF = "lcd";

        /// <summary>LCDオートオフ時間</summary>
        public const String PPC_LCD_AUTO_OFF_TIME = "lcdOffTm";

        /// <summary>パワーオフ</summary>
        public const String PPC_AUTO_POWER_OFF = "AutoOff";

        // SUPPORTであらたに設計した通知

        /// <summary>FCON 1。ユニットタイプ</summary>
        public const string PPC_FCON_1_TYPE = "FCon1UnitTp";

        /// <summary>FCON 1。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_1_ROMVER = "FCon1RomV#";

        /// <summary>FCON 2。ユニットタイプ</summary>
        public const string PPC_FCON_2_TYPE = "FCon2UnitTp";

        /// <summary>FCON 2。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_2_ROMVER = "FCon2RomV#";

        /// <summary>FCON 3。ユニットタイプ</summary>
        public const string PPC_FCON_3_TYPE = "FCon3UnitTp";

        /// <summary>FCON 3。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_3_ROMVER = "FCon3RomV#";

        /// <summary>FCON 4。ユニットタイプ</summary>
        public const string PPC_FCON_4_TYPE = "FCon4UnitTp";

        /// <summary>FCON 4。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_4_ROMVER = "FCon4RomV#";

        /// <summary>FCON 5。ユニットタイプ</summary>
        public const string PPC_FCON_5_TYPE = "FCon5UnitTp";

        /// <summary>FCON 5。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_5_ROMVER = "FCon5RomV#";

        /// <summary>FCON 6。ユニットタイプ</summary>
        public const string PPC_FCON_6_TYPE = "FCon6UnitTp";

        /// <summary>FCON 6。ROMバージョン(1-3)</summary>
        public const string PPC_FCON_6_ROMVER = "FCon6RomV#";

        /// <summary>ヘリウムピュリファイ 1。あるかどうか</summary>
        public const string PPC_HELIUM_PULIFIRE_1 = "HePurifile1";

        /// <summary>ヘリウムピュリファイ 2。あるかどうか</summary>
        public const string PPC_HELIUM_PULIFIRE_2 = "HePurifile2";

        /// <summary>ガス圧表示単位 Gas pressure display unit　Unit of gas display</summary>
        public const string PPC_GASPRESSUNIT_VIEW = "GasPUView";

        /// <summary>前ラン予熱時間</summary>
        public const String PPC_PREPRUN_WAITTIME = "PrpWtT";

        // NCGPC Update

        /// <summary>AFT存在状態</summary>
        public const string PPC_LINEINFO__LINE__AFT = "LNI$LN$Aft";

        /// <summary>補助AFT存在状態</summary>
        public const string PPC_LINEINFO__LINE__AFT_n = "LNI$LN$Aft#";

        /// <summary>補助AFT存在状態MIN</summary>
        public const int PPC_LINEINFO__LINE__AFT_MIN = 1;

        /// <summary>補助AFT存在状態MAX</summary>
        public const int PPC_LINEINFO__LINE__AFT_MAX = 2;

        //Support項追加 2014/06/09
        /// <summary>LINEINFO ヒーター装着数MAX値(module:LNI node:Htr)</summary>
        public const int PPC_LINEINFO__HEATER_MAX2 = 8;

        /// <summary>参照側キャリアガス種類</summary>
        public const string PPC_REFERENSE_GAS_TYPE = "RefGasTp";

        /// <summary>BFオート復帰時間</summary>
        public const string PPC_BACKFLASH_AUTO_RETURN_TIME = "BFAutoRtn";

        /// <summary>カラム前段ポート</summary>
        public const string PPC_PRECOLUMNHEATER_PORT = "PreClmnHtrPort";

        /// <summary>カラム前段ユニットタイプ</summary>
        public const string PPC_PRECOLUMNHEATER_UNIT_TYPE = "PreClmnHtrUnitTp";

        /// <summary>カラム前段ヒーター上限温度</summary>
        public const string PPC_PRECOLUMNHEATER_MAX_TEMP = "PreClmnHtrMaxTmp";

        /// <summary>抵抗管の数</summary>
        public const string PPC_RESISTANCE_NUM = "ResNum";

        /// <summary>抵抗管1の長さ</summary>
        public const string PPC_RESISTANCE_1_LEN = "Res1Len";

        /// <summary>抵抗管1の太さ</summary>
        public const string PPC_RESISTANCE_1_DIAM = "Res1Diam";

        /// <summary>抵抗管2の長さ</summary>
        public const string PPC_RESISTANCE_2_LEN = "Res2Len";

        /// <summary>抵抗管2の太さ</summary>
        public const string PPC_RESISTANCE_2_DIAM = "Res2Diam";

        /// <summary>抵抗管3の長さ</summary>
        public const string PPC_RESISTANCE_3_LEN = "Res3Len";

        /// <summary>抵抗管3の太さ</summary>
        public const string PPC_RESISTANCE_3_DIAM = "Res3Diam";


        /// <summary>HS20  Device ID</summary>
        public const String PPC_HS20__DEVICE_ID = "HS20$device_id";

        /// <summary>HS20 Serial No</summary>
        public const String PPC_HS20__SERIAL_NO = "HS20$serial_no";

        /// <summary>HS20 Rom Version</summary>
        public const String PPC_HS20__ROM_VERSION = "HS20$rom_version";

        /// <summary>HS20 Unit ID</summary>
        public const String PPC_HS20__UNIT_ID = "HS20$unit_id";

        /// <summary>HS20 HS Name</summary>
        public const String PPC_HS20__HSNAME = "HS20$HSName";

        /// <summary>HS20 HS Type</summary>
        public const String PPC_HS20__HSTYPE = "HS20$HSTy";

        /// <summary>HS20 Transfer Line Type</summary>
        public const String PPC_HS20__TRANSFERLINE_TYPE = "HS20$TrTy";

        /// <summary>HS20 Valve Type</summary>
        public const String PPC_HS20__VALVE_TYPE = "HS20$VlvTy";

        /// <summary>HS20 Pressure Threshold</summary>
        public const String PPC_HS20__PRESSURETHRESHOLD = "HS20$PrPh";

        /// <summary>HS20 Needle Threshold</summary>
        public const String PPC_HS20__NEEDLETHRESHOLD = "HS20$NdlTh";

        /// <summary>HS20 Sample Loop</summary>
        public const String PPC_HS20__SAMPLELOOP = "HS20$SplL";

        /// <summary>HS20 SV1 Pressure Port</summary>
        public const String PPC_HS20__SV1PRESSPORT = "HS20$SV1PrP";

        /// <summary>HS20 SV2 Pressure Port</summary>
        public const String PPC_HS20__SV2PRESSPORT = "HS20$SV2Prp";

        /// <summary>HS20 SV3 Pressure Port</summary>
        public const String PPC_HS20__SV3PRESSPORT = "HS20$SV3Prp";

        /// <summary>HS20 Analsys Threshold</summary>
        public const String PPC_HS20__ANALYSIST = "HS20$AnaT";

        /// <summary>HS20 V1 Valve Threshold</summary>
        public const String PPC_HS20__V1VALVETHRESHOLD = "HS20$V1VlvTh";

        /// <summary>HS20 V2 Valve Threshold</summary>
        public const String PPC_HS20__V2VALVETHRESHOLD = "HS20$V2VlvTh";

        /// <summary>HS20 Tray Alarm</summary>
        public const String PPC_HS20__TRAYALARM = "HS20$Alarm";

        /// <summary>HS20 Barcode Reader</summary>
        public const String PPC_HS20__BARCODE_READER = "HS20$BCR";

        // 20130902追加。
        /// <summary>HS20 Pressure Threshold Setting</summary>
        public const String PPC_HS20__PRESSURETHRESHOLD_SETTING = "HS20$PrPhSet";

        /// <summary>HS20 Needle Threshold Setting</summary>
        public const String PPC_HS20__NEEDLETHRESHOLD_SETTING = "HS20$NdlThSet";

        // HS10
        /// <summary>HS10 Serial No</summary>
        public const String PPC_HS10_SERIAL_NO = "HS10$serial_no";

        /// <summary>HS10 Rom Version</summary>
        public const String PPC_HS10_ROM_VERSION = "HS10$rom_version";

        /// <summary>HS10 Unit ID</summary>
        public const String PPC_HS10_UNIT_ID = "HS10$unit_id";

        /// <summary>HS10 Sample Loop</summary>
        public const String PPC_HS10_SAMPLELOOP = "HS10$SplL";

        /// <summary>HS10 Vial Press Port</summary>
        public const String PPC_HS10_VIALPRESSPORT = "HS10$VialPrP";

        /// <summary>HS10 Switching Valve Threshold</summary>
        public const String PPC_HS10_SWITCHINGVALVETHRESHOLD = "HS10$SwVlvTh";

        /// <summary>HS10 Needle Threshold</summary>
        public const String PPC_HS10_NEEDLETHRESHOLD = "HS10$NeedleTh";

        /// <summary>HS10 Loop Threshold</summary>
        public const String PPC_HS10_LOOPTHRESHOLD = "HS10$LoopTh";



        // ULTRA HS
        // Serial COMポート番号
        /// <summary>HSRS Port 通信先COMポート動的変更用</summary>
        public const String PPC_HS__RS_PORT = "HS$rs_port";
        /// <summary> Device ID</summary>
        public const String PPC_HS__device_id = "HS$device_id";
        /// <summary> Rom Version</summary>
        public const String PPC_HS__rom_version = "HS$rom_version";
        /// <summary> Serial No</summary>
        public const String PPC_HS__serial_no = "HS$serial_no";
        /// <summary> Unit ID</summary>
        public const String PPC_HS__unit_id = "HS$unit_id";
        /// <summary> HS name.</summary>
        public const String PPC_HS__HSName = "HS$HSName";
        /// <summary> Mode Progr</summary>
        public const String PPC_HS__HSModeProgr = "HS$HSModeProgr";
        /// <summary> Mode MHE</summary>
        public const String PPC_HS__HSModeMHE = "HS$HSModeMHE";
        /// <summary> Recycle</summary>
        public const String PPC_HS__HSRecycle = "HS$HSRecycle";
        /// <summary> Time Event</summary>
        public const String PPC_HS__HSTimeEvent = "HS$HSTimeEvent";
        /// <summary> High Pressure</summary>
        public const String PPC_HS__HSHighPressure = "HS$HSHighPressure";
        /// <summary> Backflush</summary>
        public const String PPC_HS__HSBackflush = "HS$HSBackflush";
        /// <summary> Sample Shaker</summary>
        public const String PPC_HS__HSSampleShaker = "HS$HSSampleShaker";
        /// <summary> Cryo Focus</summary>
        public const String PPC_HS__HSCryofocus = "HS$HSCryofocus";
        /// <summary> RS232</summary>
        public const String PPC_HS__HSRS232 = "HS$HSRS232";
        /// <summary> Serial</summary>
        public const String PPC_HS__HSSerial = "HS$HSSerial";
        /// <summary> IEE</summary>
        public const String PPC_HS__HSIEE = "HS$HSIEE";
        /// <summary> BCD</summary>
        public const String PPC_HS__HSBCD = "HS$HSBCD";
        /// <summary> Sentro</summary>
        public const String PPC_HS__HSSentro = "HS$HSSentro";
        /// <summary> High Temp</summary>
        public const String PPC_HS__HSHighTemp = "HS$HSHighTemp";
        /// <summary> Comm Item</summary>
        public const String PPC_HS__HSCommItem = "HS$HSCommItem";
        /// <summary> Comm Baud</summary>
        public const String PPC_HS__HSCommBaud = "HS$HSCommBaud";
        /// <summary> Comm Parity</summary>
        public const String PPC_HS__HSCommParity = "HS$HSCommParity";
        /// <summary> Comm Stop</summary>
        public const String PPC_HS__HSCommStop = "HS$HSCommStop";
        /// <summary> Comm Device</summary>
        public const String PPC_HS__HSCommDevice = "HS$HSCommDevice";
        /// <summary> Comm Multi</summary>
        public const String PPC_HS__HSCommMulti = "HS$HSCommMulti";
        /// <summary> Recycle Mode</summary>
        public const String PPC_HS__HSRecycleMode = "HS$HSRecycleMode";
        /// <summary> Priority Vial</summary>
        public const String PPC_HS__HSPriorityVial = "HS$HSPriorityVial";
        /// <summary> Column Flow</summary>
        public const String PPC_HS__HSColumnFlow = "HS$HSColumnFlow";
        /// <summary> Water Trap</summary>
        public const String PPC_HS__HSWaterTrap = "HS$HSWaterTrap";
        /// <summary> Vial Num Max</summary>
        public const String PPC_HS__HSVialNumMax = "HS$HSVialNumMax";
        #endregion

        #region GCプログラム操作
        #region 付加流路_付加ヒーター温度プログラム

        /// <summary>初期温度</summary>
        public const String PPM_ADDITIONAL_ADD_HEATER_TEMP_PROG_INITTEMP = "AddHeatPgIniTemp";

        /// <summary>ステップ数</summary>
        public const String PPM_ADDITIONAL_ADD_HEATER_TEMP_PROG_STEPCNT = "AddHeatPgCnt";

        /// <summary>付加流路_付加ヒーター温度プログラム</summary>
        public const String PPM_PRG_ADDITIONAL_ADD_HEATER_TEMP_PROG = "AddHeatPg";

        /// <summary>初期時間</summary>
        public const String PPM_ADDITIONAL_ADD_HEATER_TEMP_PROG_INITTIME = "AddHeatPgIniTim";

        #endregion
        #region 付加流路_付加流路-圧力プログラム

        /// <summary>初期圧</summary>
        public const String PPM_ADDITIONAL_ADD_FLOW_PRESS_PROG_INITPRESS = "AddFlPrsPgIniPrs";

        /// <summary>初期時間</summary>
        public const String PPM_ADDITIONAL_ADD_FLOW_PRESS_PROG_INITTIME = "AddFlPrsPgIniTim";

        /// <summary>付加流路_付加流路-圧力プログラム</summary>
        public const String PPM_PRG_ADDITIONAL_ADD_FLOW_PRESS_PROG = "AddFlPrsPg";

        /// <summary>ステップ数</summary>
        public const String PPM_ADDITIONAL_ADD_FLOW_PRESS_PROG_STEPCNT = "AddFlPrsPgCnt";

        #endregion
        #region プログラム共通項目

        //	PARTS	NAME	NOTES
        //2		INJ		 
        //3		COL	クロマトカラム	
        //4		DET	 
        //5		HTR	補助ヒーター	
        //6		ADD	付加流路	
        //7		PRE	Preconditioning
        //8		TIM	Time Event	
        //9		AFT	AFT	PRG_AFT	PrgAFT	
        //21		AOC	AOC	PRG_AOC	DevAOC	

        //2	Injection	 
        //3	Column		 
        //4	Detector		 
        //5	AuxHeater		 
        //6	Additional		 
        //7	Preconditioning		 
        //8	Time Event			
        //9	AFT			

        //各プログラム項目名を定義する 

        //温度プログラム

        /// <summary>昇温速度</summary>
        public const String PPM_PRGITEM_TEMPPROG_RATE = "Rate";

        /// <summary>目的値</summary>
        public const String PPM_PRGITEM_TEMPPROG_FINALTEMP = "FVal";

        /// <summary>保持時間</summary>
        public const String PPM_PRGITEM_TEMPPROG_HOLDTIM = "HTim";

        //圧力プログラム

        /// <summary>昇圧速度</summary>
        public const String PPM_PRGITEM_PRESSPROG_RATE = "Rate";

        /// <summary>目的値</summary>
        public const String PPM_PRGITEM_PRESSPROG_FINALPRESS = "FVal";

        /// <summary>保持時間</summary>
        public const String PPM_PRGITEM_PRESSPROG_HOLDTIME = "HTim";

        //流量プログラム

        /// <summary>昇流速度</summary>
        public const String PPM_PRGITEM_FLOWPROG_RATE = "Rate";

        /// <summary>目的値</summary>
        public const String PPM_PRGITEM_FLOWPROG_FINALFLOW = "FVal";

        /// <summary>保持時間</summary>
        public const String PPM_PRGITEM_FLOWPROG_HOLDTIME = "HTim";

        //オーブンプログラム

        /// <summary>昇温速度</summary>
        public const String PPM_PRGITEM_OVENPROG_RATE = "Rate";

        /// <summary>目的値</summary>
        public const String PPM_PRGITEM_OVENPROG = "FVal";

        /// <summary>保持時間</summary>
        public const String PPM_PRGITEM_OVENPROG_HOLDTIME = "HTim";

        //	Linear Velocity Prog.	 
        //	Rate	 
        //	Final Flow	 
        //	Hold Time	

        /// <summary>昇流速度</summary>
        public const String PPM_PRGITEM_LINEARVELOCITY_PROG_RATE = "Rate";

        /// <summary>目的値</summary>
        public const String PPM_PRGITEM_LINEARVELOCITY_PROG_FINALFLOW = "FVal";

        /// <summary>保持時間</summary>
        public const String PPM_PRGITEM_LINEARVELOCITY_PROG_HOLDTIME = "HTim";

        // ＜スプリットプログラム＞

        /// <summary>時間</summary>
        public const String PPM_PRGITEM_SPLITPROG_TIME = "Tim";

        /// <summary>スプリット比</summary>
        public const String PPM_PRGITEM_SPLITPROG_SPLITRATIO = "SR";

        //[PreRun (InjectionA-AOC Link)] 
        //[Prerun(Detector1-AOCLink)] 

        /// <summary>プレランプログラムステップ数</summary>
        public const String PPM_PRERUNPROGRAMSTEPS = "PrerunPgCnt";

        /// <summary>プレランプログラム</summary>
        public const String PPM_PRG_PRERUNPROGRAM = "PrerunPg";

        // Time program 

        /// <summary>時間ディバイスプログラムステップ数</summary>
        public const String PPM_TIMEPROGRAMSTEPS = "TimPgCnt";

        /// <summary>時間ディバイスプログラム</summary>
        public const String PPM_PRG_TIMEPROGRAM = "TimPg";

        /// <summary>時間</summary>
        public const String PPM_PRGITEM_DEVICEPROG_TIME = "Tim";

        /// <summary>デバイス</summary>
        public const String PPM_PRGITEM_DEVICEPROG_DEVICE = "Dev";

        /// <summary>イベント</summary>
        public const String PPM_PRGITEM_DEVICEPROG_EVENT = "Ev";

        /// <summary>値</summary>
        public const String PPM_PRGITEM_DEVICEPROG_VALUE = "Val";
        #endregion
        #region AFT_AFTプログラム

        /// <summary>AFTプログラムステップ数</summary>
        public const String PPM_AFT_SWITCHINGPROGRAMSTEPS = "SwitchPgCnt";

        /// <summary>AFTプログラム</summary>
        public const String PPM_AFT_SWITCHINGPROGRAM = "SwitchPg";

        #endregion
        #region OVEN_オーブン

        /// <summary>平衡時間</summary>
        public const String PPM_OVEN_EQUILIBRATIONTIME = "EqTim";

        /// <summary>クライオオーブン</summary>
        public const String PPM_OVEN_CRG = "OvCrg";

        /// <summary>オーブンプログラム</summary>
        public const String PPM_PRG_OVEN_OVEN_TEMP_PROG = "OvTempPg";

        /// <summary>オーブンプログラムステップ数</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_STEPCNT = "OvTempPgCnt";

        /// <summary>オーブンプログラム_初期温度</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_INITTEMP = "OvTempPgIniTemp";

        /// <summary>オーブンプログラム_初期時間</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_INITTIME = "OvTempPgIniTim";

        /// <summary>冷却速度</summary>
        public const String PPM_OVEN_COOLINGRATE = "OvCoolRate";

        #endregion
        #region AOC_AOC

        /// <summary>注入容量</summary>
        public const String PPM_AOC_INJVOLUME = "InjVol";

        /// <summary>注入前バイアルも洗浄</summary>
        public const String PPM_AOC_RINSEWITHPRESOLVENT = "RinsePresol";

        /// <summary>注入後バイアル洗浄</summary>
        public const String PPM_AOC_RINSEWITHSOLVENT = "RinseSol";

        /// <summary>バイアル洗浄</summary>
        public const String PPM_AOC_RINSEWITHSAMPLE = "RinseSamp";

        /// <summary>ピストン吸引速度</summary>
        public const String PPM_AOC_PLUNGERSUCTIONSPEED = "PlunSucSp";

        /// <summary>注入前粘性補正</summary>
        public const String PPM_AOC_VISCOSITYCOMPTIME = "ViscCpTim";

        /// <summary>ピストン注入速度</summary>
        public const String PPM_AOC_PLUNGERINJSPEED = "PlunInjSp";

        /// <summary>シリンジ注入速度</summary>
        public const String PPM_AOC_SYRINGEINJSPEED = "SyrInjSp";

        /// <summary>注入モード</summary>
        public const String PPM_AOC_INJMODE = "InjMode";

        /// <summary>マルチ注入回数</summary>
        public const String PPM_AOC_MULTIINJCOUNTS = "MulInjCnt";

        /// <summary>溶媒注入用回数</summary>
        public const String PPM_AOC_PUMPINGTIMES = "PumpTims";

        //機種特有項目
        /// <summary>注入後固定保持時間</summary>
        public const String PPM_AOC_INJPORTDWELLTIME = "DwellTim";
        //追加項目
        /// <summary>注入終了時エアギャプ</summary>
        public const String PPM_AOC_TERMINALAIRGAP = "TermAG";
        /// <summary>ピストン洗浄速度</summary>
        public const string PPM_AOC_PLUNGERWASHINGSPEED = "PlunWaSp";
        /// <summary>洗浄量</summary>
        public const string PPM_AOC_WASHINGVOLUME = "WaVol";
        /// <summary>シリンジ吸引位置</summary>
        public const String PPM_AOC_SYRINGESUCTIONPOS = "SyrSucPos";
        /// <summary>シリンジ注入位置</summary>
        public const String PPM_AOC_SYRINGEINJECTIONPOS = "SyrInjPos";
        /// <summary>３溶媒バイアル使用</summary>
        public const string PPM_AOC_USE3SOLVENTVIAL = "Use3SolV";
        /// <summary>溶媒選択</summary>
        public const String PPM_AOC_SOLVENTSELECTION = "SolSel";
        //機種特有項目
        /// <summary>溶媒洗浄方式</summary>
        public const String PPM_AOC_SOLVENTFLUSHMODE = "SolFlshMd";
        #endregion
        #region HS20プログラム操作 ※機種固有なのでPP分散しない

        /// <summary>GC Mode</summary>
        public const String PPM_HS20_SYSTE_MODE = "S$Md";

        /// <summary>オーブン温度 off/30-280</summary>
        public const String PPM_HS20_METHOD_OVENTEMP = "M$OvT";

        /// <summary>バルブ温度 30-200</summary>
        public const String PPM_HS20_METHOD_VALVETEMP = "M$ValT";

        /// <summary>移送ライン温度 30-200</summary>
        public const String PPM_HS20_METHOD_TRANSFERTEMP = "M$TrfT";

        /// <summary>トラップ冷却温度 -20-100</summary>
        public const String PPM_HS20_METHOD_TRAPCOOLTEMP = "M$TrapCT";

        /// <summary>トラップ加熱温度 30-200</summary>
        public const String PPM_HS20_METHOD_TRAPHEATTEMP = "M$TrapHT";

        /// <summary>トラップ待機温度 30-100</summary>
        public const String PPM_HS20_METHOD_TRAPWAITTEMP = "M$TrapWT";

        /// <summary>サンプル撹拌 ON/OFF</summary>
        public const String PPM_HS20_METHOD_AGITATION = "M$Agi";

        /// <summary>MHE時間 0-30</summary>
        public const String PPM_HS20_METHOD_MHI = "M$MHI";

        /// <summary>バイアル加熱時間 0-999</summary>
        public const String PPM_HS20_METHOD_EQUILIBTIME = "M$EQTim";

        /// <summary>バイアル圧入時間 0-999</summary>
        public const String PPM_HS20_METHOD_PRESSTIME = "M$PrTim";

        /// <summary>バイアル圧入平衡時間 0-999</summary>
        public const String PPM_HS20_METHOD_PRESSEQUILIBTIME = "M$PrEQTim";

        /// <summary>バイアル放圧時間 0-999</summary>
        public const String PPM_HS20_METHOD_VENTTIME = "M$VtTim";

        /// <summary>バイアル放圧平衡時間 0-999</summary>
        public const String PPM_HS20_METHOD_VENTEQUILIBTIME = "M$VtEQTim";

        /// <summary>ニードルパージ時間 off/0-99</summary>
        public const String PPM_HS20_METHOD_DRYPURGETIME = "M$DrPgTim";

        /// <summary>サンプル注入時間 3-120</summary>
        public const String PPM_HS20_METHOD_INJECTTIME = "M$IjTim";

        /// <summary>洗浄待機時間 0-99</summary>
        public const String PPM_HS20_METHOD_NEEDLEFLUSHTIME = "M$NdlFlsTim";

        /// <summary>測定間隔時間</summary>
        public const String PPM_HS20_METHOD_GCCYCTIME = "M$GCCycTim";

        /// <summary>GCレディを待つ</summary>
        public const String PPM_HS20_METHOD_GCREADY = "MD$GCRdy";

        /// <summary>システムレディを待つ</summary>
        public const String PPM_HS20_METHOD_SYSREADY = "MD$SysRdy";

        /// <summary>トラップ冷却温度を待つ</summary>
        public const String PPM_HS20_METHOD_TRAPREADY = "MD$TrpRdy";

        /// <summary>GCレディの延長時間</summary>
        public const String PPM_HS20_METHOD_GCREADYEXTEND = "MD$GRdyExTim";

        /// <summary>システムレディの延長時間</summary>
        public const String PPM_HS20_METHOD_SYSREADYEXTEND = "MD$SRdyExTim";

        /// <summary>トラップレディの延長時間</summary>
        public const String PPM_HS20_METHOD_TRAPREADYEXTEND = "MD$TRdyExTim";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_HSMODE = "MD$HSMd";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_PROGR = "MD$Prgr";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_PROGROVEN = "MD$PrgrOvn";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_PROGREQUILIB = "MD$PrgrEQTim";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_NEEDLECLOG = "MD$NdlClg";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_PRESSPROFILE = "MD$PrsProf";

        /// <summary>AUTOメソッドで使用している</summary>
        public const String PPM_HS20_METHOD_SKIP = "MD$Skp";

        /// <summary>No.7環境標準法には対応していないバイアルを使用している</summary>
        public const String PPM_HS20_METHOD_NOVIALONTRAY = "MD$NVial";

        /// <summary>バーコードリーダーを使用する</summary>
        public const String PPM_HS20_METHOD_USE_BCR = "MD$UseBCR";

        /// <summary>バーコードエラー</summary>
        public const String PPM_HS20_METHOD_ERR_BCR = "MD$ErrBCR";
        #endregion
        #region TMHSプログラム操作 ※機種固有なのでPP分散しない

        /// <summary>GCモード ON/OFF</summary>
        public const string PPM_TMHS_SYSTE_HSMODE = "S$HSMd";

        /// <summary>モード インジェクション/バリアブルパルス/パルス</summary>
        public const string PPM_TMHS_SYSTE_INJMODE = "S$InjMd";

        /// <summary>インジェクション時間 0.2-120</summary>
        public const string PPM_TMHS_METHOD_INJTIME = "M$InjTim";

        /// <summary>インジェクション容量 200-2000</summary>
        public const string PPM_TMHS_METHOD_INJVOLUME = "M$InjVol";

        /// <summary>移送フロー 27-114</summary>
        public const string PPM_TMHS_METHOD_TRANSFERFLOW = "M$TrnsfrFl";

        /// <summary>環境条件選択 標準/厳しい1/厳しい2</summary>
        public const string PPM_TMHS_SYSTEM_TEMPZONE = "S$TempZn";

        /// <summary>オーブン温度 off/30-280</summary>
        public const string PPM_TMHS_METHOD_OVEN = "M$Ov";

        /// <summary>ニードル温度 30-200</summary>
        public const string PPM_TMHS_METHOD_NEEDLE = "M$Ndl";

        /// <summary>移送ライン温度off/30-200</summary>
        public const string PPM_TMHS_METHOD_TRANSFER = "M$Trnsfr";

        /// <summary>バイアル放圧パージ ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_VIALVENTING = "S$VialVt";

        /// <summary>サンプルシェイカー ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_USESAMPLESHAKER = "S$UseSampShkr";

        /// <summary>ウォータートラップ ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_USEWATERTRAP = "S$UseWtrTrp";

        /// <summary>温度安定時間 0-180</summary>
        public const string PPM_TMHS_METHOD_THERMOTIME = "M$ThrmTim";

        /// <summary>バイアル加圧時間 0.01-2.00</summary>
        public const string PPM_TMHS_METHOD_PRESSURTIME = "M$PrsTim";

        /// <summary>ニードルパージ時間 0-20</summary>
        public const string PPM_TMHS_METHOD_WITHDRAWLTIME = "M$WtdrwTim";

        /// <summary>インジェクションサイクル時間 0-250</summary>
        public const string PPM_TMHS_METHOD_GCTIME = "M$GCTim";

        /// <summary>HSキャリアガス圧値 200-350kPa</summary>
        public const string PPM_TMHS_METHOD_HSCARRIERGASPRESS = "M$HSCarGasPrs";

        /// <summary>インジェクションパルスを行う ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_USEHIGHPRESSURE = "S$UseHiPrs";

        /// <summary>インジェクションパルス圧値 off/300-350kPa</summary>
        public const string PPM_TMHS_METHOD_INJECTIONPRESS = "M$InjPrs";

        /// <summary>クライオフォーカス ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_USECRYOFOCUS = "S$UseCryo";

        /// <summary>クライオフォーカス前時間 0.0-10.0</summary>
        public const string PPM_TMHS_METHOD_PRECRYOFOCUSTIME = "M$PreCryoTim";

        /// <summary>クライオフォーカス後時間 0.0-10.0</summary>
        public const string PPM_TMHS_METHOD_POSTCRYOFOCUSTIME = "M$PostCryoTim";

        /// <summary>クライオフォーカス温度 off/ -50-0</summary>
        public const string PPM_TMHS_METHOD_CRYOFOCUSTEMP = "M$CryoTemp";

        /// <summary>バックフラッシュを行う ON/OFF</summary>
        public const string PPM_TMHS_SYSTEM_USEBACKFLUSH = "S$UseBkFlsh";

        /// <summary>バックフラッシュ時間 1.00-30.00</summary>
        public const string PPM_TMHS_METHOD_BACKFLUSHONTIME = "M$BkFlshOnTim";

        /// <summary>バックフラッシュ復帰時間 0.02-30.00</summary>
        public const string PPM_TMHS_METHOD_BACKFLUSHOFFTIME = "M$BkFlshOffTim";

        /// <summary>バックフラッシュ圧力 off/300-350kPa</summary>
        public const string PPM_TMHS_METHOD_BACKFLUSHPRESS = "M$BkFlshPrs";
        #endregion
        #region HS10プログラム操作　※機種固有なのでPP分散しない

        // HS10 Method(Hidden and public)

        /// <summary>オーブン温度 off/30-280</summary>
        public const String PPM_HS10_METHOD_OVENTEMP = "M10$OvT";

        /// <summary>サンプル温度 off/30-200</summary>
        public const String PPM_HS10_METHOD_SAMPLETEMP = "M10$SplT";

        /// <summary>移送ライン温度 30-200</summary>
        public const String PPM_HS10_METHOD_TRANSFERTEMP = "M10$TrfT";

        /// <summary>バイアル加圧圧力 off/100-180kPa</summary>
        public const String PPM_HS10_METHOD_VIALPRESSURE = "M10$PressGP";

        /// <summary>ループ圧力 off/100-180kPa</summary>
        public const String PPM_HS10_METHOD_LOADPRESSURE = "M10$LoadP";

        /// <summary>撹拌動作 ON/OFF</summary>
        public const String PPM_HS10_METHOD_AGITATION = "M10$Agi";

        /// <summary>撹拌時間 0-999</summary>
        public const String PPM_HS10_METHOD_AGITTIME = "M10$AgTim";

        /// <summary>撹拌平衡時間 0-999</summary>
        public const String PPM_HS10_METHOD_AGITEQUILIBTIME = "M10$AgEQTim";

        /// <summary>平衡時間 0-999</summary>
        public const String PPM_HS10_METHOD_EQUILIBTIME = "M10$EQTim";

        /// <summary>バイアル加圧時間 0-999</summary>
        public const String PPM_HS10_METHOD_PRESSTIME = "M10$PrTim";

        /// <summary>バイアル加圧平衡時間 0-999</summary>
        public const String PPM_HS10_METHOD_PRESSEQUILIBTIME = "M10$PrEQTim";

        /// <summary>ループ加圧時間 0-999</summary>
        public const String PPM_HS10_METHOD_LOADTIME = "M10$LdTim";

        /// <summary>ループ加圧平衡時間 0.0-99.9</summary>
        public const String PPM_HS10_METHOD_LOADEQUILIBTIME = "M10$LdEQTim";

        /// <summary>サンプルループ注入時間 0.0-99.9</summary>
        public const String PPM_HS10_METHOD_INJECTTIME = "M10$IjTim";

        /// <summary>測定間隔時間 off/1-259</summary>
        public const String PPM_HS10_METHOD_GCCYCTIME = "M10$GCCycTim";

        /// <summary>システム動作が終了する前にGCレディを待つ ON/OFF</summary>
        public const String PPM_HS10_METDET_SYSREADY = "MD10$SysRdy";

        /// <summary>次バイアル分析を開始する前にGCレディを待つ ON/OFF</summary>
        public const String PPM_HS10_METDET_GCREADY = "MD10$GCRdy";

        /// <summary>GCレディの延長時間 0-999</summary>
        public const String PPM_HS10_METDET_GCREADYEXTEND = "MD10$GCRdyEx";

        /// <summary>X Factor計算を有効にする ON/OFF</summary>
        public const String PPM_HS10_METDET_MHE = "MD10$MHE";

        /// <summary>No.7環境標準法には対応していないバイアルを使用している ON/OFF</summary>
        public const String PPM_HS10_METDET_NOVIALONTRAY = "MD10$NVial";
        #endregion
        #region 一般リソース操作 ※機種固有なのでPP分散しない

        /// <summary>装着ヒーターユニットレディ監視</summary>
        public const String PPM_GENERAL_READY_CHECK_HEATUNIT_n = "RdyChkHeatU#";
        /// <summary>装着ヒーターユニットレディ監視MIN</summary>
        public const int PPM_GENERAL_READY_CHECK_HEATUNIT_MIN = 1;
        /// <summary>装着ヒーターユニットレディ監視 MAX</summary>
        public const int PPM_GENERAL_READY_CHECK_HEATUNIT_MAX_Z = 9;

        /// <summary>装着検出器FTDレディ監視</summary>
        public const String PPM_GENERAL_READY_CHECK_DETECTORFTD_n = "RdyChkDetFtd#";
        /// <summary>装着検出器FTDレディ監視MIN</summary>
        public const int PPM_GENERAL_READY_CHECK_DETECTORFTD_MIN = 1;
        /// <summary>装着検出器FTDレディ監視 MAX</summary>
        public const int PPM_GENERAL_READY_CHECK_DETECTORFTD_MAX = 4;

        /// <summary>装着検出器ベースラインドリフト</summary>
        public const String PPM_GENERAL_READY_CHECK_BASELINEDRIFT_n = "RdyChkBlDrift#";
        /// <summary>装着検出器ベースラインドリフトMIN</summary>
        public const int PPM_GENERAL_READY_CHECK_BASELINEDRIFT_MIN = 1;
        /// <summary>装着検出器ベースラインドリフトMAX</summary>
        public const int PPM_GENERAL_READY_CHECK_BASELINEDRIFT_MAX = 4;

        /// <summary>装着注入ポート流路</summary>
        public const String PPM_GENERAL_READY_CHECK_INJECTIONFLOW_n = "RdyChkInjFl#";
        /// <summary>装着注入ポート流路MIN</summary>
        public const int PPM_GENERAL_READY_CHECK_INJECTIONFLOW_MIN = 1;
        /// <summary>装着注入ポート流路MAX</summary>
        public const int PPM_GENERAL_READY_CHECK_INJECTIONFLOW_MAX_Z = 8;

        /// <summary>装着APC流路レディ監視</summary>
        public const String PPM_GENERAL_READY_CHECK_APCFLOW_n = "RdyChkApcFl#";
        /// <summary>装着APC流路レディ監視MIN</summary>
        public const int PPM_GENERAL_READY_CHECK_APCFLOW_MIN = 1;
        /// <summary>装着APC流路レディ監視MAX</summary>
        public const int PPM_GENERAL_READY_CHECK_APCFLOW_MAX = 18;

        /// <summary>装着検出器APC流路レディ監視</summary>
        public const String PPM_GENERAL_READY_CHECK_DETECTORAPCFLOW_n = "RdyChkDetApcFl#";
        /// <summary>装着検出器APC流路レディ監視MIN</summary>
        public const int PPM_GENERAL_READY_CHECK_DETECTORAPCFLOW_MIN = 1;
        /// <summary>装着検出器APC流路レディ監視MAX</summary>
        public const int PPM_GENERAL_READY_CHECK_DETECTORAPCFLOW_MAX = 12;

        /// <summary>外部信号レディ受信待ち</summary>
        public const String PPM_GENERAL_READY_CHECK_EXTERNALWAIT = "RdyChkExtWait";

        /// <summary>レディ後にゼロ点合わせを行う</summary>
        public const String PPM_GENERAL_AUTO_ZERO_AFTER_READY = "Auto0AfterRdy";

        /// <summary> フレームアイオナイセーションを、スタートアップ時に点火する </summary>
        public const String PPM_GENERAL_AUTO_FLAME_ON = "AutoFlmOn";

        /// <summary>フレームアイオナイセーションを、オートオフ時に消火する</summary>
        public const String PPM_GENERAL_AUTO_FLAME_OFF = "AutoFlmOff";

        /// <summary>アナリシス中にフレームアウトが発生した場合、自動でリアイグニッションを実行する</summary>
        public const String PPM_GENERAL_REIGNITE = "Reignite";

        //RET.5.5 The function of analysis overlap

        /// <summary>分析オーバーラップ</summary>
        public const String PPM_GENERAL_AUTOSAMPLER_OVERLAP = "AOCOv";

        /// <summary>オーバーラップ方式</summary>
        public const String PPM_GENERAL_AUTOSAMPLER_OVERLAPTYPE = "AOCOvTp";

        /// <summary>オーバーラップ時間</summary>
        public const String PPM_GENERAL_AUTOSAMPLER_OVERLAPTIME = "AOCOvTim";

        #endregion
        #region 検出器編集

        /// <summary>検出器温度</summary>
        public const String PPM_DET_TEMPERATURE = "DetTemp";

        /// <summary>プレヒーター温度</summary>
        public const String PPM_DET_PREHEATERTEMP = "PreHeatTemp";

        /// <summary>電流</summary>
        public const String PPM_DET_CURRENT = "Current";

        /// <summary>電圧</summary>
        public const String PPM_DET_VOLTAGE = "Voltage";

        /// <summary>ＦＴＤモード</summary>
        public const String PPM_DET_FTDMODE = "FTDMd";

        /// <summary>カラム系一定</summary>
        public const String PPM_DET_COL_MAKEUP_FLOWSTEADY = "ColMkupFlSteady";

        /// <summary>メイクアップ流量プログラム</summary>
        public const String PPM_PRG_DET_MAKEUP_FLOW_PROG = "MkupFlPg";

        /// <summary>メイクアップ流量プログラムステップ数</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_STEPCNT = "MkupFlPgCnt";

        /// <summary>メイクアップ流量プログラム初期流量</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_INITFLOW = "MkupFlPgIniFl";

        /// <summary>メイクアップ流量プログラム初期時間</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_INITTIME = "MkupFlPgIniTim";

        /// <summary>検出器のＨ２流量プログラム</summary>
        public const String PPM_PRG_DET_H2_FLOW_PROG = "H2FlPg";

        /// <summary>Ｈ２流量プログラムステップ数</summary>
        public const String PPM_DET_H2_FLOW_PROG_STEPCNT = "H2FlPgCnt";

        /// <summary>Ｈ２流量プログラム初期流量</summary>
        public const String PPM_DET_H2_FLOW_PROG_INITFLOW = "H2FlPgIniFl";

        /// <summary>Ｈ２流量プログラム初期時間</summary>
        public const String PPM_DET_H2_FLOW_PROG_INITTIME = "H2FlPgIniTim";

        /// <summary>検出器の空気流量プログラム</summary>
        public const String PPM_PRG_DET_AIR_FLOW_PROG = "AirFlPg";

        /// <summary>空気流量プログラムステップ数</summary>
        public const String PPM_DET_AIR_FLOW_PROG_STEPCNT = "AirFlPgCnt";

        /// <summary>空気流量プログラム初期流量</summary>
        public const String PPM_DET_AIR_FLOW_PROG_INITFLOW = "AirFlPgIniFl";

        /// <summary>空気流量プログラム初期時間</summary>
        public const String PPM_DET_AIR_FLOW_PROG_INITTIME = "AirFlPgIniTim";

        /// <summary>AD取り込み</summary>
        public const String PPM_DET_ACQUIREMODE = "AcqMd";

        /// <summary>サンプリングレート(Hz)</summary>
        public const String PPM_DET_SAMPLINGRATE = "SampRate";

        /// <summary>データ収集時間(min)</summary>
        public const String PPM_DET_ACQUIRETIME = "AcqTim";

        /// <summary>データ収集開始遅延時間(min)</summary>
        public const String PPM_DET_DELAYTIME = "DelayTim";

        /// <summary>検出器番号</summary>
        public const String PPM_DET_SUBTRACTDETECTOR = "SubtDet";

        /// <summary>極性</summary>
        public const String PPM_DET_POLARITY = "DET$Polarity";

        /// <summary>範囲</summary>
        public const String PPM_DET_RANGE = "Range";

        //Acupack温度設定追加（暫定） ここから
        // AcuPackのみ使用する

        /// <summary>補助ヒーター温度(1-2)</summary>
        public const String PPM_DET_AUXHEATERTEMP_n = "AuxHeatTemp#";
        /// <summary>補助ヒーター温度MIN</summary>
        public const int PPM_DET_AUXHEATERTEMP_MIN = 1;
        /// <summary>補助ヒーター温度 MAX</summary>
        public const int PPM_DET_AUXHEATERTEMP_MAX = 2;
        //Acupack温度設定追加（暫定） ここまで


        /// <summary>検出器のメイクアッププログラム</summary>
        public const String PPM_PRG_DET_MAKEUP_PRESS_PROG = "MkupPrsPg";

        /// <summary>メイクアッププログラムステップ数</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_STEPCNT = "MkupPrsPgCnt";

        /// <summary>検出器の初期メイクアップ圧</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_INITPRESS = "MkupPrsPgIniPrs";

        /// <summary>検出器のメイクアップ圧初期時間</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_INITTIME = "MkupPrsPgIniTim";

        /// <summary>検出器のＨ２圧プログラム</summary>
        public const String PPM_PRG_DET_H2_PRESS_PROG = "H2PrsPg";

        /// <summary>Ｈ２圧プログラムステップ数</summary>
        public const String PPM_DET_H2_PRESS_PROG_STEPCNT = "H2PrsPgCnt";

        /// <summary>検出器のＨ２初期圧</summary>
        public const String PPM_DET_H2_PRESS_PROG_INITPRESS = "H2PrsPgIniPrs";

        /// <summary>検出器のＨ２圧初期時間</summary>
        public const String PPM_DET_H2_PRESS_PROG_INITTIME = "H2PrsPgIniTim";

        /// <summary>検出器の空気圧プログラム</summary>
        public const String PPM_PRG_DET_AIR_PRESS_PROG = "AirPrsPg";

        /// <summary>空気圧プログラムステップ数</summary>
        public const String PPM_DET_AIR_PRESS_PROG_STEPCNT = "AirPrsPgCnt";

        /// <summary>検出器の初期空気圧</summary>
        public const String PPM_DET_AIR_PRESS_PROG_INITPRESS = "AirPrsPgIniPrs";

        /// <summary>検出器の空気圧初期時間</summary>
        public const String PPM_DET_AIR_PRESS_PROG_INITTIME = "AirPrsPgIniTim";

        /// <summary>参照側メイクアップ流量</summary>
        public const String PPM_DET_MAKEUPFLOWR = "RMkupFl";

        /// <summary>参照側Ｈ２流量</summary>
        public const String PPM_DET_H2FLOWR = "RH2Fl";

        /// <summary>参照側空気流量</summary>
        public const String PPM_DET_AIRFLOWR = "RAirFl";
        //※参照側Ｈ２のみ検出器１の「Ｈ２流量」を参照する事になる様です。
        //（定義通知で）

        // TCD-μE/FTD の場合
        /// <summary>参照流量プログラム</summary>
        public const String PPM_PRG_DET_REF_FLOW_PROG = "RefFlPg";

        /// <summary>参照流量プログラムステップ数</summary>
        public const String PPM_DET_REF_FLOW_PROG_STEPCNT = "RefFlPgCnt";

        /// <summary>参照流量プログラム初期流量</summary>
        public const String PPM_DET_REF_FLOW_PROG_INITFLOW = "RefFlPgIniFl";

        /// <summary>参照流量プログラム初期時間</summary>
        public const String PPM_DET_REF_FLOW_PROG_INITTIME = "RefFlPgIniTim";
        #endregion
        #region 注入口編集

        /// <summary>温度</summary>
        public const String PPM_INJ_PRETEMP = "PreTemp";

        /// <summary>スプリットモード</summary>
        public const String PPM_INJ_SPLITMODE = "SplMd";

        /// <summary>スプリットレス・パルス，バリアブルパルス，パルスレス</summary>
        public const String PPM_INJ_SAMPLINGTIME = "SmpTim";

        /// <summary>フロー制御モード　カラム系一定流量</summary>
        public const String PPM_INJ_FLOWCONTROLMODE = "FlCntlMd";

        /// <summary>カラム系流量</summary>
        public const String PPM_INJ_COLUMNFLOW = "ColFl";

        /// <summary>平均線速度</summary>
        public const String PPM_INJ_LINEARVELOCITY = "LinearV";

        /// <summary>スプリット比</summary>
        public const String PPM_INJ_SPLITRATIO = "SplRatio";

        /// <summary>注入口 cryo</summary>
        public const String PPM_INJ_CRG = "InjCrg";

        /// <summary>高圧注入</summary>
        public const String PPM_INJ_HIGH_PRESSURE_MODE = "HiPrsMd";

        /// <summary>高圧注入圧力</summary>
        public const String PPM_INJ_HIGH_PRESSURE_PRESS = "HiPrsPrs";

        /// <summary>高圧注入終了時間</summary>
        public const String PPM_INJ_HIGH_PRESSURE_TIME = "HiPrsTim";

        /// <summary>PCGモード</summary>
        public const String PPM_INJ_CARRIER_GAS_SAVE_MODE = "CarGasSvMd";

        /// <summary>PCGスプリット比</summary>
        public const String PPM_INJ_CARRIER_GAS_SAVE_SPLITRATIO = "CarGasSvSR";

        /// <summary>PCGスタート時間</summary>
        public const String PPM_INJ_CARRIER_GAS_SAVE_TIME = "CarGasSvTim";

        //PCGモード時の注入口圧力固定モード
        //Injection A-->Temperature-->Valve type-->SOLID(within room)or Liquid(with in room)
        /// <summary>スプリッター固定モード</summary>
        public const String PPM_INJ_SPLITTER_FIX_MODE = "SplFixMd";

        /// <summary>スプリッター固定時間</summary>
        public const String PPM_INJ_SPLITTER_FIX_TIME = "SplFixTim";

        /// <summary>ファンモード</summary>
        public const String PPM_INJ_FANMODE = "FanMd";

        /// <summary>ファン動作温度</summary>
        public const String PPM_INJ_FANTEMP = "FanTemp";

        /// <summary>注入ライン逆洗</summary>
        public const String PPM_INJ_BACKFLUSHMODE = "BkFlushMd";

        /// <summary>バルブ切換時間</summary>
        public const String PPM_INJ_SWITCHINGTIME = "InjSwitchTim";

        /// <summary>逆洗開始時間</summary>
        public const String PPM_INJ_BACKFLUSHSTARTTIME = "BkFlushTim";

        /// <summary>分析開始温度プログラム</summary>
        public const String PPM_PRG_INJ_INJ_TEMP_PROG = "InjTempPg";

        /// <summary>温度プログラムステップ数</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_STEPCNT = "InjTempPgCnt";

        /// <summary>分析開始温度プログラム 初期温度</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_INITTEMP = "InjTempPgIniTemp";

        /// <summary>分析開始温度プログラム 初期時間</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_INITTIME = "InjTempPgIniTim";

        /// <summary>分析開始カラム系一定流量プログラム</summary>
        public const String PPM_PRG_INJ_INJ_FLOW_PROG = "InjFlPg";

        /// <summary>流量プログラムステップ数</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_STEPCNT = "InjFlPgCnt";

        /// <summary>分析開始カラム系一定流量プログラム 初期流量</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_INITFLOW = "InjFlPgIniFl";

        /// <summary>分析開始カラム系一定流量プログラム 初期時間</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_INITTIME = "InjFlPgIniTim";

        /// <summary>分析開始圧力プログラム</summary>
        public const String PPM_PRG_INJ_INJ_PRESS_PROG = "InjPrsPg";

        /// <summary>圧力プログラムステップ数</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_STEPCNT = "InjPrsPgCnt";

        /// <summary>分析開始圧力プログラム 初期圧力</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_INITPRESS = "InjPrsPgIniPrs";

        /// <summary>分析開始圧力プログラム 初期時間</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_INITTIME = "InjPrsPgIniTim";

        /// <summary>分析開始カラムフロープログラム</summary>
        public const String PPM_PRG_INJ_COLUMNFLOW_PROG = "ColFlPg";

        /// <summary>カラムフロープログラムステップ数</summary>
        public const String PPM_INJ_COLUMNFLOW_PROG_STEPCNT = "ColFlPgCnt";

        /// <summary>分析開始カラムフロープログラム 初期時間</summary>
        public const String PPM_INJ_COLUMNFLOW_PROG_INITTIME = "ColFlPgIniTim";

        /// <summary>分析開始アベレージリニアベロシティプログラム</summary>
        public const String PPM_PRG_INJ_LINEARVELOCITY_PROG = "LinearVPg";

        /// <summary>リニアベロシティプログラムステップ数</summary>
        public const String PPM_INJ_LENEARVELOCITY_PROG_STEPCNT = "LinearVPgCnt";

        /// <summary>分析開始アベレージリニアベロシティプログラム 初期時間</summary>
        public const String PPM_INJ_LENEARVELOCITY_PROG_INITTIME = "LinearVPgIniTim";

        /// <summary>分析開始スプリットパージフロープログラム</summary>
        public const String PPM_PRG_INJ_PURGE_FLOW_PROG = "PurFlPg";

        /// <summary>スプリットパージフロープログラムステップ数</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_STEPCNT = "PurFlPgCnt";

        /// <summary>分析開始スプリットパージフロープログラム 初期流量</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_INITFLOW = "PurFlPgIniFl";

        /// <summary>分析開始スプリットパージフロープログラム 初期時間</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_INITTIME = "PurFlPgIniTim";

        /// <summary>スプリット比プログラム</summary>
        public const String PPM_PRG_INJ_SPLIT_RATIO_PROG = "SplRatioPg";

        /// <summary>スプリット比プログラムステップ数</summary>
        public const String PPM_INJ_SPLIT_RATIO_PROG_STEPCNT = "SplRatioPgCnt";

        /// <summary>スプリットパージ圧力プログラム</summary>
        public const String PPM_PRG_INJ_PURGE_PRESS_PROG = "PurPrsPg";

        /// <summary>スプリットパージ圧力プログラムステップ数</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_STEPCNT = "PurPrsPgCnt";

        /// <summary>スプリットパージ圧力プログラム 初期圧力</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_INITPRESS = "PurPrsPgIniPrs";

        /// <summary>スプリットパージ圧力プログラム 初期時間</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_INITTIME = "PurPrsPgIniTim";

        /// <summary>分析開始参照側カラムフロープログラム</summary>
        public const String PPM_PRG_INJ_INJ_FLOW_PROG_R = "RInjFlPg";

        /// <summary>参照側カラムフロープログラムステップ数</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_STEPCNT = "RInjFlPgCnt";

        /// <summary>分析開始参照側カラムフロープログラム 初期流量</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_INITFLOW = "RInjFlPgIniFl";

        /// <summary>分析開始参照側カラムフロープログラム 初期時間</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_INITTIME = "RInjFlPgIniTim";

        /// <summary>検出器のAFT圧力プログラム</summary>
        public const String PPM_AFT_PRESS_PROG = "AFTPrsPg";

        /// <summary>AFT圧力プログラムステップ数</summary>
        public const String PPM_AFT_PRESS_PROG_STEPCNT = "AFTPrsPgCnt";

        /// <summary>検出器のAFT初期圧力</summary>
        public const String PPM_AFT_PRESS_PROG_INITPRESS = "AFTPrsPgIniPrs";

        /// <summary>検出器のAFT初期時間</summary>
        public const String PPM_AFT_PRESS_PROG_INITTIME = "AFTPrsPgIniTim";

        // 注入口プログラム　ここから（DB35-210サポート）

        /// <summary>分析開始温度プログラム 昇温速度</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_RATE = "InjTempPg$Rate";

        /// <summary>分析開始温度プログラム 目的値</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_FINALTEMP = "InjTempPg$FVal";

        /// <summary>分析開始温度プログラム 保持時間</summary>
        public const String PPM_INJ_INJ_TEMP_PROG_HOLDTIME = "InjTempPg$HTim";

        /// <summary>分析開始カラム系一定流量プログラム 昇流速度</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_RATE = "InjFlPg$Rate";

        /// <summary>分析開始カラム系一定流量プログラム 目的値</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_FINALFLOW = "InjFlPg$FVal";

        /// <summary>分析開始カラム系一定流量プログラム 保持時間</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_HOLDTIME = "InjFlPg$HTim";

        /// <summary>分析開始圧力プログラム 昇圧速度</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_RATE = "InjPrsPg$Rate";

        /// <summary>分析開始圧力プログラム 目的値</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_FINALPRESS = "InjPrsPg$FVal";

        /// <summary>分析開始圧力プログラム 保持時間</summary>
        public const String PPM_INJ_INJ_PRESS_PROG_HOLDTIME = "InjPrsPg$HTim";

        /// <summary>分析開始スプリットパージフロープログラム 昇流速度</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_RATE = "PurFlPg$Rate";

        /// <summary>分析開始スプリットパージフロープログラム 目的値</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_FINALFLOW = "PurFlPg$FVal";

        /// <summary>分析開始スプリットパージフロープログラム 保持時間</summary>
        public const String PPM_INJ_PURGE_FLOW_PROG_HOLDTIME = "PurFlPg$HTim";

        /// <summary>平均リニアベロシティプログラム　昇流速度　</summary>
        public const String PPM_INJ_LENEARVELOCITY_PROG_RATE = "LinearVPg$Rate";

        /// <summary>平均リニアベロシティプログラム　目的値</summary>
        public const String PPM_INJ_LENEARVELOCITY_PROG_FINALFLOW = "LinearVPg$FVal";

        /// <summary>平均リニアベロシティプログラム　保持時間</summary>
        public const String PPM_INJ_LENEARVELOCITY_PROG_HOLDTIME = "LinearVPg$HTim";

        /// <summary>分析開始カラムフロープログラム 昇流速度</summary>
        public const String PPM_INJ_COLUMNFLOW_PROG_RATE = "ColFlPg$Rate";

        /// <summary>分析開始カラムフロープログラム 目的値</summary>
        public const String PPM_INJ_COLUMNFLOW_PROG_FINALFLOW = "ColFlPg$FVal";

        /// <summary>分析開始カラムフロープログラム 保持時間</summary>
        public const String PPM_INJ_COLUMNFLOW_PROG_HOLDTIME = "ColFlPg$HTim";

        /// <summary>スプリット比プログラム 時間</summary>
        public const String PPM_INJ_SPLIT_RATIO_PROG_TIME = "SplRatioPg$Tim";

        /// <summary>スプリット比プログラム　スプリット比</summary>
        public const String PPM_INJ_SPLIT_RATIO_PROG_SPLITRATIO = "SplRatioPg$SR";

        /// <summary>スプリットパージ圧力プログラム 昇圧速度</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_RATE = "PurPrsPg$Rate";

        /// <summary>スプリットパージ圧力プログラム 目的値</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_FINALPRESS = "PurPrsPg$FVal";

        /// <summary>スプリットパージ圧力プログラム 保持時間</summary>
        public const String PPM_INJ_PURGE_PRESS_PROG_HOLDTIME = "PurPrsPg$HTim";

        /// <summary>分析開始参照側カラムフロープログラム 昇流速度</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_RATE = "RInjFlPg$Rate";

        /// <summary>分析開始参照側カラムフロープログラム 目的値</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_FINALFLOW = "RInjFlPg$FVal";

        /// <summary>分析開始参照側カラムフロープログラム 保持時間</summary>
        public const String PPM_INJ_INJ_FLOW_PROG_R_HOLDTIME = "RInjFlPg$HTim";
        // 注入口プログラム　ここまで

        // オーブンプログラム　ここから（DB35-210サポート）

        /// <summary>オーブンプログラム 昇温速度</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_RATE = "OvTempPg$Rate";

        /// <summary>オーブンプログラム 目的値</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_FINALTEMP = "OvTempPg$FVal";

        /// <summary>オーブンプログラム 保持時間</summary>
        public const String PPM_OVEN_OVEN_TEMP_PROG_HOLDTIME = "OvTempPg$HTim";

        // オーブンプログラム　ここまで

        // 検出器プログラム　ここから（DB35-210サポート）

        /// <summary>検出器のメイクアッププログラム 昇流速度</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_RATE = "MkupFlPg$Rate";

        /// <summary>検出器のメイクアッププログラム 目的値</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_FINALFLOW = "MkupFlPg$FVal";

        /// <summary>検出器のメイクアッププログラム 保持時間</summary>
        public const String PPM_DET_MAKEUP_FLOW_PROG_HOLDTIME = "MkupFlPg$HTim";

        /// <summary>検出器のＨ２流量プログラム 昇流速度</summary>
        public const String PPM_DET_H2_FLOW_PROG_RATE = "H2FlPg$Rate";

        /// <summary>検出器のＨ２流量プログラム 目的値</summary>
        public const String PPM_DET_H2_FLOW_PROG_FINALFLOW = "H2FlPg$FVal";

        /// <summary>検出器のＨ２流量プログラム 保持時間</summary>
        public const String PPM_DET_H2_FLOW_PROG_HOLDTIME = "H2FlPg$HTim";

        /// <summary>検出器の空気流量プログラム 昇流速度</summary>
        public const String PPM_DET_AIR_FLOW_PROG_RATE = "AirFlPg$Rate";

        /// <summary>検出器の空気流量プログラム 目的値</summary>
        public const String PPM_DET_AIR_FLOW_PROG_FINALFLOW = "AirFlPg$FVal";

        /// <summary>検出器の空気流量プログラム 保持時間</summary>
        public const String PPM_DET_AIR_FLOW_PROG_HOLDTIME = "AirFlPg$HTim";

        /// <summary>検出器のメイクアッププログラム 昇圧速度</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_RATE = "MkupPrsPg$Rate";

        /// <summary>検出器のメイクアッププログラム 目的値</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_FINALPRESS = "MkupPrsPg$FVal";

        /// <summary>検出器のメイクアッププログラム 保持時間</summary>
        public const String PPM_DET_MAKEUP_PRESS_PROG_HOLDTIME = "MkupPrsPg$HTim";

        /// <summary>検出器のＨ２圧プログラム 昇圧速度</summary>
        public const String PPM_DET_H2_PRESS_PROG_RATE = "H2PrsPg$Rate";

        /// <summary>検出器のＨ２圧プログラム 目的値</summary>
        public const String PPM_DET_H2_PRESS_PROG_FINALPRESS = "H2PrsPg$FVal";

        /// <summary>検出器のＨ２圧プログラム 保持時間</summary>
        public const String PPM_DET_H2_PRESS_PROG_HOLDTIME = "H2PrsPg$HTim";

        /// <summary>検出器の空気圧プログラム 昇圧速度</summary>
        public const String PPM_DET_AIR_PRESS_PROG_RATE = "AirPrsPg$Rate";

        /// <summary>検出器の空気圧プログラム 目的値</summary>
        public const String PPM_DET_AIR_PRESS_PROG_FINALPRESS = "AirPrsPg$FVal";

        /// <summary>検出器の空気圧プログラム 保持時間</summary>
        public const String PPM_DET_AIR_PRESS_PROG_HOLDTIME = "AirPrsPg$HTim";

        // 検出器プログラム　ここまで

        // 付加流路プログラム　ここから（DB35-210サポート）

        /// <summary>付加ヒーター温度プログラム 昇温速度</summary>
        public const String PPM_ADDITIONAL_ADDHEATER_TEMP_PROG_RATE = "AddHeatPg$Rate";

        /// <summary>付加ヒーター温度プログラム 目的値</summary>
        public const String PPM_ADDITIONAL_ADDHEATER_TEMP_PROG_FINALTEMP = "AddHeatPg$FVal";

        /// <summary>付加ヒーター温度プログラム 保持時間</summary>
        public const String PPM_ADDITIONAL_ADDHEATER_TEMP_PROG_HOLDTIME = "AddHeatPg$HTim";

        /// <summary>付加流路圧力プログラム 昇圧速度</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_PRESS_PROG_RATE = "AddFlPrsPg$Rate";

        /// <summary>付加流路圧力プログラム 目的値</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_PRESS_PROG_FINALPRESS = "AddFlPrsPg$FVal";

        /// <summary>付加流路圧力プログラム 保持時間</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_PRESS_PROG_HOLDTIME = "AddFlPrsPg$HTim";

        /// <summary>付加流路流量プログラム 昇流速度</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_FLOW_PROG_RATE = "AddFlFlPg$Rate";

        /// <summary>付加流路流量プログラム 目的値</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_FLOW_PROG_FINALFLOW = "AddFlFlPg$FVal";

        /// <summary>付加流路流量プログラム 保持時間</summary>
        public const String PPM_ADDITIONAL_ADDFLOW_FLOW_PROG_HOLDTIME = "AddFlFlPg$HTim";

        // 付加流路プログラム　ここまで

        // プレランプログラム　ここから（DB35-210サポート）

        /// <summary>プレランプログラム 時間</summary>
        public const String PPM_PRERUNPROGRAM_TIME = "PrerunPg$Tim";

        /// <summary>プレランプログラム ディバイス</summary>
        public const String PPM_PRERUNPROGRAM_DEVICE = "PrerunPg$Dev";

        /// <summary>プレランプログラム イベント</summary>
        public const String PPM_PRERUNPROGRAM_EVENT = "PrerunPg$Ev";

        /// <summary>プレランプログラム 値</summary>
        public const String PPM_PRERUNPROGRAM_VALUE = "PrerunPg$Val";

        // プレランプログラム　ここまで

        // 時間ディバイスプログラム　ここから（DB35-210サポート）

        /// <summary>時間ディバイスプログラム 時間</summary>
        public const String PPM_TIMEPROGRAM_TIME = "TimePg$Tim";

        /// <summary>時間ディバイスプログラム ディバイス</summary>
        public const String PPM_TIMEPROGRAM_DEVICE = "TimePg$Dev";

        /// <summary>時間ディバイスプログラム イベント</summary>
        public const String PPM_TIMEPROGRAM_EVENT = "TimePg$Ev";

        /// <summary>時間ディバイスプログラム 値</summary>
        public const String PPM_TIMEPROGRAM_VALUE = "TimePg$Val";

        // 時間ディバイスプログラム　ここまで

        // Preイベントプログラム　ここから（DB35-210サポート）

        /// <summary>Preイベントプログラム 時間</summary>
        public const String PPM_PREEVENTPROGRAM_TIME = "PreEvPg$Tim";

        /// <summary>Preイベントプログラム ステートメント</summary>
        public const String PPM_PREEVENTPROGRAM_STATEMENT = "PreEvPg$Stmt";

        // Preイベントプログラム　ここまで

        // イベントプログラム　ここから（DB35-210サポート）

        /// <summary>イベントプログラム 時間</summary>
        public const String PPM_EVENTPROGRAM_TIME = "EvPg$Tim";

        /// <summary>イベントプログラム ステートメント</summary>
        public const String PPM_EVENTPROGRAM_STATEMENT = "EvPg$Stmt";

        // イベントプログラム　ここまで

        /// <summary>AFT圧力プログラム 昇圧速度</summary>
        public const String PPM_AFT_PRESS_PROG_RATE = "AFTPrsPg$Rate";

        /// <summary>AFT圧力プログラム 目的値</summary>
        public const String PPM_AFT_PRESS_PROG_FINALPRESS = "AFTPrsPg$FVal";

        /// <summary>AFT圧力プログラム 保持時間</summary>
        public const String PPM_AFT_PRESS_PROG_HOLDTIME = "AFTPrsPg$HTim";

        #endregion
        #endregion

        #region その他

        #region GCINST状態通知

        // 状態値はxmlをご確認下さい。

        /// <summary>statusの状態</summary>
        public const String CP_GCINST_STATUS_STATUS = "StatStat";


        /// <summary>systemの状態</summary>
        public const String CP_GCINST_SYSTEM_STATUS = "SysStat";

        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_1 = "RlyStat#1";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_2 = "RlyStat#2";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_3 = "RlyStat#3";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_4 = "RlyStat#4";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_5 = "RlyStat#5";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_6 = "RlyStat#6";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_7 = "RlyStat#7";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_8 = "RlyStat#8";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_9 = "RlyStat#9";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_10 = "RlyStat#10";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_11 = "RlyStat#11";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_12 = "RlyStat#12";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_13 = "RlyStat#13";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_14 = "RlyStat#14";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_15 = "RlyStat#15";
        /// <summary>入力信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_16 = "RlyStat#16";

        /// <summary>PANEL INPUT信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_91 = "RlyStat#91";

        /// <summary>GC STANDBY信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_92 = "RlyStat#92";

        /// <summary>Prepare完了信号の状態</summary>
        public const String CP_GCINST_RELAY_STATUS_93 = "RlyStat#93";
        /// <summary>
        /// Follows the "RlyStat#" pattern of the relay status keys, with 94 after the 91–93
        /// entries; the text after '#' here is "94". These higher numbers do not continue the 1–16
        /// run, so a loop that builds keys from a counter over 1..16 never produces this one, and
        /// code that needs it must name it directly.
        /// </summary>
        public const String CP_GCINST_RELAY_STATUS_94 = "RlyStat#94";

        /// <summary>大気圧</summary>
        public const String CP_GCINST_ATMPRESS = "AtmPrs";


        /// <summary>オートアナリシス中ゼロ点合わせを継続する
        /// GC/2010 2013.11.15 Add
        /// （有効になるフィールド、非同期切替は検討中のため）
        /// </summary>
        public const String CP_GCINST_GENREADYCHECK1 = "RdyChk1";

        /// <summary>フレームアイオナイセーションを自動点火する</summary>
        public const String CP_GCINST_GENREADYCHECK2 = "RdyChk2";

        /// <summary>フレームアイオナイセーションを、自動点火する</summary>
        public const String CP_GCINST_GENREADYCHECK3 = "RdyChk3";

        /// <summary>アナリシス中にフレームアウトが発生した場合、自動でリアイグニッションを実行する</summary>
        public const String CP_GCINST_GENREADYCHECK4 = "RdyChk4";

        /// <summary>連続注入を止める</summary>
        public const String CP_GCINST_GENREADYCHECK5 = "RdyChk5";

        /// <summary>自動的にインジェクションをする接続中、ラインにエラーが起こったら全検出器の記録を中止する、分析動作は継続する</summary>
        public const String CP_GCINST_GENREADYCHECK6 = "RdyChk6";

        /// <summary>インジェクトコマンドを受け付けない</summary>
        public const String CP_GCINST_GENREADYCHECK7 = "RdyChk7";

        /// <summary>レディ後にゼロ点合わせを行う</summary>
        public const String CP_GCINST_GENAUTOZEROAFTERREADY = "Auto0AfterRdy";


        /// <summary>フレームアウト時に自動で再点火する</summary>
        public const String CP_GCINST_GENAUTOIGNITE = "Reignite";

        /// <summary>電源ON/OFFスイッチ押し状態</summary>
        public const String CP_GCINST_GENEV61 = "EV61";

        /// <summary>スタート状態</summary>
        public const String CP_GCINST_GENEV62 = "EV62";

        /// <summary>スリープ，フローオフキー状態</summary>
        public const String CP_GCINST_GENEV63 = "EV63";

        /// <summary>Readyの状態</summary>
        public const String CP_GCINST_GENEV64 = "EV64";

        /// <summary>外部入力を待つとき</summary>
        public const String CP_GCINST_GENREADYCHECK8 = "RdyChk8";

        /// <summary>分析動作立ち上げ完了後、分析準備動作開始待ち（AMCLR中）状態の通知（Support添付Ret.No.(78)用）</summary>
        public const String CP_GCINST_GENREADYAMCLR = "RdyAMCLR"; //VPIP-9216用の追加 Ver.9.0

        /// <summary>分析準備動作中の状態の伝送（Support添付Ret.No.(78)用）</summary>
        public const String CP_GCINST_SETSTATUSEXT = "SetStatExt";
        #endregion

        #region AOC状態通知

        /// <summary>VIAL No.</summary>
        public const String CP_GCINST_AOCVIAL = "VialNo";

        /// <summary>バイアルサイズ</summary>
        public const String CP_GCINST_AOCVIALSIZE = "VialSiz";

        /// <summary>シリンジ容量</summary>
        public const String CP_GCINST_AOCSYRINGESIZE = "SyrSiz";

        /// <summary>ラックタイプ</summary>
        public const String CP_GCINST_AOCRACKTYPE = "RackTp";

        /// <summary>サンプラー使用チェック</summary>
        public const String CP_GCINST_AOCUSESAMPLER = "UseSmpr";

        /// <summary>バーコード使用フラグ</summary>
        public const String CP_GCINST_AOCUSEBARCODE = "UseBARCODE";

        /// <summary>INJ Vol.</summary>
        public const String CP_GCINST_AOCINJVOLUME = "InjVol";

        /// <summary>マルチ注入回数</summary>
        public const String CP_GCINST_AOCMULTIINJCNT = "MulInjCnt";

        /// <summary>注入前にサンプルをすすぐ回数</summary>
        public const String CP_GCINST_AOCRINSESAMPLE = "RinseSamp";

        /// <summary>注入前に前溶媒をすすぐ量</summary>
        public const String CP_GCINST_AOCRINSEPRESOLV = "RinsePreSol";

        /// <summary>粘性補正時間</summary>
        public const String CP_GCINST_AOCVISCTIME = "ViscTim";

        /// <summary>プランジ注入速度</summary>
        public const String CP_GCINST_AOCPLUNGINJSPEED = "PlunInjSp";

        /// <summary>シリンジ注入速度</summary>
        public const String CP_GCINST_AOCSYRINJSPEED = "SyrInjSp";

        /// <summary>注入ポート停滞時間</summary>
        public const String CP_GCINST_AOCDWELLTIME = "DwellTim";

        /// <summary>注入後にシリンジをすすぐ溶媒タイプ</summary>
        public const String CP_GCINST_AOCRINSESOLVPOST = "RinseSol";

        /// <summary>インジェクションモード</summary>
        public const String CP_GCINST_AOCINJMODE = "InjMd";

        /// <summary>３溶媒使用構成時の、溶媒洗浄モード</summary>
        public const String CP_GCINST_AOCSOLVFLUSHMODE = "SolFlshMd";

        /// <summary>前溶媒ポンピング回数</summary>
        public const String CP_GCINST_AOCPUMPTIMES = "PumpTims";

        /// <summary>溶媒タイプ選択</summary>
        public const String CP_GCINST_AOCSOLVSELECT = "SolSel";

        /// <summary>注入終了時エアギャップ値</summary>
        public const String CP_GCINST_AOCTERMAIRGAP = "TermAG";

        /// <summary>プランジ吸引速度</summary>
        public const String CP_GCINST_AOCPLUNGSUCTIONSPEED = "PlunSucSp";

        /// <summary>プランジ洗浄速度</summary>
        public const String CP_GCINST_AOCPLUNGWASHINGSPEED = "PlunWaSp";

        /// <summary>シリンジ洗浄量</summary>
        public const String CP_GCINST_AOCWASHVOLUME = "WaVol";

        /// <summary>シリンジ吸引位置</summary>
        public const String CP_GCINST_SYRSUCTIONPOS = "SyrSucPos";

        /// <summary>シリンジ注入位置</summary>
        public const String CP_GCINST_SYRINJPOS = "SyrInjPos";

        /// <summary>3溶媒バイアル使用設定</summary>
        public const String CP_GCINST_USE3SOLV = "Use3SolV";
        #endregion

        #region HS20状態通知

        /// <summary>Previous Vial</summary>
        public const String CP_HS20_PREVIAL = "PreVial";

        /// <summary>Actual oven Temperature</summary>
        public const String CP_HS20_OVEN_TEMP = "ActOvnT";

        /// <summary>Actual Valve Temperature</summary>
        public const String CP_HS20_VALVE_TEMP = "ActValvT";

        /// <summary>Actual Transfer Temperature</summary>
        public const String CP_HS20_TRANSFER_TEMP = "ActTrfT";

        /// <summary>レディ oven Temperature</summary>
        public const String CP_HS20_READY_OVEN_TEMP = "RdyOvnT";

        /// <summary>レディ Valve Temperature</summary>
        public const String CP_HS20_READY_VALVE_TEMP = "RdyValvT";

        /// <summary>レディ Transfer Temperature</summary>
        public const String CP_HS20_READY_TRANSFER_TEMP = "RdyTrfT";

        /// <summary>Set oven Temperature</summary>
        public const String CP_HS20_OVEN_TEMP_SET = "SetOvnT";

        /// <summary>Set Valve Temperature</summary>
        public const String CP_HS20_VALVE_TEMP_SET = "SetValvT";

        /// <summary>Set Transfer Temperature</summary>
        public const String CP_HS20_TRANSFER_TEMP_SET = "SetTrfT";

        /// <summary>Trap </summary>
        public const String CP_HS20_CURRENT_TRAP = "Trap";

        /// <summary>実際のトラップ温度</summary>
        public const String CP_HS20_TRAP_TEMP = "ActTpT";

        /// <summary>Trap Cool Temperature</summary>
        public const String CP_HS20_TRAP_COOL_TEMP_SET = "SetTpCT";

        /// <summary>Trap  Wait Temperature</summary>
        public const String CP_HS20_TRAP_WAIT_TEMP_SET = "SetTpWT";

        /// <summary>Trap Heat Temperature</summary>
        public const String CP_HS20_TRAP_HEAT_TEMP_SET = "SetTpHT";

        /// <summary>現在圧力</summary>
        public const String CP_HS20_CURRENT_PRESSURE = "ActPress";

        /// <summary>現在オーブン01</summary>
        public const String CP_HS20_CURRENT_OVEN_01 = "ActOvnHld01";
        /// <summary>現在オーブン02</summary>
        public const String CP_HS20_CURRENT_OVEN_02 = "ActOvnHld02";
        /// <summary>現在オーブン03</summary>
        public const String CP_HS20_CURRENT_OVEN_03 = "ActOvnHld03";
        /// <summary>現在オーブン04</summary>
        public const String CP_HS20_CURRENT_OVEN_04 = "ActOvnHld04";
        /// <summary>現在オーブン05</summary>
        public const String CP_HS20_CURRENT_OVEN_05 = "ActOvnHld05";
        /// <summary>現在オーブン06</summary>
        public const String CP_HS20_CURRENT_OVEN_06 = "ActOvnHld06";
        /// <summary>現在オーブン07</summary>
        public const String CP_HS20_CURRENT_OVEN_07 = "ActOvnHld07";
        /// <summary>現在オーブン08</summary>
        public const String CP_HS20_CURRENT_OVEN_08 = "ActOvnHld08";
        /// <summary>現在オーブン09</summary>
        public const String CP_HS20_CURRENT_OVEN_09 = "ActOvnHld09";
        /// <summary>現在オーブン10</summary>
        public const String CP_HS20_CURRENT_OVEN_10 = "ActOvnHld10";
        /// <summary>現在オーブン11</summary>
        public const String CP_HS20_CURRENT_OVEN_11 = "ActOvnHld11";
        /// <summary>現在オーブン12</summary>
        public const String CP_HS20_CURRENT_OVEN_12 = "ActOvnHld12";

        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_01 = "OvnHld01Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_02 = "OvnHld02Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_03 = "OvnHld03Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_04 = "OvnHld04Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_05 = "OvnHld05Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_06 = "OvnHld06Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_07 = "OvnHld07Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_08 = "OvnHld08Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_09 = "OvnHld09Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_10 = "OvnHld10Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_11 = "OvnHld11Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS20_ACT_OVEN_12 = "OvnHld12Tim";

        /// <summary>Transport</summary>
        public const String CP_HS20_TRANSPORT = "Trnspt";

        /// <summary>AnalCnt</summary>
        public const String CP_HS20_ANALCOUNT = "AnalCnt";

        /// <summary> Use Timer</summary>
        public const String CP_HS20_V1VALVE_USECOUNT = "Val1Cnt";

        /// <summary> Use Timer</summary>
        public const String CP_HS20_V2VALVE_USECOUNT = "Val2Cnt";

        // <summary> Valve V1 State</summary>
        public const String CP_HS20_V1VALVE_STATUS = "Val1St";

        // <summary> Current V2Valve</summary>
        public const String CP_HS20_V2VALVE_STATUS = "Val2St";

        /// <summary> Is Connect</summary>
        public const String CP_HS20_ISCONNECT = "IsCon";

        /// <summary> solenoid valve 1 state</summary>
        public const String CP_HS20_SV1_STATUS = "SV1St";

        /// <summary> solenoid valve 2 state</summary>
        public const String CP_HS20_SV2_STATUS = "SV2St";

        /// <summary> solenoid valve 3 state</summary>
        public const String CP_HS20_SV3_STATUS = "SV3St";

        /// <summary>Valves Force Reset</summary>
        public const String CP_HS20_VALVES_FORCE_RESET = "ValReset";

        #endregion

        #region HS10状態通知

        /// <summary>前バイアル</summary>
        public const String CP_HS10_PREVIAL = "HS10PreVial";

        /// <summary>オーブン温度</summary>
        public const String CP_HS10_OVEN_TEMP = "HS10ActOvnT";

        /// <summary>サンプル温度</summary>
        public const String CP_HS10_SAMPLE_TEMP = "HS10ActSplT";

        /// <summary>移送ライン温度</summary>
        public const String CP_HS10_TRANSFER_TEMP = "HS10ActTrfT";

        /// <summary>オーブンレディ温度</summary>
        public const String CP_HS10_READY_OVEN_TEMP = "HS10RdyOvnT";

        /// <summary>サンプルレディ温度</summary>
        public const String CP_HS10_READY_SAMPLE_TEMP = "HS10RdySplT";

        /// <summary>移送ラインレディ温度</summary>
        public const String CP_HS10_READY_TRANSFER_TEMP = "HS10RdyTrfT";

        /// <summary>オーブン温度</summary>
        public const String CP_HS10_OVEN_TEMP_SET = "HS10SetOvnT";

        /// <summary>サンプル温度設定</summary>
        public const String CP_HS10_SAMPLE_TEMP_SET = "HS10SetSplT";

        /// <summary>移送ライン温度</summary>
        public const String CP_HS10_TRANSFER_TEMP_SET = "HS10SetTrfT";

        /// <summary>現在圧力</summary>
        public const String CP_HS10_CURRENT_PRESSURE = "HS10ActPress";

        /// <summary>現在オーブン01</summary>
        public const String CP_HS10_CURRENT_OVEN_01 = "HS10ActOvnHld01";
        /// <summary>現在オーブン02</summary>
        public const String CP_HS10_CURRENT_OVEN_02 = "HS10ActOvnHld02";
        /// <summary>現在オーブン03</summary>
        public const String CP_HS10_CURRENT_OVEN_03 = "HS10ActOvnHld03";
        /// <summary>現在オーブン04</summary>
        public const String CP_HS10_CURRENT_OVEN_04 = "HS10ActOvnHld04";
        /// <summary>現在オーブン05</summary>
        public const String CP_HS10_CURRENT_OVEN_05 = "HS10ActOvnHld05";
        /// <summary>現在オーブン06</summary>
        public const String CP_HS10_CURRENT_OVEN_06 = "HS10ActOvnHld06";

        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_01 = "HS10OvnHld01Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_02 = "HS10OvnHld02Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_03 = "HS10OvnHld03Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_04 = "HS10OvnHld04Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_05 = "HS10OvnHld05Tim";
        /// <summary>Actual oven Time</summary>
        public const String CP_HS10_ACT_OVEN_06 = "HS10OvnHld06Tim";

        /// <summary>現在のC値バルブステータス</summary>
        public const String CP_HS10_CVALVE_STA = "HS10CValSta";

        /// <summary>Ｃ値バルブ使用カウント</summary>
        public const String CP_HS10_CVALVE_CNT = "HS10CValCnt";

        /// <summary>ループバルブ状態</summary>
        public const String CP_HS10_PVALVE_STA = "HS10PValSta";

        /// <summary>ベント・バルブ状態</summary>
        public const String CP_HS10_VVALVE_STA = "HS10VValSta";

        #endregion

        #region INJ状態通知

        /// <summary>インジェクターのライン温度</summary>
        public const string CP_GCINST_INJTEMP = "InjTemp";

        /// <summary>インジェクター入口圧力</summary>
        public const string CP_GCINST_INJPRESS = "InjPress";

        /// <summary>インジェクター合計流量</summary>
        public const string CP_GCINST_INJTOTALFLOW = "TotalFl";

        /// <summary>パージ流量</summary>
        public const string CP_GCINST_INJPURGEFLOW = "PurFl";

        /// <summary>インジェクターキャリアガスタイプ</summary>
        public const string CP_GCINST_INJCARGASTYPE = "CarGasTp";

        /// <summary>インジェクターヒーター最高温度</summary>
        public const string CP_GCINST_INJHEATER_MAXTEMP = "InjHeatMaxTemp";

        /// <summary>マニュアルパージ流量</summary>
        public const string CP_GCINST_INJMANUALPURGEFLOW = "ManPurFl";

        /// <summary>マニュアルパージ圧力</summary>
        public const string CP_GCINST_INJMANUALPURGEPRESS = "ManPurPrs";

        /// <summary>注入口ガス</summary>
        public const string CP_GCINST_INJGAS = "InjGas";

        /// <summary>SL/PL モード</summary>
        public const string CP_GCINST_INJSPLITMODE = "SplMd";

        /// <summary>SL/PL サンプリング時間</summary>
        public const string CP_GCINST_INJSAMPLINGTIME = "InjSampTim";

        //ユーザコモンCTR_D-0088_No.49　10月20日追加

        /// <summary>フロー制御方式 0-Const Flow,1-Ave.A.Velocity,2-Const.A.Velocity</summary>
        public const string CP_GCINST_INJFLOWCTRLMODE  = "FlCtrlMd";

        /// <summary>カラム流量</summary>
        public const string CP_GCINST_INJCOLUMNFLOW = "ColFl";

        /// <summary>平均線速度</summary>
        public const string CP_GCINST_INJVELOCITY = "LinearV";

        /// <summary>VPIP9046スプリット比</summary>
        public const string CP_GCINST_INJSPLITRATIO = "SplRatio";

        /// <summary>インジェクターCRG選択</summary>
        public const string CP_GCINST_INJCRG = "InjCrg";

        /// <summary>HPI　モード</summary>
        public const string CP_GCINST_INJHIGHPRESSMODE = "HiPrsMd";

        /// <summary>HPI　インジェクター圧力</summary>
        public const string CP_GCINST_INJHIGHPRESSPRESS = "HiPrsPrs";

        /// <summary>HPI　終了時刻</summary>
        public const string CP_GCINST_INJHIGHPRESSTIME = "HiPrsTim";

        /// <summary>PCG機能モード</summary>
        public const string CP_GCINST_INJCARGASSAVEMODE = "CarGasSvMd";

        /// <summary>PCG機能スプリット比</summary>
        public const string CP_GCINST_INJCARGASSAVERATIO = "CarGasSvSR";

        /// <summary>PCG機能開始時刻</summary>
        public const string CP_GCINST_INJCARGASSAVETIME = "CarGasSvTim";

        /// <summary>Split部固定機能</summary>
        public const string CP_GCINST_INJSPLFIXMODE = "SplFixMd";

        /// <summary>スプリッター固定時間</summary>
        public const string CP_GCINST_INJSPLFIXTIME = "SplFixTim";

        /// <summary>インジェクターファンモード</summary>
        public const string CP_GCINST_INJFAN = "FanMd";

        /// <summary>インジェクターファン温度設定</summary>
        public const string CP_GCINST_INJFANTEMP = "FanTemp";

        /// <summary>カラム内径</summary>
        public const string CP_GCINST_INJCOLUMNDIAMETER = "ColDiam";

        /// <summary>カラム長さ</summary>
        public const string CP_GCINST_INJCOLUMNLENGTH = "ColLen";

        /// <summary>カラム膜厚</summary>
        public const string CP_GCINST_INJCOLUMNFILMTHICK = "ColFlmThk";

        /// <summary>スプリットパージ圧力</summary>
        public const string CP_GCINST_INJPURGEPRESS = "PurPrs";

        /// <summary>パージPFモード</summary>
        public const string CP_GCINST_INJPURGEPFMODE = "PurPFMd";

        /// <summary>注入口デュアルモード</summary>
        public const string CP_GCINST_INJDUALMODE = "InjDualMd";


        /// <summary>キャリアガスタイプ2</summary>
        public const string CP_GCINST_INJCARGASTYPE2 = "CarGasTp2";

        /// <summary>注入口圧力2</summary>
        public const string CP_GCINST_INJPRESS2 = "InjPrs2";

        /// <summary>合計流量2</summary>
        public const string CP_GCINST_INJTOTALFLOW2 = "TotalFl2";

        /// <summary>カラム内径</summary>
        public const string CP_GCINST_INJCOLUMNDIAMETER2 = "ColDiam2";

        /// <summary>カラム長さ</summary>
        public const string CP_GCINST_INJCOLUMNLENGTH2 = "ColLen2";

        /// <summary>カラム膜厚</summary>
        public const string CP_GCINST_INJCOLUMNFILMTHICK2 = "ColFlmThk2";

        /// <summary>一次圧モニター</summary>
        public const string CP_GCINST_INJMONITPRIMEPRESS = "MonPrmPrs";

        /// <summary>参照流量</summary>
        public const string CP_GCINST_INJREFFLOW = "RefFl";

        /// <summary>注入口状態</summary>
        public const string CP_GCINST_INJSTATUS = "InjStatus";

        #endregion

        #region COL

        /// <summary>オーブン最高温度</summary>
        public const string CP_GCINST_COLMAXTEMP = "OvMaxTemp";

        /// <summary>クロマトカラム温度</summary>
        public const string CP_GCINST_COLTEMP = "OvTemp";

        /// <summary>平衡時間</summary>
        public const string CP_GCINST_COLEQTIME = "EqTim";

        /// <summary>オーブンCRG</summary>
        public const string CP_GCINST_COLCRG = "OvCrg";
        #endregion

        #region DET状態通知

        //DET状態通知 ※2013.06.19 検出器編集から列名変更
        // 検出器2 -> 右検出器
        // 検出器3 -> N/A(使用されない
        // 検出器1 -> 上段検出器
        // 検出器4 -> 下段検出器
        //GCPに存在しない。

        //検出器1は上段、検出器4は下段、検出器3は未使用(NA)
        //検出器1,検出器2は既存のGC/2010の仕様変更、検出器3,検出器4はNC3PC用

        //TCD,FPD,ECD,FID,ECD-μ
        //BID,TCD-μE/FTD,TCD-μE/FPD

        /// <summary>検出器の温度</summary>
        public const string CP_GCINST_DETTEMP = "DetTemp";

        /// <summary>H2流量</summary>
        public const string CP_GCINST_DETH2FLOW = "H2Fl";

        /// <summary>空気流量</summary>
        public const string CP_GCINST_DETAIRFLOW = "AirFl";

        /// <summary>メイクアップ流量</summary>
        public const string CP_GCINST_DETMAKEUPFLOW = "MkupFl";

        /// <summary>ベース周期</summary>
        public const string CP_GCINST_DETBASEPERIOD = "BasePrd";

        /// <summary>ヒーターの最大温度</summary>
        public const string CP_GCINST_DETHEATER_MAXTEMP = "DetHeatMaxTemp";

        /// <summary>プリヒーターの最大温度</summary>
        public const string CP_GCINST_DETPREHEATER_MAXTEMP = "DetPreHeatMaxTemp";

        /// <summary>メイクアップガスタイプ</summary>
        public const string CP_GCINST_DETMAKEUPGASTYPE = "MkupGasTp";

        /// <summary>フィルター時定数</summary>
        public const string CP_GCINST_DETFILTERTIMECONST = "FilterTimConst";

        /// <summary>検出器極性</summary>
        public const string CP_GCINST_DETPOLARITY = "Polarity";

        /// <summary>検出器レンジ</summary>
        public const string CP_GCINST_DETRANGE = "Range";

        // Patch Ver.5.44
        /// <summary>BID及びTCDの温度画面表示</summary>
        public const string CP_GCINST_DETTEMP3 = "DetTemp3";

        /// <summary>BID及びTCD最高温度</summary>
        public const string CP_GCINST_DETHEATER_MAXTEMP3 = "DetHeatMaxTemp3";


        /// <summary>減衰</summary>
        public const string CP_GCINST_DETATTEN = "Atten";

        /// <summary>検出器のオン/オフ状態</summary>
        public const string CP_GCINST_DETONOFF = "DetOnOff";

        /// <summary>点火状態</summary>
        public const string CP_GCINST_DETFLAME = "DetFlame";

        /// <summary>検出器の電源制御状態</summary>
        public const string CP_GCINST_DETPOWERCONT = "DetPwrCont";

        /// <summary>検出器調整</summary>
        public const string CP_GCINST_DETADJUST = "DetAdj";

        /// <summary>Pre Heater Temperature</summary>
        public const string CP_GCINST_DETPREHEATER_TEMP = "DetPreHeatTemp";

        /// <summary>FTDモード</summary>
        public const string CP_GCINST_DETFTDMODE = "FtdMd";

        /// <summary>電流</summary>
        public const string CP_GCINST_DETCURRENT = "Current";

        /// <summary>電圧</summary>
        public const string CP_GCINST_DETVOLTAGE = "Voltage";

        /// <summary>検出器レート</summary>
        public const string CP_GCINST_DETSAMPLINGRATE = "SampRate";

        /// <summary>検出時間</summary>
        public const string CP_GCINST_DETACQUIRETIME = "AcqTim";

        /// <summary>検出器の出力が始まるまでの遅延時間</summary>
        public const string CP_GCINST_DETDELAYTIME = "DelayTim";

        /// <summary>差動検出器編集</summary>
        public const string CP_GCINST_DETSUBTRACTDETNO = "SubtDet";

        /// <summary>信号出力オン</summary>
        public const string CP_GCINST_DETSIGNALON = "SigOn";

        /// <summary>H2の圧力</summary>
        public const string CP_GCINST_DETH2PRESS = "H2Prs";

        /// <summary>空気圧</summary>
        public const string CP_GCINST_DETAIRPRESS = "AirPrs";

        /// <summary>メイクアップ圧力</summary>
        public const string CP_GCINST_DETMAKEUPPRESS = "MkupPrs";

        /// <summary>H2のPFモード</summary>
        public const string CP_GCINST_DETH2PFMODE = "H2PFMd";

        /// <summary>空気のPFモード</summary>
        public const string CP_GCINST_DETAIRPFMODE = "AirPFMd";

        /// <summary>メイクアップPFモード</summary>
        public const string CP_GCINST_DETMAKEUPPFMODE = "MkupPFMd";

        /// <summary>メイクアップガスタイプ2</summary>
        public const string CP_GCINST_DETMAKEUPGASTYPE2 = "MkupGasTp2";

        /// <summary>検出器のH2流量2</summary>
        public const string CP_GCINST_DETH2FLOW2 = "H2Fl2";

        /// <summary>検出器の空気流量2</summary>
        public const string CP_GCINST_DETAIRFLOW2 = "AirFl2";

        /// <summary>検出器のメイクアップ流量2</summary>
        public const string CP_GCINST_DETMAKEUPFLOW2 = "MkupFl2";

        /// <summary>検出器デュアルモード</summary>
        public const string CP_GCINST_DETDUALMODE = "DetDualMd";

        /// <summary>FPDフィルター情報表示</summary>
        public const string CP_GCINST_DETFPDFILTER = "FpdFilt";

        /// <summary>TCDプリアンプ</summary>
        public const string CP_GCINST_DETTCDPREAMP = "TCDPreAmp";
        #endregion

        #region ゼロ調整

        /// <summary>ゼロ調整</summary>
        public const string CP_GCINST_ZEROADJUST = "0Adj";

        /// <summary>GCゼロ調整</summary>
        public const string CP_GCINST_ZEROADJUSTGC = "0AdjGC";

        /// <summary>フリーゼロ</summary>
        public const string CP_GCINST_FREEZERO = "Free0";
        #endregion

        #region 検出器：FTDレディ状態通知

        /// <summary>放電ガス流量</summary>
        public const String CP_GCINST_DETDISCHARGEDGASFLOW = "DsGFl";

        /// <summary>検出器プラズマ状態</summary>
        public const String CP_GCINST_DETPLASMA = "DetPlsma";

        /// <summary>検出器参照流量</summary>
        public const String CP_GCINST_DETREFFLOW = "DRefFl";
        #endregion

        #region ヒーター

        /// <summary>付加ヒーター最大温度</summary>
        public const String CP_GCINST_HEATERTEMP_MAX = "AddHeatTempMax";

        /// <summary>付加ヒーター温度</summary>
        public const String CP_GCINST_HEATERTEMP = "AddHeatTemp";

        /// <summary>ヒーターステータス</summary>
        public const String CP_GCINST_HEATERSTATUS = "AddHeatStat";
        #endregion

        #region Flow
        /// <summary>付加流路　圧力</summary>
        public const string CP_GCINST_FLOWPRESS = "AddFlPrs";

        /// <summary>付加流路　流量</summary>
        public const string CP_GCINST_FLOWFLOW = "AddFlFl";

        /// <summary>付加流路　ガスの種類</summary>
        public const string CP_GCINST_FLOWGASTYPE = "AddFlGasTp";

        /// <summary>付加流路　制御モード</summary>
        public const string CP_GCINST_FLOWCTRLMODE = "AddFlCtrlMd";

        /// <summary>付加流路　状態</summary>
        public const string CP_GCINST_FLOWSTATUS = "AddFlStat";
        #endregion
        #region 診断

        /// <summary>注入ポート#1左側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ1SEPTUM_L_USECOUNT = "Inj1SptmLCnt";
        /// <summary>注入ポート#2左側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ2SEPTUM_L_USECOUNT = "Inj2SptmLCnt";
        /// <summary>注入ポート#3左側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ3SEPTUM_L_USECOUNT = "Inj3SptmLCnt";
        /// <summary>注入ポート#1右側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ1SEPTUM_R_USECOUNT = "Inj1SptmRCnt";
        /// <summary>注入ポート#2右側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ2SEPTUM_R_USECOUNT = "Inj2SptmRCnt";
        /// <summary>注入ポート#3右側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ3SEPTUM_R_USECOUNT = "Inj3SptmRCnt";
        /// <summary>注入ポート#1左側インサートカウント</summary>
        public const String CP_GCDIAG_INJ1INSERT_L_USECOUNT = "Inj1InsLCnt";
        /// <summary>注入ポート#2左側インサートカウント</summary>
        public const String CP_GCDIAG_INJ2INSERT_L_USECOUNT = "Inj2InsLCnt";
        /// <summary>注入ポート#3左側インサートカウント</summary>
        public const String CP_GCDIAG_INJ3INSERT_L_USECOUNT = "Inj3InsLCnt";
        /// <summary>注入ポート#1右側インサートカウント</summary>
        public const String CP_GCDIAG_INJ1INSERT_R_USECOUNT = "Inj1InsRCnt";
        /// <summary>注入ポート#2右側インサートカウント</summary>
        public const String CP_GCDIAG_INJ2INSERT_R_USECOUNT = "Inj2InsRCnt";
        /// <summary>注入ポート#3右側インサートカウント</summary>
        public const String CP_GCDIAG_INJ3INSERT_R_USECOUNT = "Inj3InsRCnt";
        /// <summary>クライオ装置使用カウント：1</summary>
        public const String CP_GCDIAG_CRG1_USECOUNT = "Crg1Cnt";
        /// <summary>クライオ装置使用カウント：2</summary>
        public const String CP_GCDIAG_CRG2_USECOUNT = "Crg2Cnt";
        /// <summary>注入ポート#4左側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ4SEPTUM_L_USECOUNT = "Inj4SptmLCnt";
        /// <summary>注入ポート#4右側セプタムカウント</summary>
        public const String CP_GCDIAG_INJ4SEPTUM_R_USECOUNT = "Inj4SptmRCnt";
        /// <summary>注入ポート#4左側インサートカウント</summary>
        public const String CP_GCDIAG_INJ4INSERT_L_USECOUNT = "Inj4InsLCnt";
        /// <summary>注入ポート#4右側インサートカウント</summary>
        public const String CP_GCDIAG_INJ4INSERT_R_USECOUNT = "Inj4InsRCnt";
        #endregion
        #endregion
    }
}
