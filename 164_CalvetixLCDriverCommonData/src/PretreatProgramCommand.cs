/*
 * Lists the command words of a pretreatment program as lowercase strings, together with the speed
 * range for disp. The fields are static readonly rather than const, so their values are read at
 * run time and cannot be used as case labels in a switch; compare them with string equality
 * instead. The class also supplies "end", which the dilution and reagent data return when they
 * build program text.
 */
namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 前処理プログラムコマンド定数
    /// </summary>
    public static class PretreatProgramCommand
    {
        /// <summary>
        /// Every value is distinct, but several are prefixes of others: "wait" of "wait.sec" and
        /// "wait.rt", "else" of "else.if", and "end" of "endif". A match by prefix has to try the
        /// longer word first.
        /// </summary>
        public static readonly string COMMAND_INJ_P = "inj.p";
        public static readonly string COMMAND_HOME = "home";
        public static readonly string COMMAND_V_INJ = "v.inj";
        public static readonly string COMMAND_V_LOAD = "v.load";
        public static readonly string COMMAND_S_INJ = "s.inj";
        public static readonly string COMMAND_CALL = "call";
        public static readonly string COMMAND_EVENT = "event";
        public static readonly string COMMAND_N_STRK = "n.strk";
        public static readonly string COMMAND_WAIT = "wait";
        public static readonly string COMMAND_WAIT_SEC = "wait.sec";
        public static readonly string COMMAND_WAIT_RT = "wait.rt";
        public static readonly string COMMAND_VIAL_N = "vial.n";
        public static readonly string COMMAND_GOTO = "goto";
        public static readonly string COMMAND_PURGE_ML = "purge.ml";
        public static readonly string COMMAND_PURGE_RP = "purge.rp";
        public static readonly string COMMAND_I_RINSE = "i.rinse";
        public static readonly string COMMAND_D_RINSE = "d.rinse";
        public static readonly string COMMAND_F_RINSE = "f.rinse";
        public static readonly string COMMAND_START = "start";
        public static readonly string COMMAND_N_DRAIN = "n.drain";
        public static readonly string COMMAND_ASPIR = "aspir";
        public static readonly string COMMAND_DISP = "disp";
        /// <summary>
        /// These are the only numeric fields in the class and bound a disp speed from 0.1 to 35.0;
        /// nothing in this class applies them.
        /// </summary>
        public static readonly double DispMinSpeed = 0.1;
        public static readonly double DispMaxSpeed = 35.0;
        public static readonly string COMMAND_AIR_A = "air.a";
        public static readonly string COMMAND_APPORT = "apport";
        public static readonly string COMMAND_DIL = "dil";
        public static readonly string COMMAND_MIX = "mix";
        public static readonly string COMMAND_IF = "if";
        public static readonly string COMMAND_ELSE_IF = "else.if";
        public static readonly string COMMAND_ELSE = "else";
        public static readonly string COMMAND_ENDIF = "endif";
        public static readonly string COMMAND_FOR = "for";
        public static readonly string COMMAND_NEXT = "next";
        /// <summary>
        /// a0 to a7 differ only in their last digit, which runs from 0 to 7.
        /// </summary>
        public static readonly string COMMAND_A_0 = "a0";
        public static readonly string COMMAND_A_1 = "a1";
        public static readonly string COMMAND_A_2 = "a2";
        public static readonly string COMMAND_A_3 = "a3";
        public static readonly string COMMAND_A_4 = "a4";
        public static readonly string COMMAND_A_5 = "a5";
        public static readonly string COMMAND_A_6 = "a6";
        public static readonly string COMMAND_A_7 = "a7";
        public static readonly string COMMAND_RN = "rn";
        public static readonly string COMMAND_RC = "rc";
        public static readonly string COMMAND_AV = "av";
        public static readonly string COMMAND_DS = "ds";
        public static readonly string COMMAND_FF = "ff";
        public static readonly string COMMAND_MV = "mv";
        public static readonly string COMMAND_SN = "sn";
        public static readonly string COMMAND_IV = "iv";
        public static readonly string COMMAND_NS = "ns";
        public static readonly string COMMAND_RV = "rv";
        public static readonly string COMMAND_RS = "rs";
        public static readonly string COMMAND_SS = "ss";
        public static readonly string COMMAND_EV = "ev";
        public static readonly string COMMAND_END = "end";
    }
}
