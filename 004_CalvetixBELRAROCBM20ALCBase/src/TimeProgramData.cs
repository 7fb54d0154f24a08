using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// Time program 1行のデータ.
    /// </summary>
    public partial class TimeProgramData : ICloneable
    {
        //-------------------------------
        // 初期値.
        //-------------------------------
        #region 初期値

        /// <summary>システムコントローラ 初期値 : イベント.</summary>
        internal static readonly int INIT_CONTROLLER_EVENT = 0;
        /// <summary>システムコントローラ 初期値 : 電源出力.</summary>
        internal static readonly int INIT_CONTROLLER_POWER = 1;

        /// <summary>ソレノイドバルブ 初期値 : パージ.</summary>
        internal static readonly int INIT_PUMP_PURGE = 0;
        /// <summary>ソレノイドバルブ 初期値 : ソルベントセレクションバルブ8.</summary>
        internal static readonly String INIT_SOLENOID_VALVE_FCV11 = "A-A-A";
        /// <summary>ソレノイドバルブ 初期値 : ソルベントセレクションバルブ4.</summary>
        internal static readonly String INIT_SOLENOID_VALVE_FCV10 = "A";
        /// <summary>ソレノイドバルブ 初期値 : ソルベントセレクションバルブ3.</summary>
        internal static readonly String INIT_SOLENOID_VALVE_FCV15 = "A";

        /// <summary>オーブン 初期値 : 温度.</summary>
        internal static readonly int INIT_OVEN_TEMPERATURE = 40;
        /// <summary>オーブン 初期値 : 切替弁位置.</summary>
        internal static readonly int INIT_RV = 1;
        /// <summary>検出器 初期値 : レスポンス.</summary>
        internal static readonly int INIT_DETECTOR_RESPONSE = 4;
        /// <summary>検出器 初期値 : 励起光波長.</summary>
        internal static readonly int INIT_EX_WAVELENGTH = 350;
        /// <summary>検出器 初期値 : 蛍光波長.</summary>
        internal static readonly int INIT_EM_WAVELENGTH = 450;
        /// <summary>検出器 初期値 : 波長.</summary>
        internal static readonly int INIT_WAVELENGTH = 254;
        /// <summary>検出器 初期値 : キセノンランプ電源.</summary>
        internal static readonly int INIT_FLD_XE_LAMP = 0;
        /// <summary>検出器 初期値 : セル温度制御.</summary>
        internal static readonly bool INIT_FLD_CELL_TEMP = true;
        /// <summary>検出器 初期値 : ゲイン.</summary>
        internal static readonly int INIT_FLD_GAIN = 0;
        /// <summary>検出器 初期値 : 感度.</summary>
        internal static readonly int INIT_FLD_SENSITIVITY = 1;
        /// <summary>検出器 初期値 : レコーダレンジ.</summary>
        internal static readonly int INIT_FLD_RECORDER_RANGE = 1;
        /// <summary>検出器 初期値 : 重水素ランプ.</summary>
        internal static readonly int INIT_UVD_LAMP = 1;
        /// <summary>検出器 初期値 : 極性.</summary>
        internal static readonly int INIT_UVD_POLARITY = 1;
        /// <summary>検出器 初期値 : セル温度.</summary>
        internal static readonly int INIT_UVD_CELL_TEMP = 40;
        /// <summary>検出器 初期値 : 廃液側吸光.</summary>
        internal static readonly int INIT_UVD_WASTE = 0;
        /// <summary>検出器 初期値 : レコーダレンジ.</summary>
        internal static readonly double INIT_UVD_RECORDER_RANGE = 1.0;

        /// <summary>サブコン 初期値 : ２ポジション切替弁位置.</summary>
        internal static readonly int INIT_2POS_VALVE_POSITION = 0;
        /// <summary>サブコン 初期値 : 6ポート切替弁A位置</summary>
        internal static readonly int INIT_6POS_VALVE_POSITION = 1;
        /// <summary> 初期値 : ソレノイドバルブFCV10 </summary>
        internal static readonly String INIT_SUBCON_VALVE_POSITION_FCV10 = "A";
        /// <summary> 初期値 : ３流路１バルブ（ソルベント８）FCV11AL </summary>
        internal static readonly String INIT_SUBCON_VALVE_POSITION_FCV11AL = "A-A-A";
        internal static readonly String INIT_SUBCON_VALVE_POSITION_FCV11ALS = "A";
        internal static readonly String INIT_SUBCON_VALVE_POSITION_FCV15 = "A";
        /// <summary>サブコン 初期値 : 脱気ユニットモード.</summary>
        internal static readonly int INIT_SUBCON_DEGASSING_UNIT_STATE = 0;

        #endregion


        /// <summary>時間</summary>
        public double Time { get; set; }
        /// <summary>
        /// Time is a bare double; the unit it is measured in comes from this separate string, so a
        /// reader of Time 2.5 has to pair it with this label to interpret it.
        /// </summary>
        public string GetUnitOfTime()
        {
            return _unit_of_time;
        }
        /// <summary>
        /// Plain private field with no setter, so XmlSerializer does not write it and the copy
        /// constructor does not copy it; each new, cloned or deserialized row starts again from
        /// UnitString.Unit_Minute through this initializer.
        /// </summary>
        string _unit_of_time = UnitString.Unit_Minute;

        /// <summary>コマンド</summary>
        public CommandBase Command { get; set; }
        /// <summary>コメント</summary>
        public String Comment { get; set; }

        /// <summary>
        /// Deep copy of the row: Time and Comment are copied directly, and Command is duplicated
        /// through its own virtual Clone, so editing the copy's command leaves the original's
        /// command unchanged.
        /// </summary>
        public object Clone()
        {
            return new TimeProgramData(this);
        }

        /// <summary>
        /// Leaves Time at 0 and Command and Comment null; XmlSerializer needs a public
        /// parameterless constructor like this to rebuild rows when reading them back.
        /// </summary>
        public TimeProgramData()
        {

        }

        /// <summary>
        /// Protected so that outside code copies rows through Clone, which routes here; it copies
        /// all three public members in turn.
        /// </summary>
        protected TimeProgramData(TimeProgramData obj)
        {
            Time = obj.Time;
            // A row may carry no command; this check makes Clone work for such rows, and the copy
            // then also has a null Command.
            if (obj.Command != null)
            {
                // The cast is needed because Clone returns object; since each command class in
                // this code overrides Clone, the copy keeps its concrete type, for example
                // OvenB_Command_Temperature rather than plain CommandBase.
                Command = (CommandBase)obj.Command.Clone();
            }
            // Strings are immutable, so sharing the reference is enough: a later edit to either
            // row's Comment replaces that row's string instead of altering the other's.
            Comment = obj.Comment;
        }


        /// <summary>
        /// Root of all commands. XmlSerializer can only write or read a derived object through the
        /// CommandBase-typed Command property when that type is declared to it, which is what these
        /// attributes do; each module class below carries its own XmlInclude list for its per-unit
        /// classes, so a new command class has to be declared there too.
        /// </summary>
        [XmlInclude(typeof(Oven_Command))]
        [XmlInclude(typeof(Pump_Command))]
        [XmlInclude(typeof(Syscon_Command))]
        [XmlInclude(typeof(Autosampler_Command))]
        [XmlInclude(typeof(FLD_Command))]
        [XmlInclude(typeof(UVD_Command))]
        [XmlInclude(typeof(Subcon_Command))]
        public class CommandBase : ICloneable
        {
            /// <summary>
            /// Which module the command addresses, read through GetModuleType; as a protected field
            /// it is not serialized, so after XML deserialization the value comes from the concrete
            /// class's parameterless constructor.
            /// </summary>
            protected TimeProgramConstant.EnumModule _moduleType;
            /// <summary>
            /// Boxed enum whose type depends on the module family (EnumControllerCommand,
            /// EnumPumpCommand, EnumOvenCommand, EnumFLDCommand, EnumUVDCommand, EnumSubconCommand,
            /// EnumAutosamplerCommand); null in a bare CommandBase and, like _moduleType, restored
            /// by constructors rather than by the serializer.
            /// </summary>
            protected object _commandType;

            /// <summary>
            /// Each class in this code overrides Clone with its own copy constructor; a class that
            /// did not would inherit its nearest ancestor's Clone, and the copy would come back as
            /// that ancestor type, without its setting and with a different GetCode.
            /// </summary>
            public virtual object Clone()
            {
                return new CommandBase(this);
            }

            /// <summary>
            /// Leaves _moduleType at the enum's zero value and _commandType null; subclass
            /// constructors run after this body and fill in both tags.
            /// </summary>
            public CommandBase()
            {

            }

            /// <summary>
            /// Copies the two tags; every derived copy constructor chains here through base(obj)
            /// and then copies its own setting, so tags and value arrive together in the new
            /// object.
            /// </summary>
            protected CommandBase(CommandBase obj)
            {
                _moduleType = obj._moduleType;
                _commandType = obj._commandType;
            }

            /// <summary>
            /// Default for commands that carry no setting (Start, Stop, Rinse, Inject, Spurge, oven
            /// Off, Zero, Mark and the plot commands): null, which the base GetValueText turns into
            /// an empty string.
            /// </summary>
            public virtual object GetValue()
            {
                return null;
            }
            /// <summary>
            /// Float form of the setting; 0 here for commands without a numeric one. Subclasses
            /// with int settings widen them, e.g. Power 1 gives 1.0f, while the string-valued
            /// solenoid valve commands keep this 0.
            /// </summary>
            public virtual float GetSingle()
            {
                return 0;
            }

            /// <summary>
            /// 0xff is what a class returns when it defines no code of its own, as the module
            /// classes and the generic command classes between them and the per-unit classes do.
            /// </summary>
            public virtual byte GetCode()
            {
                return 0xff;
            }

            /// <summary>
            /// Formats a value supplied by the caller, typically the result of GetValue: null gives
            /// an empty string and any other object its ToString, e.g. 40 gives "40". Subclasses
            /// with lookup tables replace this with an index lookup.
            /// </summary>
            public virtual string GetValueText(object value)
            {
                string ret = string.Empty;
                // Null check keeps ToString from throwing for the no-setting commands whose
                // GetValue returns null.
                if (value != null)
                {
                    ret = value.ToString();
                }
                return ret;
            }

            /// <summary>
            /// Combined with GetCommandType this tells which enum the command tag belongs to;
            /// GetCode alone is not enough, because several classes for different modules return
            /// the same byte.
            /// </summary>
            public TimeProgramConstant.EnumModule GetModuleType()
            {
                return _moduleType;
            }

            /// <summary>
            /// The caller has to cast to the right enum; in this code, Controller-module commands
            /// store EnumControllerCommand values and the oven classes EnumOvenCommand values, so
            /// checking GetModuleType first decides the cast.
            /// </summary>
            public object GetCommandType()
            {
                return _commandType;
            }
        }


        /// <summary>
        /// Controller-module commands. The purge command is declared in this family rather than
        /// under the pumps, and its constructor tags it EnumControllerCommand.PumpPurge.
        /// </summary>
        [XmlInclude(typeof(Syscon_Command_Power))]
        [XmlInclude(typeof(Syscon_Command_Purge))]
        [XmlInclude(typeof(Syscon_Command_Event))]
        [XmlInclude(typeof(Syscon_Command_Start))]
        [XmlInclude(typeof(Syscon_Command_Stop))]
        public class Syscon_Command : CommandBase
        {
            /// <summary>
            /// Returns a Syscon_Command so a bare controller command clones with its Controller tag
            /// intact.
            /// </summary>
            public override object Clone()
            {
                return new Syscon_Command(this);
            }

            /// <summary>
            /// Sets the Controller module before any subclass body runs; the concrete controller
            /// commands below keep it and add only _commandType and their setting.
            /// </summary>
            public Syscon_Command()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.Controller;
            }

            /// <summary>
            /// Nothing of its own to copy; chaining to CommandBase copies both tags.
            /// </summary>
            protected Syscon_Command(Syscon_Command obj)
                : base(obj)
            {

            }

        }

        /// <summary>電源出力コマンド</summary>
        public class Syscon_Command_Power : Syscon_Command
        {
            /// <summary>
            /// Public read/write, so XmlSerializer stores it; GetValueText treats the number as an
            /// index into TimeProgramConstant.POWER_ON_OFF.
            /// </summary>
            public int Power { get; set; }

            /// <summary>
            /// Copy keeps Power and the tags, and stays a Syscon_Command_Power so GetCode still
            /// returns 0x62.
            /// </summary>
            public override object Clone()
            {
                return new Syscon_Command_Power(this);
            }

            /// <summary>
            /// Construction order: CommandBase, then Syscon_Command (Controller), then this body
            /// setting the Power tag and the initial value.
            /// </summary>
            public Syscon_Command_Power()
                : base()
            {
                _commandType = TimeProgramConstant.EnumControllerCommand.Power;
                // Starts at INIT_CONTROLLER_POWER, which is 1.
                Power = INIT_CONTROLLER_POWER;
            }

            /// <summary>
            /// Base chain copies the tags; this body copies Power.
            /// </summary>
            protected Syscon_Command_Power(Syscon_Command_Power obj)
                : base(obj)
            {
                Power = obj.Power;
            }

            /// <summary>
            /// Boxes the int; handing this result back to GetValueText yields the POWER_ON_OFF
            /// label.
            /// </summary>
            public override object GetValue()
            {
                return Power;
            }
            /// <summary>
            /// Int widened to float, e.g. 1 becomes 1.0f.
            /// </summary>
            public override float GetSingle()
            {
                return Power;
            }

            /// <summary>
            /// Controller commands have one class each, with no per-unit variants, so this byte
            /// does not depend on a port.
            /// </summary>
            public override byte GetCode()
            {
                return 0x62;
            }

            /// <summary>
            /// Accepts only a boxed int: a long, double or string gives an empty string, as does an
            /// index outside POWER_ON_OFF. With a two-entry array, 1 gives POWER_ON_OFF[1] while -1
            /// or 5 gives "".
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                // The is-test also rejects null, so no separate null check is needed.
                if (value is int)
                {
                    int index = (int)value;
                    // -1 < index is the index >= 0 test; with the Length bound it keeps the array
                    // access in range instead of throwing IndexOutOfRangeException.
                    if (-1 < index && index < TimeProgramConstant.POWER_ON_OFF.Length)
                    {
                        ret = TimeProgramConstant.POWER_ON_OFF[index];
                    }
                }
                return ret;
            }
        }

        /// <summary>イベントコマンド</summary>
        public class Syscon_Command_Event : Syscon_Command
        {
            /// <summary>
            /// No GetValueText override, so the text is the base ToString of the number, e.g. 3
            /// gives "3".
            /// </summary>
            public int Event { get; set; }

            public override object Clone()
            {
                return new Syscon_Command_Event(this);
            }

            /// <summary>
            /// Tags EnumControllerCommand.Event after Syscon_Command has set the Controller module.
            /// </summary>
            public Syscon_Command_Event()
                : base()
            {
                _commandType = TimeProgramConstant.EnumControllerCommand.Event;
                // Starts at INIT_CONTROLLER_EVENT, which is 0.
                Event = INIT_CONTROLLER_EVENT;
            }

            protected Syscon_Command_Event(Syscon_Command_Event obj)
                : base(obj)
            {
                Event = obj.Event;
            }

            /// <summary>
            /// Boxed int; the base GetValueText formats it with ToString.
            /// </summary>
            public override object GetValue()
            {
                return Event;
            }
            /// <summary>
            /// Widened to float for callers that read settings uniformly through GetSingle.
            /// </summary>
            public override float GetSingle()
            {
                return Event;
            }

            /// <summary>
            /// Fixed byte for the event command; as with the other controller commands, no per-port
            /// variant exists.
            /// </summary>
            public override byte GetCode()
            {
                return 0x57;
            }
        }

        /// <summary>スタートコマンド</summary>
        public class Syscon_Command_Start : Syscon_Command
        {
            /// <summary>
            /// No setting: GetValue stays null and GetSingle 0, so only the tags and GetCode carry
            /// information for this row.
            /// </summary>
            public override object Clone()
            {
                return new Syscon_Command_Start(this);
            }

            /// <summary>
            /// Sets only the Start tag; the Controller module comes from Syscon_Command.
            /// </summary>
            public Syscon_Command_Start()
                : base()
            {
                _commandType = TimeProgramConstant.EnumControllerCommand.Start;
            }

            protected Syscon_Command_Start(Syscon_Command_Start obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Start returns 0x60, adjacent to Stop's 0x61 and Power's 0x62.
            /// </summary>
            public override byte GetCode()
            {
                return 0x60;
            }
        }

        /// <summary>ストップコマンド</summary>
        public class Syscon_Command_Stop : Syscon_Command
        {
            /// <summary>
            /// Like Start, no value to copy; Clone preserves the type so GetCode stays 0x61.
            /// </summary>
            public override object Clone()
            {
                return new Syscon_Command_Stop(this);
            }

            public Syscon_Command_Stop()
                : base()
            {
                // Only the tag differs from Syscon_Command_Start.
                _commandType = TimeProgramConstant.EnumControllerCommand.Stop;
            }

            protected Syscon_Command_Stop(Syscon_Command_Stop obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Stop's fixed byte; GetSingle is the base 0 and GetValue the base null.
            /// </summary>
            public override byte GetCode()
            {
                return 0x61;
            }
        }


        /// <summary>
        /// Lists the four reservoir classes; their shared parent Pump_Command_SolenoidValve holds
        /// the string setting they have in common.
        /// </summary>
        [XmlInclude(typeof(Pump_Command_SolenoidValveA))]
        [XmlInclude(typeof(Pump_Command_SolenoidValveC))]
        [XmlInclude(typeof(Pump_Command_SolenoidValveD))]
        [XmlInclude(typeof(Pump_Command_SolenoidValveB))]
        public class Pump_Command : CommandBase
        {
            /// <summary>
            /// Returns a Pump_Command so a bare instance keeps the Pumps module on copy.
            /// </summary>
            public override object Clone()
            {
                return new Pump_Command(this);
            }

            /// <summary>
            /// Sets the Pumps module; subclasses add the reservoir-specific _commandType.
            /// </summary>
            public Pump_Command()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.Pumps;
            }

            /// <summary>
            /// No own fields; the CommandBase chain copies the tags.
            /// </summary>
            protected Pump_Command(Pump_Command obj)
                : base(obj)
            {

            }
        }

        /// <summary>パージコマンド</summary>
        public class Syscon_Command_Purge : Syscon_Command
        {
            /// <summary>
            /// Int setting stored by the serializer; GetValueText is not overridden, so it displays
            /// as its number.
            /// </summary>
            public int Purge { get; set;  }

            public override object Clone()
            {
                return new Syscon_Command_Purge(this);
            }

            /// <summary>
            /// Tags PumpPurge in EnumControllerCommand while the module stays Controller, because
            /// the class derives from Syscon_Command.
            /// </summary>
            public Syscon_Command_Purge()
                : base()
            {
                _commandType = TimeProgramConstant.EnumControllerCommand.PumpPurge;
                // Starts at INIT_PUMP_PURGE, which is 0.
                Purge = INIT_PUMP_PURGE;
            }

            protected Syscon_Command_Purge(Syscon_Command_Purge obj)
                : base(obj)
            {
                Purge = obj.Purge;
            }

            /// <summary>
            /// Boxed int for the base GetValueText, e.g. 0 gives "0".
            /// </summary>
            public override object GetValue()
            {
                return Purge;
            }

            public override float GetSingle()
            {
                return Purge;
            }

            /// <summary>
            /// Purge's byte sits apart from the 0x57 to 0x62 range of the other controller
            /// commands.
            /// </summary>
            public override byte GetCode()
            {
                return 0xca;
            }
        }

        /// <summary>
        /// Shared base of the reservoir A to D commands: holds the valve setting as a string. It
        /// sets no _commandType and keeps GetCode at 0xff, so the per-reservoir subclasses supply
        /// both.
        /// </summary>
        public class Pump_Command_SolenoidValve : Pump_Command
        {
            /// <summary>
            /// String rather than number, so GetSingle stays the base 0 and GetValue returns the
            /// string itself, including null if a caller assigns null.
            /// </summary>
            public String SolenoidValve { get; set; }

            public override object Clone()
            {
                return new Pump_Command_SolenoidValve(this);
            }

            /// <summary>
            /// Runs after Pump_Command has set the Pumps module, then seeds the string default.
            /// </summary>
            public Pump_Command_SolenoidValve()
                : base()
            {
                // Default comes from INIT_SOLENOID_VALVE_FCV10, the single-letter "A".
                SolenoidValve = INIT_SOLENOID_VALVE_FCV10;
            }

            /// <summary>
            /// Copies the string reference; strings are immutable, so both commands can hold the
            /// same instance.
            /// </summary>
            protected Pump_Command_SolenoidValve(Pump_Command_SolenoidValve obj)
                : base(obj)
            {
                SolenoidValve= obj.SolenoidValve;
            }

            /// <summary>
            /// Boxed string; the base GetValueText returns it via ToString, and an empty string if
            /// it is null.
            /// </summary>
            public override object GetValue()
            {
                return SolenoidValve;
            }
        }

      /// <summary>リザーバーAコマンド</summary>
        public class Pump_Command_SolenoidValveA : Pump_Command_SolenoidValve
        {
            /// <summary>
            /// Copy stays Pump_Command_SolenoidValveA so the SV_PumpA tag and byte 0xc5 survive.
            /// </summary>
            public override object Clone()
            {
                return new Pump_Command_SolenoidValveA(this);
            }

            /// <summary>
            /// Construction order: CommandBase, Pump_Command (Pumps), Pump_Command_SolenoidValve
            /// (value "A"), then this body.
            /// </summary>
            public Pump_Command_SolenoidValveA()
                : base()
            {
                // Reservoir A tag; the four reservoir classes differ only in this tag and in
                // GetCode.
                _commandType = TimeProgramConstant.EnumPumpCommand.SV_PumpA;
            }

            protected Pump_Command_SolenoidValveA(Pump_Command_SolenoidValveA obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Reservoir codes run 0xc5, 0xc6, 0xc7, 0xc8 for A to D.
            /// </summary>
            public override byte GetCode()
            {
                return 0xc5;
            }
        }

        /// <summary>リザーバーBコマンド</summary>
        public class Pump_Command_SolenoidValveB : Pump_Command_SolenoidValve
        {
            /// <summary>
            /// Same copy pattern as reservoir A; the string setting comes across through the
            /// parent's copy constructor.
            /// </summary>
            public override object Clone()
            {
                return new Pump_Command_SolenoidValveB(this);
            }

            public Pump_Command_SolenoidValveB()
                : base()
            {
                // Reservoir B tag in EnumPumpCommand.
                _commandType = TimeProgramConstant.EnumPumpCommand.SV_PumpB;
            }

            protected Pump_Command_SolenoidValveB(Pump_Command_SolenoidValveB obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Second of the four consecutive reservoir bytes.
            /// </summary>
            public override byte GetCode()
            {
                return 0xc6;
            }
        }

        /// <summary>リザーバーCコマンド</summary>
        public class Pump_Command_SolenoidValveC : Pump_Command_SolenoidValve
        {
            /// <summary>
            /// Keeps the concrete type on copy so GetCode stays 0xc7.
            /// </summary>
            public override object Clone()
            {
                return new Pump_Command_SolenoidValveC(this);
            }
            public Pump_Command_SolenoidValveC()
                : base()
            {
                // Reservoir C tag; SolenoidValve still starts at "A" from the shared parent.
                _commandType = TimeProgramConstant.EnumPumpCommand.SV_PumpC;
            }

            protected Pump_Command_SolenoidValveC(Pump_Command_SolenoidValveC obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Third consecutive reservoir byte.
            /// </summary>
            public override byte GetCode()
            {
                return 0xc7;
            }
        }


        /// <summary>リザーバーDコマンド</summary>
        public class Pump_Command_SolenoidValveD : Pump_Command_SolenoidValve
        {
            /// <summary>
            /// Copy keeps the SV_PumpD tag and the setting string.
            /// </summary>
            public override object Clone()
            {
                return new Pump_Command_SolenoidValveD(this);
            }

            public Pump_Command_SolenoidValveD()
                : base()
            {
                // Reservoir D tag, completing the A to D set.
                _commandType = TimeProgramConstant.EnumPumpCommand.SV_PumpD;
            }

            protected Pump_Command_SolenoidValveD(Pump_Command_SolenoidValveD obj)
                : base(obj)
            {
            }

            /// <summary>
            /// Last of the reservoir bytes, one above C's 0xc7.
            /// </summary>
            public override byte GetCode()
            {
                return 0xc8;
            }
        }
 

        /// <summary>
        /// Lists the twenty per-oven classes (five command kinds for each of ovens A to D); the
        /// generic Oven_Command_* classes between them and Oven_Command carry no per-oven byte.
        /// </summary>
        [XmlInclude(typeof(OvenA_Command_Temperature))]
        [XmlInclude(typeof(OvenB_Command_ValveL_Position))]
        [XmlInclude(typeof(OvenC_Command_Temperature))]
        [XmlInclude(typeof(OvenB_Command_Off))]
        [XmlInclude(typeof(OvenC_Command_Off))]
        [XmlInclude(typeof(OvenC_Command_ValveL_Position))]
        [XmlInclude(typeof(OvenB_Command_LinearTemp))]
        [XmlInclude(typeof(OvenD_Command_Temperature))]
        [XmlInclude(typeof(OvenD_Command_LinearTemp))]
        [XmlInclude(typeof(OvenD_Command_Off))]
        [XmlInclude(typeof(OvenB_Command_Temperature))]
        [XmlInclude(typeof(OvenD_Command_ValveR_Position))]
        [XmlInclude(typeof(OvenB_Command_ValveR_Position))]
        [XmlInclude(typeof(OvenC_Command_LinearTemp))]
        [XmlInclude(typeof(OvenC_Command_ValveR_Position))]
        [XmlInclude(typeof(OvenD_Command_ValveL_Position))]
        [XmlInclude(typeof(OvenA_Command_LinearTemp))]
        [XmlInclude(typeof(OvenA_Command_Off))]
        [XmlInclude(typeof(OvenA_Command_ValveL_Position))]
        [XmlInclude(typeof(OvenA_Command_ValveR_Position))]
        public class Oven_Command : CommandBase
        {
            /// <summary>
            /// Copy keeps the Oven_Command type and its module tag.
            /// </summary>
            public override object Clone()
            {
                return new Oven_Command(this);
            }

            /// <summary>
            /// Defaults the module to OvenA; the per-oven subclasses set their own oven afterwards,
            /// and a generic Oven_Command_* created directly keeps OvenA.
            /// </summary>
            public Oven_Command()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            /// <summary>
            /// Nothing of its own; the chain copies the tags.
            /// </summary>
            protected Oven_Command(Oven_Command obj)
                : base(obj)
            {

            }
        }

        /// <summary>温度コマンド</summary>
        public class Oven_Command_Temperature : Oven_Command
        {
            /// <summary>
            /// Double, so fractional setpoints such as 45.5 can be stored; GetValue and GetSingle
            /// expose it at different precisions.
            /// </summary>
            public double Temperature { get; set; }

            public override object Clone()
            {
                return new Oven_Command_Temperature(this);
            }

            /// <summary>
            /// Tags OvenTemp; the module stays OvenA unless a per-oven subclass changes it.
            /// </summary>
            public Oven_Command_Temperature()
                : base()
            {
                _commandType = TimeProgramConstant.EnumOvenCommand.OvenTemp;
                // The int INIT_OVEN_TEMPERATURE (40) converts implicitly to 40.0.
                Temperature = INIT_OVEN_TEMPERATURE;
            }

            protected Oven_Command_Temperature(Oven_Command_Temperature obj)
                : base(obj)
            {
                Temperature = obj.Temperature;
            }

            /// <summary>
            /// The int cast truncates toward zero: 45.7 gives 45 and -0.5 gives 0. GetSingle keeps
            /// the fraction.
            /// </summary>
            public override object GetValue()
            {
                return (int)Temperature;
            }
            /// <summary>
            /// Narrowed to float: 45.7 comes out as 45.7f, with float precision of about seven
            /// significant digits.
            /// </summary>
            public override float GetSingle()
            {
                return (float)Temperature;
            }

            /// <summary>
            /// Port 0 to 3 selects oven A to D; any other port, negative ones included, falls
            /// through to null, so callers must check the result.
            /// </summary>
            public static Oven_Command_Temperature Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new OvenA_Command_Temperature();
                    case 1:
                        return new OvenB_Command_Temperature();
                    case 2:
                        return new OvenC_Command_Temperature();
                    case 3:
                        return new OvenD_Command_Temperature();
                }
                // Reached for any port outside 0..3.
                return null;
            }
        }

        /// <summary>温度(直線)コマンド</summary>
        public class Oven_Command_LinearTemp : Oven_Command
        {
            /// <summary>
            /// Linear (ramped) setpoint, stored as double like Temperature.
            /// </summary>
            public double LinearTemperature { get; set; }
            public override object Clone()
            {
                return new Oven_Command_LinearTemp(this);
            }

            public Oven_Command_LinearTemp()
                : base()
            {
                // Tags LinearTemp; initial value is the same INIT_OVEN_TEMPERATURE as the plain
                // temperature command.
                _commandType = TimeProgramConstant.EnumOvenCommand.LinearTemp;
                LinearTemperature = INIT_OVEN_TEMPERATURE;
            }

            protected Oven_Command_LinearTemp(Oven_Command_LinearTemp obj)
                : base(obj)
            {
                LinearTemperature = obj.LinearTemperature;
            }

            /// <summary>
            /// Truncated like the plain temperature: 52.9 gives 52.
            /// </summary>
            public override object GetValue()
            {
                return (int)LinearTemperature;
            }
            /// <summary>
            /// Float form without truncation, e.g. 52.9f.
            /// </summary>
            public override float GetSingle()
            {
                return (float)LinearTemperature;
            }
            /// <summary>
            /// Same port mapping as Oven_Command_Temperature.Create: 0 to 3 for ovens A to D, null
            /// otherwise.
            /// </summary>
            public static Oven_Command_LinearTemp Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new  OvenA_Command_LinearTemp();
                    case 1:
                        return new OvenB_Command_LinearTemp();
                    case 2:
                        return new OvenC_Command_LinearTemp();
                    case 3:
                        return new OvenD_Command_LinearTemp();
                }
                return null;
            }
        }

        /// <summary>カラムオーブンOffコマンド</summary>
        public class Oven_Command_Off : Oven_Command
        {
            /// <summary>
            /// No value to copy; the copy keeps type and tags.
            /// </summary>
            public override object Clone()
            {
                return new Oven_Command_Off(this);
            }

            public Oven_Command_Off()
                : base()
            {
                // Tags OvenOff; there is no setting, so GetValue stays the base null.
                _commandType = TimeProgramConstant.EnumOvenCommand.OvenOff;
            }

            protected Oven_Command_Off(Oven_Command_Off obj)
                : base(obj)
            {

            }
            /// <summary>
            /// Returns 0 as the base does; per-oven Off classes share their oven's temperature
            /// byte, so this 0 together with the OvenOff tag sets the row apart from a temperature
            /// row.
            /// </summary>
            public override float GetSingle()
            {
                return 0;
            }

            /// <summary>
            /// Ports 0 to 3 select ovens A to D; anything else yields null.
            /// </summary>
            public static Oven_Command_Off Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new OvenA_Command_Off();
                    case 1:
                        return new OvenB_Command_Off();
                    case 2:
                        return new OvenC_Command_Off();
                    case 3:
                        return new OvenD_Command_Off();
                }
                return null;
            }
        }

        /// <summary>切替弁L位置コマンド</summary>
        public class Oven_Command_ValveL_Position : Oven_Command
        {
            /// <summary>
            /// Left valve position as an int, starting at INIT_RV (1); no GetValueText override, so
            /// it displays as its number.
            /// </summary>
            public int Rvl { get; set; }

            public override object Clone()
            {
                return new Oven_Command_ValveL_Position(this);
            }

            public Oven_Command_ValveL_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumOvenCommand.CTO_Rvl;
                // Both valve commands start from the same INIT_RV value.
                Rvl = INIT_RV;
            }

            protected Oven_Command_ValveL_Position(Oven_Command_ValveL_Position obj)
                : base(obj)
            {
                Rvl = obj.Rvl;
            }

            /// <summary>
            /// Boxed int, e.g. 1 gives "1" through the base GetValueText.
            /// </summary>
            public override object GetValue()
            {
                return Rvl;
            }
            public override float GetSingle()
            {
                return Rvl;
            }

            /// <summary>
            /// Ports 0 to 3 map to ovens A to D, other ports to null.
            /// </summary>
            public static Oven_Command_ValveL_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new OvenA_Command_ValveL_Position();
                    case 1:
                        return new OvenB_Command_ValveL_Position();
                    case 2:
                        return new OvenC_Command_ValveL_Position();
                    case 3:
                        return new OvenD_Command_ValveL_Position();
                }
                return null;
            }

        }

        /// <summary>切替弁R位置コマンド</summary>
        public class Oven_Command_ValveR_Position : Oven_Command
        {
            /// <summary>
            /// Right valve position; mirrors Rvl with its own CTO_Rvr tag.
            /// </summary>
            public int Rvr { get; set; }

            public override object Clone()
            {
                return new Oven_Command_ValveR_Position(this);
            }

            public Oven_Command_ValveR_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumOvenCommand.CTO_Rvr;
                // Same INIT_RV start as the left valve.
                Rvr = INIT_RV;
            }

            protected Oven_Command_ValveR_Position(Oven_Command_ValveR_Position obj)
                : base(obj)
            {
                Rvr = obj.Rvr;
            }

            /// <summary>
            /// Boxed int for the base ToString formatting.
            /// </summary>
            public override object GetValue()
            {
                return Rvr;
            }
            public override float GetSingle()
            {
                return Rvr;
            }

            /// <summary>
            /// Same 0 to 3 port mapping; callers check for null.
            /// </summary>
            public static Oven_Command_ValveR_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new OvenA_Command_ValveR_Position();
                    case 1:
                        return new OvenB_Command_ValveR_Position();
                    case 2:
                        return new OvenC_Command_ValveR_Position();
                    case 3:
                        return new OvenD_Command_ValveR_Position();
                }
                return null;
            }
        }



        /// <summary>温度コマンド(カラムオーブンＡ)</summary>
        public class OvenA_Command_Temperature : Oven_Command_Temperature, TimeProgramData.OvenA_Command
        {
            /// <summary>
            /// Returns this exact type so the copy keeps module OvenA and byte 0x50.
            /// </summary>
            public override object Clone()
            {
                return new OvenA_Command_Temperature(this);
            }

            public OvenA_Command_Temperature()
                : base()
            {
                // Overwrites the OvenA module that Oven_Command already set, because the
                // base constructor body has already run. GetModuleType then tells ovens A to D
                // apart.
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            /// <summary>
            /// Adds nothing; Temperature and both tags are copied along the base chain.
            /// </summary>
            protected OvenA_Command_Temperature(OvenA_Command_Temperature obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as OvenA_Command_Off; the two differ in _commandType and in GetSingle,
            /// which is the temperature here and 0 for Off.
            /// </summary>
            public override byte GetCode()
            {
                return 0x50;
            }


        }

        /// <summary>温度(直線)コマンド(カラムオーブンＡ)</summary>
        public class OvenA_Command_LinearTemp : Oven_Command_LinearTemp , TimeProgramData.OvenA_Command
        {
            /// <summary>
            /// Copy keeps the OvenA tag and byte 0xb6.
            /// </summary>
            public override object Clone()
            {
                return new OvenA_Command_LinearTemp(this);
            }

            public OvenA_Command_LinearTemp()
                : base()
            {
                // Assigns the value Oven_Command already set; for ovens B to D the matching line
                // changes the module.
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            protected OvenA_Command_LinearTemp(OvenA_Command_LinearTemp obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Linear-temperature bytes are 0xb6 for oven A and 0xba, 0xbb, 0xbc for ovens B to D.
            /// </summary>
            public override byte GetCode()
            {
                return 0xb6;
            }

        }

        /// <summary>カラムオーブンOffコマンド(カラムオーブンＡ)</summary>
        public class OvenA_Command_Off : Oven_Command_Off , TimeProgramData.OvenA_Command
        {
            /// <summary>
            /// Copy keeps type, OvenOff tag and OvenA module.
            /// </summary>
            public override object Clone()
            {
                return new OvenA_Command_Off(this);
            }

            public OvenA_Command_Off()
                : base()
            {
                // Re-assigns OvenA, leaving the module as Oven_Command set it.
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            protected OvenA_Command_Off(OvenA_Command_Off obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Shares 0x50 with OvenA_Command_Temperature.
            /// </summary>
            public override byte GetCode()
            {
                return 0x50;
            }

        }

        /// <summary>切替弁L位置コマンド(カラムオーブンＡ)</summary>
        public class OvenA_Command_ValveL_Position : Oven_Command_ValveL_Position, TimeProgramData.OvenA_Command
        {
            /// <summary>
            /// Copy keeps Rvl and the OvenA tag.
            /// </summary>
            public override object Clone()
            {
                return new OvenA_Command_ValveL_Position(this);
            }

            public OvenA_Command_ValveL_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            protected OvenA_Command_ValveL_Position(OvenA_Command_ValveL_Position obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Oven A's valve bytes are 0xb4 (left) and 0xb5 (right), apart from the 0xf0 to 0xf5
            /// range used by ovens B to D.
            /// </summary>
            public override byte GetCode()
            {
                return 0xb4;
            }

        }

        /// <summary>切替弁R位置コマンド(カラムオーブンＡ)</summary>
        public class OvenA_Command_ValveR_Position : Oven_Command_ValveR_Position, TimeProgramData.OvenA_Command
        {
            /// <summary>
            /// Copy keeps Rvr and the OvenA tag.
            /// </summary>
            public override object Clone()
            {
                return new OvenA_Command_ValveR_Position(this);
            }

            public OvenA_Command_ValveR_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenA;
            }

            protected OvenA_Command_ValveR_Position(OvenA_Command_ValveR_Position obj)
                : base(obj)
            {

            }

            /// <summary>
            /// One above oven A's left-valve byte 0xb4.
            /// </summary>
            public override byte GetCode()
            {
                return 0xb5;
            }

        }

        /// <summary>温度コマンド(カラムオーブンＢ)</summary>
        public class OvenB_Command_Temperature : Oven_Command_Temperature, TimeProgramData.OvenB_Command
        {
            /// <summary>
            /// Copy keeps OvenB, so the clone still reports oven B.
            /// </summary>
            public override object Clone()
            {
                return new OvenB_Command_Temperature(this);
            }

            public OvenB_Command_Temperature()
                : base()
            {
                // This assignment changes the module: it replaces the OvenA set by Oven_Command,
                // so GetModuleType reports OvenB.
                _moduleType = TimeProgramConstant.EnumModule.OvenB;
            }

            protected OvenB_Command_Temperature(OvenB_Command_Temperature obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Oven B's temperature and Off commands both return 0xea.
            /// </summary>
            public override byte GetCode()
            {
                return 0xea;
            }

        }

        /// <summary>温度(直線)コマンド(カラムオーブンＢ)</summary>
        public class OvenB_Command_LinearTemp : Oven_Command_LinearTemp, TimeProgramData.OvenB_Command
        {
            /// <summary>
            /// Copy keeps LinearTemperature and the OvenB tag.
            /// </summary>
            public override object Clone()
            {
                return new OvenB_Command_LinearTemp(this);
            }

            public OvenB_Command_LinearTemp()
                : base()
            {
                // Replaces the OvenA default with OvenB.
                _moduleType = TimeProgramConstant.EnumModule.OvenB;
            }

            protected OvenB_Command_LinearTemp(OvenB_Command_LinearTemp obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Second of the linear bytes 0xb6, 0xba, 0xbb, 0xbc.
            /// </summary>
            public override byte GetCode()
            {
                return 0xba;
            }

        }

        /// <summary>カラムオーブンOffコマンド(カラムオーブンＢ)</summary>
        public class OvenB_Command_Off : Oven_Command_Off, TimeProgramData.OvenB_Command
        {
            /// <summary>
            /// Copy keeps the OvenB module on a value-less command.
            /// </summary>
            public override object Clone()
            {
                return new OvenB_Command_Off(this);
            }

            public OvenB_Command_Off()
                : base()
            {
                // Replaces the OvenA default; without this line the Off row would report oven A.
                _moduleType = TimeProgramConstant.EnumModule.OvenB;
            }

            protected OvenB_Command_Off(OvenB_Command_Off obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as OvenB_Command_Temperature; GetSingle 0 and the OvenOff tag set it
            /// apart.
            /// </summary>
            public override byte GetCode()
            {
                return 0xea;
            }

        }

        /// <summary>切替弁L位置コマンド(カラムオーブンＢ)</summary>
        public class OvenB_Command_ValveL_Position : Oven_Command_ValveL_Position, TimeProgramData.OvenB_Command
        {
            /// <summary>
            /// Copy keeps Rvl and OvenB.
            /// </summary>
            public override object Clone()
            {
                return new OvenB_Command_ValveL_Position(this);
            }

            public OvenB_Command_ValveL_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenB;
            }

            protected OvenB_Command_ValveL_Position(OvenB_Command_ValveL_Position obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Left-valve bytes for ovens B to D are 0xf0, 0xf1, 0xf2.
            /// </summary>
            public override byte GetCode()
            {
                return 0xf0;
            }

        }

        /// <summary>切替弁R位置コマンド(カラムオーブンＢ)</summary>
        public class OvenB_Command_ValveR_Position : Oven_Command_ValveR_Position, TimeProgramData.OvenB_Command
        {
            /// <summary>
            /// Copy keeps Rvr and OvenB.
            /// </summary>
            public override object Clone()
            {
                return new OvenB_Command_ValveR_Position(this);
            }

            public OvenB_Command_ValveR_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenB;
            }

            protected OvenB_Command_ValveR_Position(OvenB_Command_ValveR_Position obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Right-valve bytes for ovens B to D are 0xf3, 0xf4, 0xf5, three above their
            /// left-valve bytes.
            /// </summary>
            public override byte GetCode()
            {
                return 0xf3;
            }

        }


        /// <summary>温度コマンド(カラムオーブンＣ)</summary>
        public class OvenC_Command_Temperature : Oven_Command_Temperature, TimeProgramData.OvenC_Command
        {
            /// <summary>
            /// Copy keeps the OvenC module and byte 0xeb.
            /// </summary>
            public override object Clone()
            {
                return new OvenC_Command_Temperature(this);
            }

            public OvenC_Command_Temperature()
                : base()
            {
                // Replaces the OvenA default with OvenC.
                _moduleType = TimeProgramConstant.EnumModule.OvenC;
            }

            protected OvenC_Command_Temperature(OvenC_Command_Temperature obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Oven C's temperature and Off commands share 0xeb, one above oven B's 0xea.
            /// </summary>
            public override byte GetCode()
            {
                return 0xeb;
            }

        }

        /// <summary>温度(直線)コマンド(カラムオーブンＣ)</summary>
        public class OvenC_Command_LinearTemp : Oven_Command_LinearTemp, TimeProgramData.OvenC_Command
        {
            /// <summary>
            /// Copy keeps LinearTemperature and OvenC.
            /// </summary>
            public override object Clone()
            {
                return new OvenC_Command_LinearTemp(this);
            }

            public OvenC_Command_LinearTemp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenC;
            }

            protected OvenC_Command_LinearTemp(OvenC_Command_LinearTemp obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Third linear byte, between oven B's 0xba and oven D's 0xbc.
            /// </summary>
            public override byte GetCode()
            {
                return 0xbb;
            }

        }

        /// <summary>カラムオーブンOffコマンド(カラムオーブンＣ)</summary>
        public class OvenC_Command_Off : Oven_Command_Off, TimeProgramData.OvenC_Command
        {
            /// <summary>
            /// Copy keeps OvenC on a command without a setting.
            /// </summary>
            public override object Clone()
            {
                return new OvenC_Command_Off(this);
            }

            public OvenC_Command_Off()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenC;
            }

            protected OvenC_Command_Off(OvenC_Command_Off obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Same byte as OvenC_Command_Temperature; the Off tag and GetSingle 0 tell them apart.
            /// </summary>
            public override byte GetCode()
            {
                return 0xeb;
            }

        }

        /// <summary>切替弁L位置コマンド(カラムオーブンＣ)</summary>
        public class OvenC_Command_ValveL_Position : Oven_Command_ValveL_Position, TimeProgramData.OvenC_Command
        {
            /// <summary>
            /// Copy keeps Rvl and OvenC.
            /// </summary>
            public override object Clone()
            {
                return new OvenC_Command_ValveL_Position(this);
            }

            public OvenC_Command_ValveL_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenC;
            }

            protected OvenC_Command_ValveL_Position(OvenC_Command_ValveL_Position obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Oven C left valve, between oven B's 0xf0 and oven D's 0xf2.
            /// </summary>
            public override byte GetCode()
            {
                return 0xf1;
            }

        }

        /// <summary>切替弁R位置コマンド(カラムオーブンＣ)</summary>
        public class OvenC_Command_ValveR_Position : Oven_Command_ValveR_Position, TimeProgramData.OvenC_Command
        {
            /// <summary>
            /// Copy keeps Rvr and OvenC.
            /// </summary>
            public override object Clone()
            {
                return new OvenC_Command_ValveR_Position(this);
            }

            public OvenC_Command_ValveR_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenC;
            }

            protected OvenC_Command_ValveR_Position(OvenC_Command_ValveR_Position obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Oven C right valve, three above its left-valve byte 0xf1.
            /// </summary>
            public override byte GetCode()
            {
                return 0xf4;
            }

        }


        /// <summary>温度コマンド(カラムオーブンＤ)</summary>
        public class OvenD_Command_Temperature : Oven_Command_Temperature, TimeProgramData.OvenD_Command
        {
            /// <summary>
            /// Copy keeps the OvenD module and byte 0xec.
            /// </summary>
            public override object Clone()
            {
                return new OvenD_Command_Temperature(this);
            }

            public OvenD_Command_Temperature()
                : base()
            {
                // Replaces the OvenA default with OvenD, the last port Create maps (port 3).
                _moduleType = TimeProgramConstant.EnumModule.OvenD;
            }

            protected OvenD_Command_Temperature(OvenD_Command_Temperature obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Oven D's temperature and Off commands share 0xec.
            /// </summary>
            public override byte GetCode()
            {
                return 0xec;
            }

        }

        /// <summary>温度(直線)コマンド(カラムオーブンＤ)</summary>
        public class OvenD_Command_LinearTemp : Oven_Command_LinearTemp, TimeProgramData.OvenD_Command
        {
            /// <summary>
            /// Copy keeps LinearTemperature and OvenD.
            /// </summary>
            public override object Clone()
            {
                return new OvenD_Command_LinearTemp(this);
            }

            public OvenD_Command_LinearTemp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenD;
            }

            protected OvenD_Command_LinearTemp(OvenD_Command_LinearTemp obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Last of the linear bytes 0xb6, 0xba, 0xbb, 0xbc.
            /// </summary>
            public override byte GetCode()
            {
                return 0xbc;
            }

        }

        /// <summary>カラムオーブンOffコマンド(カラムオーブンＤ)</summary>
        public class OvenD_Command_Off : Oven_Command_Off, TimeProgramData.OvenD_Command
        {
            /// <summary>
            /// Copy keeps OvenD on a value-less command.
            /// </summary>
            public override object Clone()
            {
                return new OvenD_Command_Off(this);
            }

            public OvenD_Command_Off()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenD;
            }

            protected OvenD_Command_Off(OvenD_Command_Off obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as OvenD_Command_Temperature, told apart by the OvenOff tag and GetSingle
            /// 0.
            /// </summary>
            public override byte GetCode()
            {
                return 0xec;
            }

        }

        /// <summary>切替弁L位置コマンド(カラムオーブンＤ)</summary>
        public class OvenD_Command_ValveL_Position : Oven_Command_ValveL_Position, TimeProgramData.OvenD_Command
        {
            /// <summary>
            /// Copy keeps Rvl and OvenD.
            /// </summary>
            public override object Clone()
            {
                return new OvenD_Command_ValveL_Position(this);
            }

            public OvenD_Command_ValveL_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenD;
            }

            protected OvenD_Command_ValveL_Position(OvenD_Command_ValveL_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Oven D left valve, last of 0xf0 to 0xf2.
                return 0xf2;
            }
        }

        /// <summary>切替弁R位置コマンド(カラムオーブンＤ)</summary>
        public class OvenD_Command_ValveR_Position : Oven_Command_ValveR_Position, TimeProgramData.OvenD_Command
        {
            /// <summary>
            /// Copy keeps Rvr and OvenD.
            /// </summary>
            public override object Clone()
            {
                return new OvenD_Command_ValveR_Position(this);
            }

            public OvenD_Command_ValveR_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.OvenD;
            }

            protected OvenD_Command_ValveR_Position(OvenD_Command_ValveR_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Oven D right valve, last of 0xf3 to 0xf5.
                return 0xf5;
            }
        }



        /// <summary>
        /// Three autosampler commands, none with a setting; they differ only in _commandType and
        /// GetCode, and have no per-port variants or Create methods.
        /// </summary>
        [XmlInclude(typeof(Autosampler_Command_Inject))]
        [XmlInclude(typeof(Autosampler_Command_Rinse))]
        [XmlInclude(typeof(Autosampler_Command_Spurge))]
        public class Autosampler_Command : CommandBase
        {
            /// <summary>
            /// Copy keeps the Autosampler module.
            /// </summary>
            public override object Clone()
            {
                return new Autosampler_Command(this);
            }

            /// <summary>
            /// Sets the Autosampler module before the subclass constructors add their tag.
            /// </summary>
            public Autosampler_Command()
                : base()
            {
                // Applies to all three subclasses, none of which overrides the module.
                _moduleType = TimeProgramConstant.EnumModule.Autosampler;
            }

            protected Autosampler_Command(Autosampler_Command obj)
                : base(obj)
            {

            }
        }

        /// <summary>リンスコマンド</summary>
        public class Autosampler_Command_Rinse : Autosampler_Command
        {
            /// <summary>
            /// No fields of its own; the copy keeps type and tags.
            /// </summary>
            public override object Clone()
            {
                return new Autosampler_Command_Rinse(this);
            }

            public Autosampler_Command_Rinse()
                : base()
            {
                // Rinse tag; GetValue stays null and GetSingle 0.
                _commandType = TimeProgramConstant.EnumAutosamplerCommand.Rinse;
            }

            protected Autosampler_Command_Rinse(Autosampler_Command_Rinse obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Rinse byte; the autosampler bytes are 0x5c, 0x5e and 0x63.
            /// </summary>
            public override byte GetCode()
            {
                return 0x5c;
            }
        }

        /// <summary>インジェクトコマンド</summary>
        public class Autosampler_Command_Inject : Autosampler_Command
        {
            /// <summary>
            /// Copy keeps the Inject tag.
            /// </summary>
            public override object Clone()
            {
                return new Autosampler_Command_Inject(this);
            }

            public Autosampler_Command_Inject()
                : base()
            {
                // Inject tag; like Rinse it carries no value.
                _commandType = TimeProgramConstant.EnumAutosamplerCommand.Inject;
            }

            protected Autosampler_Command_Inject(Autosampler_Command_Inject obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Inject byte, two above Rinse's 0x5c.
            /// </summary>
            public override byte GetCode()
            {
                return 0x5e;
            }

        }

        /// <summary>スパージコマンド</summary>
        public class Autosampler_Command_Spurge : Autosampler_Command
        {
            /// <summary>
            /// Copy keeps the Spurge tag.
            /// </summary>
            public override object Clone()
            {
                return new Autosampler_Command_Spurge(this);
            }

            public Autosampler_Command_Spurge()
                : base()
            {
                // Spurge tag, the third autosampler command kind.
                _commandType = TimeProgramConstant.EnumAutosamplerCommand.Spurge;
            }

            protected Autosampler_Command_Spurge(Autosampler_Command_Spurge obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Spurge byte.
            /// </summary>
            public override byte GetCode()
            {
                return 0x63;
            }
        }


        /// <summary>
        /// Lists the 36 per-detector fluorescence classes, 18 for detector A and 18 for detector B;
        /// the generic FLD_Command_* classes are not listed.
        /// </summary>
        [XmlInclude(typeof(FLD_DetA_Command_EmissionWavelength1))]
        [XmlInclude(typeof(FLD_DetB_Command_AnalogOutput2Range))]
        [XmlInclude(typeof(FLD_DetB_Command_RF_Plot))]
        [XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength2))]
        [XmlInclude(typeof(FLD_DetA_Command_ExcitationWavelength1))]
        [XmlInclude(typeof(FLD_DetA_Command_ExcitationWavelength2))]
        [XmlInclude(typeof(FLD_DetA_Command_EmissionWavelength2))]
        [XmlInclude(typeof(FLD_DetA_Command_ExcitationWavelength3))]
        [XmlInclude(typeof(FLD_DetA_Command_EmissionWavelength3))]
        [XmlInclude(typeof(FLD_DetA_Command_ExcitationWavelength4))]
        [XmlInclude(typeof(FLD_DetA_Command_EmissionWavelength4))]
        [XmlInclude(typeof(FLD_DetA_Command_Lamp))]
        [XmlInclude(typeof(FLD_DetA_Command_Response))]
        [XmlInclude(typeof(FLD_DetA_Command_UseTemperatureControl))]
        [XmlInclude(typeof(FLD_DetA_Command_Gain))]
        [XmlInclude(typeof(FLD_DetA_Command_Sensitivity))]
        [XmlInclude(typeof(FLD_DetA_Command_AnalogOutput1Range))]
        [XmlInclude(typeof(FLD_DetA_Command_AnalogOutput2Range))]
        [XmlInclude(typeof(FLD_DetA_Command_RF_Plot))]
        [XmlInclude(typeof(FLD_DetA_Command_Zero))]
        [XmlInclude(typeof(FLD_DetA_Command_Mark))]
        [XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength1))]
        [XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength1))]
        [XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength2))]
        [XmlInclude(typeof(FLD_DetB_Command_AnalogOutput1Range))]
        [XmlInclude(typeof(FLD_DetB_Command_Gain))]
        [XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength3))]
        [XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength4))]
        [XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength4))]
        [XmlInclude(typeof(FLD_DetB_Command_Lamp))]
        [XmlInclude(typeof(FLD_DetB_Command_Response))]
        [XmlInclude(typeof(FLD_DetB_Command_UseTemperatureControl))]
        [XmlInclude(typeof(FLD_DetB_Command_Mark))]
        [XmlInclude(typeof(FLD_DetB_Command_Zero))]
        [XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength3))]
        [XmlInclude(typeof(FLD_DetB_Command_Sensitivity))]
        public class FLD_Command : CommandBase
        {
            // Copy keeps the FLD module tag.
            public override object Clone()
            {
                return new FLD_Command(this);
            }

            public FLD_Command()
                : base()
            {
                // Defaults to FLD_A; the DetB classes replace it with FLD_B, and a generic
                // FLD_Command_* created directly stays on FLD_A.
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_Command(FLD_Command obj)
                : base(obj)
            {

            }
        }

        /// <summary>励起光波長１コマンド</summary>
        public class FLD_Command_ExcitationWavelength1 : FLD_Command
        {
            /// <summary>
            /// Double setpoint; GetValue truncates it, GetSingle keeps the fraction.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_ExcitationWavelength1(this);
            }

            /// <summary>
            /// Construction order: CommandBase, FLD_Command (FLD_A), then this body.
            /// </summary>
            public FLD_Command_ExcitationWavelength1()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength;
                // The four excitation classes all start at INIT_EX_WAVELENGTH (350) and the four
                // emission classes at INIT_EM_WAVELENGTH (450).
                Wavelength = INIT_EX_WAVELENGTH;
            }

            protected FLD_Command_ExcitationWavelength1(FLD_Command_ExcitationWavelength1 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            /// <summary>
            /// Truncates toward zero: 350.9 gives 350.
            /// </summary>
            public override object GetValue()
            {
                return (int)Wavelength;
            }

            /// <summary>
            /// Float form, e.g. 350.9f.
            /// </summary>
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Port 0 selects detector A and port 1 detector B; any other port returns null.
            /// </summary>
            public static FLD_Command_ExcitationWavelength1 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_ExcitationWavelength1();
                    case 1:
                        return new FLD_DetB_Command_ExcitationWavelength1();
                }
                // Reached for ports other than 0 and 1.
                return null;
            }
        }

        /// <summary>蛍光波長１コマンド</summary>
        public class FLD_Command_EmissionWavelength1 : FLD_Command
        {
            /// <summary>
            /// Emission counterpart of ExcitationWavelength1, with the same double storage.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_EmissionWavelength1(this);
            }

            public FLD_Command_EmissionWavelength1()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength;
                // Starts at INIT_EM_WAVELENGTH, 450.0.
                Wavelength = INIT_EM_WAVELENGTH;
            }

            protected FLD_Command_EmissionWavelength1(FLD_Command_EmissionWavelength1 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            /// <summary>
            /// Int truncation as for the excitation wavelength: 450.6 gives 450.
            /// </summary>
            public override object GetValue()
            {
                return (int)Wavelength;
            }

            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B, others null.
            /// </summary>
            public static FLD_Command_EmissionWavelength1 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_EmissionWavelength1();
                    case 1:
                        return new FLD_DetB_Command_EmissionWavelength1();
                }
                return null;
            }
        }

        /// <summary>励起光波長２コマンド</summary>
        public class FLD_Command_ExcitationWavelength2 : FLD_Command
        {
            /// <summary>
            /// Channel 2 excitation setpoint; same storage and conversions as channel 1.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_ExcitationWavelength2(this);
            }

            public FLD_Command_ExcitationWavelength2()
                : base()
            {
                // Channel numbering lives in the tag: ExWavelength for channel 1, ExWavelength2Ch
                // here, then 3Ch and 4Ch.
                _commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch;
                Wavelength = INIT_EX_WAVELENGTH;
            }

            protected FLD_Command_ExcitationWavelength2(FLD_Command_ExcitationWavelength2 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            /// <summary>
            /// Truncated int, e.g. 355.5 gives 355.
            /// </summary>
            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Ports 0 and 1 only; others return null.
            /// </summary>
            public static FLD_Command_ExcitationWavelength2 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_ExcitationWavelength2();
                    case 1:
                        return new FLD_DetB_Command_ExcitationWavelength2();
                }
                return null;
            }
        }

        /// <summary>蛍光波長２コマンド</summary>
        public class FLD_Command_EmissionWavelength2 : FLD_Command
        {
            /// <summary>
            /// Channel 2 emission setpoint.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_EmissionWavelength2(this);
            }

            public FLD_Command_EmissionWavelength2()
                : base()
            {
                // Tag EmWavelength2Ch with the 450 default.
                _commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch;
                Wavelength = INIT_EM_WAVELENGTH;
            }

            protected FLD_Command_EmissionWavelength2(FLD_Command_EmissionWavelength2 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Detector A for port 0, B for port 1, null otherwise.
            /// </summary>
            public static FLD_Command_EmissionWavelength2 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_EmissionWavelength2();
                    case 1:
                        return new FLD_DetB_Command_EmissionWavelength2();
                }
                return null;
            }
        }

        /// <summary>励起光波長３コマンド</summary>
        public class FLD_Command_ExcitationWavelength3 : FLD_Command
        {

            /// <summary>
            /// Channel 3 excitation setpoint.
            /// </summary>
            public double Wavelength { get; set; }
            public override object Clone()
            {
                return new FLD_Command_ExcitationWavelength3(this);
            }

            public FLD_Command_ExcitationWavelength3()
                : base()
            {
                // Tag ExWavelength3Ch with the 350 default.
                _commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch;
                Wavelength = INIT_EX_WAVELENGTH;
            }

            protected FLD_Command_ExcitationWavelength3(FLD_Command_ExcitationWavelength3 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Same two-port mapping as the other wavelength factories.
            /// </summary>
            public static FLD_Command_ExcitationWavelength3 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_ExcitationWavelength3();
                    case 1:
                        return new FLD_DetB_Command_ExcitationWavelength3();
                }
                return null;
            }
        }

        /// <summary>蛍光波長３コマンド</summary>
        public class FLD_Command_EmissionWavelength3 : FLD_Command
        {
            /// <summary>
            /// Channel 3 emission setpoint.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_EmissionWavelength3(this);
            }

            public FLD_Command_EmissionWavelength3()
                : base()
            {
                // Tag EmWavelength3Ch with the 450 default.
                _commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch;
                Wavelength = INIT_EM_WAVELENGTH;
            }

            protected FLD_Command_EmissionWavelength3(FLD_Command_EmissionWavelength3 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Returns null for ports other than 0 and 1.
            /// </summary>
            public static FLD_Command_EmissionWavelength3 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_EmissionWavelength3();
                    case 1:
                        return new FLD_DetB_Command_EmissionWavelength3();
                }
                return null;
            }
        }

        /// <summary>励起光波長４コマンド</summary>
        public class FLD_Command_ExcitationWavelength4 : FLD_Command
        {
            /// <summary>
            /// Channel 4 excitation setpoint.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_ExcitationWavelength4(this);
            }

            public FLD_Command_ExcitationWavelength4()
                : base()
            {
                // Tag ExWavelength4Ch with the 350 default.
                _commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch;
                Wavelength = INIT_EX_WAVELENGTH;
            }

            protected FLD_Command_ExcitationWavelength4(FLD_Command_ExcitationWavelength4 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static FLD_Command_ExcitationWavelength4 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_ExcitationWavelength4();
                    case 1:
                        return new FLD_DetB_Command_ExcitationWavelength4();
                }
                return null;
            }
        }

        /// <summary>蛍光波長４コマンド</summary>
        public class FLD_Command_EmissionWavelength4 : FLD_Command
        {
            /// <summary>
            /// Channel 4 emission setpoint.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new FLD_Command_EmissionWavelength4(this);
            }

            public FLD_Command_EmissionWavelength4()
                : base()
            {
                // Tag EmWavelength4Ch with the 450 default.
                _commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch;
                Wavelength = INIT_EM_WAVELENGTH;
            }

            protected FLD_Command_EmissionWavelength4(FLD_Command_EmissionWavelength4 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }

            /// <summary>
            /// Last of the wavelength factories; null for unlisted ports.
            /// </summary>
            public static FLD_Command_EmissionWavelength4 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_EmissionWavelength4();
                    case 1:
                        return new FLD_DetB_Command_EmissionWavelength4();
                }
                return null;
            }
        }

        /// <summary>キセノンランプ電源コマンド</summary>
        public class FLD_Command_Lamp : FLD_Command
        {
            /// <summary>
            /// Int switch value interpreted through POWER_ON_OFF, like the controller's Power.
            /// </summary>
            public int XeLamp { get; set; }

            public override object Clone()
            {
                return new FLD_Command_Lamp(this);
            }

            public FLD_Command_Lamp()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.XeLamp;
                // Starts at INIT_FLD_XE_LAMP, which is 0.
                XeLamp = INIT_FLD_XE_LAMP;
            }

            protected FLD_Command_Lamp(FLD_Command_Lamp obj)
                : base(obj)
            {
                XeLamp = obj.XeLamp;
            }

            /// <summary>
            /// Boxed int suited to the is-int test in GetValueText.
            /// </summary>
            public override object GetValue()
            {
                return XeLamp;
            }
            public override float GetSingle()
            {
                return XeLamp;
            }
            /// <summary>
            /// Same lookup as Syscon_Command_Power: non-int values and out-of-range indexes give an
            /// empty string, e.g. 0 gives POWER_ON_OFF[0].
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    // Lower bound -1 < index admits 0; the Length check keeps the index inside the
                    // table.
                    if (-1 < index && index < TimeProgramConstant.POWER_ON_OFF.Length)
                    {
                        ret = TimeProgramConstant.POWER_ON_OFF[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Ports 0 and 1 map to detectors A and B; others to null.
            /// </summary>
            public static FLD_Command_Lamp Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Lamp();
                    case 1:
                        return new FLD_DetB_Command_Lamp();
                }
                return null;
            }
        }

        /// <summary>レスポンスコマンド</summary>
        public class FLD_Command_Response : FLD_Command
        {
            /// <summary>
            /// Int index into TimeProgramConstant.RESPONSE_TEXTS.
            /// </summary>
            public int Response { get; set; }

            public override object Clone()
            {
                return new FLD_Command_Response(this);
            }

            public FLD_Command_Response()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.Response;
                // Starts at INIT_DETECTOR_RESPONSE (4), which GetValueText turns into
                // RESPONSE_TEXTS[4] when that table has at least five entries and into an empty
                // string otherwise.
                Response = INIT_DETECTOR_RESPONSE;
            }

            protected FLD_Command_Response(FLD_Command_Response obj)
                : base(obj)
            {
                Response = obj.Response;
            }

            /// <summary>
            /// Boxed int for the RESPONSE_TEXTS lookup.
            /// </summary>
            public override object GetValue()
            {
                return Response;
            }
            public override float GetSingle()
            {
                return Response;
            }
            /// <summary>
            /// Shares RESPONSE_TEXTS with UVD_Command_Response; non-int or out-of-range values give
            /// an empty string.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    // Range guard: an index of 5 with a five-entry table fails the Length test and
                    // yields "".
                    if (-1 < index && index < TimeProgramConstant.RESPONSE_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.RESPONSE_TEXTS[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Two-port mapping; other ports return null.
            /// </summary>
            public static FLD_Command_Response Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Response();
                    case 1:
                        return new FLD_DetB_Command_Response();
                }
                return null;
            }
        }

        /// <summary>セル温度制御コマンド</summary>
        public class FLD_Command_UseTemperatureControl : FLD_Command
        {
            /// <summary>
            /// A bool, unlike the other settings; GetValue and GetSingle map it to 1 or 0.
            /// </summary>
            public bool Temperature { get; set; }

            public override object Clone()
            {
                return new FLD_Command_UseTemperatureControl(this);
            }

            public FLD_Command_UseTemperatureControl()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.CellTemp;
                // INIT_FLD_CELL_TEMP is true, so a new command reports 1.
                Temperature = INIT_FLD_CELL_TEMP;
            }

            protected FLD_Command_UseTemperatureControl(FLD_Command_UseTemperatureControl obj)
                : base(obj)
            {
                Temperature = obj.Temperature;
            }

            /// <summary>
            /// Returns a boxed int, not the bool, so the result passes the is-int test in
            /// GetValueText; passing the bool itself there would yield an empty string.
            /// </summary>
            public override object GetValue()
            {
                // true becomes 1 and false 0.
                return (Temperature == true) ? 1 : 0;
            }
            /// <summary>
            /// Same mapping as GetValue, as a float: true gives 1.0f.
            /// </summary>
            public override float GetSingle()
            {
                if (Temperature == false)
                {
                    return 0;
                }
                else { return 1; }
            }
            /// <summary>
            /// Receives the 0 or 1 from GetValue and looks it up in POWER_ON_OFF, so true shows
            /// POWER_ON_OFF[1].
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    if (-1 < index && index < TimeProgramConstant.POWER_ON_OFF.Length)
                    {
                        ret = TimeProgramConstant.POWER_ON_OFF[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Port 0 gives detector A, port 1 detector B, others null.
            /// </summary>
            public static FLD_Command_UseTemperatureControl Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_UseTemperatureControl();
                    case 1:
                        return new FLD_DetB_Command_UseTemperatureControl();
                }
                return null;
            }
        }

        /// <summary>ゲインコマンド</summary>
        public class FLD_Command_Gain : FLD_Command
        {
            /// <summary>
            /// Int index into TimeProgramConstant.GAIN_TEXTS.
            /// </summary>
            public int Gain { get; set; }


            public override object Clone()
            {
                return new FLD_Command_Gain(this);
            }

            public FLD_Command_Gain()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.Gain;
                // Starts at INIT_FLD_GAIN, 0, the first entry of GAIN_TEXTS.
                Gain = INIT_FLD_GAIN;
            }

            protected FLD_Command_Gain(FLD_Command_Gain obj)
                : base(obj)
            {
                Gain = obj.Gain;
            }

            public override object GetValue()
            {
                return Gain;
            }
            public override float GetSingle()
            {
                return Gain;
            }
            /// <summary>
            /// Non-int values and indexes outside GAIN_TEXTS give an empty string.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    // Bounds check: negative indexes and indexes at or beyond Length are rejected.
                    if (-1 < index && index < TimeProgramConstant.GAIN_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.GAIN_TEXTS[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Two-port factory; null for other ports.
            /// </summary>
            public static FLD_Command_Gain Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Gain();
                    case 1:
                        return new FLD_DetB_Command_Gain();
                }
                return null;
            }
        }

        /// <summary>感度コマンド</summary>
        public class FLD_Command_Sensitivity : FLD_Command
        {
            /// <summary>
            /// Int index into TimeProgramConstant.SENSITIVITY_TEXTS.
            /// </summary>
            public int Sensitivity { get; set; }

            public override object Clone()
            {
                return new FLD_Command_Sensitivity(this);
            }

            public FLD_Command_Sensitivity()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.Sensitivity;
                // Starts at INIT_FLD_SENSITIVITY, 1, i.e. the second table entry.
                Sensitivity = INIT_FLD_SENSITIVITY;
            }

            protected FLD_Command_Sensitivity(FLD_Command_Sensitivity obj)
                : base(obj)
            {
                Sensitivity = obj.Sensitivity;
            }

            public override object GetValue()
            {
                return Sensitivity;
            }
            public override float GetSingle()
            {
                return Sensitivity;
            }
            /// <summary>
            /// Same guarded lookup pattern, against SENSITIVITY_TEXTS.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    if (-1 < index && index < TimeProgramConstant.SENSITIVITY_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.SENSITIVITY_TEXTS[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Port 0 for detector A, 1 for detector B, null otherwise.
            /// </summary>
            public static FLD_Command_Sensitivity Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Sensitivity();
                    case 1:
                        return new FLD_DetB_Command_Sensitivity();
                }
                return null;
            }
        }

        /// <summary>アナログ出力１レンジコマンド</summary>
        public class FLD_Command_AnalogOutput1Range : FLD_Command
        {
            /// <summary>
            /// Int range for analog output 1; no GetValueText override, so it displays as its
            /// number.
            /// </summary>
            public int RecorderRange { get; set; }

            public override object Clone()
            {
                return new FLD_Command_AnalogOutput1Range(this);
            }

            public FLD_Command_AnalogOutput1Range()
                : base()
            {
                _commandType = TimeProgramConstant.EnumFLDCommand.RecorderRange;
                // Starts at INIT_FLD_RECORDER_RANGE, 1, shared with analog output 2.
                RecorderRange = INIT_FLD_RECORDER_RANGE;
            }

            protected FLD_Command_AnalogOutput1Range(FLD_Command_AnalogOutput1Range obj)
                : base(obj)
            {
                RecorderRange = obj.RecorderRange;
            }

            /// <summary>
            /// Boxed int, e.g. 1 gives "1" through the base ToString.
            /// </summary>
            public override object GetValue()
            {
                return RecorderRange;
            }
            public override float GetSingle()
            {
                return RecorderRange;
            }

            /// <summary>
            /// Two-port mapping; null for unlisted ports.
            /// </summary>
            public static FLD_Command_AnalogOutput1Range Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_AnalogOutput1Range();
                    case 1:
                        return new FLD_DetB_Command_AnalogOutput1Range();
                }
                return null;
            }


        }

        /// <summary>アナログ出力2レンジコマンド</summary>
        public class FLD_Command_AnalogOutput2Range : FLD_Command
        {
            /// <summary>
            /// Same storage as output 1; only the tag and the per-detector bytes differ.
            /// </summary>
            public int RecorderRange { get; set; }

            public override object Clone()
            {
                return new FLD_Command_AnalogOutput2Range(this);
            }

            public FLD_Command_AnalogOutput2Range()
                : base()
            {
                // Tag RecorderRange2Ch distinguishes output 2 from output 1's RecorderRange.
                _commandType = TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch;
                RecorderRange = INIT_FLD_RECORDER_RANGE;
            }

            protected FLD_Command_AnalogOutput2Range(FLD_Command_AnalogOutput2Range obj)
                : base(obj)
            {
                RecorderRange = obj.RecorderRange;
            }

            public override object GetValue()
            {
                return RecorderRange;
            }
            public override float GetSingle()
            {
                return RecorderRange;
            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static FLD_Command_AnalogOutput2Range Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_AnalogOutput2Range();
                    case 1:
                        return new FLD_DetB_Command_AnalogOutput2Range();
                }
                return null;
            }


        }

        /// <summary>記録開始コマンド</summary>
        public class FLD_Command_RF_Plot : FLD_Command
        {
            /// <summary>
            /// No setting; the row consists of the time, tags and GetCode.
            /// </summary>
            public override object Clone()
            {
                return new FLD_Command_RF_Plot(this);
            }

            public FLD_Command_RF_Plot()
                : base()
            {
                // RF_Plot tag; GetValue stays null and GetSingle 0.
                _commandType = TimeProgramConstant.EnumFLDCommand.RF_Plot;
            }

            protected FLD_Command_RF_Plot(FLD_Command_RF_Plot obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Two-port mapping, null otherwise.
            /// </summary>
            public static FLD_Command_RF_Plot Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_RF_Plot();
                    case 1:
                        return new FLD_DetB_Command_RF_Plot();
                }
                return null;
            }
        }

        /// <summary>ゼロ点調整コマンド</summary>
        public class FLD_Command_Zero : FLD_Command
        {
            /// <summary>
            /// No setting to copy.
            /// </summary>
            public override object Clone()
            {
                return new FLD_Command_Zero(this);
            }

            public FLD_Command_Zero()
                : base()
            {
                // Zero tag with no value.
                _commandType = TimeProgramConstant.EnumFLDCommand.Zero;
            }

            protected FLD_Command_Zero(FLD_Command_Zero obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static FLD_Command_Zero Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Zero();
                    case 1:
                        return new FLD_DetB_Command_Zero();
                }
                return null;
            }
        }

        /// <summary>マーカーコマンド</summary>
        public class FLD_Command_Mark : FLD_Command
        {
            /// <summary>
            /// No setting to copy.
            /// </summary>
            public override object Clone()
            {
                return new FLD_Command_Mark(this);
            }

            public FLD_Command_Mark()
                : base()
            {
                // Mark tag with no value.
                _commandType = TimeProgramConstant.EnumFLDCommand.Mark;
            }

            protected FLD_Command_Mark(FLD_Command_Mark obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Last FLD factory; unlisted ports give null.
            /// </summary>
            public static FLD_Command_Mark Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new FLD_DetA_Command_Mark();
                    case 1:
                        return new FLD_DetB_Command_Mark();
                }
                return null;
            }
        }


        /// <summary>励起光波長１コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_ExcitationWavelength1 : FLD_Command_ExcitationWavelength1, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Returns this exact type so the copy keeps FLD_A and byte 0x16.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_ExcitationWavelength1(this);
            }

            public FLD_DetA_Command_ExcitationWavelength1()
                : base()
            {
                // Assigns the FLD_A that FLD_Command already set; the DetB classes change it to
                // FLD_B.
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_ExcitationWavelength1(FLD_DetA_Command_ExcitationWavelength1 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector B's counterpart is 0x34, 0x1E higher; that offset holds for detector A's
            /// codes from 0x16 to 0x28 shown in this code.
            /// </summary>
            public override byte GetCode()
            {
                return 0x16;
            }

        }

        /// <summary>蛍光波長１コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_EmissionWavelength1 : FLD_Command_EmissionWavelength1, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps the emission wavelength and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_EmissionWavelength1(this);
            }

            public FLD_DetA_Command_EmissionWavelength1()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_EmissionWavelength1(FLD_DetA_Command_EmissionWavelength1 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Emission channel 1, one above excitation channel 1's 0x16.
            /// </summary>
            public override byte GetCode()
            {
                return 0x17;
            }

        }

        /// <summary>励起光波長２コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_ExcitationWavelength2 : FLD_Command_ExcitationWavelength2, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 2 excitation and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_ExcitationWavelength2(this);
            }

            public FLD_DetA_Command_ExcitationWavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_ExcitationWavelength2(FLD_DetA_Command_ExcitationWavelength2 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector A's channel 2 to 4 excitation bytes are 0x87, 0x88, 0x89; detector B's are
            /// 0x17 higher.
            /// </summary>
            public override byte GetCode()
            {
                return 0x87;
            }

        }

        /// <summary>蛍光波長２コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_EmissionWavelength2 : FLD_Command_EmissionWavelength2, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 2 emission and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_EmissionWavelength2(this);
            }

            public FLD_DetA_Command_EmissionWavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_EmissionWavelength2(FLD_DetA_Command_EmissionWavelength2 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector A's channel 2 to 4 emission bytes are 0x8a, 0x8b, 0x8c, three above the
            /// matching excitation bytes.
            /// </summary>
            public override byte GetCode()
            {
                return 0x8a;
            }

        }

        /// <summary>励起光波長３コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_ExcitationWavelength3 : FLD_Command_ExcitationWavelength3, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 3 excitation and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_ExcitationWavelength3(this);
            }

            public FLD_DetA_Command_ExcitationWavelength3()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_ExcitationWavelength3(FLD_DetA_Command_ExcitationWavelength3 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Between channel 2's 0x87 and channel 4's 0x89.
            /// </summary>
            public override byte GetCode()
            {
                return 0x88;
            }

        }

        /// <summary>蛍光波長３コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_EmissionWavelength3 : FLD_Command_EmissionWavelength3, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 3 emission and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_EmissionWavelength3(this);
            }

            public FLD_DetA_Command_EmissionWavelength3()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_EmissionWavelength3(FLD_DetA_Command_EmissionWavelength3 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Middle of the 0x8a to 0x8c emission run.
            /// </summary>
            public override byte GetCode()
            {
                return 0x8b;
            }

        }

        /// <summary>励起光波長４コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_ExcitationWavelength4 : FLD_Command_ExcitationWavelength4, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 4 excitation and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_ExcitationWavelength4(this);
            }

            public FLD_DetA_Command_ExcitationWavelength4()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_ExcitationWavelength4(FLD_DetA_Command_ExcitationWavelength4 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Last of detector A's excitation bytes for channels 2 to 4.
            /// </summary>
            public override byte GetCode()
            {
                return 0x89;
            }

        }

        /// <summary>蛍光波長４コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_EmissionWavelength4 : FLD_Command_EmissionWavelength4, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 4 emission and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_EmissionWavelength4(this);
            }

            public FLD_DetA_Command_EmissionWavelength4()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_EmissionWavelength4(FLD_DetA_Command_EmissionWavelength4 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Last of detector A's emission bytes for channels 2 to 4.
            /// </summary>
            public override byte GetCode()
            {
                return 0x8c;
            }

        }

        /// <summary>キセノンランプ電源コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Lamp : FLD_Command_Lamp, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps the XeLamp value and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Lamp(this);
            }

            public FLD_DetA_Command_Lamp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Lamp(FLD_DetA_Command_Lamp obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_Lamp; GetModuleType (FLD_A versus UVD_A) tells the two
            /// apart.
            /// </summary>
            public override byte GetCode()
            {
                return 0x25;
            }

        }

        /// <summary>レスポンスコマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Response : FLD_Command_Response, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Response and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Response(this);
            }

            public FLD_DetA_Command_Response()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Response(FLD_DetA_Command_Response obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_Response; the module tag differs.
            /// </summary>
            public override byte GetCode()
            {
                return 0x1f;
            }

        }

        /// <summary>セル温度制御コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_UseTemperatureControl : FLD_Command_UseTemperatureControl, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps the bool and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_UseTemperatureControl(this);
            }

            public FLD_DetA_Command_UseTemperatureControl()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_UseTemperatureControl(FLD_DetA_Command_UseTemperatureControl obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_CellTemperature, whose setting is a double temperature
            /// rather than this 0/1.
            /// </summary>
            public override byte GetCode()
            {
                return 0x22;
            }

        }

        /// <summary>ゲインコマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Gain : FLD_Command_Gain, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Gain and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Gain(this);
            }

            public FLD_DetA_Command_Gain()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Gain(FLD_DetA_Command_Gain obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Gain and Sensitivity take consecutive bytes 0x19 and 0x1a.
            /// </summary>
            public override byte GetCode()
            {
                return 0x19;
            }

        }

        /// <summary>感度コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Sensitivity : FLD_Command_Sensitivity, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Sensitivity and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Sensitivity(this);
            }

            public FLD_DetA_Command_Sensitivity()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Sensitivity(FLD_DetA_Command_Sensitivity obj)
                : base(obj)
            {

            }

            /// <summary>
            /// One above Gain's 0x19.
            /// </summary>
            public override byte GetCode()
            {
                return 0x1a;
            }

        }

        /// <summary>アナログ出力１レンジコマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_AnalogOutput1Range : FLD_Command_AnalogOutput1Range, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps RecorderRange and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_AnalogOutput1Range(this);
            }

            public FLD_DetA_Command_AnalogOutput1Range()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_AnalogOutput1Range(FLD_DetA_Command_AnalogOutput1Range obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_RecorderOutputRange, which stores a double instead of
            /// an int.
            /// </summary>
            public override byte GetCode()
            {
                return 0x1d;
            }

        }

        /// <summary>アナログ出力２レンジコマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_AnalogOutput2Range : FLD_Command_AnalogOutput2Range, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// Copy keeps output 2's range and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_AnalogOutput2Range(this);
            }

            public FLD_DetA_Command_AnalogOutput2Range()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_AnalogOutput2Range(FLD_DetA_Command_AnalogOutput2Range obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Output 2 sits with the channel 2 to 4 bytes; detector B's counterpart is 0x9d, 0x17
            /// higher.
            /// </summary>
            public override byte GetCode()
            {
                return 0x86;
            }

        }

        /// <summary>記録開始コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_RF_Plot : FLD_Command_RF_Plot, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_RF_Plot(this);
            }

            public FLD_DetA_Command_RF_Plot()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_RF_Plot(FLD_DetA_Command_RF_Plot obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_SPD_Plot.
            /// </summary>
            public override byte GetCode()
            {
                return 0x28;
            }

        }

        /// <summary>ゼロ点調整コマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Zero : FLD_Command_Zero, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Zero(this);
            }

            public FLD_DetA_Command_Zero()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Zero(FLD_DetA_Command_Zero obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_Zero.
            /// </summary>
            public override byte GetCode()
            {
                return 0x23;
            }

        }

        /// <summary>マーカーコマンド(蛍光検出器Ａ)</summary>
        public class FLD_DetA_Command_Mark : FLD_Command_Mark, TimeProgramData.FLD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_A.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetA_Command_Mark(this);
            }

            public FLD_DetA_Command_Mark()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_A;
            }

            protected FLD_DetA_Command_Mark(FLD_DetA_Command_Mark obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as UVD_DetA_Command_Mark; the module tag separates them.
            /// </summary>
            public override byte GetCode()
            {
                return 0x20;
            }

        }



        /// <summary>励起光波長１コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_ExcitationWavelength1 : FLD_Command_ExcitationWavelength1 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps FLD_B and byte 0x34.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_ExcitationWavelength1(this);
            }

            public FLD_DetB_Command_ExcitationWavelength1()
                : base()
            {
                // Replaces the FLD_A default from FLD_Command; this is what makes GetModuleType
                // report detector B.
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_ExcitationWavelength1(FLD_DetB_Command_ExcitationWavelength1 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector A's 0x16 plus 0x1E.
            /// </summary>
            public override byte GetCode()
            {
                return 0x34;
            }
        }

        /// <summary>蛍光波長１コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_EmissionWavelength1 : FLD_Command_EmissionWavelength1 ,TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps emission channel 1 and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_EmissionWavelength1(this);
            }

            public FLD_DetB_Command_EmissionWavelength1()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_EmissionWavelength1(FLD_DetB_Command_EmissionWavelength1 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector A's 0x17 plus 0x1E.
            /// </summary>
            public override byte GetCode()
            {
                return 0x35;
            }
        }

        /// <summary>励起光波長２コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_ExcitationWavelength2 : FLD_Command_ExcitationWavelength2 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 2 excitation and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_ExcitationWavelength2(this);
            }

            public FLD_DetB_Command_ExcitationWavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_ExcitationWavelength2(FLD_DetB_Command_ExcitationWavelength2 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x87 plus 0x17; channels 2 to 4 run 0x9e, 0x9f, 0xa0.
                return 0x9e;
            }
        }

        /// <summary>蛍光波長２コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_EmissionWavelength2 : FLD_Command_EmissionWavelength2 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 2 emission and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_EmissionWavelength2(this);
            }

            public FLD_DetB_Command_EmissionWavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_EmissionWavelength2(FLD_DetB_Command_EmissionWavelength2 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x8a plus 0x17; emission channels 2 to 4 run 0xa1, 0xa2, 0xa3.
                return 0xa1;
            }
        }

        /// <summary>励起光波長３コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_ExcitationWavelength3 : FLD_Command_ExcitationWavelength3 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 3 excitation and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_ExcitationWavelength3(this);
            }

            public FLD_DetB_Command_ExcitationWavelength3()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_ExcitationWavelength3(FLD_DetB_Command_ExcitationWavelength3 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x88 plus 0x17.
                return 0x9f;
            }

        }

        /// <summary>蛍光波長３コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_EmissionWavelength3 : FLD_Command_EmissionWavelength3 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 3 emission and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_EmissionWavelength3(this);
            }

            public FLD_DetB_Command_EmissionWavelength3()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_EmissionWavelength3(FLD_DetB_Command_EmissionWavelength3 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x8b plus 0x17.
                return 0xa2;
            }

        }

        /// <summary>励起光波長４コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_ExcitationWavelength4 :  FLD_Command_ExcitationWavelength4 , TimeProgramData.FLD_DetB_Command
        {

            /// <summary>
            /// Copy keeps channel 4 excitation and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_ExcitationWavelength4(this);
            }

            public FLD_DetB_Command_ExcitationWavelength4()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_ExcitationWavelength4(FLD_DetB_Command_ExcitationWavelength4 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x89 plus 0x17.
                return 0xa0;
            }

        }

        /// <summary>蛍光波長４コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_EmissionWavelength4 : FLD_Command_EmissionWavelength4 , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 4 emission and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_EmissionWavelength4(this);
            }

            public FLD_DetB_Command_EmissionWavelength4()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_EmissionWavelength4(FLD_DetB_Command_EmissionWavelength4 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x8c plus 0x17.
                return 0xa3;
            }

        }

        /// <summary>キセノンランプ電源コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Lamp : FLD_Command_Lamp, TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps XeLamp and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Lamp(this);
            }

            public FLD_DetB_Command_Lamp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Lamp(FLD_DetB_Command_Lamp obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Same byte as UVD_DetB_Command_Lamp; detector A's 0x25 plus 0x1E.
                return 0x43;
            }
        }

        /// <summary>レスポンスコマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Response : FLD_Command_Response , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Response and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Response(this);
            }

            public FLD_DetB_Command_Response()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Response(FLD_DetB_Command_Response obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_Response; detector A's 0x1f plus 0x1E.
                return 0x3d;
            }

        }

        /// <summary>セル温度制御コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_UseTemperatureControl : FLD_Command_UseTemperatureControl , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps the bool and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_UseTemperatureControl(this);
            }

            public FLD_DetB_Command_UseTemperatureControl()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_UseTemperatureControl(FLD_DetB_Command_UseTemperatureControl obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_CellTemperature; detector A's 0x22 plus 0x1E.
                return 0x40;
            }

        }

        /// <summary>ゲインコマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Gain : FLD_Command_Gain , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Gain and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Gain(this);
            }

            public FLD_DetB_Command_Gain()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Gain(FLD_DetB_Command_Gain obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x19 plus 0x1E.
                return 0x37;
            }
        }

        /// <summary>感度コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Sensitivity : FLD_Command_Sensitivity, TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Sensitivity and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Sensitivity(this);
            }

            public FLD_DetB_Command_Sensitivity()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Sensitivity(FLD_DetB_Command_Sensitivity obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x1a plus 0x1E.
                return 0x38;
            }

        }

        /// <summary>アナログ出力１レンジコマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_AnalogOutput1Range : FLD_Command_AnalogOutput1Range , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps RecorderRange and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_AnalogOutput1Range(this);
            }

            public FLD_DetB_Command_AnalogOutput1Range()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_AnalogOutput1Range(FLD_DetB_Command_AnalogOutput1Range obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_RecorderOutputRange; detector A's 0x1d plus 0x1E.
                return 0x3b;
            }
        }

        /// <summary>アナログ出力２レンジコマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_AnalogOutput2Range : FLD_Command_AnalogOutput2Range , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// Copy keeps output 2's range and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_AnalogOutput2Range(this);
            }

            public FLD_DetB_Command_AnalogOutput2Range()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_AnalogOutput2Range(FLD_DetB_Command_AnalogOutput2Range obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x86 plus 0x17.
                return 0x9d;
            }
        }

        /// <summary>記録開始コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_RF_Plot : FLD_Command_RF_Plot , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_RF_Plot(this);
            }

            public FLD_DetB_Command_RF_Plot()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_RF_Plot(FLD_DetB_Command_RF_Plot obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_SPD_Plot; detector A's 0x28 plus 0x1E.
                return 0x46;
            }

        }

        /// <summary>ゼロ点調整コマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Zero : FLD_Command_Zero , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Zero(this);
            }

            public FLD_DetB_Command_Zero()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Zero(FLD_DetB_Command_Zero obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_Zero; detector A's 0x23 plus 0x1E.
                return 0x41;
            }

        }

        /// <summary>マーカーコマンド(蛍光検出器Ｂ)</summary>
        public class FLD_DetB_Command_Mark : FLD_Command_Mark , TimeProgramData.FLD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and FLD_B.
            /// </summary>
            public override object Clone()
            {
                return new FLD_DetB_Command_Mark(this);
            }

            public FLD_DetB_Command_Mark()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.FLD_B;
            }

            protected FLD_DetB_Command_Mark(FLD_DetB_Command_Mark obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with UVD_DetB_Command_Mark; detector A's 0x20 plus 0x1E.
                return 0x3e;
            }

        }



        /// <summary>
        /// Lists the 22 per-detector UV classes, 11 each for detectors A and B.
        /// </summary>
        [XmlInclude(typeof(UVD_DetB_Command_SPD_Plot))]
        [XmlInclude(typeof(UVD_DetB_Command_Zero))]
        [XmlInclude(typeof(UVD_DetA_Command_Wavelength1))]
        [XmlInclude(typeof(UVD_DetA_Command_Wavelength2))]
        [XmlInclude(typeof(UVD_DetB_Command_Lamp))]
        [XmlInclude(typeof(UVD_DetA_Command_Lamp))]
        [XmlInclude(typeof(UVD_DetA_Command_PolarityType))]
        [XmlInclude(typeof(UVD_DetA_Command_CellTemperature))]
        [XmlInclude(typeof(UVD_DetA_Command_Waste))]
        [XmlInclude(typeof(UVD_DetA_Command_RecorderOutputRange))]
        [XmlInclude(typeof(UVD_DetA_Command_SPD_Plot))]
        [XmlInclude(typeof(UVD_DetA_Command_Zero))]
        [XmlInclude(typeof(UVD_DetA_Command_Mark))]
        [XmlInclude(typeof(UVD_DetB_Command_Wavelength1))]
        [XmlInclude(typeof(UVD_DetB_Command_Wavelength2))]
        [XmlInclude(typeof(UVD_DetA_Command_Response))]
        [XmlInclude(typeof(UVD_DetB_Command_Response))]
        [XmlInclude(typeof(UVD_DetB_Command_PolarityType))]
        [XmlInclude(typeof(UVD_DetB_Command_CellTemperature))]
        [XmlInclude(typeof(UVD_DetB_Command_Waste))]
        [XmlInclude(typeof(UVD_DetB_Command_RecorderOutputRange))]
        [XmlInclude(typeof(UVD_DetB_Command_Mark))]
        public class UVD_Command : CommandBase
        {
            /// <summary>
            /// Copy keeps the UVD tags, including the Unknown command tag of a bare instance.
            /// </summary>
            public override object Clone()
            {
                return new UVD_Command(this);
            }

            /// <summary>
            /// Unlike the oven and FLD base classes, this one also sets a command tag, so a bare
            /// UVD_Command reports Unknown rather than null.
            /// </summary>
            public UVD_Command()
                : base()
            {
                // Placeholder that every UVD subclass constructor in this code overwrites, since
                // their bodies run after this one.
                _commandType = TimeProgramConstant.EnumUVDCommand.Unknown;
                // Default module UVD_A; DetB classes replace it with UVD_B.
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_Command(UVD_Command obj)
                : base(obj)
            {

            }

        }

        /// <summary>波長１コマンド</summary>
        public class UVD_Command_Wavelength1 : UVD_Command
        {
            /// <summary>
            /// Double setpoint; GetValue truncates, GetSingle keeps the fraction.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new UVD_Command_Wavelength1(this);
            }

            public UVD_Command_Wavelength1()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.Wavelength1Ch;
                // Both UV wavelength channels start at INIT_WAVELENGTH, 254.
                Wavelength = INIT_WAVELENGTH;
            }

            protected UVD_Command_Wavelength1(UVD_Command_Wavelength1 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            /// <summary>
            /// Truncates toward zero: 254.7 gives 254.
            /// </summary>
            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }
            /// <summary>
            /// Port 0 gives detector A, port 1 detector B, others null.
            /// </summary>
            public static UVD_Command_Wavelength1 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Wavelength1();
                    case 1:
                        return new UVD_DetB_Command_Wavelength1();
                }
                return null;
            }
        }

        /// <summary>波長２コマンド</summary>
        public class UVD_Command_Wavelength2 : UVD_Command
        {
            /// <summary>
            /// Second-channel setpoint, stored like channel 1.
            /// </summary>
            public double Wavelength { get; set; }

            public override object Clone()
            {
                return new UVD_Command_Wavelength2(this);
            }

            public UVD_Command_Wavelength2()
                : base()
            {
                // Tag Wavelength2Ch; same 254 default as channel 1.
                _commandType = TimeProgramConstant.EnumUVDCommand.Wavelength2Ch;
                Wavelength = INIT_WAVELENGTH;
            }

            protected UVD_Command_Wavelength2(UVD_Command_Wavelength2 obj)
                : base(obj)
            {
                Wavelength = obj.Wavelength;
            }

            public override object GetValue()
            {
                return (int)Wavelength;
            }
            public override float GetSingle()
            {
                return (float)Wavelength;
            }
            /// <summary>
            /// Two-port mapping; null for other ports.
            /// </summary>
            public static UVD_Command_Wavelength2 Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Wavelength2();
                    case 1:
                        return new UVD_DetB_Command_Wavelength2();
                }
                return null;
            }
        }

        /// <summary>重水素ランプ電源コマンド</summary>
        public class UVD_Command_Lamp : UVD_Command
        {
            /// <summary>
            /// Int index into TimeProgramConstant.LAMP_TEXTS, distinct from the POWER_ON_OFF table
            /// the FLD lamp uses.
            /// </summary>
            public int Lamp { get; set; }

            public override object Clone()
            {
                return new UVD_Command_Lamp(this);
            }

            public UVD_Command_Lamp()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.Lamp;
                // Starts at INIT_UVD_LAMP, 1, so a new command shows LAMP_TEXTS[1] when the table
                // has two or more entries.
                Lamp = INIT_UVD_LAMP;
            }

            protected UVD_Command_Lamp(UVD_Command_Lamp obj)
                : base(obj)
            {
                Lamp = obj.Lamp;
            }

            public override object GetValue()
            {
                return Lamp;
            }
            public override float GetSingle()
            {
                return Lamp;
            }
            /// <summary>
            /// Non-int values and indexes outside LAMP_TEXTS give an empty string.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    if (-1 < index && index < TimeProgramConstant.LAMP_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.LAMP_TEXTS[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static UVD_Command_Lamp Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Lamp();
                    case 1:
                        return new UVD_DetB_Command_Lamp();
                }
                return null;
            }
        }

        /// <summary>レスポンスコマンド</summary>
        public class UVD_Command_Response : UVD_Command
        {
            /// <summary>
            /// Int index into RESPONSE_TEXTS, the same table the FLD response uses.
            /// </summary>
            public int Response { get; set; }

            public override object Clone()
            {
                return new UVD_Command_Response(this);
            }

            public UVD_Command_Response()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.Response;
                // Same default as the FLD response: INIT_DETECTOR_RESPONSE, 4.
                Response = INIT_DETECTOR_RESPONSE;
            }

            protected UVD_Command_Response(UVD_Command_Response obj)
                : base(obj)
            {
                Response = obj.Response;
            }

            public override object GetValue()
            {
                return Response;
            }
            public override float GetSingle()
            {
                return Response;
            }
            /// <summary>
            /// Guarded lookup identical to FLD_Command_Response.GetValueText.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    if (-1 < index && index < TimeProgramConstant.RESPONSE_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.RESPONSE_TEXTS[index];
                    }
                }
                return ret;
            }
            /// <summary>
            /// Two-port mapping; null otherwise.
            /// </summary>
            public static UVD_Command_Response Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Response();
                    case 1:
                        return new UVD_DetB_Command_Response();
                }
                return null;
            }
        }

        /// <summary>極性コマンド</summary>
        public class UVD_Command_PolarityType : UVD_Command
        {
            /// <summary>
            /// Stored as an int; GetValueText treats -1 as negative and any other value as
            /// positive.
            /// </summary>
            public int Polarity { get; set; }

            //indexで登録する
            private static readonly int NEGATIVE_INDEX = 1;
            /// <summary>
            /// POLARITY_TEXTS positions: entry 0 for any int other than -1, entry 1 for -1.
            /// </summary>
            private static readonly int POSITIVE_INDEX = 0;

            public override object Clone()
            {
                return new UVD_Command_PolarityType(this);
            }

            public UVD_Command_PolarityType()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.Polarity;
                // INIT_UVD_POLARITY is 1, which GetValueText shows as POLARITY_TEXTS[0], the
                // positive entry.
                Polarity = INIT_UVD_POLARITY;
            }

            protected UVD_Command_PolarityType(UVD_Command_PolarityType obj)
                : base(obj)
            {
                Polarity = obj.Polarity;
            }

            /// <summary>
            /// Returns the raw int, e.g. -1 or 1, for GetValueText to classify.
            /// </summary>
            public override object GetValue()
            {
                return Polarity;
            }

            public override float GetSingle()
            {
                return Polarity;
            }

            /// <summary>
            /// Not a range-checked index lookup: -1 selects POLARITY_TEXTS[1] and any other int,
            /// such as 0, 1 or 7, selects POLARITY_TEXTS[0], so the table must hold at least two
            /// entries. Non-int values give "".
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    //補助旋光度で使用する物が負で１、正で０であるので
                    //それ上記のコマンドを編集する
                    int index = (int)value;
                    // Only the exact value -1 counts as negative; -2 falls through to the positive
                    // text.
                    if (-1 == index)
                    {
                        ret = TimeProgramConstant.POLARITY_TEXTS[NEGATIVE_INDEX];
                    }
                    else
                    {
                        // Covers 0, 1 and every other int except -1.
                        ret = TimeProgramConstant.POLARITY_TEXTS[POSITIVE_INDEX];
                    }
                }
                return ret;
            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B, others null.
            /// </summary>
            public static UVD_Command_PolarityType Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_PolarityType();
                    case 1:
                        return new UVD_DetB_Command_PolarityType();
                }
                return null;
            }
        }

        /// <summary>セル温度コマンド</summary>
        public class UVD_Command_CellTemperature : UVD_Command
        {
            /// <summary>
            /// Double cell temperature; GetValue truncates, GetSingle keeps the fraction.
            /// </summary>
            public double Temperature { get; set; }

            public override object Clone()
            {
                return new UVD_Command_CellTemperature(this);
            }

            public UVD_Command_CellTemperature()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.CellTemp;
                // Int 40 from INIT_UVD_CELL_TEMP converts to 40.0.
                Temperature = INIT_UVD_CELL_TEMP;
            }

            protected UVD_Command_CellTemperature(UVD_Command_CellTemperature obj)
                : base(obj)
            {
                Temperature = obj.Temperature;
            }

            /// <summary>
            /// Truncates toward zero: 40.8 gives 40.
            /// </summary>
            public override object GetValue()
            {
                return (int)Temperature;
            }
            public override float GetSingle()
            {
                return (float)Temperature;
            }
            /// <summary>
            /// Two-port factory; null for unlisted ports.
            /// </summary>
            public static UVD_Command_CellTemperature Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_CellTemperature();
                    case 1:
                        return new UVD_DetB_Command_CellTemperature();
                }
                return null;
            }
        }

        /// <summary>廃液側吸光コマンド</summary>
        public class UVD_Command_Waste : UVD_Command
        {
            /// <summary>
            /// Int index into TimeProgramConstant.WASTE_TEXTS.
            /// </summary>
            public int Waste { get; set; }

            public override object Clone()
            {
                return new UVD_Command_Waste(this);
            }

            public UVD_Command_Waste()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.Waste;
                // Starts at INIT_UVD_WASTE, 0, the first table entry.
                Waste = INIT_UVD_WASTE;
            }

            protected UVD_Command_Waste(UVD_Command_Waste obj)
                : base(obj)
            {
                Waste = obj.Waste;
            }

            public override object GetValue()
            {
                return Waste;
            }
            public override float GetSingle()
            {
                return Waste;
            }
            /// <summary>
            /// Non-int values and indexes outside WASTE_TEXTS give an empty string.
            /// </summary>
            public override string GetValueText(object value)
            {
                string ret = string.Empty;
                if (value is int)
                {
                    int index = (int)value;
                    if (-1 < index && index < TimeProgramConstant.WASTE_TEXTS.Length)
                    {
                        ret = TimeProgramConstant.WASTE_TEXTS[index];
                    }
                }
                return ret;
            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static UVD_Command_Waste Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Waste();
                    case 1:
                        return new UVD_DetB_Command_Waste();
                }
                return null;
            }
        }

        /// <summary>レコーダレンジコマンド</summary>
        public class UVD_Command_RecorderOutputRange : UVD_Command
        {
            /// <summary>
            /// Double, unlike the FLD analog ranges, which are ints; GetValue keeps it as a double.
            /// </summary>
            public double RecorderRange { get; set; }

            public override object Clone()
            {
                return new UVD_Command_RecorderOutputRange(this);
            }

            public UVD_Command_RecorderOutputRange()
                : base()
            {
                _commandType = TimeProgramConstant.EnumUVDCommand.RecorderRange;
                // Starts at INIT_UVD_RECORDER_RANGE, 1.0.
                RecorderRange = INIT_UVD_RECORDER_RANGE;
            }

            protected UVD_Command_RecorderOutputRange(UVD_Command_RecorderOutputRange obj)
                : base(obj)
            {
                RecorderRange = obj.RecorderRange;
            }

            /// <summary>
            /// Returns the double without truncation, so the base GetValueText shows 1.0 as "1"
            /// while GetDigitText shows "1.0000".
            /// </summary>
            public override object GetValue()
            {
                return RecorderRange;
            }

            /// <summary>
            /// Narrowed to float, e.g. 0.5 gives 0.5f.
            /// </summary>
            public override float GetSingle()
            {
                return (float)RecorderRange;
            }
            
            /// <summary>
            /// Two-port mapping; null for other ports.
            /// </summary>
            public static UVD_Command_RecorderOutputRange Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_RecorderOutputRange();
                    case 1:
                        return new UVD_DetB_Command_RecorderOutputRange();
                }
                return null;
            }

            /// <summary>
            /// Static, so it can format any value, not just this command's; it returns a
            /// four-decimal string, or ToString unchanged when the value is not numeric.
            /// </summary>
            public static string GetDigitText(object value)
            {
                // ToString runs before any type check, so a null value throws
                // NullReferenceException; callers must pass a non-null value.
                string ret = value.ToString();
                double number = 0;
                // A boxed double is rounded directly, without a text round trip.
                if (value is double)
                {
                    // AwayFromZero sends an exact midpoint away from zero rather than to the even
                    // digit; since the input is a binary double, a decimal-looking midpoint may
                    // not be exact.
                    number = Math.Round((double)value, 4, MidpointRounding.AwayFromZero);
                    // f4 pads to four decimals with the current culture's separator: 1.0 becomes
                    // "1.0000".
                    ret = string.Format("{0:f4}", number);
                }
                else if (double.TryParse(value.ToString(), out number))
                {
                    // Other values whose text parses as a double under the current culture get the
                    // same rounding and format, e.g. the int 2 becomes "2.0000".
                    number = Math.Round(number, 4, MidpointRounding.AwayFromZero);
                    ret = string.Format("{0:f4}", number);
                }
                // Text that does not parse, such as "abc", comes back unchanged from the ToString
                // above.
                return ret;
            }
        }

        /// <summary>記録開始コマンド</summary>
        public class UVD_Command_SPD_Plot : UVD_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag.
            /// </summary>
            public override object Clone()
            {
                return new UVD_Command_SPD_Plot(this);
            }

            public UVD_Command_SPD_Plot()
                : base()
            {
                // SPD_Plot tag; GetValue stays null.
                _commandType = TimeProgramConstant.EnumUVDCommand.SPD_Plot;
            }

            protected UVD_Command_SPD_Plot(UVD_Command_SPD_Plot obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Port 0 gives detector A, port 1 detector B.
            /// </summary>
            public static UVD_Command_SPD_Plot Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_SPD_Plot();
                    case 1:
                        return new UVD_DetB_Command_SPD_Plot();
                }
                return null;
            }
        }

        /// <summary>ゼロ点調整コマンド</summary>
        public class UVD_Command_Zero : UVD_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag.
            /// </summary>
            public override object Clone()
            {
                return new UVD_Command_Zero(this);
            }

            public UVD_Command_Zero()
                : base()
            {
                // Zero tag with no value.
                _commandType = TimeProgramConstant.EnumUVDCommand.Zero;
            }

            protected UVD_Command_Zero(UVD_Command_Zero obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Two-port factory; null otherwise.
            /// </summary>
            public static UVD_Command_Zero Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Zero();
                    case 1:
                        return new UVD_DetB_Command_Zero();
                }
                return null;
            }
        }

        /// <summary>マーカーコマンド</summary>
        public class UVD_Command_Mark : UVD_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag.
            /// </summary>
            public override object Clone()
            {
                return new UVD_Command_Mark(this);
            }

            public UVD_Command_Mark()
                : base()
            {
                // Mark tag with no value.
                _commandType = TimeProgramConstant.EnumUVDCommand.Mark;
            }

            protected UVD_Command_Mark(UVD_Command_Mark obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Last UVD factory; unlisted ports return null.
            /// </summary>
            public static UVD_Command_Mark Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new UVD_DetA_Command_Mark();
                    case 1:
                        return new UVD_DetB_Command_Mark();
                }
                return null;
            }
        }

        /// <summary>波長１コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Wavelength1 : UVD_Command_Wavelength1, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps UVD_A and byte 0x14.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Wavelength1(this);
            }

            public UVD_DetA_Command_Wavelength1()
                : base()
            {
                // Assigns the UVD_A that UVD_Command already set; DetB classes change it to UVD_B.
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Wavelength1(UVD_DetA_Command_Wavelength1 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Detector B's counterpart is 0x32, 0x1E higher; the same offset separates each UV
            /// detector A byte in this code from its detector B byte.
            /// </summary>
            public override byte GetCode()
            {
                return 0x14;
            }

        }

        /// <summary>波長２コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Wavelength2 : UVD_Command_Wavelength2, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps channel 2 and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Wavelength2(this);
            }

            public UVD_DetA_Command_Wavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Wavelength2(UVD_DetA_Command_Wavelength2 obj)
                : base(obj)
            {

            }

            /// <summary>
            /// One above channel 1's 0x14.
            /// </summary>
            public override byte GetCode()
            {
                return 0x15;
            }

        }

        /// <summary>重水素ランプ電源コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Lamp : UVD_Command_Lamp, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Lamp and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Lamp(this);
            }

            public UVD_DetA_Command_Lamp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Lamp(UVD_DetA_Command_Lamp obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_Lamp; the module tag (UVD_A versus FLD_A) and the
            /// lookup table differ.
            /// </summary>
            public override byte GetCode()
            {
                return 0x25;
            }

        }

        /// <summary>レスポンスコマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Response : UVD_Command_Response, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Response and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Response(this);
            }

            public UVD_DetA_Command_Response()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Response(UVD_DetA_Command_Response obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_Response.
            /// </summary>
            public override byte GetCode()
            {
                return 0x1f;
            }

        }

        /// <summary>極性コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_PolarityType : UVD_Command_PolarityType, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Polarity and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_PolarityType(this);
            }

            public UVD_DetA_Command_PolarityType()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_PolarityType(UVD_DetA_Command_PolarityType obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Sits between Mark's 0x20 and CellTemperature's 0x22.
            /// </summary>
            public override byte GetCode()
            {
                return 0x21;
            }

        }

        /// <summary>セル温度コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_CellTemperature : UVD_Command_CellTemperature, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Temperature and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_CellTemperature(this);
            }

            public UVD_DetA_Command_CellTemperature()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_CellTemperature(UVD_DetA_Command_CellTemperature obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_UseTemperatureControl, whose value is 0/1 rather than
            /// a temperature.
            /// </summary>
            public override byte GetCode()
            {
                return 0x22;
            }

        }

        /// <summary>廃液側吸光コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Waste : UVD_Command_Waste, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps Waste and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Waste(this);
            }

            public UVD_DetA_Command_Waste()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Waste(UVD_DetA_Command_Waste obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Detector B's counterpart is 0x4e, 0x1E higher.
            /// </summary>
            public override byte GetCode()
            {
                return 0x30;
            }
        }

        /// <summary>レコーダレンジコマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_RecorderOutputRange : UVD_Command_RecorderOutputRange, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// Copy keeps the double RecorderRange and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_RecorderOutputRange(this);
            }

            public UVD_DetA_Command_RecorderOutputRange()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_RecorderOutputRange(UVD_DetA_Command_RecorderOutputRange obj)
                : base(obj)
            {

            }


            /// <summary>
            /// Same byte as FLD_DetA_Command_AnalogOutput1Range.
            /// </summary>
            public override byte GetCode()
            {
                return 0x1d;
            }
        }

        /// <summary>記録開始コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_SPD_Plot : UVD_Command_SPD_Plot, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_SPD_Plot(this);
            }

            public UVD_DetA_Command_SPD_Plot()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_SPD_Plot(UVD_DetA_Command_SPD_Plot obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_RF_Plot.
            /// </summary>
            public override byte GetCode()
            {
                return 0x28;
            }

        }

        /// <summary>ゼロ点調整コマンド(紫外可視検出器Ａ)</summary>
        public class UVD_DetA_Command_Zero : UVD_Command_Zero , TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Zero(this);
            }

            public UVD_DetA_Command_Zero()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Zero(UVD_DetA_Command_Zero obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_Zero.
            /// </summary>
            public override byte GetCode()
            {
                return 0x23;
            }

        }

        /// <summary>マーカーコマンド</summary>
        public class UVD_DetA_Command_Mark : UVD_Command_Mark, TimeProgramData.UVD_DetA_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_A.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetA_Command_Mark(this);
            }

            public UVD_DetA_Command_Mark()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_A;
            }

            protected UVD_DetA_Command_Mark(UVD_DetA_Command_Mark obj)
                : base(obj)
            {

            }

            /// <summary>
            /// Same byte as FLD_DetA_Command_Mark.
            /// </summary>
            public override byte GetCode()
            {
                return 0x20;
            }

        }



        /// <summary>波長１コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Wavelength1 : UVD_Command_Wavelength1 , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps UVD_B and byte 0x32.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Wavelength1(this);
            }

            public UVD_DetB_Command_Wavelength1()
                : base()
            {
                // Replaces the UVD_A default so GetModuleType reports detector B.
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Wavelength1(UVD_DetB_Command_Wavelength1 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x14 plus 0x1E.
                return 0x32;
            }

        }

        /// <summary>波長２コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Wavelength2 : UVD_Command_Wavelength2, TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps channel 2 and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Wavelength2(this);
            }

            public UVD_DetB_Command_Wavelength2()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Wavelength2(UVD_DetB_Command_Wavelength2 obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x15 plus 0x1E.
                return 0x33;
            }

        }

        /// <summary>重水素ランプ電源コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Lamp : UVD_Command_Lamp, TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Lamp and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Lamp(this);
            }

            public UVD_DetB_Command_Lamp()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Lamp(UVD_DetB_Command_Lamp obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_Lamp; detector A's 0x25 plus 0x1E.
                return 0x43;
            }
        }

        /// <summary>レスポンスコマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Response : UVD_Command_Response, TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Response and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Response(this);
            }

            public UVD_DetB_Command_Response()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Response(UVD_DetB_Command_Response obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_Response.
                return 0x3d;
            }
        }

        /// <summary>極性コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_PolarityType : UVD_Command_PolarityType , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Polarity and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_PolarityType(this);
            }

            public UVD_DetB_Command_PolarityType()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_PolarityType(UVD_DetB_Command_PolarityType obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Detector A's 0x21 plus 0x1E.
                return 0x3f;
            }

        }

        /// <summary>セル温度コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_CellTemperature : UVD_Command_CellTemperature , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Temperature and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_CellTemperature(this);
            }

            public UVD_DetB_Command_CellTemperature()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_CellTemperature(UVD_DetB_Command_CellTemperature obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_UseTemperatureControl.
                return 0x40;
            }

        }

        /// <summary>廃液側吸光コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Waste : UVD_Command_Waste, TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps Waste and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Waste(this);
            }

            public UVD_DetB_Command_Waste()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Waste(UVD_DetB_Command_Waste obj)
                : base(obj)
            {

            }


            public override byte GetCode()
            {
                // Detector A's 0x30 plus 0x1E.
                return 0x4e;
            }
        }

        /// <summary>レコーダレンジコマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_RecorderOutputRange : UVD_Command_RecorderOutputRange , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// Copy keeps the double range and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_RecorderOutputRange(this);
            }

            public UVD_DetB_Command_RecorderOutputRange()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_RecorderOutputRange(UVD_DetB_Command_RecorderOutputRange obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_AnalogOutput1Range.
                return 0x3b;
            }
        }

        /// <summary>記録開始コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_SPD_Plot : UVD_Command_SPD_Plot , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_SPD_Plot(this);
            }

            public UVD_DetB_Command_SPD_Plot()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_SPD_Plot(UVD_DetB_Command_SPD_Plot obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_RF_Plot.
                return 0x46;
            }

        }

        /// <summary>ゼロ点調整コマンド(紫外可視検出器Ｂ)</summary>
        public class UVD_DetB_Command_Zero : UVD_Command_Zero , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Zero(this);
            }

            public UVD_DetB_Command_Zero()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Zero(UVD_DetB_Command_Zero obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_Zero.
                return 0x41;
            }

        }

        /// <summary>マーカーコマンド</summary>
        public class UVD_DetB_Command_Mark : UVD_Command_Mark , TimeProgramData.UVD_DetB_Command
        {
            /// <summary>
            /// No setting; copy keeps the tag and UVD_B.
            /// </summary>
            public override object Clone()
            {
                return new UVD_DetB_Command_Mark(this);
            }

            public UVD_DetB_Command_Mark()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.UVD_B;
            }

            protected UVD_DetB_Command_Mark(UVD_DetB_Command_Mark obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with FLD_DetB_Command_Mark; detector A's 0x20 plus 0x1E.
                return 0x3e;
            }

        }



        /// <summary>
        /// Lists ten classes: six for the first sub-controller (four valves, solenoid valve,
        /// degassing) and four valve classes for the second.
        /// </summary>
        [XmlInclude(typeof(SubconA_Command_ValveA_Position))]
        [XmlInclude(typeof(SubconA_Command_ValveD_Position))]
        [XmlInclude(typeof(SubconA_Command_DegassingUnitMode))]
        [XmlInclude(typeof(SubconB_Command_ValveA_Position))]
        [XmlInclude(typeof(SubconA_Command_ValveC_Position))]
        [XmlInclude(typeof(SubconB_Command_ValveC_Position))]
        [XmlInclude(typeof(SubconB_Command_ValveD_Position))]
        [XmlInclude(typeof(SubconB_Command_ValveB_Position))]
        [XmlInclude(typeof(SubconA_Command_SolenoidValve_Position))]
        [XmlInclude(typeof(SubconA_Command_ValveB_Position))]
        public class Subcon_Command : CommandBase
        {
            /// <summary>
            /// Copy keeps the Subcon tags, including Unknown for a bare instance.
            /// </summary>
            public override object Clone()
            {
                return new Subcon_Command(this);
            }

            /// <summary>
            /// Like UVD_Command, sets both a placeholder command tag and a default module.
            /// </summary>
            public Subcon_Command()
                : base()
            {
                // Placeholder overwritten by every Subcon subclass constructor in this code.
                _commandType = TimeProgramConstant.EnumSubconCommand.Unknown;
                // Default module Subcon; SubconA classes keep it and SubconB classes replace it
                // with SubconB.
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected Subcon_Command(Subcon_Command obj)
                : base(obj)
            {

            }

       }

        /// <summary>２ポジションバルブポジションコマンド</summary>
        public class Subcon_Command_ValveA_Position : Subcon_Command
        {
            /// <summary>
            /// Int position, starting at INIT_2POS_VALVE_POSITION (0); no GetValueText override, so
            /// it displays as its number.
            /// </summary>
            public int Valve { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_ValveA_Position(this);
            }

            public Subcon_Command_ValveA_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionA;
                // Valves A and B share the 2-position default 0; valves C and D use the 6-port
                // default 1.
                Valve = INIT_2POS_VALVE_POSITION;
            }

            protected Subcon_Command_ValveA_Position(Subcon_Command_ValveA_Position obj)
                : base(obj)
            {
                Valve = obj.Valve;
            }
            /// <summary>
            /// Boxed int, e.g. 0 gives "0" through the base GetValueText.
            /// </summary>
            public override object GetValue()
            {
                return Valve;
            }
            public override float GetSingle()
            {
                return Valve;
            }

            /// <summary>
            /// Port 0 gives the first sub-controller, port 1 the second; other ports return null.
            /// </summary>
            public static Subcon_Command_ValveA_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_ValveA_Position();
                    case 1:
                        return new SubconB_Command_ValveA_Position();
                }
                // Reached for ports other than 0 and 1.
                return null;
            }
        }

        /// <summary>２ポジションバルブポジションコマンド</summary>
        public class Subcon_Command_ValveB_Position : Subcon_Command
        {
            /// <summary>
            /// Same storage as valve A, with its own ValvePositionB tag.
            /// </summary>
            public int Valve { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_ValveB_Position(this);
            }

            public Subcon_Command_ValveB_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionB;
                // Same 2-position default, 0.
                Valve = INIT_2POS_VALVE_POSITION;
            }

            protected Subcon_Command_ValveB_Position(Subcon_Command_ValveB_Position obj)
                : base(obj)
            {
                Valve = obj.Valve;
            }
            public override object GetValue()
            {
                return Valve;
            }
            public override float GetSingle()
            {
                return Valve;
            }
            /// <summary>
            /// Two-port mapping; null otherwise.
            /// </summary>
            public static Subcon_Command_ValveB_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_ValveB_Position();
                    case 1:
                        return new SubconB_Command_ValveB_Position();
                }
                return null;
            }
        }

        /// <summary>６ポートバルブポジションコマンド</summary>
        public class Subcon_Command_ValveC_Position : Subcon_Command
        {
            /// <summary>
            /// Int position for the 6-port valve, starting at 1.
            /// </summary>
            public int Valve { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_ValveC_Position(this);
            }

            public Subcon_Command_ValveC_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionC;
                // INIT_6POS_VALVE_POSITION is 1, unlike the 2-position valves' 0.
                Valve = INIT_6POS_VALVE_POSITION;
            }

            protected Subcon_Command_ValveC_Position(Subcon_Command_ValveC_Position obj)
                : base(obj)
            {
                Valve = obj.Valve;
            }

            /// <summary>
            /// Widened to float, e.g. 1 gives 1.0f.
            /// </summary>
            public override float GetSingle()
            {
                return Valve;
            }

            public override object GetValue()
            {
                return Valve;
            }

            /// <summary>
            /// Port 0 or 1, else null.
            /// </summary>
            public static Subcon_Command_ValveC_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_ValveC_Position();
                    case 1:
                        return new SubconB_Command_ValveC_Position();
                }
                return null;
            }
        }

        /// <summary>６ポートバルブポジションコマンド</summary>
        public class Subcon_Command_ValveD_Position : Subcon_Command
        {
            /// <summary>
            /// Same storage and default as valve C, tagged ValvePositionD.
            /// </summary>
            public int Valve { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_ValveD_Position(this);
            }

            public Subcon_Command_ValveD_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionD;
                // Starts at 1 like valve C.
                Valve = INIT_6POS_VALVE_POSITION;
            }

            protected Subcon_Command_ValveD_Position(Subcon_Command_ValveD_Position obj)
                : base(obj)
            {
                Valve = obj.Valve;
            }

            public override float GetSingle()
            {
                return Valve;
            }

            public override object GetValue()
            {
                return Valve;
            }

            /// <summary>
            /// Port 0 gives the first sub-controller, 1 the second.
            /// </summary>
            public static Subcon_Command_ValveD_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_ValveD_Position();
                    case 1:
                        return new SubconB_Command_ValveD_Position();
                }
                return null;
            }
        }

        /// <summary>
        /// Solenoid valve position held as a string; only the first sub-controller has a per-unit
        /// class for it.
        /// </summary>
        public class Subcon_Command_SolenoidValve_Position : Subcon_Command
        {
            /// <summary>
            /// String, so GetSingle stays the base 0 and GetValue returns the string itself.
            /// </summary>
            public string SolenoidValve { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_SolenoidValve_Position(this);
            }

            public Subcon_Command_SolenoidValve_Position()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.SolenoidValve;
                // Default is INIT_SUBCON_VALVE_POSITION_FCV10, "A".
                SolenoidValve = INIT_SUBCON_VALVE_POSITION_FCV10;
            }

            protected Subcon_Command_SolenoidValve_Position(Subcon_Command_SolenoidValve_Position obj)
                : base(obj)
            {
                SolenoidValve= obj.SolenoidValve;
            }

            /// <summary>
            /// Boxed string; the base GetValueText returns it via ToString.
            /// </summary>
            public override object GetValue()
            {
                return SolenoidValve;
            }

            /// <summary>
            /// Only port 0 has a class; port 1 and any other port return null, unlike the valve
            /// commands, where port 1 maps to SubconB.
            /// </summary>
            public static Subcon_Command_SolenoidValve_Position Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_SolenoidValve_Position();
                }

                // Reached for every port except 0.
                return null;
            }
        }

        /// <summary>脱気ユニットモードコマンド</summary>
        public class Subcon_Command_DegassingUnitMode : Subcon_Command
        {
            /// <summary>
            /// Int mode of the degassing unit; no GetValueText override.
            /// </summary>
            public int DegassingUnitState { get; set; }

            public override object Clone()
            {
                return new Subcon_Command_DegassingUnitMode(this);
            }

            public Subcon_Command_DegassingUnitMode()
                : base()
            {
                _commandType = TimeProgramConstant.EnumSubconCommand.DegassingUnitState;
                // Starts at INIT_SUBCON_DEGASSING_UNIT_STATE, 0.
                DegassingUnitState = INIT_SUBCON_DEGASSING_UNIT_STATE;
            }

            protected Subcon_Command_DegassingUnitMode(Subcon_Command_DegassingUnitMode obj)
                : base(obj)
            {
                DegassingUnitState = obj.DegassingUnitState;
            }

            /// <summary>
            /// Boxed int for the base ToString formatting.
            /// </summary>
            public override object GetValue()
            {
                return DegassingUnitState;
            }
            public override float GetSingle()
            {
                return DegassingUnitState;
            }
            /// <summary>
            /// Like the solenoid valve, only port 0 is mapped; other ports give null.
            /// </summary>
            public static Subcon_Command_DegassingUnitMode Create(int port)
            {
                switch (port)
                {
                    case 0:
                        return new SubconA_Command_DegassingUnitMode();
                }
                return null;
            }
        }


        /// <summary>２ポジションバルブポジションコマンド(サブコン01)</summary>
        public class SubconA_Command_ValveA_Position : Subcon_Command_ValveA_Position, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps the Subcon module and byte 0x52.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_ValveA_Position(this);
            }

            public SubconA_Command_ValveA_Position()
                : base()
            {
                // Assigns the Subcon value that Subcon_Command already set; the SubconB classes
                // change it.
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_ValveA_Position(SubconA_Command_ValveA_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // The first sub-controller's valves A to C take 0x52, 0x53, 0x54, while its valve
                // D uses 0xc1.
                return 0x52;
            }
        }

        /// <summary>２ポジションバルブポジションコマンド(サブコン01)</summary>
        public class SubconA_Command_ValveB_Position : Subcon_Command_ValveB_Position, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps valve B's position and the Subcon module.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_ValveB_Position(this);
            }
            public SubconA_Command_ValveB_Position()
                : base()
            {
                // Re-assigns Subcon, leaving the module unchanged.
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_ValveB_Position(SubconA_Command_ValveB_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Consecutive with valve A's 0x52.
                return 0x53;
            }
        }

        /// <summary>６ポートバルブポジションコマンド(サブコン01)</summary>
        public class SubconA_Command_ValveC_Position : Subcon_Command_ValveC_Position, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps the 6-port position and Subcon.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_ValveC_Position(this);
            }
            public SubconA_Command_ValveC_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_ValveC_Position(SubconA_Command_ValveC_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Last of the 0x52 to 0x54 run.
                return 0x54;
            }
        }

        /// <summary>６ポートバルブポジションコマンド(サブコン01)</summary>
        public class SubconA_Command_ValveD_Position : Subcon_Command_ValveD_Position, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps valve D's position and Subcon.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_ValveD_Position(this);
            }
            public SubconA_Command_ValveD_Position()
                : base()
            {
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_ValveD_Position(SubconA_Command_ValveD_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Same byte as SubconB_Command_ValveC_Position; the module tag (Subcon versus
                // SubconB) and the command tag tell them apart.
                return 0xc1;
            }
        }

        /// <summary>ソレノイドバルブポジションコマンド(サブコン01)</summary>
        public class SubconA_Command_SolenoidValve_Position : Subcon_Command_SolenoidValve_Position, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps the string setting and Subcon.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_SolenoidValve_Position(this);
            }

            public SubconA_Command_SolenoidValve_Position()
                : base()
            {
                // Re-assigns Subcon; this is the class
                // Subcon_Command_SolenoidValve_Position.Create returns for port 0.
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_SolenoidValve_Position(SubconA_Command_SolenoidValve_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Solenoid valve byte for the first sub-controller.
                return 0x56;
            }
        }

        /// <summary>脱気ユニットモードコマンド(サブコン01)</summary>
        public class SubconA_Command_DegassingUnitMode : Subcon_Command_DegassingUnitMode, TimeProgramData.SubconA_Command
        {
            /// <summary>
            /// Copy keeps the degassing mode and Subcon.
            /// </summary>
            public override object Clone()
            {
                return new SubconA_Command_DegassingUnitMode(this);
            }

            public SubconA_Command_DegassingUnitMode()
                : base()
            {
                // Re-assigns Subcon; Create returns this class for port 0.
                _moduleType = TimeProgramConstant.EnumModule.Subcon;
            }

            protected SubconA_Command_DegassingUnitMode(SubconA_Command_DegassingUnitMode obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Degassing byte, two above the solenoid valve's 0x56.
                return 0x58;
            }
        }


        /// <summary>２ポジションバルブポジションコマンド(サブコン02)</summary>
        public class SubconB_Command_ValveA_Position : Subcon_Command_ValveA_Position, TimeProgramData.SubconB_Command
        {
            /// <summary>
            /// Copy keeps SubconB and byte 0xbf.
            /// </summary>
            public override object Clone()
            {
                return new SubconB_Command_ValveA_Position(this);
            }

            public SubconB_Command_ValveA_Position()
                : base()
            {
                // Replaces the Subcon default, so GetModuleType reports the second sub-controller.
                _moduleType = TimeProgramConstant.EnumModule.SubconB;
            }

            protected SubconB_Command_ValveA_Position(SubconB_Command_ValveA_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // The second sub-controller's valves A to D take the consecutive bytes 0xbf, 0xc0,
                // 0xc1, 0xc2.
                return 0xbf;
            }
        }

        /// <summary>２ポジションバルブポジションコマンド(サブコン02)</summary>
        public class SubconB_Command_ValveB_Position : Subcon_Command_ValveB_Position, TimeProgramData.SubconB_Command
        {
            /// <summary>
            /// Copy keeps valve B's position and SubconB.
            /// </summary>
            public override object Clone()
            {
                return new SubconB_Command_ValveB_Position(this);
            }
            public SubconB_Command_ValveB_Position()
                : base()
            {
                // Replaces the Subcon default with SubconB.
                _moduleType = TimeProgramConstant.EnumModule.SubconB;

            }

            protected SubconB_Command_ValveB_Position(SubconB_Command_ValveB_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Second of the 0xbf to 0xc2 run.
                return 0xc0;
            }
        }

        /// <summary>６ポートバルブポジションコマンド(サブコン02)</summary>
        public class SubconB_Command_ValveC_Position : Subcon_Command_ValveC_Position, TimeProgramData.SubconB_Command
        {
            /// <summary>
            /// Copy keeps the 6-port position and SubconB.
            /// </summary>
            public override object Clone()
            {
                return new SubconB_Command_ValveC_Position(this);
            }
            public SubconB_Command_ValveC_Position()
                : base()
            {
                // Replaces the Subcon default with SubconB.
                _moduleType = TimeProgramConstant.EnumModule.SubconB;

            }

            protected SubconB_Command_ValveC_Position(SubconB_Command_ValveC_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Shared with SubconA_Command_ValveD_Position; the module tags differ.
                return 0xc1;
            }
        }

        /// <summary>６ポートバルブポジションコマンド(サブコン02)</summary>
        public class SubconB_Command_ValveD_Position : Subcon_Command_ValveD_Position, TimeProgramData.SubconB_Command
        {
            /// <summary>
            /// Copy keeps valve D's position and SubconB.
            /// </summary>
            public override object Clone()
            {
                return new SubconB_Command_ValveD_Position(this);
            }
            public SubconB_Command_ValveD_Position()
                : base()
            {
                // Replaces the Subcon default with SubconB.
                _moduleType = TimeProgramConstant.EnumModule.SubconB;

            }

            protected SubconB_Command_ValveD_Position(SubconB_Command_ValveD_Position obj)
                : base(obj)
            {

            }

            public override byte GetCode()
            {
                // Last of the second sub-controller's valve bytes.
                return 0xc2;
            }
        }
    }
}
