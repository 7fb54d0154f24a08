/*
 * Models one time program entry (a time, a comment and one device command) and the class tree of
 * commands it can hold for controller, pump, oven, autosampler, FLD, UVD, RID and subcon modules.
 * Abstract family classes set the module. Abstract kind classes set the command kind, a default
 * value and a port-to-class Create factory. Concrete leaf classes fix the module for each
 * detector, oven or subcon and return a one-byte code. Callers read a command through GetValue,
 * GetSingle, GetValueText and GetCode. Clone runs a chain of protected copy constructors ending in
 * CommandBase, and XmlInclude lists let XmlSerializer handle the polymorphic Command property.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.Logger;

using CSV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumControllerCommand;
using IV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumPumpCommand;
using OV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumOvenCommand;
using FV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumFLDCommand;
using UV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumUVDCommand;
using RV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumRIDCommand;

namespace Calvetix.LCDriver.CommonData
{
	#region 分析条件クラス

	/// <summary>
	/// タイムプログラム情報クラス
	/// </summary>
	public partial class TimeProgramData : System.ICloneable
	{
		/// <summary>
		/// Defaults applied by the parameterless constructors below. A command created in code and
		/// one rebuilt by XmlSerializer both pass through those constructors first. A setting the
		/// XML leaves out therefore keeps the value given here, while a setting present in the XML
		/// overwrites it. Several defaults are shared: INIT_DETECTOR_RESPONSE seeds the FLD, UVD,
		/// Integrated UVD and RID response commands, INIT_OVEN_TEMPERATURE seeds both oven
		/// temperature kinds, and INIT_UVD_POLARITY also seeds the RID polarity commands.
		/// </summary>
		internal static readonly int INIT_CONTROLLER_EVENT = 0;
		/// <summary>
		/// Controller power starts at 1, which Syscon_Command_Power.GetValueText uses as an index
		/// into TimeProgramConstant.POWER_ON_OFF.
		/// </summary>
		internal static readonly int INIT_CONTROLLER_POWER = 1;
		/// <summary>
		/// Used by both purge command classes, Syscon_Command_Purge and
		/// Integrated_Syscon_Command_Purge.
		/// </summary>
		internal static readonly int INIT_PUMP_PURGE = 0;
		/// <summary>
		/// Valve and port defaults are plain strings such as "A-A-A" or "A". The string properties
		/// that receive them store the text as given, and nothing here parses or checks its format.
		/// </summary>
		internal static readonly string INIT_SOLENOID_VALVE_FCV11 = "A-A-A";
		internal static readonly string INIT_SOLENOID_VALVE_FCV10 = "A";
		internal static readonly string INIT_SOLENOID_VALVE_FCV15 = "A";
		internal static readonly string INIT_PUMP_PORT = "A";
		/// <summary>
		/// An int assigned to the double Temperature and LinearTemperature properties, so new oven
		/// temperature commands hold 40.0. GetValue later truncates back to int and GetSingle
		/// converts to float.
		/// </summary>
		internal static readonly int INIT_OVEN_TEMPERATURE = 40;
		/// <summary>
		/// Shared start value for Rvl, Rvr and Rv in the oven valve-position commands, including
		/// the integrated oven one.
		/// </summary>
		internal static readonly int INIT_RV = 1;
		internal static readonly int INIT_DETECTOR_RESPONSE = 4;
		/// <summary>
		/// FLD wavelength defaults. Every excitation channel (1 to 4) starts at 350 and every
		/// emission channel at 450, so a newly created channel 3 command holds the same value as
		/// channel 1.
		/// </summary>
		internal static readonly int INIT_EX_WAVELENGTH = 350;
		internal static readonly int INIT_EM_WAVELENGTH = 450;
		/// <summary>
		/// Used by both UVD wavelength channels and by their integrated counterparts.
		/// </summary>
		internal static readonly int INIT_WAVELENGTH = 254;
		internal static readonly int INIT_FLD_XE_LAMP = 0;
		/// <summary>
		/// The only bool default. FLD_Command_UseTemperatureControl turns it into 1 or 0 in
		/// GetValue and into 1.0f or 0.0f in GetSingle.
		/// </summary>
		internal static readonly bool INIT_FLD_CELL_TEMP = true;
		internal static readonly int INIT_FLD_GAIN = 0;
		internal static readonly int INIT_FLD_SENSITIVITY = 1;
		internal static readonly int INIT_FLD_RECORDER_RANGE = 1;
		/// <summary>
		/// Start value for UVD_Command_Lamp; the integrated UVD lamp command assigns no start
		/// value, so its Lamp holds the int default 0 until set.
		/// </summary>
		internal static readonly int INIT_UVD_LAMP = 1;
		internal static readonly int INIT_UVD_POLARITY = 1;
		internal static readonly int INIT_UVD_CELL_TEMP = 40;
		internal static readonly int INIT_UVD_WASTE = 0;
		/// <summary>
		/// Stored in the double RecorderRange of the UVD range commands, whose GetValue returns the
		/// double without truncation.
		/// </summary>
		internal static readonly double INIT_UVD_RECORDER_RANGE = 1.0;
		/// <summary>
		/// Subcon valves A and B start at 0 and valves C and D at 1, through
		/// Subcon_Command_ValveA_Position to ValveD_Position.
		/// </summary>
		internal static readonly int INIT_2POS_VALVE_POSITION = 0;
		internal static readonly int INIT_6POS_VALVE_POSITION = 1;
		internal static readonly string INIT_SUBCON_VALVE_POSITION_FCV10 = "A";
		internal static readonly string INIT_SUBCON_VALVE_POSITION_FCV11AL = "A-A-A";
		internal static readonly string INIT_SUBCON_VALVE_POSITION_FCV11ALS = "A";
		internal static readonly string INIT_SUBCON_VALVE_POSITION_FCV15 = "A";
		/// <summary>
		/// Start value for Subcon_Command_DegassingUnitMode.DegassingUnitState.
		/// </summary>
		internal static readonly int INIT_SUBCON_DEGASSING_UNIT_STATE = 0;

		/// <summary>
		/// RID defaults are doubles. INIT_RID_RECORDER_RANGE is written as the integer literal 100
		/// but held as 100.0, which RID_Command_RecorderOutputRange.GetDigitText formats as
		/// "100.00".
		/// </summary>
		internal static readonly double INIT_RID_THRESHOLDLEVEL = 9999.0;
		internal static readonly double INIT_RID_CELL_TEMP = 40.0;
		internal static readonly double INIT_RID_RECORDER_RANGE = 100;

		/// <summary>
		/// クローンの作成
		/// </summary>
		/// <returns>クローン</returns>
		public object Clone()
		{
			// Returns a deep copy built by the protected copy constructor. The clone owns a
			// separate Command instance, so editing it leaves this entry untouched.
			return new TimeProgramData(this);
		}

		/// <summary>
		/// Leaves Time at 0 and both Command and Comment null. XmlSerializer needs a public
		/// parameterless constructor like this one to rebuild entries; it then assigns the
		/// properties read from the XML.
		/// </summary>
		public TimeProgramData()
		{
		}

		protected TimeProgramData(TimeProgramData obj)
		{
			// Time is a value copy. Comment shares the string reference, and because .NET strings
			// are immutable neither copy can change the other's text.
			Time = obj.Time;
			// The command is copied through its virtual Clone, which dispatches to the concrete
			// class's copy constructor; the cast restores the CommandBase type. A null Command is
			// skipped, so the copy also has none.
			if ( obj.Command != null ) Command = (CommandBase) obj.Command.Clone();
			Comment = obj.Comment;
		}

		/// <summary>
		/// 時刻
		/// </summary>
		public double Time { get; set; }

		/// <summary>
		/// 機器制御情報
		/// </summary>
		public CommandBase Command { get; set; }

		/// <summary>
		/// 備考情報
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Names the abstract family bases that XmlSerializer may meet behind the CommandBase-typed
		/// Command property. Each family base carries its own list of concrete classes, and the
		/// serializer follows these lists to learn the derived types. A new concrete command has to
		/// be reachable through this chain, or serializing an entry that holds it fails. By default
		/// the element is tagged with an xsi:type holding the class name, so renaming a class
		/// affects reading XML written earlier.
		/// </summary>
		[XmlInclude(typeof(Syscon_Command))]
		[XmlInclude(typeof(Integrated_Syscon_Command))]
		[XmlInclude(typeof(Pump_Command))]
		[XmlInclude(typeof(Integrated_Pump_Command))]
		[XmlInclude(typeof(CBM40_Pump_Command))]
		[XmlInclude(typeof(Oven_Command))]
		[XmlInclude(typeof(Integrated_Oven_Command))]
		[XmlInclude(typeof(Autosampler_Command))]
		[XmlInclude(typeof(Integrated_Autosampler_Command))]
		[XmlInclude(typeof(FLD_Command))]
		[XmlInclude(typeof(UVD_Command))]
		[XmlInclude(typeof(Integrated_UVD_Command))]
		[XmlInclude(typeof(RID_Command))]
		[XmlInclude(typeof(Subcon_Command))]
		public abstract class CommandBase : ICloneable
		{
			/// <summary>
			/// Module the command targets. As a protected field it is not written by XmlSerializer,
			/// which handles public members only. After deserialization it holds whatever the
			/// parameterless constructor chain assigned, which is why each concrete class sets it
			/// there. Read through GetModuleType.
			/// </summary>
			protected TimeProgramConstant.EnumModule _moduleType;                       //!< Module Type
			/// <summary>
			/// Command kind, typed object because each family stores a member of its own enum. CSV,
			/// IV, OV, FV, UV and RV are the aliases declared above for the controller, pump, oven,
			/// FLD, UVD and RID command enums; the autosampler and subcon classes name their enums
			/// in full. The value is a boxed enum, so comparing two GetCommandType results with ==
			/// compares references, while Equals compares the enum values. Like _moduleType, it is
			/// not serialized.
			/// </summary>
			protected object                         _commandType;                      //!< Command Type

			/// <summary>
			/// クローンの作成
			/// </summary>
			/// <returns>クローン</returns>
			public virtual object Clone()
			{
				// The base returns null. Concrete command classes override Clone to call their own
				// protected copy constructor, and TimeProgramData's copy constructor relies on
				// that override to get a deep copy.
				return null;
			}

			/// <summary>
			/// Leaves _moduleType at the enum's default value and _commandType null. The family and
			/// kind constructors that run after it assign both.
			/// </summary>
			public CommandBase()
			{
			}

			/// <summary>
			/// Copy constructors at every level chain down to this one through base(obj). These two
			/// fields therefore come from the source object rather than from the parameterless
			/// constructors. The boxed enum in _commandType is shared by reference, not re-boxed.
			/// </summary>
			protected CommandBase(CommandBase obj)
			{
				_moduleType = obj._moduleType;
				_commandType = obj._commandType;
			}

			/// <summary>
			/// SmartLC値取得
			/// </summary>
			/// <returns></returns>
			public virtual object GetValue()
			{
				// The base returns null. Commands that carry no setting (start, stop, oven off,
				// autosampler, plot, zero, mark, balance and purge start/end) do not override it,
				// so their value is null. The other commands return a boxed int, double or string.
				return null;
			}

			/// <summary>
			/// SmartLC値取得
			/// （単精度浮動小数化）
			/// </summary>
			/// <returns></returns>
			public virtual float GetSingle()
			{
				// The base returns 0.0f. Commands whose value is a string (pump, CBM40 and subcon
				// solenoid valves, integrated pump port) do not override it, so their GetSingle is
				// 0 whatever the text.
				return 0.0f;
			}

			/// <summary>
			/// コマンドコードを取得
			/// </summary>
			/// <returns></returns>
			public virtual byte GetCode()
			{
				// The base returns 0xFF, a value that no override here uses.
				// Pump_Command_SolenoidValve is a concrete class that keeps this default; its four
				// subclasses supply their own codes.
				return 0xFF;
			}

			/// <summary>
			/// 指定の値の文字列を取得
			/// </summary>
			/// <param name="value">指定値</param>
			/// <returns>文字列</returns>
			public virtual string GetValueText(object value)
			{
				// Formats the value passed in, not this command's own value, so callers usually
				// hand it the result of GetValue. Null gives an empty string and anything else
				// uses ToString: a boxed 254 gives "254" and a string passes through unchanged.
				// Overrides in the index-style commands replace this with a table lookup.
				string str = string.Empty;
				if ( value != null ) str = value.ToString();
				return str;
			}

			/// <summary>
			/// Exposed as methods rather than properties, so XmlSerializer does not try to write
			/// these values.
			/// </summary>
			public TimeProgramConstant.EnumModule GetModuleType()
			{
				return _moduleType;
			}

			/// <summary>
			/// Returns the boxed enum described at _commandType; cast it to the family's enum
			/// before switching on it.
			/// </summary>
			public object GetCommandType()
			{
				return _commandType;
			}
		}

		[XmlInclude(typeof(Syscon_Command_Power))]
		[XmlInclude(typeof(Syscon_Command_Event))]
		[XmlInclude(typeof(Syscon_Command_Start))]
		[XmlInclude(typeof(Syscon_Command_Stop))]
		[XmlInclude(typeof(Syscon_Command_Purge))]
		public abstract class Syscon_Command : CommandBase
		{
			/// <summary>
			/// Runs before the concrete controller constructors, which then set the command kind.
			/// C# runs base constructors first, so a value set here can be overwritten by a
			/// subclass constructor, but not the reverse.
			/// </summary>
			public Syscon_Command()
			{
				_moduleType = TimeProgramConstant.EnumModule.Controller;
			}

			protected Syscon_Command(Syscon_Command obj) : base(obj)
			{
			}
		}

		public class Syscon_Command_Power : Syscon_Command
		{
			/// <summary>
			/// Stored as an int index; GetValueText maps it through POWER_ON_OFF.
			/// </summary>
			public int Power { get; set; }

			public override object Clone()
			{
				// Returns a new instance through the protected copy constructor. Power is copied
				// and the base copy constructors carry module and kind, so the clone reports the
				// same code.
				return new Syscon_Command_Power(this);
			}

			public Syscon_Command_Power()
			{
				// Sets the kind and the starting value. The module was already set by
				// Syscon_Command, whose constructor ran first.
				_commandType = CSV.Power;
				Power = INIT_CONTROLLER_POWER;
			}

			/// <summary>
			/// Chains through Syscon_Command's copy constructor to CommandBase and never touches
			/// the parameterless constructors.
			/// </summary>
			protected Syscon_Command_Power(Syscon_Command_Power obj) : base(obj)
			{
				Power = obj.Power;
			}

			public override object GetValue()
			{
				// Boxes the int, so callers receive an object they can pass straight to
				// GetValueText.
				return Power;
			}

			public override float GetSingle()
			{
				// The int-to-float conversion is implicit and exact for magnitudes up to
				// 16,777,216; beyond that, float loses integer precision.
				return Power;
			}

			public override byte GetCode()
			{
				// Each class hard-codes its code; nothing computes it from the module or the kind.
				return 0x62;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Accepts only a boxed int from 0 to POWER_ON_OFF.Length - 1. For example, 1
				// returns POWER_ON_OFF[1]. A value of -1, a value equal to the length, a boxed
				// long or the string "1" all return an empty string, because the pattern test
				// requires an actual int.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.POWER_ON_OFF.Length ) )
				{
					text = TimeProgramConstant.POWER_ON_OFF[ index ];
				}
				return text;
			}
		}

		public class Syscon_Command_Event : Syscon_Command
		{
			/// <summary>
			/// Event is an int with no text table, so GetValueText falls back to the base and 3
			/// displays as "3".
			/// </summary>
			public int Event { get; set; }

			public override object Clone()
			{
				return new Syscon_Command_Event(this);
			}

			public Syscon_Command_Event()
			{
				_commandType = CSV.Event;
				Event = INIT_CONTROLLER_EVENT;
			}

			protected Syscon_Command_Event(Syscon_Command_Event obj) : base(obj)
			{
				Event = obj.Event;
			}

			public override object GetValue()
			{
				// Returns the boxed event number; nothing checks its range on set or read.
				return Event;
			}

			public override float GetSingle()
			{
				return Event;
			}

			public override byte GetCode()
			{
				// Same code as Integrated_Syscon_Command_Event; the two differ only in module
				// type.
				return 0x57;
			}
		}

		/// <summary>
		/// Start carries no value: GetValue stays null, GetSingle stays 0, and only the kind and
		/// the code identify it.
		/// </summary>
		public class Syscon_Command_Start : Syscon_Command
		{
			public override object Clone()
			{
				return new Syscon_Command_Start(this);
			}

			public Syscon_Command_Start()
			{
				// Only the kind is set; there is no value to initialize.
				_commandType = CSV.Start;
			}

			protected Syscon_Command_Start(Syscon_Command_Start obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x60;
			}
		}

		public class Syscon_Command_Stop : Syscon_Command
		{
			public override object Clone()
			{
				return new Syscon_Command_Stop(this);
			}

			public Syscon_Command_Stop()
			{
				// Stop mirrors Start with kind CSV.Stop.
				_commandType = CSV.Stop;
			}

			protected Syscon_Command_Stop(Syscon_Command_Stop obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Stop uses 0x61 and Start uses 0x60 in both controller families.
				return 0x61;
			}
		}

		/// <summary>
		/// Integrated controller family. Event, Start, Stop and Purge mirror the Syscon classes,
		/// with the same kinds and codes, but tag the module as Integrated_Controller.
		/// </summary>
		[XmlInclude(typeof(Integrated_Syscon_Command_Event))]
		[XmlInclude(typeof(Integrated_Syscon_Command_Start))]
		[XmlInclude(typeof(Integrated_Syscon_Command_Stop))]
		[XmlInclude(typeof(Integrated_Syscon_Command_Purge))]
		public abstract class Integrated_Syscon_Command : CommandBase
		{
			public Integrated_Syscon_Command()
			{
				// Set before the concrete class constructor adds the kind.
				_moduleType = TimeProgramConstant.EnumModule.Integrated_Controller;
			}

			protected Integrated_Syscon_Command(Integrated_Syscon_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// Same shape as Syscon_Command_Event; only the module differs.
		/// </summary>
		public class Integrated_Syscon_Command_Event : Integrated_Syscon_Command
		{
			public int Event { get; set; }

			public override object Clone()
			{
				return new Integrated_Syscon_Command_Event(this);
			}

			public Integrated_Syscon_Command_Event()
			{
				_commandType = CSV.Event;
				// Starts at INIT_CONTROLLER_EVENT (0), as the Syscon event does.
				Event = INIT_CONTROLLER_EVENT;
			}

			protected Integrated_Syscon_Command_Event(Integrated_Syscon_Command_Event obj) : base(obj)
			{
				Event = obj.Event;
			}

			public override object GetValue()
			{
				return Event;
			}

			public override float GetSingle()
			{
				return Event;
			}

			public override byte GetCode()
			{
				return 0x57;
			}
		}

		public class Integrated_Syscon_Command_Start : Integrated_Syscon_Command
		{
			public override object Clone()
			{
				return new Integrated_Syscon_Command_Start(this);
			}

			public Integrated_Syscon_Command_Start()
			{
				// Start for the integrated controller: kind CSV.Start, code 0x60, no value.
				_commandType = CSV.Start;
			}

			protected Integrated_Syscon_Command_Start(Integrated_Syscon_Command_Start obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x60;
			}
		}

		public class Integrated_Syscon_Command_Stop : Integrated_Syscon_Command
		{
			public override object Clone()
			{
				return new Integrated_Syscon_Command_Stop(this);
			}

			public Integrated_Syscon_Command_Stop()
			{
				// Stop for the integrated controller: kind CSV.Stop, code 0x61, no value.
				_commandType = CSV.Stop;
			}

			protected Integrated_Syscon_Command_Stop(Integrated_Syscon_Command_Stop obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x61;
			}
		}

		/// <summary>
		/// Purge for the integrated controller: kind CSV.PumpPurge, start value INIT_PUMP_PURGE,
		/// and the same 0xCA code that Syscon_Command_Purge returns.
		/// </summary>
		public class Integrated_Syscon_Command_Purge : Integrated_Syscon_Command
		{
			public int Purge { get; set; }

			public override object Clone()
			{
				return new Integrated_Syscon_Command_Purge(this);
			}

			public Integrated_Syscon_Command_Purge()
			{
				_commandType = CSV.PumpPurge;
				Purge = INIT_PUMP_PURGE;
			}

			protected Integrated_Syscon_Command_Purge(Integrated_Syscon_Command_Purge obj) : base(obj)
			{
				Purge = obj.Purge;
			}

			public override object GetValue()
			{
				return Purge;
			}

			public override float GetSingle()
			{
				// Returned as a float. GetValueText is not overridden, so the number is shown
				// through ToString.
				return Purge;
			}

			public override byte GetCode()
			{
				return 0xCA;
			}
		}

		/// <summary>
		/// Pump family. The four per-line solenoid-valve classes A to D are listed so XmlSerializer
		/// accepts them behind Command.
		/// </summary>
		[XmlInclude(typeof(Pump_Command_SolenoidValveA))]
		[XmlInclude(typeof(Pump_Command_SolenoidValveB))]
		[XmlInclude(typeof(Pump_Command_SolenoidValveC))]
		[XmlInclude(typeof(Pump_Command_SolenoidValveD))]
		public abstract class Pump_Command : CommandBase
		{
			public Pump_Command()
			{
				// Every pump command reports module Pumps; the per-line subclasses differ only in
				// kind and code.
				_moduleType = TimeProgramConstant.EnumModule.Pumps;
			}

			protected Pump_Command(Pump_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// Controller purge command. It derives from Syscon_Command, so its module is Controller
		/// even though it sits among the pump classes.
		/// </summary>
		public class Syscon_Command_Purge : Syscon_Command
		{
			public int Purge { get; set; }

			public override object Clone()
			{
				return new Syscon_Command_Purge(this);
			}

			public Syscon_Command_Purge()
			{
				_commandType = CSV.PumpPurge;
				// Purge starts at INIT_PUMP_PURGE (0). No text table is applied, so GetValueText
				// shows the number.
				Purge = INIT_PUMP_PURGE;
			}

			protected Syscon_Command_Purge(Syscon_Command_Purge obj) : base(obj)
			{
				Purge = obj.Purge;
			}

			public override object GetValue()
			{
				return Purge;
			}

			public override float GetSingle()
			{
				return Purge;
			}

			public override byte GetCode()
			{
				return 0xCA;
			}
		}

		/// <summary>
		/// Shared concrete base for the pump solenoid-valve lines, holding the valve text that
		/// starts at INIT_SOLENOID_VALVE_FCV10. It assigns no command kind and no code of its own;
		/// those come from the A to D subclasses, whose constructors run after this one.
		/// </summary>
		public class Pump_Command_SolenoidValve : Pump_Command
		{
			public string SolenoidValve { get; set; }

			public override object Clone()
			{
				return new Pump_Command_SolenoidValve(this);
			}

			public Pump_Command_SolenoidValve()
			{
				SolenoidValve = INIT_SOLENOID_VALVE_FCV10;
			}

			protected Pump_Command_SolenoidValve(Pump_Command_SolenoidValve obj) : base(obj)
			{
				// Copies the valve text; module and kind come from the base copy constructors.
				SolenoidValve = obj.SolenoidValve;
			}

			/// <summary>
			/// Returns the string itself. GetSingle is not overridden and stays 0.
			/// </summary>
			public override object GetValue()
			{
				return SolenoidValve;
			}
		}

		public class Pump_Command_SolenoidValveA : Pump_Command_SolenoidValve
		{
			public override object Clone()
			{
				// Overrides the base class's Clone so the copy is a Pump_Command_SolenoidValveA
				// and keeps its code. Without this override the copy would be a plain
				// Pump_Command_SolenoidValve.
				return new Pump_Command_SolenoidValveA(this);
			}

			/// <summary>
			/// Constructor chain for a new instance: CommandBase leaves the defaults, Pump_Command
			/// sets module Pumps, Pump_Command_SolenoidValve sets the text "A", and this
			/// constructor sets kind IV.SV_PumpA.
			/// </summary>
			public Pump_Command_SolenoidValveA()
			{
				_commandType = IV.SV_PumpA;
			}

			/// <summary>
			/// Nothing to copy beyond the base; the kind travels in _commandType.
			/// </summary>
			protected Pump_Command_SolenoidValveA(Pump_Command_SolenoidValveA obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Lines A to D use the consecutive codes 0xC5 to 0xC8, the same four codes the
				// CBM40 SV classes return.
				return 0xC5;
			}
		}

		public class Pump_Command_SolenoidValveB : Pump_Command_SolenoidValve
		{
			public override object Clone()
			{
				return new Pump_Command_SolenoidValveB(this);
			}

			public Pump_Command_SolenoidValveB()
			{
				_commandType = IV.SV_PumpB;
			}

			protected Pump_Command_SolenoidValveB(Pump_Command_SolenoidValveB obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC6;
			}
		}

		public class Pump_Command_SolenoidValveC : Pump_Command_SolenoidValve
		{
			public override object Clone()
			{
				return new Pump_Command_SolenoidValveC(this);
			}

			public Pump_Command_SolenoidValveC()
			{
				_commandType = IV.SV_PumpC;
			}

			protected Pump_Command_SolenoidValveC(Pump_Command_SolenoidValveC obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC7;
			}
		}

		public class Pump_Command_SolenoidValveD : Pump_Command_SolenoidValve
		{
			public override object Clone()
			{
				return new Pump_Command_SolenoidValveD(this);
			}

			public Pump_Command_SolenoidValveD()
			{
				_commandType = IV.SV_PumpD;
			}

			protected Pump_Command_SolenoidValveD(Pump_Command_SolenoidValveD obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC8;
			}
		}

		/// <summary>
		/// Integrated pump family: solenoid valve, port and degassing unit.
		/// </summary>
		[XmlInclude(typeof(Integrated_Pump_Command_SolenoidValve))]
		[XmlInclude(typeof(Integrated_Pump_Command_Port))]
		[XmlInclude(typeof(Integrated_Pump_Command_DegassingUnit))]
		public abstract class Integrated_Pump_Command : CommandBase
		{
			public Integrated_Pump_Command()
			{
				// Module Integrated_Pump for all three classes.
				_moduleType = TimeProgramConstant.EnumModule.Integrated_Pump;
			}

			protected Integrated_Pump_Command(Integrated_Pump_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// Unlike the per-line pump classes, this single class uses kind IV.SV and starts with an
		/// empty string rather than INIT_SOLENOID_VALVE_FCV10.
		/// </summary>
		public class Integrated_Pump_Command_SolenoidValve : Integrated_Pump_Command
		{
			public string SolenoidValve { get; set; }

			public override object Clone()
			{
				return new Integrated_Pump_Command_SolenoidValve(this);
			}

			public Integrated_Pump_Command_SolenoidValve()
			{
				// A single kind, IV.SV, covers the integrated pump valve instead of one kind per
				// line.
				_commandType = IV.SV;
				SolenoidValve = string.Empty;
			}

			protected Integrated_Pump_Command_SolenoidValve(Integrated_Pump_Command_SolenoidValve obj) : base(obj)
			{
				SolenoidValve = obj.SolenoidValve;
			}

			public override object GetValue()
			{
				return SolenoidValve;
			}

			public override byte GetCode()
			{
				// Same code as Pump_Command_SolenoidValveA; the module type tells them apart.
				return 0xC5;
			}
		}

		public class Integrated_Pump_Command_Port : Integrated_Pump_Command
		{
			/// <summary>
			/// Port text starting at INIT_PUMP_PORT ("A"). GetValue returns it as-is, and GetSingle
			/// is 0.
			/// </summary>
			public string Port { get; set; }

			public override object Clone()
			{
				return new Integrated_Pump_Command_Port(this);
			}

			public Integrated_Pump_Command_Port()
			{
				_commandType = IV.Port;
				// Starts at INIT_PUMP_PORT ("A").
				Port = INIT_PUMP_PORT;
			}

			protected Integrated_Pump_Command_Port(Integrated_Pump_Command_Port obj) : base(obj)
			{
				Port = obj.Port;
			}

			public override object GetValue()
			{
				return Port;
			}

			public override byte GetCode()
			{
				// 0x56 is also the code of SubconA_Command_SolenoidValve_Position.
				return 0x56;
			}
		}

		public class Integrated_Pump_Command_DegassingUnit : Integrated_Pump_Command
		{
			/// <summary>
			/// Not assigned in the constructor, so a new instance holds the int default 0.
			/// </summary>
			public int DegassingUnit { get; set; }

			public override object Clone()
			{
				return new Integrated_Pump_Command_DegassingUnit(this);
			}

			public Integrated_Pump_Command_DegassingUnit()
			{
				// Only the kind is set; DegassingUnit keeps its default.
				_commandType = IV.DegassingUnit;
			}

			protected Integrated_Pump_Command_DegassingUnit(Integrated_Pump_Command_DegassingUnit obj) : base(obj)
			{
				DegassingUnit = obj.DegassingUnit;
			}

			public override object GetValue()
			{
				return DegassingUnit;
			}

			public override float GetSingle()
			{
				// Returned as a float for numeric consumers.
				return DegassingUnit;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Accepts only 0 or 1 and indexes INTEGRATEDLC_DEGASSING_UNIT_TEXTS without a
				// length check, so that table needs at least two entries. For example, 1 gives
				// entry 1, while 2, -1 or a non-int gives an empty string.
				if ( (value is int index ) && ( 0 <= index ) && ( index <= 1 ) )
				{
					text = TimeProgramConstant.INTEGRATEDLC_DEGASSING_UNIT_TEXTS[ index ];
				}
				return text;
			}

			public override byte GetCode()
			{
				// Same code as SubconA_Command_DegassingUnitMode.
				return 0x58;
			}
		}

		/// <summary>
		/// CBM40 pump family: four solenoid-valve commands that share CBM40_Pump_Command_SVBase.
		/// </summary>
		[XmlInclude(typeof(CBM40_Pump_Command_PASV))]
		[XmlInclude(typeof(CBM40_Pump_Command_PBSV))]
		[XmlInclude(typeof(CBM40_Pump_Command_PCSV))]
		[XmlInclude(typeof(CBM40_Pump_Command_PDSV))]
		public abstract class CBM40_Pump_Command : CommandBase
		{
			public CBM40_Pump_Command()
			{
				_moduleType = TimeProgramConstant.EnumModule.CBM40_Pump;
			}

			protected CBM40_Pump_Command(CBM40_Pump_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// Holds the valve text for the four CBM40 lines. Being abstract, it is only reached
		/// through PASV to PDSV, which add the kind and code.
		/// </summary>
		public abstract class CBM40_Pump_Command_SVBase : CBM40_Pump_Command
		{
			public string SVValue { get; set; }

			public CBM40_Pump_Command_SVBase()
			{
				// Starts empty, unlike the "A" used by the Pumps family.
				SVValue = string.Empty;
			}

			protected CBM40_Pump_Command_SVBase(CBM40_Pump_Command_SVBase obj) : base(obj)
			{
				// Copies the text for every CBM40 line; the concrete copy constructors add
				// nothing.
				SVValue = obj.SVValue;
			}

			/// <summary>
			/// Returns the text. GetSingle and GetValueText use the CommandBase defaults (0 and
			/// ToString).
			/// </summary>
			public override object GetValue()
			{
				return SVValue;
			}
		}

		public class CBM40_Pump_Command_PASV : CBM40_Pump_Command_SVBase
		{
			public override object Clone()
			{
				// Keeps the concrete type on copy, so the clone still returns 0xC5.
				return new CBM40_Pump_Command_PASV(this);
			}

			/// <summary>
			/// Kind IV.SV_PumpA, the same kind Pump_Command_SolenoidValveA uses; the CBM40_Pump
			/// module separates them.
			/// </summary>
			public CBM40_Pump_Command_PASV()
			{
				_commandType = IV.SV_PumpA;
			}

			protected CBM40_Pump_Command_PASV(CBM40_Pump_Command_PASV obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// CBM40 lines A to D return 0xC5 to 0xC8, identical to the Pumps family.
				return 0xC5;
			}
		}

		public class CBM40_Pump_Command_PBSV : CBM40_Pump_Command_SVBase
		{
			public override object Clone()
			{
				return new CBM40_Pump_Command_PBSV(this);
			}

			public CBM40_Pump_Command_PBSV()
			{
				_commandType = IV.SV_PumpB;
			}

			protected CBM40_Pump_Command_PBSV(CBM40_Pump_Command_PBSV obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC6;
			}
		}

		public class CBM40_Pump_Command_PCSV : CBM40_Pump_Command_SVBase
		{
			public override object Clone()
			{
				return new CBM40_Pump_Command_PCSV(this);
			}

			public CBM40_Pump_Command_PCSV()
			{
				_commandType = IV.SV_PumpC;
			}

			protected CBM40_Pump_Command_PCSV(CBM40_Pump_Command_PCSV obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC7;
			}
		}

		public class CBM40_Pump_Command_PDSV : CBM40_Pump_Command_SVBase
		{
			public override object Clone()
			{
				return new CBM40_Pump_Command_PDSV(this);
			}

			public CBM40_Pump_Command_PDSV()
			{
				_commandType = IV.SV_PumpD;
			}

			protected CBM40_Pump_Command_PDSV(CBM40_Pump_Command_PDSV obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC8;
			}
		}

		#region Oven_Command

		/// <summary>
		/// オーブン制御情報
		/// </summary>
		[XmlInclude(typeof(OvenA_Command_Temperature))]
		[XmlInclude(typeof(OvenA_Command_LinearTemp))]
		[XmlInclude(typeof(OvenA_Command_Off))]
		[XmlInclude(typeof(OvenA_Command_ValveL_Position))]
		[XmlInclude(typeof(OvenA_Command_ValveR_Position))]
		[XmlInclude(typeof(OvenB_Command_Temperature))]
		[XmlInclude(typeof(OvenB_Command_LinearTemp))]
		[XmlInclude(typeof(OvenB_Command_Off))]
		[XmlInclude(typeof(OvenB_Command_ValveL_Position))]
		[XmlInclude(typeof(OvenB_Command_ValveR_Position))]
		[XmlInclude(typeof(OvenC_Command_Temperature))]
		[XmlInclude(typeof(OvenC_Command_LinearTemp))]
		[XmlInclude(typeof(OvenC_Command_Off))]
		[XmlInclude(typeof(OvenC_Command_ValveL_Position))]
		[XmlInclude(typeof(OvenC_Command_ValveR_Position))]
		[XmlInclude(typeof(OvenD_Command_Temperature))]
		[XmlInclude(typeof(OvenD_Command_LinearTemp))]
		[XmlInclude(typeof(OvenD_Command_Off))]
		[XmlInclude(typeof(OvenD_Command_ValveL_Position))]
		[XmlInclude(typeof(OvenD_Command_ValveR_Position))]
		public abstract class Oven_Command : CommandBase
		{
			public Oven_Command()
			{
				// Sets OvenA. The OvenB, OvenC and OvenD constructors run later and replace it,
				// while the OvenA classes assign OvenA again themselves.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected Oven_Command(Oven_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// Shared state and logic for the four ovens' temperature commands; the concrete classes
		/// add only module and code.
		/// </summary>
		public abstract class Oven_Command_Temperature : Oven_Command
		{
			public double Temperature { get; set; }

			public Oven_Command_Temperature()
			{
				_commandType = OV.OvenTemp;
				// INIT_OVEN_TEMPERATURE is an int and is stored here as 40.0.
				Temperature = INIT_OVEN_TEMPERATURE;
			}

			protected Oven_Command_Temperature(Oven_Command_Temperature obj) : base(obj)
			{
				// Copies the temperature. Module and kind come from the base copy constructors, so
				// a cloned OvenC command still reports OvenC.
				Temperature = obj.Temperature;
			}

			/// <summary>
			/// Truncates toward zero, so 39.9 becomes 39 and display code that uses GetValue loses
			/// the fraction. GetSingle keeps it as 39.9f.
			/// </summary>
			public override object GetValue()
			{
				return (int) Temperature;
			}

			public override float GetSingle()
			{
				// Explicit double-to-float conversion; the value is rounded to the nearest float.
				return (float) Temperature;
			}

			/// <summary>
			/// Maps an oven index to its concrete class: 0 to OvenA, 1 to B, 2 to C, 3 to D. Any
			/// other index, such as 4 or -1, returns null, so callers must check the result before
			/// using it.
			/// </summary>
			public static Oven_Command_Temperature Create(int port)
			{
				switch ( port )
				{
					case 0: // OMPORT_OVEN_01
						return new OvenA_Command_Temperature();
					case 1: // OMPORT_OVEN_02
						return new OvenB_Command_Temperature();
					case 2: // OMPORT_OVEN_03
						return new OvenC_Command_Temperature();
					case 3: // OMPORT_OVEN_04
						return new OvenD_Command_Temperature();
				}
				return null;
			}
		}

		/// <summary>
		/// Linear-temperature counterpart of Oven_Command_Temperature, with the same default,
		/// truncation and port mapping but kind OV.LinearTemp and separate codes.
		/// </summary>
		public abstract class Oven_Command_LinearTemp : Oven_Command
		{
			public double LinearTemperature { get; set; }

			public Oven_Command_LinearTemp()
			{
				_commandType = OV.LinearTemp;
				// Starts at the same 40.0 as the temperature command.
				LinearTemperature = INIT_OVEN_TEMPERATURE;
			}

			protected Oven_Command_LinearTemp(Oven_Command_LinearTemp obj) : base(obj)
			{
				LinearTemperature = obj.LinearTemperature;
			}

			public override object GetValue()
			{
				// Truncates like the temperature command: 42.7 gives 42.
				return (int) LinearTemperature;
			}

			public override float GetSingle()
			{
				return (float) LinearTemperature;
			}

			/// <summary>
			/// Port mapping identical to Oven_Command_Temperature.Create.
			/// </summary>
			public static Oven_Command_LinearTemp Create(int port)
			{
				switch ( port )
				{
					case 0: // OMPORT_OVEN_01
						return new OvenA_Command_LinearTemp();
					case 1: // OMPORT_OVEN_02
						return new OvenB_Command_LinearTemp();
					case 2: // OMPORT_OVEN_03
						return new OvenC_Command_LinearTemp();
					case 3: // OMPORT_OVEN_04
						return new OvenD_Command_LinearTemp();
				}
				return null;
			}
		}

		/// <summary>
		/// Oven off has no value. GetSingle is overridden to return 0 explicitly, and GetValue
		/// stays null from the base.
		/// </summary>
		public abstract class Oven_Command_Off : Oven_Command
		{
			public Oven_Command_Off()
			{
				// Only the kind is set; there is no stored value.
				_commandType = OV.OvenOff;
			}

			protected Oven_Command_Off(Oven_Command_Off obj) : base(obj)
			{
			}

			public override float GetSingle()
			{
				// Returns 0 explicitly, the same result as the base implementation.
				return 0.0f;
			}

			/// <summary>
			/// Same 0 to 3 mapping as the temperature Create; other indexes give null.
			/// </summary>
			public static Oven_Command_Off Create(int port)
			{
				switch ( port )
				{
					case 0: // OMPORT_OVEN_01
						return new OvenA_Command_Off();
					case 1: // OMPORT_OVEN_02
						return new OvenB_Command_Off();
					case 2: // OMPORT_OVEN_03
						return new OvenC_Command_Off();
					case 3: // OMPORT_OVEN_04
						return new OvenD_Command_Off();
				}
				return null;
			}
		}

		/// <summary>
		/// Left valve position for one oven: an int starting at INIT_RV (1), kind OV.CTO_Rvl.
		/// </summary>
		public abstract class Oven_Command_ValveL_Position : Oven_Command
		{
			public int Rvl { get; set; }

			public Oven_Command_ValveL_Position()
			{
				_commandType = OV.CTO_Rvl;
				// The left valve starts at 1.
				Rvl = INIT_RV;
			}

			protected Oven_Command_ValveL_Position(Oven_Command_ValveL_Position obj) : base(obj)
			{
				Rvl = obj.Rvl;
			}

			public override object GetValue()
			{
				// Returns the boxed int position. No text table is applied, so GetValueText shows
				// the number.
				return Rvl;
			}

			public override float GetSingle()
			{
				return Rvl;
			}

			/// <summary>
			/// Same 0 to 3 oven mapping; out-of-range indexes return null.
			/// </summary>
			public static Oven_Command_ValveL_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // OMPORT_OVEN_01
						return new OvenA_Command_ValveL_Position();
					case 1: // OMPORT_OVEN_02
						return new OvenB_Command_ValveL_Position();
					case 2: // OMPORT_OVEN_03
						return new OvenC_Command_ValveL_Position();
					case 3: // OMPORT_OVEN_04
						return new OvenD_Command_ValveL_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// Right valve position, mirroring the left one with kind OV.CTO_Rvr.
		/// </summary>
		public abstract class Oven_Command_ValveR_Position : Oven_Command
		{
			public int Rvr { get; set; }

			public Oven_Command_ValveR_Position()
			{
				_commandType = OV.CTO_Rvr;
				// The right valve also starts at 1.
				Rvr = INIT_RV;
			}

			protected Oven_Command_ValveR_Position(Oven_Command_ValveR_Position obj) : base(obj)
			{
				Rvr = obj.Rvr;
			}

			public override object GetValue()
			{
				return Rvr;
			}

			public override float GetSingle()
			{
				return Rvr;
			}

			/// <summary>
			/// Same mapping for the right valve.
			/// </summary>
			public static Oven_Command_ValveR_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // OMPORT_OVEN_01
						return new OvenA_Command_ValveR_Position();
					case 1: // OMPORT_OVEN_02
						return new OvenB_Command_ValveR_Position();
					case 2: // OMPORT_OVEN_03
						return new OvenC_Command_ValveR_Position();
					case 3: // OMPORT_OVEN_04
						return new OvenD_Command_ValveR_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// Single valve position with kind OV.CTO_Rv and the same start value; unlike the L and R
		/// classes it has no Create factory.
		/// </summary>
		public abstract class Oven_Command_Valve_Position : Oven_Command
		{
			public int Rv { get; set; }

			public Oven_Command_Valve_Position()
			{
				_commandType = OV.CTO_Rv;
				// Starts at INIT_RV, like the left and right valves.
				Rv = INIT_RV;
			}

			protected Oven_Command_Valve_Position(Oven_Command_Valve_Position obj) : base(obj)
			{
				Rv = obj.Rv;
			}

			public override object GetValue()
			{
				return Rv;
			}

			public override float GetSingle()
			{
				return Rv;
			}
		}

		/// <summary>
		/// Full constructor chain for a new instance: CommandBase, then Oven_Command (module
		/// OvenA), then Oven_Command_Temperature (kind OvenTemp, 40.0), and finally this
		/// constructor, which sets OvenA again.
		/// </summary>
		public class OvenA_Command_Temperature : Oven_Command_Temperature, OvenA_Command
		{
			public override object Clone()
			{
				// Returns a new OvenA_Command_Temperature, so the copy keeps both module and code.
				return new OvenA_Command_Temperature(this);
			}

			public OvenA_Command_Temperature()
			{
				// Sets OvenA again, the same value Oven_Command already assigned.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected OvenA_Command_Temperature(OvenA_Command_Temperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenA's temperature and off commands both return 0x50, and B, C and D each share
				// one code between the two. The code alone does not tell temperature from off; the
				// kind and GetSingle do.
				return 0x50;
			}
		}

		public class OvenA_Command_LinearTemp : Oven_Command_LinearTemp, OvenA_Command
		{
			public override object Clone()
			{
				return new OvenA_Command_LinearTemp(this);
			}

			public OvenA_Command_LinearTemp()
			{
				// The linear-temperature chain ends here with module OvenA and kind OV.LinearTemp
				// from the base.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected OvenA_Command_LinearTemp(OvenA_Command_LinearTemp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Oven codes are hard-coded per class and follow no single offset between ovens
				// (LinearTemp: A 0xB6, B 0xBA, C 0xBB, D 0xBC), so a new oven class needs its own
				// literal.
				return 0xB6;
			}
		}

		public class OvenA_Command_Off : Oven_Command_Off, OvenA_Command
		{
			public override object Clone()
			{
				return new OvenA_Command_Off(this);
			}

			public OvenA_Command_Off()
			{
				// Off command for OvenA; kind OV.OvenOff comes from Oven_Command_Off.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected OvenA_Command_Off(OvenA_Command_Off obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Same code as OvenA_Command_Temperature.
				return 0x50;
			}
		}

		public class OvenA_Command_ValveL_Position : Oven_Command_ValveL_Position, OvenA_Command
		{
			public override object Clone()
			{
				return new OvenA_Command_ValveL_Position(this);
			}

			public OvenA_Command_ValveL_Position()
			{
				// Left valve for OvenA; Rvl starts at 1 from the base.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected OvenA_Command_ValveL_Position(OvenA_Command_ValveL_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Left valve codes are A 0xB4, then 0xF0 to 0xF2 for B to D; right valve codes are
				// A 0xB5, then 0xF3 to 0xF5.
				return 0xB4;
			}
		}

		public class OvenA_Command_ValveR_Position : Oven_Command_ValveR_Position, OvenA_Command
		{
			public override object Clone()
			{
				return new OvenA_Command_ValveR_Position(this);
			}

			public OvenA_Command_ValveR_Position()
			{
				// Right valve for OvenA.
				_moduleType = TimeProgramConstant.EnumModule.OvenA;
			}

			protected OvenA_Command_ValveR_Position(OvenA_Command_ValveR_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xB5;
			}
		}

		/// <summary>
		/// OvenB temperature command. Like every OvenB class, it differs from its OvenA sibling
		/// only in module and code.
		/// </summary>
		public class OvenB_Command_Temperature : Oven_Command_Temperature, OvenB_Command
		{
			public override object Clone()
			{
				return new OvenB_Command_Temperature(this);
			}

			public OvenB_Command_Temperature()
			{
				// Replaces the OvenA set by Oven_Command with OvenB.
				_moduleType = TimeProgramConstant.EnumModule.OvenB;
			}

			protected OvenB_Command_Temperature(OvenB_Command_Temperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenB temperature and off share 0xEA.
				return 0xEA;
			}
		}

		public class OvenB_Command_LinearTemp : Oven_Command_LinearTemp, OvenB_Command
		{
			public override object Clone()
			{
				return new OvenB_Command_LinearTemp(this);
			}

			public OvenB_Command_LinearTemp()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenB;
			}

			protected OvenB_Command_LinearTemp(OvenB_Command_LinearTemp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenB linear temperature uses 0xBA.
				return 0xBA;
			}
		}

		public class OvenB_Command_Off : Oven_Command_Off, OvenB_Command
		{
			public override object Clone()
			{
				return new OvenB_Command_Off(this);
			}

			public OvenB_Command_Off()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenB;
			}

			protected OvenB_Command_Off(OvenB_Command_Off obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Shares 0xEA with OvenB_Command_Temperature.
				return 0xEA;
			}
		}

		public class OvenB_Command_ValveL_Position : Oven_Command_ValveL_Position, OvenB_Command
		{
			public override object Clone()
			{
				return new OvenB_Command_ValveL_Position(this);
			}

			public OvenB_Command_ValveL_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenB;
			}

			protected OvenB_Command_ValveL_Position(OvenB_Command_ValveL_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenB left valve uses 0xF0; its right valve uses 0xF3.
				return 0xF0;
			}
		}

		public class OvenB_Command_ValveR_Position : Oven_Command_ValveR_Position, OvenB_Command
		{
			public override object Clone()
			{
				return new OvenB_Command_ValveR_Position(this);
			}

			public OvenB_Command_ValveR_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenB;
			}

			protected OvenB_Command_ValveR_Position(OvenB_Command_ValveR_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xF3;
			}
		}

		public class OvenC_Command_Temperature : Oven_Command_Temperature, OvenC_Command
		{
			public override object Clone()
			{
				return new OvenC_Command_Temperature(this);
			}

			public OvenC_Command_Temperature()
			{
				// Module OvenC.
				_moduleType = TimeProgramConstant.EnumModule.OvenC;
			}

			protected OvenC_Command_Temperature(OvenC_Command_Temperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenC temperature and off share 0xEB.
				return 0xEB;
			}
		}

		public class OvenC_Command_LinearTemp : Oven_Command_LinearTemp, OvenC_Command
		{
			public override object Clone()
			{
				return new OvenC_Command_LinearTemp(this);
			}

			public OvenC_Command_LinearTemp()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenC;
			}

			protected OvenC_Command_LinearTemp(OvenC_Command_LinearTemp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xBB;
			}
		}

		public class OvenC_Command_Off : Oven_Command_Off, OvenC_Command
		{
			public override object Clone()
			{
				return new OvenC_Command_Off(this);
			}

			public OvenC_Command_Off()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenC;
			}

			protected OvenC_Command_Off(OvenC_Command_Off obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xEB;
			}
		}

		public class OvenC_Command_ValveL_Position : Oven_Command_ValveL_Position, OvenC_Command
		{
			public override object Clone()
			{
				return new OvenC_Command_ValveL_Position(this);
			}

			public OvenC_Command_ValveL_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenC;
			}

			protected OvenC_Command_ValveL_Position(OvenC_Command_ValveL_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenC valves: left 0xF1, right 0xF4.
				return 0xF1;
			}
		}

		public class OvenC_Command_ValveR_Position : Oven_Command_ValveR_Position, OvenC_Command
		{
			public override object Clone()
			{
				return new OvenC_Command_ValveR_Position(this);
			}

			public OvenC_Command_ValveR_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenC;
			}

			protected OvenC_Command_ValveR_Position(OvenC_Command_ValveR_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xF4;
			}
		}

		public class OvenD_Command_Temperature : Oven_Command_Temperature, OvenD_Command
		{
			public override object Clone()
			{
				return new OvenD_Command_Temperature(this);
			}

			public OvenD_Command_Temperature()
			{
				// Module OvenD.
				_moduleType = TimeProgramConstant.EnumModule.OvenD;
			}

			protected OvenD_Command_Temperature(OvenD_Command_Temperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenD temperature and off share 0xEC.
				return 0xEC;
			}
		}

		public class OvenD_Command_LinearTemp : Oven_Command_LinearTemp, OvenD_Command
		{
			public override object Clone()
			{
				return new OvenD_Command_LinearTemp(this);
			}

			public OvenD_Command_LinearTemp()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenD;
			}

			protected OvenD_Command_LinearTemp(OvenD_Command_LinearTemp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xBC;
			}
		}

		public class OvenD_Command_Off : Oven_Command_Off, OvenD_Command
		{
			public override object Clone()
			{
				return new OvenD_Command_Off(this);
			}

			public OvenD_Command_Off()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenD;
			}

			protected OvenD_Command_Off(OvenD_Command_Off obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xEC;
			}
		}

		public class OvenD_Command_ValveL_Position : Oven_Command_ValveL_Position, OvenD_Command
		{
			public override object Clone()
			{
				return new OvenD_Command_ValveL_Position(this);
			}

			public OvenD_Command_ValveL_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenD;
			}

			protected OvenD_Command_ValveL_Position(OvenD_Command_ValveL_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// OvenD valves: left 0xF2, right 0xF5.
				return 0xF2;
			}
		}

		public class OvenD_Command_ValveR_Position : Oven_Command_ValveR_Position, OvenD_Command
		{
			public override object Clone()
			{
				return new OvenD_Command_ValveR_Position(this);
			}

			public OvenD_Command_ValveR_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.OvenD;
			}

			protected OvenD_Command_ValveR_Position(OvenD_Command_ValveR_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xF5;
			}
		}

		/// <summary>
		/// Integrated oven family. There is one oven, so there are no port factories, and its
		/// classes derive from CommandBase directly instead of from Oven_Command.
		/// </summary>
		[XmlInclude(typeof(Integrated_Oven_Command_Temperature))]
		[XmlInclude(typeof(Integrated_Oven_Command_Off))]
		[XmlInclude(typeof(Integrated_Oven_Command_Valve_Position))]
		public abstract class Integrated_Oven_Command : CommandBase
		{
			public Integrated_Oven_Command()
			{
				// Module Integrated_Oven for all three integrated oven classes.
				_moduleType = TimeProgramConstant.EnumModule.Integrated_Oven;
			}

			protected Integrated_Oven_Command(Integrated_Oven_Command obj) : base(obj)
			{
			}
		}

		public class Integrated_Oven_Command_Temperature : Integrated_Oven_Command
		{
			/// <summary>
			/// Same double storage and default as Oven_Command_Temperature; GetValue truncates and
			/// GetSingle keeps the fraction.
			/// </summary>
			public double Temperature { get; set; }

			public override object Clone()
			{
				return new Integrated_Oven_Command_Temperature(this);
			}

			public Integrated_Oven_Command_Temperature()
			{
				// Kind OV.OvenTemp, the same kind the per-oven temperature classes use.
				_commandType = OV.OvenTemp;
				Temperature = INIT_OVEN_TEMPERATURE;
			}

			protected Integrated_Oven_Command_Temperature(Integrated_Oven_Command_Temperature obj) : base(obj)
			{
				Temperature = obj.Temperature;
			}

			public override object GetValue()
			{
				// Truncated to int: 45.5 gives 45.
				return (int) Temperature;
			}

			public override float GetSingle()
			{
				return (float) Temperature;
			}

			public override byte GetCode()
			{
				// Shares 0x50 with OvenA's temperature command and with
				// Integrated_Oven_Command_Off.
				return 0x50;
			}
		}

		public class Integrated_Oven_Command_Off : Integrated_Oven_Command
		{
			public override object Clone()
			{
				return new Integrated_Oven_Command_Off(this);
			}

			public Integrated_Oven_Command_Off()
			{
				// Kind OV.OvenOff; no value is stored.
				_commandType = OV.OvenOff;
			}

			protected Integrated_Oven_Command_Off(Integrated_Oven_Command_Off obj) : base(obj)
			{
			}

			/// <summary>
			/// Explicit 0 for the off command; GetValue remains null.
			/// </summary>
			public override float GetSingle()
			{
				return 0.0f;
			}

			public override byte GetCode()
			{
				return 0x50;
			}
		}

		public class Integrated_Oven_Command_Valve_Position : Integrated_Oven_Command
		{
			/// <summary>
			/// Valve position as an int starting at 1, kind OV.CTO_Rv.
			/// </summary>
			public int Rv { get; set; }

			public override object Clone()
			{
				return new Integrated_Oven_Command_Valve_Position(this);
			}

			public Integrated_Oven_Command_Valve_Position()
			{
				// _moduleType was already set by Integrated_Oven_Command, and assigning it here
				// gives the same value.
				_commandType = OV.CTO_Rv;
				_moduleType = TimeProgramConstant.EnumModule.Integrated_Oven;
				Rv = INIT_RV;
			}

			protected Integrated_Oven_Command_Valve_Position(Integrated_Oven_Command_Valve_Position obj) : base(obj)
			{
				Rv = obj.Rv;
			}

			public override object GetValue()
			{
				return Rv;
			}

			public override float GetSingle()
			{
				return Rv;
			}

			public override byte GetCode()
			{
				// Same code as OvenA_Command_ValveL_Position.
				return 0xB4;
			}
		}

		#endregion Oven_Command

		#region Autosampler_Command

		/// <summary>
		/// 試料導入制御情報
		/// </summary>
		[XmlInclude(typeof(Autosampler_Command_Rinse))]
		[XmlInclude(typeof(Autosampler_Command_Inject))]
		[XmlInclude(typeof(Autosampler_Command_Spurge))]
		public abstract class Autosampler_Command : CommandBase
		{
			/// <summary>
			/// Autosampler family. Its three commands carry no value and differ only by kind and
			/// code.
			/// </summary>
			public Autosampler_Command()
			{
				// Module Autosampler for Rinse, Inject and Spurge.
				_moduleType = TimeProgramConstant.EnumModule.Autosampler;
			}

			protected Autosampler_Command(Autosampler_Command obj) : base(obj)
			{
			}
		}

		public class Autosampler_Command_Rinse : Autosampler_Command
		{
			public override object Clone()
			{
				return new Autosampler_Command_Rinse(this);
			}

			public Autosampler_Command_Rinse()
			{
				// Kinds come from EnumAutosamplerCommand, which is named in full because it has no
				// alias.
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Rinse;
			}

			protected Autosampler_Command_Rinse(Autosampler_Command_Rinse obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Rinse uses 0x5C, Inject 0x5E and Spurge 0x63, and the integrated family uses the
				// same codes.
				return 0x5C;
			}
		}

		public class Autosampler_Command_Inject : Autosampler_Command
		{
			public override object Clone()
			{
				return new Autosampler_Command_Inject(this);
			}

			public Autosampler_Command_Inject()
			{
				// Kind Inject; carries no value.
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Inject;
			}

			protected Autosampler_Command_Inject(Autosampler_Command_Inject obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x5E;
			}
		}

		public class Autosampler_Command_Spurge : Autosampler_Command
		{
			public override object Clone()
			{
				return new Autosampler_Command_Spurge(this);
			}

			public Autosampler_Command_Spurge()
			{
				// Kind Spurge; carries no value.
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Spurge;
			}

			protected Autosampler_Command_Spurge(Autosampler_Command_Spurge obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x63;
			}
		}

		[XmlInclude(typeof(Integrated_Autosampler_Command_Rinse))]
		[XmlInclude(typeof(Integrated_Autosampler_Command_Inject))]
		[XmlInclude(typeof(Integrated_Autosampler_Command_Spurge))]
		public abstract class Integrated_Autosampler_Command : CommandBase
		{
			/// <summary>
			/// Integrated autosampler family: the same three kinds and codes, with module
			/// Integrated_Autosampler.
			/// </summary>
			public Integrated_Autosampler_Command()
			{
				// Module Integrated_Autosampler.
				_moduleType = TimeProgramConstant.EnumModule.Integrated_Autosampler;
			}

			protected Integrated_Autosampler_Command(Integrated_Autosampler_Command obj) : base(obj)
			{
			}
		}

		public class Integrated_Autosampler_Command_Rinse : Integrated_Autosampler_Command
		{
			public override object Clone()
			{
				return new Integrated_Autosampler_Command_Rinse(this);
			}

			public Integrated_Autosampler_Command_Rinse()
			{
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Rinse;
			}

			protected Integrated_Autosampler_Command_Rinse(Integrated_Autosampler_Command_Rinse obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x5C;
			}
		}

		public class Integrated_Autosampler_Command_Inject : Integrated_Autosampler_Command
		{
			public override object Clone()
			{
				return new Integrated_Autosampler_Command_Inject(this);
			}

			public Integrated_Autosampler_Command_Inject()
			{
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Inject;
			}

			protected Integrated_Autosampler_Command_Inject(Integrated_Autosampler_Command_Inject obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x5E;
			}
		}

		public class Integrated_Autosampler_Command_Spurge : Integrated_Autosampler_Command
		{
			public override object Clone()
			{
				return new Integrated_Autosampler_Command_Spurge(this);
			}

			public Integrated_Autosampler_Command_Spurge()
			{
				_commandType = TimeProgramConstant.EnumAutosamplerCommand.Spurge;
			}

			protected Integrated_Autosampler_Command_Spurge(Integrated_Autosampler_Command_Spurge obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x63;
			}
		}

		#endregion Autosampler_Command

		#region FLD_Command

		/// <summary>
		/// FLD family: eighteen command kinds for each of two detectors, A and B. Each kind has an
		/// abstract class holding the value, default and port factory, plus two concrete classes
		/// that add the module (FLD_A or FLD_B) and the code.
		/// </summary>
		[XmlInclude(typeof(FLD_DetA_Command_ExcitationWavelength1))]
		[XmlInclude(typeof(FLD_DetA_Command_EmissionWavelength1))]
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
		[XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength2))]
		[XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength3))]
		[XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength3))]
		[XmlInclude(typeof(FLD_DetB_Command_ExcitationWavelength4))]
		[XmlInclude(typeof(FLD_DetB_Command_EmissionWavelength4))]
		[XmlInclude(typeof(FLD_DetB_Command_Lamp))]
		[XmlInclude(typeof(FLD_DetB_Command_Response))]
		[XmlInclude(typeof(FLD_DetB_Command_UseTemperatureControl))]
		[XmlInclude(typeof(FLD_DetB_Command_Gain))]
		[XmlInclude(typeof(FLD_DetB_Command_Sensitivity))]
		[XmlInclude(typeof(FLD_DetB_Command_AnalogOutput1Range))]
		[XmlInclude(typeof(FLD_DetB_Command_AnalogOutput2Range))]
		[XmlInclude(typeof(FLD_DetB_Command_RF_Plot))]
		[XmlInclude(typeof(FLD_DetB_Command_Zero))]
		[XmlInclude(typeof(FLD_DetB_Command_Mark))]
		public abstract class FLD_Command : CommandBase
		{
			public FLD_Command()
			{
				// The DetB constructors run later and replace FLD_A with FLD_B.
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_Command(FLD_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// 励起波長設定（１ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_ExcitationWavelength1 : FLD_Command
		{
			/// <summary>
			/// Stored as a double, but GetValue truncates it: 350.8 gives 350, while GetSingle
			/// keeps 350.8f.
			/// </summary>
			public double Wavelength { get; set; }

			public FLD_Command_ExcitationWavelength1()
			{
				// Kind FV.ExWavelength and start value 350.
				_commandType = FV.ExWavelength;
				Wavelength = INIT_EX_WAVELENGTH;
			}

			protected FLD_Command_ExcitationWavelength1(FLD_Command_ExcitationWavelength1 obj) : base(obj)
			{
				// Copies the wavelength; module and kind come from the base copy constructors.
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				// Keeps the fraction as a float.
				return (float) Wavelength;
			}

			/// <summary>
			/// Port 0 gives the detector A class, 1 the detector B class, and anything else null.
			/// </summary>
			public static FLD_Command_ExcitationWavelength1 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_ExcitationWavelength1();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_ExcitationWavelength1();
				}
				return null;
			}
		}

		/// <summary>
		/// 蛍光波長設定（１ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_EmissionWavelength1 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_EmissionWavelength1()
			{
				// Kind FV.EmWavelength and start value 450.
				_commandType = FV.EmWavelength;
				Wavelength = INIT_EM_WAVELENGTH;
			}

			protected FLD_Command_EmissionWavelength1(FLD_Command_EmissionWavelength1 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			/// <summary>
			/// Same 0/1 mapping as the excitation factory.
			/// </summary>
			public static FLD_Command_EmissionWavelength1 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_EmissionWavelength1();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_EmissionWavelength1();
				}
				return null;
			}
		}

		/// <summary>
		/// 励起波長設定（２ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_ExcitationWavelength2 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_ExcitationWavelength2()
			{
				// Channels 2 to 4 use their own kinds (ExWavelength2Ch and so on) while sharing
				// the start value with channel 1.
				_commandType = FV.ExWavelength2Ch;
				Wavelength = INIT_EX_WAVELENGTH;
			}

			protected FLD_Command_ExcitationWavelength2(FLD_Command_ExcitationWavelength2 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			/// <summary>
			/// Port mapping for channel 2; out-of-range indexes give null.
			/// </summary>
			public static FLD_Command_ExcitationWavelength2 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_ExcitationWavelength2();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_ExcitationWavelength2();
				}
				return null;
			}
		}

		/// <summary>
		/// 蛍光波長設定（２ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_EmissionWavelength2 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_EmissionWavelength2()
			{
				// Emission channels 2 to 4 likewise share INIT_EM_WAVELENGTH (450) and have their
				// own kinds.
				_commandType = FV.EmWavelength2Ch;
				Wavelength = INIT_EM_WAVELENGTH;
			}

			protected FLD_Command_EmissionWavelength2(FLD_Command_EmissionWavelength2 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static FLD_Command_EmissionWavelength2 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_EmissionWavelength2();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_EmissionWavelength2();
				}
				return null;
			}
		}

		/// <summary>
		/// 励起波長設定（３ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_ExcitationWavelength3 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_ExcitationWavelength3()
			{
				// Channel 3 excitation: kind FV.ExWavelength3Ch.
				_commandType = FV.ExWavelength3Ch;
				Wavelength = INIT_EX_WAVELENGTH;
			}

			protected FLD_Command_ExcitationWavelength3(FLD_Command_ExcitationWavelength3 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static FLD_Command_ExcitationWavelength3 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_ExcitationWavelength3();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_ExcitationWavelength3();
				}
				return null;
			}
		}

		/// <summary>
		/// 蛍光波長設定（３ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_EmissionWavelength3 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_EmissionWavelength3()
			{
				_commandType = FV.EmWavelength3Ch;
				Wavelength = INIT_EM_WAVELENGTH;
			}

			protected FLD_Command_EmissionWavelength3(FLD_Command_EmissionWavelength3 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static FLD_Command_EmissionWavelength3 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_EmissionWavelength3();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_EmissionWavelength3();
				}
				return null;
			}
		}

		/// <summary>
		/// 励起波長設定（４ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_ExcitationWavelength4 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_ExcitationWavelength4()
			{
				// Channel 4 excitation: kind FV.ExWavelength4Ch.
				_commandType = FV.ExWavelength4Ch;
				Wavelength = INIT_EX_WAVELENGTH;
			}

			protected FLD_Command_ExcitationWavelength4(FLD_Command_ExcitationWavelength4 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static FLD_Command_ExcitationWavelength4 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_ExcitationWavelength4();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_ExcitationWavelength4();
				}
				return null;
			}
		}

		/// <summary>
		/// 蛍光波長設定（４ｃｈ目）
		/// </summary>
		public abstract class FLD_Command_EmissionWavelength4 : FLD_Command
		{
			public double Wavelength { get; set; }

			public FLD_Command_EmissionWavelength4()
			{
				// Channel 4 emission: kind FV.EmWavelength4Ch.
				_commandType = FV.EmWavelength4Ch;
				Wavelength = INIT_EM_WAVELENGTH;
			}

			protected FLD_Command_EmissionWavelength4(FLD_Command_EmissionWavelength4 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static FLD_Command_EmissionWavelength4 Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_EmissionWavelength4();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_EmissionWavelength4();
				}
				return null;
			}
		}

		/// <summary>
		/// ランプ
		/// </summary>
		public abstract class FLD_Command_Lamp : FLD_Command
		{
			/// <summary>
			/// Lamp switch stored as an int, shown through POWER_ON_OFF, and starting at
			/// INIT_FLD_XE_LAMP (0).
			/// </summary>
			public int XeLamp { get; set; }

			public FLD_Command_Lamp()
			{
				_commandType = FV.XeLamp;
				XeLamp = INIT_FLD_XE_LAMP;
			}

			protected FLD_Command_Lamp(FLD_Command_Lamp obj) : base(obj)
			{
				XeLamp = obj.XeLamp;
			}

			public override object GetValue()
			{
				// Boxed int, so it can feed GetValueText.
				return XeLamp;
			}

			public override float GetSingle()
			{
				return XeLamp;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// For example, 0 gives POWER_ON_OFF[0], while a negative value or one past the
				// table gives an empty string.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.POWER_ON_OFF.Length ) )
				{
					text = TimeProgramConstant.POWER_ON_OFF[ index ];
				}
				return text;
			}

			public static FLD_Command_Lamp Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Lamp();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Lamp();
				}
				return null;
			}
		}

		/// <summary>
		/// レスポンス
		/// </summary>
		public abstract class FLD_Command_Response : FLD_Command
		{
			/// <summary>
			/// Response stored as an index into RESPONSE_TEXTS, starting at 4.
			/// </summary>
			public int Response { get; set; }

			public FLD_Command_Response()
			{
				_commandType = FV.Response;
				Response = INIT_DETECTOR_RESPONSE;
			}

			protected FLD_Command_Response(FLD_Command_Response obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// For example, the default 4 gives RESPONSE_TEXTS[4] when the table has at least
				// five entries, and an empty string otherwise.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.RESPONSE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.RESPONSE_TEXTS[ index ];
				}
				return text;
			}

			public static FLD_Command_Response Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Response();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Response();
				}
				return null;
			}
		}

		/// <summary>
		/// 温度
		/// </summary>
		public abstract class FLD_Command_UseTemperatureControl : FLD_Command
		{
			/// <summary>
			/// Stored as a bool but reported as a number: GetValue gives 1 or 0, GetSingle 1.0f or
			/// 0.0f.
			/// </summary>
			public bool Temperature { get; set; }

			public FLD_Command_UseTemperatureControl()
			{
				_commandType = FV.CellTemp;
				Temperature = INIT_FLD_CELL_TEMP;
			}

			protected FLD_Command_UseTemperatureControl(FLD_Command_UseTemperatureControl obj) : base(obj)
			{
				Temperature = obj.Temperature;
			}

			public override object GetValue()
			{
				// true becomes 1 and false becomes 0.
				return ( Temperature ? 1 : 0 );
			}

			public override float GetSingle()
			{
				return ( Temperature ? 1.0f : 0.0f );
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Expects the int from GetValue; a boxed bool fails the int pattern and yields an
				// empty string. With true, GetValue gives 1 and this returns POWER_ON_OFF[1].
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.POWER_ON_OFF.Length ) )
				{
					text = TimeProgramConstant.POWER_ON_OFF[ index ];
				}
				return text;
			}

			public static FLD_Command_UseTemperatureControl Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_UseTemperatureControl();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_UseTemperatureControl();
				}
				return null;
			}
		}

		/// <summary>
		/// ゲイン
		/// </summary>
		public abstract class FLD_Command_Gain : FLD_Command
		{
			/// <summary>
			/// Gain index into GAIN_TEXTS, starting at INIT_FLD_GAIN (0).
			/// </summary>
			public int Gain { get; set; }

			public FLD_Command_Gain()
			{
				_commandType = FV.Gain;
				Gain = INIT_FLD_GAIN;
			}

			protected FLD_Command_Gain(FLD_Command_Gain obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// 0 gives GAIN_TEXTS[0]; a negative or too-large index gives an empty string.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.GAIN_TEXTS.Length ) )
				{
					text = TimeProgramConstant.GAIN_TEXTS[ index ];
				}
				return text;
			}

			public static FLD_Command_Gain Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Gain();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Gain();
				}
				return null;
			}
		}

		/// <summary>
		/// レンジ
		/// </summary>
		public abstract class FLD_Command_Sensitivity : FLD_Command
		{
			/// <summary>
			/// Sensitivity index into SENSITIVITY_TEXTS, starting at INIT_FLD_SENSITIVITY (1).
			/// </summary>
			public int Sensitivity { get; set; }

			public FLD_Command_Sensitivity()
			{
				_commandType = FV.Sensitivity;
				Sensitivity = INIT_FLD_SENSITIVITY;
			}

			protected FLD_Command_Sensitivity(FLD_Command_Sensitivity obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// The default 1 gives SENSITIVITY_TEXTS[1] if that entry exists.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.SENSITIVITY_TEXTS.Length ) )
				{
					text = TimeProgramConstant.SENSITIVITY_TEXTS[ index ];
				}
				return text;
			}

			public static FLD_Command_Sensitivity Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Sensitivity();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Sensitivity();
				}
				return null;
			}
		}

		/// <summary>
		/// アナログ出力レンジ
		/// </summary>
		public abstract class FLD_Command_AnalogOutput1Range : FLD_Command
		{
			/// <summary>
			/// Recorder range as an int with no text table, so display falls back to the base
			/// ToString.
			/// </summary>
			public int RecorderRange { get; set; }

			public FLD_Command_AnalogOutput1Range()
			{
				_commandType = FV.RecorderRange;
				RecorderRange = INIT_FLD_RECORDER_RANGE;
			}

			protected FLD_Command_AnalogOutput1Range(FLD_Command_AnalogOutput1Range obj) : base(obj)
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

			public static FLD_Command_AnalogOutput1Range Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_AnalogOutput1Range();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_AnalogOutput1Range();
				}
				return null;
			}
		}

		/// <summary>
		/// アナログ出力２レンジ
		/// </summary>
		public abstract class FLD_Command_AnalogOutput2Range : FLD_Command
		{
			/// <summary>
			/// Second analog output: the same start value as the first, with kind
			/// FV.RecorderRange2Ch.
			/// </summary>
			public int RecorderRange { get; set; }

			public FLD_Command_AnalogOutput2Range()
			{
				_commandType = FV.RecorderRange2Ch;
				// Start value 1, shared with the first output.
				RecorderRange = INIT_FLD_RECORDER_RANGE;
			}

			protected FLD_Command_AnalogOutput2Range(FLD_Command_AnalogOutput2Range obj) : base(obj)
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

			public static FLD_Command_AnalogOutput2Range Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_AnalogOutput2Range();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_AnalogOutput2Range();
				}
				return null;
			}
		}

		/// <summary>
		/// ベースラインプロット
		/// </summary>
		public abstract class FLD_Command_RF_Plot : FLD_Command
		{
			/// <summary>
			/// RF_Plot, Zero and Mark carry no value: GetValue is null and GetSingle is 0.
			/// </summary>
			public FLD_Command_RF_Plot()
			{
				// Only the kind is set.
				_commandType = FV.RF_Plot;
			}

			protected FLD_Command_RF_Plot(FLD_Command_RF_Plot obj) : base(obj)
			{
			}

			public static FLD_Command_RF_Plot Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_RF_Plot();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_RF_Plot();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部ゼロ
		/// </summary>
		public abstract class FLD_Command_Zero : FLD_Command
		{
			public FLD_Command_Zero()
			{
				// Zero: only the kind is set.
				_commandType = FV.Zero;
			}

			protected FLD_Command_Zero(FLD_Command_Zero obj) : base(obj)
			{
			}

			public static FLD_Command_Zero Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Zero();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Zero();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部マーク
		/// </summary>
		public abstract class FLD_Command_Mark : FLD_Command
		{
			public FLD_Command_Mark()
			{
				// Mark: only the kind is set.
				_commandType = FV.Mark;
			}

			protected FLD_Command_Mark(FLD_Command_Mark obj) : base(obj)
			{
			}

			public static FLD_Command_Mark Create(int port)
			{
				switch ( port )
				{
					case 0: // 発光側ポートインデックス
						return new FLD_DetA_Command_Mark();
					case 1: // 蛍光側ポートインデックス
						return new FLD_DetB_Command_Mark();
				}
				return null;
			}
		}

		/// <summary>
		/// Detector A excitation channel 1. Its constructor sets FLD_A, the same value FLD_Command
		/// assigned.
		/// </summary>
		public class FLD_DetA_Command_ExcitationWavelength1 : FLD_Command_ExcitationWavelength1, FLD_DetA_Command
		{
			public override object Clone()
			{
				// Returns the detector A class, so the copy keeps module FLD_A and code 0x16.
				return new FLD_DetA_Command_ExcitationWavelength1(this);
			}

			public FLD_DetA_Command_ExcitationWavelength1()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_ExcitationWavelength1(FLD_DetA_Command_ExcitationWavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Detector A codes: excitation and emission channel 1 are 0x16 and 0x17, while
				// channels 2 to 4 use 0x87 to 0x89 for excitation and 0x8A to 0x8C for emission.
				return 0x16;
			}
		}

		public class FLD_DetA_Command_EmissionWavelength1 : FLD_Command_EmissionWavelength1, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_EmissionWavelength1(this);
			}

			public FLD_DetA_Command_EmissionWavelength1()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_EmissionWavelength1(FLD_DetA_Command_EmissionWavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x17;
			}
		}

		public class FLD_DetA_Command_ExcitationWavelength2 : FLD_Command_ExcitationWavelength2, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_ExcitationWavelength2(this);
			}

			public FLD_DetA_Command_ExcitationWavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_ExcitationWavelength2(FLD_DetA_Command_ExcitationWavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Channel 2 excitation uses 0x87.
				return 0x87;
			}
		}

		public class FLD_DetA_Command_EmissionWavelength2 : FLD_Command_EmissionWavelength2, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_EmissionWavelength2(this);
			}

			public FLD_DetA_Command_EmissionWavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_EmissionWavelength2(FLD_DetA_Command_EmissionWavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Channel 2 emission uses 0x8A; emission codes run from 0x8A to 0x8C for channels
				// 2 to 4.
				return 0x8A;
			}
		}

		public class FLD_DetA_Command_ExcitationWavelength3 : FLD_Command_ExcitationWavelength3, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_ExcitationWavelength3(this);
			}

			public FLD_DetA_Command_ExcitationWavelength3()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_ExcitationWavelength3(FLD_DetA_Command_ExcitationWavelength3 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x88;
			}
		}

		public class FLD_DetA_Command_EmissionWavelength3 : FLD_Command_EmissionWavelength3, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_EmissionWavelength3(this);
			}

			public FLD_DetA_Command_EmissionWavelength3()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_EmissionWavelength3(FLD_DetA_Command_EmissionWavelength3 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x8B;
			}
		}

		public class FLD_DetA_Command_ExcitationWavelength4 : FLD_Command_ExcitationWavelength4, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_ExcitationWavelength4(this);
			}

			public FLD_DetA_Command_ExcitationWavelength4()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_ExcitationWavelength4(FLD_DetA_Command_ExcitationWavelength4 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x89;
			}
		}

		public class FLD_DetA_Command_EmissionWavelength4 : FLD_Command_EmissionWavelength4, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_EmissionWavelength4(this);
			}

			public FLD_DetA_Command_EmissionWavelength4()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_EmissionWavelength4(FLD_DetA_Command_EmissionWavelength4 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x8C;
			}
		}

		public class FLD_DetA_Command_Lamp : FLD_Command_Lamp, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Lamp(this);
			}

			public FLD_DetA_Command_Lamp()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Lamp(FLD_DetA_Command_Lamp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Same code as UVD_DetA_Command_Lamp and Integrated_UVD_Command_Lamp; the module
				// type distinguishes them.
				return 0x25;
			}
		}

		public class FLD_DetA_Command_Response : FLD_Command_Response, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Response(this);
			}

			public FLD_DetA_Command_Response()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Response(FLD_DetA_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// 0x1F is shared by the detector A response commands of FLD, UVD and RID and by
				// the integrated UVD response.
				return 0x1F;
			}
		}

		public class FLD_DetA_Command_UseTemperatureControl : FLD_Command_UseTemperatureControl, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_UseTemperatureControl(this);
			}

			public FLD_DetA_Command_UseTemperatureControl()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_UseTemperatureControl(FLD_DetA_Command_UseTemperatureControl obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Same code as the UVD and RID detector A cell temperature, although here the
				// value is a bool switch.
				return 0x22;
			}
		}

		public class FLD_DetA_Command_Gain : FLD_Command_Gain, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Gain(this);
			}

			public FLD_DetA_Command_Gain()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Gain(FLD_DetA_Command_Gain obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Gain uses 0x19 and sensitivity 0x1A; detector B uses 0x37 and 0x38.
				return 0x19;
			}
		}

		public class FLD_DetA_Command_Sensitivity : FLD_Command_Sensitivity, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Sensitivity(this);
			}

			public FLD_DetA_Command_Sensitivity()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Sensitivity(FLD_DetA_Command_Sensitivity obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x1A;
			}
		}

		public class FLD_DetA_Command_AnalogOutput1Range : FLD_Command_AnalogOutput1Range, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_AnalogOutput1Range(this);
			}

			public FLD_DetA_Command_AnalogOutput1Range()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_AnalogOutput1Range(FLD_DetA_Command_AnalogOutput1Range obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Shared with the UVD and RID detector A recorder range; the second output uses
				// 0x86.
				return 0x1D;
			}
		}

		public class FLD_DetA_Command_AnalogOutput2Range : FLD_Command_AnalogOutput2Range, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_AnalogOutput2Range(this);
			}

			public FLD_DetA_Command_AnalogOutput2Range()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_AnalogOutput2Range(FLD_DetA_Command_AnalogOutput2Range obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Second analog output range uses 0x86.
				return 0x86;
			}
		}

		public class FLD_DetA_Command_RF_Plot : FLD_Command_RF_Plot, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_RF_Plot(this);
			}

			public FLD_DetA_Command_RF_Plot()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_RF_Plot(FLD_DetA_Command_RF_Plot obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// RF plot uses 0x28, shared with UVD_DetA_Command_SPD_Plot.
				return 0x28;
			}
		}

		public class FLD_DetA_Command_Zero : FLD_Command_Zero, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Zero(this);
			}

			public FLD_DetA_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Zero(FLD_DetA_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Zero (0x23) and Mark (0x20) are used alike by detector A of FLD, UVD and RID.
				return 0x23;
			}
		}

		public class FLD_DetA_Command_Mark : FLD_Command_Mark, FLD_DetA_Command
		{
			public override object Clone()
			{
				return new FLD_DetA_Command_Mark(this);
			}

			public FLD_DetA_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_A;
			}

			protected FLD_DetA_Command_Mark(FLD_DetA_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x20;
			}
		}

		/// <summary>
		/// Detector B classes set module FLD_B after FLD_Command has set FLD_A.
		/// </summary>
		public class FLD_DetB_Command_ExcitationWavelength1 : FLD_Command_ExcitationWavelength1, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_ExcitationWavelength1(this);
			}

			public FLD_DetB_Command_ExcitationWavelength1()
			{
				// Replaces FLD_A with FLD_B.
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_ExcitationWavelength1(FLD_DetB_Command_ExcitationWavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Each DetB class hard-codes its own code. For most kinds it is 0x1E above the
				// DetA code (0x16 gives 0x34), but channels 2 to 4 and the second range are 0x17
				// above (0x87 gives 0x9E), so one cannot be derived from the other by a single
				// offset.
				return 0x34;
			}
		}

		public class FLD_DetB_Command_EmissionWavelength1 : FLD_Command_EmissionWavelength1, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_EmissionWavelength1(this);
			}

			public FLD_DetB_Command_EmissionWavelength1()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_EmissionWavelength1(FLD_DetB_Command_EmissionWavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x35;
			}
		}

		public class FLD_DetB_Command_ExcitationWavelength2 : FLD_Command_ExcitationWavelength2, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_ExcitationWavelength2(this);
			}

			public FLD_DetB_Command_ExcitationWavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_ExcitationWavelength2(FLD_DetB_Command_ExcitationWavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Channel 2 excitation for detector B is 0x9E, with 0x9F and 0xA0 for channels 3
				// and 4.
				return 0x9E;
			}
		}

		public class FLD_DetB_Command_EmissionWavelength2 : FLD_Command_EmissionWavelength2, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_EmissionWavelength2(this);
			}

			public FLD_DetB_Command_EmissionWavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_EmissionWavelength2(FLD_DetB_Command_EmissionWavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Channel 2 emission for detector B is 0xA1, with 0xA2 and 0xA3 for channels 3 and
				// 4.
				return 0xA1;
			}
		}

		public class FLD_DetB_Command_ExcitationWavelength3 : FLD_Command_ExcitationWavelength3, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_ExcitationWavelength3(this);
			}

			public FLD_DetB_Command_ExcitationWavelength3()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_ExcitationWavelength3(FLD_DetB_Command_ExcitationWavelength3 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x9F;
			}
		}

		public class FLD_DetB_Command_EmissionWavelength3 : FLD_Command_EmissionWavelength3, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_EmissionWavelength3(this);
			}

			public FLD_DetB_Command_EmissionWavelength3()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_EmissionWavelength3(FLD_DetB_Command_EmissionWavelength3 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xA2;
			}
		}

		public class FLD_DetB_Command_ExcitationWavelength4 : FLD_Command_ExcitationWavelength4, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_ExcitationWavelength4(this);
			}

			public FLD_DetB_Command_ExcitationWavelength4()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_ExcitationWavelength4(FLD_DetB_Command_ExcitationWavelength4 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xA0;
			}
		}

		public class FLD_DetB_Command_EmissionWavelength4 : FLD_Command_EmissionWavelength4, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_EmissionWavelength4(this);
			}

			public FLD_DetB_Command_EmissionWavelength4()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_EmissionWavelength4(FLD_DetB_Command_EmissionWavelength4 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xA3;
			}
		}

		public class FLD_DetB_Command_Lamp : FLD_Command_Lamp, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Lamp(this);
			}

			public FLD_DetB_Command_Lamp()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Lamp(FLD_DetB_Command_Lamp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Detector B lamp, response, temperature, zero and mark codes (0x43, 0x3D, 0x40,
				// 0x41, 0x3E) match the UVD detector B classes, and all but the lamp match the RID
				// detector B classes too.
				return 0x43;
			}
		}

		public class FLD_DetB_Command_Response : FLD_Command_Response, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Response(this);
			}

			public FLD_DetB_Command_Response()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Response(FLD_DetB_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3D;
			}
		}

		public class FLD_DetB_Command_UseTemperatureControl : FLD_Command_UseTemperatureControl, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_UseTemperatureControl(this);
			}

			public FLD_DetB_Command_UseTemperatureControl()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_UseTemperatureControl(FLD_DetB_Command_UseTemperatureControl obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x40;
			}
		}

		public class FLD_DetB_Command_Gain : FLD_Command_Gain, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Gain(this);
			}

			public FLD_DetB_Command_Gain()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Gain(FLD_DetB_Command_Gain obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x37;
			}
		}

		public class FLD_DetB_Command_Sensitivity : FLD_Command_Sensitivity, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Sensitivity(this);
			}

			public FLD_DetB_Command_Sensitivity()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Sensitivity(FLD_DetB_Command_Sensitivity obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x38;
			}
		}

		public class FLD_DetB_Command_AnalogOutput1Range : FLD_Command_AnalogOutput1Range, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_AnalogOutput1Range(this);
			}

			public FLD_DetB_Command_AnalogOutput1Range()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_AnalogOutput1Range(FLD_DetB_Command_AnalogOutput1Range obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3B;
			}
		}

		public class FLD_DetB_Command_AnalogOutput2Range : FLD_Command_AnalogOutput2Range, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_AnalogOutput2Range(this);
			}

			public FLD_DetB_Command_AnalogOutput2Range()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_AnalogOutput2Range(FLD_DetB_Command_AnalogOutput2Range obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Second analog output range for detector B uses 0x9D.
				return 0x9D;
			}
		}

		public class FLD_DetB_Command_RF_Plot : FLD_Command_RF_Plot, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_RF_Plot(this);
			}

			public FLD_DetB_Command_RF_Plot()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_RF_Plot(FLD_DetB_Command_RF_Plot obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// RF plot uses 0x46, shared with UVD_DetB_Command_SPD_Plot.
				return 0x46;
			}
		}

		public class FLD_DetB_Command_Zero : FLD_Command_Zero, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Zero(this);
			}

			public FLD_DetB_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Zero(FLD_DetB_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x41;
			}
		}

		public class FLD_DetB_Command_Mark : FLD_Command_Mark, FLD_DetB_Command
		{
			public override object Clone()
			{
				return new FLD_DetB_Command_Mark(this);
			}

			public FLD_DetB_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.FLD_B;
			}

			protected FLD_DetB_Command_Mark(FLD_DetB_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3E;
			}
		}

		#endregion FLD_Command

		#region UVD_Command

		/// <summary>
		/// UVD family: eleven kinds for each detector, A and B, built like the FLD family, with an
		/// abstract kind class holding the value and factory and concrete classes adding module and
		/// code.
		/// </summary>
		[XmlInclude(typeof(UVD_DetA_Command_Wavelength1))]
		[XmlInclude(typeof(UVD_DetA_Command_Wavelength2))]
		[XmlInclude(typeof(UVD_DetA_Command_Lamp))]
		[XmlInclude(typeof(UVD_DetA_Command_Response))]
		[XmlInclude(typeof(UVD_DetA_Command_PolarityType))]
		[XmlInclude(typeof(UVD_DetA_Command_CellTemperature))]
		[XmlInclude(typeof(UVD_DetA_Command_Waste))]
		[XmlInclude(typeof(UVD_DetA_Command_RecorderOutputRange))]
		[XmlInclude(typeof(UVD_DetA_Command_SPD_Plot))]
		[XmlInclude(typeof(UVD_DetA_Command_Zero))]
		[XmlInclude(typeof(UVD_DetA_Command_Mark))]
		[XmlInclude(typeof(UVD_DetB_Command_Wavelength1))]
		[XmlInclude(typeof(UVD_DetB_Command_Wavelength2))]
		[XmlInclude(typeof(UVD_DetB_Command_Lamp))]
		[XmlInclude(typeof(UVD_DetB_Command_Response))]
		[XmlInclude(typeof(UVD_DetB_Command_PolarityType))]
		[XmlInclude(typeof(UVD_DetB_Command_CellTemperature))]
		[XmlInclude(typeof(UVD_DetB_Command_Waste))]
		[XmlInclude(typeof(UVD_DetB_Command_RecorderOutputRange))]
		[XmlInclude(typeof(UVD_DetB_Command_SPD_Plot))]
		[XmlInclude(typeof(UVD_DetB_Command_Zero))]
		[XmlInclude(typeof(UVD_DetB_Command_Mark))]
		public abstract class UVD_Command : CommandBase
		{
			public UVD_Command()
			{
				// Starts as UV.Unknown with UVD_A; each kind constructor and each DetB constructor
				// runs later and replaces these.
				_commandType = UV.Unknown;
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_Command(UVD_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// 波長設定（１ｃｈ目）
		/// </summary>
		public abstract class UVD_Command_Wavelength1 : UVD_Command
		{
			public double Wavelength { get; set; }

			public UVD_Command_Wavelength1()
			{
				// Kind UV.Wavelength1Ch.
				_commandType = UV.Wavelength1Ch;
				// Both channels start at INIT_WAVELENGTH (254).
				Wavelength = INIT_WAVELENGTH;
			}

			protected UVD_Command_Wavelength1(UVD_Command_Wavelength1 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				// Truncated to int: 254.9 gives 254.
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static UVD_Command_Wavelength1 Create(int port)
			{
				// Casting port to Int32 changes nothing, as port is already an int. 0 gives
				// detector A, 1 detector B, and other values null.
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Wavelength1();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Wavelength1();
				}
				return null;
			}
		}

		/// <summary>
		/// 波長設定（２ｃｈ目）
		/// </summary>
		public abstract class UVD_Command_Wavelength2 : UVD_Command
		{
			public double Wavelength { get; set; }

			public UVD_Command_Wavelength2()
			{
				_commandType = UV.Wavelength2Ch;
				// Channel 2 uses kind UV.Wavelength2Ch and the same start value.
				Wavelength = INIT_WAVELENGTH;
			}

			protected UVD_Command_Wavelength2(UVD_Command_Wavelength2 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public static UVD_Command_Wavelength2 Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Wavelength2();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Wavelength2();
				}
				return null;
			}
		}

		/// <summary>
		/// ランプ
		/// </summary>
		public abstract class UVD_Command_Lamp : UVD_Command
		{
			/// <summary>
			/// Lamp index into LAMP_TEXTS, starting at INIT_UVD_LAMP (1).
			/// </summary>
			public int Lamp { get; set; }

			public UVD_Command_Lamp()
			{
				_commandType = UV.Lamp;
				Lamp = INIT_UVD_LAMP;
			}

			protected UVD_Command_Lamp(UVD_Command_Lamp obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// The default 1 gives LAMP_TEXTS[1] when that entry exists; out-of-range indexes
				// give an empty string.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.LAMP_TEXTS.Length ) )
				{
					text = TimeProgramConstant.LAMP_TEXTS[ index ];
				}
				return text;
			}

			public static UVD_Command_Lamp Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Lamp();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Lamp();
				}
				return null;
			}
		}

		/// <summary>
		/// レスポンス
		/// </summary>
		public abstract class UVD_Command_Response : UVD_Command
		{
			public int Response { get; set; }

			public UVD_Command_Response()
			{
				_commandType = UV.Response;
				Response = INIT_DETECTOR_RESPONSE;
			}

			protected UVD_Command_Response(UVD_Command_Response obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Index into RESPONSE_TEXTS with the same bounds check as the FLD and RID response
				// commands.
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.RESPONSE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.RESPONSE_TEXTS[ index ];
				}
				return text;
			}

			public static UVD_Command_Response Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Response();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Response();
				}
				return null;
			}
		}

		/// <summary>
		/// 極性設定
		/// </summary>
		public abstract class UVD_Command_PolarityType : UVD_Command
		{
			/// <summary>
			/// Polarity value, starting at INIT_UVD_POLARITY (1).
			/// </summary>
			public int Polarity { get; set; }

			public UVD_Command_PolarityType()
			{
				_commandType = UV.Polarity;
				Polarity = INIT_UVD_POLARITY;
			}

			protected UVD_Command_PolarityType(UVD_Command_PolarityType obj) : base(obj)
			{
				Polarity = obj.Polarity;
			}

			public override object GetValue()
			{
				return Polarity;
			}

			public override float GetSingle()
			{
				return Polarity;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Only -1 maps to the negative text; every other int, including 0 and the default
				// 1, maps to the positive text. A non-int value returns an empty string.
				// POLARITY_TEXTS must hold at least two entries.
				if ( value is int index )
				{
					if ( index == -1 )
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ NEGATIVE_INDEX ];
					}
					else
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ POSITIVE_INDEX ];
					}
				}
				return text;
			}

			public static UVD_Command_PolarityType Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_PolarityType();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_PolarityType();
				}
				return null;
			}

			/// <summary>
			/// Positions in POLARITY_TEXTS, not polarity values: the negative text sits at index 1
			/// and the positive text at index 0.
			/// </summary>
			private static readonly int NEGATIVE_INDEX = 1;
			private static readonly int POSITIVE_INDEX = 0;
		}

		/// <summary>
		/// 温度
		/// </summary>
		public abstract class UVD_Command_CellTemperature : UVD_Command
		{
			/// <summary>
			/// Double temperature starting at 40.0. GetValue truncates (40.6 gives 40), unlike
			/// RID_Command_CellTemperature, which returns the double.
			/// </summary>
			public double Temperature { get; set; }

			public UVD_Command_CellTemperature()
			{
				_commandType = UV.CellTemp;
				// INIT_UVD_CELL_TEMP is an int and is stored here as 40.0.
				Temperature = INIT_UVD_CELL_TEMP;
			}

			protected UVD_Command_CellTemperature(UVD_Command_CellTemperature obj) : base(obj)
			{
				Temperature = obj.Temperature;
			}

			public override object GetValue()
			{
				return (int)Temperature;
			}

			public override float GetSingle()
			{
				return (float)Temperature;
			}

			public static UVD_Command_CellTemperature Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_CellTemperature();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_CellTemperature();
				}
				return null;
			}
		}

		/// <summary>
		/// 漏れリーク時
		/// </summary>
		public abstract class UVD_Command_Waste : UVD_Command
		{
			/// <summary>
			/// Waste index into WASTE_TEXTS, starting at INIT_UVD_WASTE (0).
			/// </summary>
			public int Waste { get; set; }

			public UVD_Command_Waste()
			{
				_commandType = UV.Waste;
				Waste = INIT_UVD_WASTE;
			}

			protected UVD_Command_Waste(UVD_Command_Waste obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// The default 0 gives WASTE_TEXTS[0].
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.WASTE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.WASTE_TEXTS[ index ];
				}
				return text;
			}

			public static UVD_Command_Waste Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Waste();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Waste();
				}
				return null;
			}
		}

		/// <summary>
		/// レンジ
		/// </summary>
		public abstract class UVD_Command_RecorderOutputRange : UVD_Command
		{
			/// <summary>
			/// Recorder range kept as a double. GetValue returns it untruncated, so GetDigitText
			/// receives a double.
			/// </summary>
			public double RecorderRange { get; set; }

			public UVD_Command_RecorderOutputRange()
			{
				_commandType = UV.RecorderRange;
				RecorderRange = INIT_UVD_RECORDER_RANGE;
			}

			protected UVD_Command_RecorderOutputRange(UVD_Command_RecorderOutputRange obj) : base(obj)
			{
				RecorderRange = obj.RecorderRange;
			}

			public override object GetValue()
			{
				// Returns the boxed double, unlike the wavelength and temperature commands, which
				// truncate.
				return RecorderRange;
			}

			public override float GetSingle()
			{
				// Narrowed to a float for numeric consumers.
				return (float) RecorderRange;
			}

			public static UVD_Command_RecorderOutputRange Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_RecorderOutputRange();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_RecorderOutputRange();
				}
				return null;
			}

			/// <summary>
			/// Formats a range value with four decimals, rounding midpoints away from zero. A
			/// double goes straight to rounding; any other object is converted with ToString and
			/// parsed, so a boxed int 2 or the string "2" gives "2.0000". Text that does not parse
			/// comes back unchanged, so "n/a" stays "n/a". A null value throws
			/// NullReferenceException at the first ToString.
			/// </summary>
			public static string GetDigitText(object value)
			{
				string text = value.ToString();
				double digit = 0;
				if ( value is double cellTemp )                         // データ値が数値か
				{
					digit = Math.Round(cellTemp, 4, MidpointRounding.AwayFromZero);
					// For example, 1.23456 rounds to 1.2346 and prints as "1.2346".
					text = string.Format("{0:f4}", digit);
				}
				else if ( double.TryParse(value.ToString(), out digit) )     // 数値変換が正常にできたか
				{
					// Parsing and formatting both use the current culture, so the decimal
					// separator in input and output follows the thread's culture settings.
					digit = Math.Round(digit, 4, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f4}", digit);
				}
				return text;
			}
		}

		/// <summary>
		/// プロット
		/// </summary>
		public abstract class UVD_Command_SPD_Plot : UVD_Command
		{
			/// <summary>
			/// Plot, zero and mark carry no value.
			/// </summary>
			public UVD_Command_SPD_Plot()
			{
				// Only the kind is set.
				_commandType = UV.SPD_Plot;
			}

			protected UVD_Command_SPD_Plot(UVD_Command_SPD_Plot obj) : base(obj)
			{
			}

			public static UVD_Command_SPD_Plot Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_SPD_Plot();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_SPD_Plot();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部ゼロ
		/// </summary>
		public abstract class UVD_Command_Zero : UVD_Command
		{
			public UVD_Command_Zero()
			{
				_commandType = UV.Zero;
			}

			protected UVD_Command_Zero(UVD_Command_Zero obj) : base(obj)
			{
			}

			public static UVD_Command_Zero Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Zero();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Zero();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部マーク
		/// </summary>
		public abstract class UVD_Command_Mark : UVD_Command
		{
			public UVD_Command_Mark()
			{
				_commandType = UV.Mark;
			}

			protected UVD_Command_Mark(UVD_Command_Mark obj) : base(obj)
			{
			}

			public static UVD_Command_Mark Create(int port)
			{
				switch ( (Int32) (port) )
				{
					case 0: // UVDetectorPortIndex.UVDetectorPortIndex_UVDCentral
						return new UVD_DetA_Command_Mark();
					case 1: // UVDetectorPortIndex.UVDetectorPortIndex_UVDOuter
						return new UVD_DetB_Command_Mark();
				}
				return null;
			}
		}

		/// <summary>
		/// Detector A classes set UVD_A, matching UVD_Command; detector B classes replace it with
		/// UVD_B.
		/// </summary>
		public class UVD_DetA_Command_Wavelength1 : UVD_Command_Wavelength1, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Wavelength1(this);
			}

			public UVD_DetA_Command_Wavelength1()
			{
				// Sets UVD_A, the value UVD_Command already assigned.
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Wavelength1(UVD_DetA_Command_Wavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// UVD detector A wavelength 1 and 2 use 0x14 and 0x15, and the integrated UVD
				// reuses both.
				return 0x14;
			}
		}

		public class UVD_DetA_Command_Wavelength2 : UVD_Command_Wavelength2, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Wavelength2(this);
			}

			public UVD_DetA_Command_Wavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Wavelength2(UVD_DetA_Command_Wavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x15;
			}
		}

		public class UVD_DetA_Command_Lamp : UVD_Command_Lamp, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Lamp(this);
			}

			public UVD_DetA_Command_Lamp()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Lamp(UVD_DetA_Command_Lamp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Lamp uses 0x25, shared with the FLD detector A lamp and the integrated UVD lamp.
				return 0x25;
			}
		}

		public class UVD_DetA_Command_Response : UVD_Command_Response, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Response(this);
			}

			public UVD_DetA_Command_Response()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Response(UVD_DetA_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Response uses 0x1F.
				return 0x1F;
			}
		}

		public class UVD_DetA_Command_PolarityType : UVD_Command_PolarityType, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_PolarityType(this);
			}

			public UVD_DetA_Command_PolarityType()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_PolarityType(UVD_DetA_Command_PolarityType obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Polarity uses 0x21, shared with the RID detector A and integrated UVD polarity
				// commands.
				return 0x21;
			}
		}

		public class UVD_DetA_Command_CellTemperature : UVD_Command_CellTemperature, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_CellTemperature(this);
			}

			public UVD_DetA_Command_CellTemperature()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_CellTemperature(UVD_DetA_Command_CellTemperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Cell temperature uses 0x22, shared with FLD and RID detector A.
				return 0x22;
			}
		}

		public class UVD_DetA_Command_Waste : UVD_Command_Waste, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Waste(this);
			}

			public UVD_DetA_Command_Waste()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Waste(UVD_DetA_Command_Waste obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Waste uses 0x30 here and 0x4E on detector B; the integrated UVD waste also uses
				// 0x30.
				return 0x30;
			}
		}

		public class UVD_DetA_Command_RecorderOutputRange : UVD_Command_RecorderOutputRange, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_RecorderOutputRange(this);
			}

			public UVD_DetA_Command_RecorderOutputRange()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_RecorderOutputRange(UVD_DetA_Command_RecorderOutputRange obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Recorder range uses 0x1D, shared with FLD and RID detector A.
				return 0x1D;
			}
		}

		public class UVD_DetA_Command_SPD_Plot : UVD_Command_SPD_Plot, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_SPD_Plot(this);
			}

			public UVD_DetA_Command_SPD_Plot()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_SPD_Plot(UVD_DetA_Command_SPD_Plot obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Plot uses 0x28, matching FLD_DetA_Command_RF_Plot.
				return 0x28;
			}
		}

		public class UVD_DetA_Command_Zero : UVD_Command_Zero, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Zero(this);
			}

			public UVD_DetA_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Zero(UVD_DetA_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x23;
			}
		}

		public class UVD_DetA_Command_Mark : UVD_Command_Mark, UVD_DetA_Command
		{
			public override object Clone()
			{
				return new UVD_DetA_Command_Mark(this);
			}

			public UVD_DetA_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_A;
			}

			protected UVD_DetA_Command_Mark(UVD_DetA_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x20;
			}
		}

		/// <summary>
		/// Detector B: module UVD_B replaces UVD_Command's UVD_A.
		/// </summary>
		public class UVD_DetB_Command_Wavelength1 : UVD_Command_Wavelength1, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Wavelength1(this);
			}

			public UVD_DetB_Command_Wavelength1()
			{
				// Replaces UVD_A with UVD_B.
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Wavelength1(UVD_DetB_Command_Wavelength1 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Detector B codes are 0x1E above the detector A ones for every UVD kind: 0x14
				// gives 0x32 and 0x30 gives 0x4E.
				return 0x32;
			}
		}

		public class UVD_DetB_Command_Wavelength2 : UVD_Command_Wavelength2, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Wavelength2(this);
			}

			public UVD_DetB_Command_Wavelength2()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Wavelength2(UVD_DetB_Command_Wavelength2 obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x33;
			}
		}

		public class UVD_DetB_Command_Lamp : UVD_Command_Lamp, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Lamp(this);
			}

			public UVD_DetB_Command_Lamp()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Lamp(UVD_DetB_Command_Lamp obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Lamp uses 0x43 on detector B.
				return 0x43;
			}
		}

		public class UVD_DetB_Command_Response : UVD_Command_Response, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Response(this);
			}

			public UVD_DetB_Command_Response()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Response(UVD_DetB_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3D;
			}
		}

		public class UVD_DetB_Command_PolarityType : UVD_Command_PolarityType, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_PolarityType(this);
			}

			public UVD_DetB_Command_PolarityType()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_PolarityType(UVD_DetB_Command_PolarityType obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Polarity uses 0x3F, shared with RID detector B.
				return 0x3F;
			}
		}

		public class UVD_DetB_Command_CellTemperature : UVD_Command_CellTemperature, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_CellTemperature(this);
			}

			public UVD_DetB_Command_CellTemperature()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_CellTemperature(UVD_DetB_Command_CellTemperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x40;
			}
		}

		public class UVD_DetB_Command_Waste : UVD_Command_Waste, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Waste(this);
			}

			public UVD_DetB_Command_Waste()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Waste(UVD_DetB_Command_Waste obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Waste uses 0x4E on detector B.
				return 0x4E;
			}
		}

		public class UVD_DetB_Command_RecorderOutputRange : UVD_Command_RecorderOutputRange, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_RecorderOutputRange(this);
			}

			public UVD_DetB_Command_RecorderOutputRange()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_RecorderOutputRange(UVD_DetB_Command_RecorderOutputRange obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3B;
			}
		}

		public class UVD_DetB_Command_SPD_Plot : UVD_Command_SPD_Plot, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_SPD_Plot(this);
			}

			public UVD_DetB_Command_SPD_Plot()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_SPD_Plot(UVD_DetB_Command_SPD_Plot obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x46;
			}
		}

		public class UVD_DetB_Command_Zero : UVD_Command_Zero, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Zero(this);
			}

			public UVD_DetB_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Zero(UVD_DetB_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x41;
			}
		}

		public class UVD_DetB_Command_Mark : UVD_Command_Mark, UVD_DetB_Command
		{
			public override object Clone()
			{
				return new UVD_DetB_Command_Mark(this);
			}

			public UVD_DetB_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.UVD_B;
			}

			protected UVD_DetB_Command_Mark(UVD_DetB_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3E;
			}
		}

		#endregion UVD_Command

		#region Integrated_UVD_Command

		/// <summary>
		/// Integrated UVD family. With one detector there are no port factories; its seven kinds
		/// reuse UV enum members and the detector A codes, with module Integrated_UVD.
		/// </summary>
		[XmlInclude(typeof(Integrated_UVD_Command_Wavelength1))]
		[XmlInclude(typeof(Integrated_UVD_Command_Wavelength2))]
		[XmlInclude(typeof(Integrated_UVD_Command_Lamp))]
		[XmlInclude(typeof(Integrated_UVD_Command_Response))]
		[XmlInclude(typeof(Integrated_UVD_Command_PolarityType))]
		[XmlInclude(typeof(Integrated_UVD_Command_Waste))]
		[XmlInclude(typeof(Integrated_UVD_Command_Zero))]
		public abstract class Integrated_UVD_Command : CommandBase
		{
			public Integrated_UVD_Command()
			{
				// Module Integrated_UVD for all seven classes.
				_moduleType = TimeProgramConstant.EnumModule.Integrated_UVD;
			}

			protected Integrated_UVD_Command(Integrated_UVD_Command obj) : base(obj)
			{
			}
		}

		#region Integrated_UVD_Command_Wavelength1

		public class Integrated_UVD_Command_Wavelength1 : Integrated_UVD_Command
		{
			/// <summary>
			/// Double wavelength starting at 254, truncated by GetValue like
			/// UVD_Command_Wavelength1.
			/// </summary>
			public double Wavelength { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_Wavelength1(this);
			}

			public Integrated_UVD_Command_Wavelength1()
			{
				// Kind UV.Wavelength1Ch and start value 254.
				_commandType = UV.Wavelength1Ch;
				Wavelength = INIT_WAVELENGTH;
			}

			protected Integrated_UVD_Command_Wavelength1(Integrated_UVD_Command_Wavelength1 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public override byte GetCode()
			{
				// Same code as UVD_DetA_Command_Wavelength1.
				return 0x14;
			}
		}

		#endregion Integrated_UVD_Command_Wavelength1

		#region Integrated_UVD_Command_Wavelength2

		public class Integrated_UVD_Command_Wavelength2 : Integrated_UVD_Command
		{
			public double Wavelength { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_Wavelength2(this);
			}

			public Integrated_UVD_Command_Wavelength2()
			{
				// Channel 2 kind with the same start value.
				_commandType = UV.Wavelength2Ch;
				Wavelength = INIT_WAVELENGTH;
			}

			protected Integrated_UVD_Command_Wavelength2(Integrated_UVD_Command_Wavelength2 obj) : base(obj)
			{
				Wavelength = obj.Wavelength;
			}

			public override object GetValue()
			{
				return (int) Wavelength;
			}

			public override float GetSingle()
			{
				return (float) Wavelength;
			}

			public override byte GetCode()
			{
				return 0x15;
			}
		}

		#endregion Integrated_UVD_Command_Wavelength2

		#region Integrated_UVD_Command_Lamp

		public class Integrated_UVD_Command_Lamp : Integrated_UVD_Command
		{
			/// <summary>
			/// Lamp index into LAMP_TEXTS; the constructor assigns no value, so a new instance
			/// holds 0 until set.
			/// </summary>
			public int Lamp { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_Lamp(this);
			}

			public Integrated_UVD_Command_Lamp()
			{
				// Only the kind is set here.
				_commandType = UV.Lamp;
			}

			protected Integrated_UVD_Command_Lamp(Integrated_UVD_Command_Lamp obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.LAMP_TEXTS.Length ) )
				{
					// For example, 0 gives LAMP_TEXTS[0].
					text = TimeProgramConstant.LAMP_TEXTS[ index ];
				}
				return text;
			}

			public override byte GetCode()
			{
				return 0x25;
			}
		}

		#endregion Integrated_UVD_Command_Lamp

		#region Integrated_UVD_Command_Response

		public class Integrated_UVD_Command_Response : Integrated_UVD_Command
		{
			/// <summary>
			/// Response index into RESPONSE_TEXTS. The copy constructor is declared after the
			/// methods but chains to the base like the others.
			/// </summary>
			public int Response { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_Response(this);
			}

			public Integrated_UVD_Command_Response()
			{
				_commandType = UV.Response;
				// Starts at 4.
				Response = INIT_DETECTOR_RESPONSE;
			}

			public override object GetValue()
			{
				return Response;
			}

			public override float GetSingle()
			{
				return Response;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.RESPONSE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.RESPONSE_TEXTS[ index ];
				}
				return text;
			}

			protected Integrated_UVD_Command_Response(Integrated_UVD_Command_Response obj) : base(obj)
			{
				Response = obj.Response;
			}

			public override byte GetCode()
			{
				return 0x1F;
			}
		}

		#endregion Integrated_UVD_Command_Response

		#region Integrated_UVD_Command_PolarityType

		public class Integrated_UVD_Command_PolarityType : Integrated_UVD_Command
		{
			public int Polarity { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_PolarityType(this);
			}

			public Integrated_UVD_Command_PolarityType()
			{
				_commandType = UV.Polarity;
				// Starts at 1, which GetValueText shows with the positive text.
				Polarity = INIT_UVD_POLARITY;
			}

			protected Integrated_UVD_Command_PolarityType(Integrated_UVD_Command_PolarityType obj) : base(obj)
			{
				Polarity = obj.Polarity;
			}

			public override object GetValue()
			{
				return Polarity;
			}

			public override float GetSingle()
			{
				return Polarity;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// Same rule as the UVD polarity text: -1 is negative and any other int is
				// positive.
				if ( value is int index )
				{
					if ( index == -1 )
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ NEGATIVE_INDEX ];
					}
					else
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ POSITIVE_INDEX ];
					}
				}
				return text;
			}

			public override byte GetCode()
			{
				return 0x21;
			}

			/// <summary>
			/// Positions in POLARITY_TEXTS, as in UVD_Command_PolarityType.
			/// </summary>
			private static readonly int NEGATIVE_INDEX = 1;
			private static readonly int POSITIVE_INDEX = 0;
		}

		#endregion Integrated_UVD_Command_PolarityType

		#region Integrated_UVD_Command_Waste

		public class Integrated_UVD_Command_Waste : Integrated_UVD_Command
		{
			/// <summary>
			/// Waste index into WASTE_TEXTS.
			/// </summary>
			public int Waste { get; set; }

			public override object Clone()
			{
				return new Integrated_UVD_Command_Waste(this);
			}

			public Integrated_UVD_Command_Waste()
			{
				_commandType = UV.Waste;
				// Starts at 0.
				Waste = INIT_UVD_WASTE;
			}

			public override object GetValue()
			{
				return Waste;
			}

			public override float GetSingle()
			{
				return Waste;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.WASTE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.WASTE_TEXTS[ index ];
				}
				return text;
			}

			protected Integrated_UVD_Command_Waste(Integrated_UVD_Command_Waste obj) : base(obj)
			{
				Waste = obj.Waste;
			}

			public override byte GetCode()
			{
				return 0x30;
			}
		}

		#endregion Integrated_UVD_Command_Waste

		#region Integrated_UVD_Command_Zero

		/// <summary>
		/// Zero is the only valueless integrated UVD command and uses code 0x23.
		/// </summary>
		public class Integrated_UVD_Command_Zero : Integrated_UVD_Command
		{
			public override object Clone()
			{
				return new Integrated_UVD_Command_Zero(this);
			}

			public Integrated_UVD_Command_Zero()
			{
				// Only the kind is set.
				_commandType = UV.Zero;
			}

			protected Integrated_UVD_Command_Zero(Integrated_UVD_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x23;
			}
		}

		#endregion Integrated_UVD_Command_Zero

		#endregion Integrated_UVD_Command

		#region RID_Command

		/// <summary>
		/// 屈折率検出器制御情報
		/// </summary>
		[XmlInclude(typeof(RID_DetA_Command_Response))]
		[XmlInclude(typeof(RID_DetA_Command_PolarityType))]
		[XmlInclude(typeof(RID_DetA_Command_ThresholdLevel))]
		[XmlInclude(typeof(RID_DetA_Command_CellTemperature))]
		[XmlInclude(typeof(RID_DetA_Command_RecorderOutputRange))]
		[XmlInclude(typeof(RID_DetA_Command_Balance))]
		[XmlInclude(typeof(RID_DetA_Command_PurgeStart))]
		[XmlInclude(typeof(RID_DetA_Command_PurgeEnd))]
		[XmlInclude(typeof(RID_DetA_Command_Zero))]
		[XmlInclude(typeof(RID_DetA_Command_Mark))]
		[XmlInclude(typeof(RID_DetB_Command_Response))]
		[XmlInclude(typeof(RID_DetB_Command_PolarityType))]
		[XmlInclude(typeof(RID_DetB_Command_ThresholdLevel))]
		[XmlInclude(typeof(RID_DetB_Command_CellTemperature))]
		[XmlInclude(typeof(RID_DetB_Command_RecorderOutputRange))]
		[XmlInclude(typeof(RID_DetB_Command_Balance))]
		[XmlInclude(typeof(RID_DetB_Command_PurgeStart))]
		[XmlInclude(typeof(RID_DetB_Command_PurgeEnd))]
		[XmlInclude(typeof(RID_DetB_Command_Zero))]
		[XmlInclude(typeof(RID_DetB_Command_Mark))]
		public abstract class RID_Command : CommandBase
		{
			/// <summary>
			/// RID family, with ten kinds for each detector. Starts as RV.Unknown with RID_A; the
			/// kind and DetB constructors run later and replace both.
			/// </summary>
			public RID_Command()
			{
				_commandType = RV.Unknown;
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_Command(RID_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// レスポンス
		/// </summary>
		public abstract class RID_Command_Response : RID_Command
		{
			/// <summary>
			/// Response index into RESPONSE_TEXTS, starting at 4.
			/// </summary>
			public int Response { get; set; }

			public RID_Command_Response()
			{
				// Kind RV.Response with start value 4.
				_commandType = RV.Response;
				Response = INIT_DETECTOR_RESPONSE;
			}

			protected RID_Command_Response(RID_Command_Response obj) : base(obj)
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

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				if ( (value is int index ) && ( -1 < index ) && ( index < TimeProgramConstant.RESPONSE_TEXTS.Length ) )
				{
					text = TimeProgramConstant.RESPONSE_TEXTS[ index ];
				}
				return text;
			}

			public static RID_Command_Response Create(int port)
			{
				// Port 0 gives detector A, 1 detector B, and anything else null.
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_Response();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_Response();
				}
				return null;
			}
		}

		/// <summary>
		/// 極性設定
		/// </summary>
		public abstract class RID_Command_PolarityType : RID_Command
		{
			public int Polarity { get; set; }

			public RID_Command_PolarityType()
			{
				_commandType = RV.Polarity;
				// RID polarity reuses the UVD polarity default (1).
				Polarity = INIT_UVD_POLARITY;
			}

			protected RID_Command_PolarityType(RID_Command_PolarityType obj) : base(obj)
			{
				Polarity = obj.Polarity;
			}

			public override object GetValue()
			{
				return Polarity;
			}

			public override float GetSingle()
			{
				return Polarity;
			}

			public override string GetValueText(object value)
			{
				string text = string.Empty;
				// -1 gives POLARITY_TEXTS[1], any other int gives POLARITY_TEXTS[0], and a non-int
				// gives an empty string.
				if ( value is int index )
				{
					if ( index == -1 )
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ NEGATIVE_INDEX ];
					}
					else
					{
						text = TimeProgramConstant.POLARITY_TEXTS[ POSITIVE_INDEX ];
					}
				}
				return text;
			}

			public static RID_Command_PolarityType Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_PolarityType();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_PolarityType();
				}
				return null;
			}

			private static readonly int NEGATIVE_INDEX = 1;
			private static readonly int POSITIVE_INDEX = 0;
		}

		/// <summary>
		/// 閾値設定
		/// </summary>
		public abstract class RID_Command_ThresholdLevel : RID_Command
		{
			/// <summary>
			/// Threshold as a double starting at 9999.0; GetValue returns the double unchanged.
			/// </summary>
			public double ThresholdLevel { get; set; }

			public RID_Command_ThresholdLevel()
			{
				_commandType = RV.ThresholdLevel;
				// Starts at 9999.0.
				ThresholdLevel = INIT_RID_THRESHOLDLEVEL;
			}

			protected RID_Command_ThresholdLevel(RID_Command_ThresholdLevel obj) : base(obj)
			{
				ThresholdLevel = obj.ThresholdLevel;
			}

			public override object GetValue()
			{
				return ThresholdLevel;
			}

			public override float GetSingle()
			{
				// Narrowed to a float; 9999.0 is exact as a float.
				return (float)ThresholdLevel;
			}

			/// <summary>
			/// Port mapping as for the other RID factories.
			/// </summary>
			public static RID_Command_ThresholdLevel Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_ThresholdLevel();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_ThresholdLevel();
				}
				return null;
			}

			/// <summary>
			/// Two-decimal version of the UVD range formatter. 9999.0 gives "9999.00", and 0.125
			/// gives "0.13" because 0.125 is exact in binary and midpoints round away from zero.
			/// Non-numeric text comes back unchanged; null throws at the first ToString.
			/// </summary>
			public static string GetDigitText(object value)
			{
				string text = value.ToString();
				double digit = 0;
				if (value is double threshold)                          // データ値が閾値か
				{
					// Double path: rounded to two places, then formatted with "f2".
					digit = Math.Round(threshold, 2, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f2}", digit);
				}
				else if ( double.TryParse(value.ToString(), out digit) )         // 閾値変換が正常にできたか
				{
					// Reached by a boxed int or numeric text; parsing uses the current culture.
					digit = Math.Round(digit, 2, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f2}", digit);
				}
				return text;
			}
		}

		/// <summary>
		/// 温度
		/// </summary>
		public abstract class RID_Command_CellTemperature : RID_Command
		{
			/// <summary>
			/// Double cell temperature starting at 40.0.
			/// </summary>
			public double Temperature { get; set; }

			public RID_Command_CellTemperature()
			{
				_commandType = RV.CellTemp;
				// Starts at INIT_RID_CELL_TEMP (40.0).
				Temperature = INIT_RID_CELL_TEMP;
			}

			protected RID_Command_CellTemperature(RID_Command_CellTemperature obj) : base(obj)
			{
				Temperature = obj.Temperature;
			}

			public override object GetValue()
			{
				// Returns the double as-is, since the cast is a no-op; UVD_Command_CellTemperature
				// truncates instead.
				return (double)Temperature;
			}

			public override float GetSingle()
			{
				return (float)Temperature;
			}

			public static RID_Command_CellTemperature Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_CellTemperature();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_CellTemperature();
				}
				return null;
			}

			public static string GetDigitText(object value)
			{
				string text = value.ToString();
				double digit = 0;
				if ( value is double cellTemp )                         // データ値が温度か
				{
					// Double path, one decimal.
					digit = Math.Round(cellTemp, 1, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f1}", digit);
				}
				else if ( double.TryParse(value.ToString(), out digit) )     // 温度変換が正常にできたか
				{
					digit = Math.Round(digit, 1, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f1}", digit);
				}
				return text;
			}
		}

		/// <summary>
		/// レンジ
		/// </summary>
		public abstract class RID_Command_RecorderOutputRange : RID_Command
		{
			/// <summary>
			/// Double recorder range starting at 100.0.
			/// </summary>
			public double RecorderRange { get; set; }

			public RID_Command_RecorderOutputRange()
			{
				_commandType = RV.RecorderRange;
				// Starts at 100.0.
				RecorderRange = INIT_RID_RECORDER_RANGE;
			}

			protected RID_Command_RecorderOutputRange(RID_Command_RecorderOutputRange obj) : base(obj)
			{
				RecorderRange = obj.RecorderRange;
			}

			public override object GetValue()
			{
				// Returned as a boxed double, which GetDigitText accepts directly.
				return RecorderRange;
			}

			public override float GetSingle()
			{
				return (float) RecorderRange;
			}

			public static RID_Command_RecorderOutputRange Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_RecorderOutputRange();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_RecorderOutputRange();
				}
				return null;
			}

			/// <summary>
			/// Two decimals: the default 100.0 gives "100.00" and the text "0.5" gives "0.50".
			/// </summary>
			public static string GetDigitText(object value)
			{
				string text = value.ToString();
				double digit = 0;
				if ( value is double cellTemp )                         // データ値が数値か
				{
					// Double path, two decimals.
					digit = Math.Round(cellTemp, 2, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f2}", digit);
				}
				else if ( double.TryParse(value.ToString(), out digit) )     // 数値変換が正常にできたか
				{
					digit = Math.Round(digit, 2, MidpointRounding.AwayFromZero);
					text = string.Format("{0:f2}", digit);
				}
				return text;
			}
		}

		/// <summary>
		/// 参照ゼロ合わせ
		/// </summary>
		public abstract class RID_Command_Balance : RID_Command
		{
			/// <summary>
			/// Balance, purge start, purge end, zero and mark carry no value; only kind, module and
			/// code matter.
			/// </summary>
			public RID_Command_Balance()
			{
				// Balance: kind only.
				_commandType = RV.Balance;
			}

			protected RID_Command_Balance(RID_Command_Balance obj) : base(obj)
			{
			}

			public static RID_Command_Balance Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_Balance();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_Balance();
				}
				return null;
			}
		}

		/// <summary>
		/// パージ開始
		/// </summary>
		public abstract class RID_Command_PurgeStart : RID_Command
		{
			public RID_Command_PurgeStart()
			{
				// Purge start: kind only.
				_commandType = RV.PurgeStart;
			}

			protected RID_Command_PurgeStart(RID_Command_PurgeStart obj) : base(obj)
			{
			}

			public static RID_Command_PurgeStart Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_PurgeStart();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_PurgeStart();
				}
				return null;
			}
		}

		/// <summary>
		/// パージ終了
		/// </summary>
		public abstract class RID_Command_PurgeEnd : RID_Command
		{
			public RID_Command_PurgeEnd()
			{
				// Purge end: kind only.
				_commandType = RV.PurgeEnd;
			}

			protected RID_Command_PurgeEnd(RID_Command_PurgeEnd obj) : base(obj)
			{
			}

			public static RID_Command_PurgeEnd Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_PurgeEnd();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_PurgeEnd();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部ゼロ
		/// </summary>
		public abstract class RID_Command_Zero : RID_Command
		{
			public RID_Command_Zero()
			{
				_commandType = RV.Zero;
			}

			protected RID_Command_Zero(RID_Command_Zero obj) : base(obj)
			{
			}

			public static RID_Command_Zero Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_Zero();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_Zero();
				}
				return null;
			}
		}

		/// <summary>
		/// 外部マーク
		/// </summary>
		public abstract class RID_Command_Mark : RID_Command
		{
			public RID_Command_Mark()
			{
				_commandType = RV.Mark;
			}

			protected RID_Command_Mark(RID_Command_Mark obj) : base(obj)
			{
			}

			public static RID_Command_Mark Create(int port)
			{
				switch ( port )
				{
					case 0: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector
						return new RID_DetA_Command_Mark();
					case 1: // RIDetectorPortIndex.RIDetectorPortIndex_RIDetector2
						return new RID_DetB_Command_Mark();
				}
				return null;
			}
		}

		/// <summary>
		/// RID detector A: module RID_A, matching RID_Command's default.
		/// </summary>
		public class RID_DetA_Command_Response : RID_Command_Response, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_Response(this);
			}

			public RID_DetA_Command_Response()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_Response(RID_DetA_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Response uses 0x1F, shared with FLD and UVD detector A.
				return 0x1F;
			}
		}

		public class RID_DetA_Command_PolarityType : RID_Command_PolarityType, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_PolarityType(this);
			}

			public RID_DetA_Command_PolarityType()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_PolarityType(RID_DetA_Command_PolarityType obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Polarity uses 0x21.
				return 0x21;
			}
		}

		public class RID_DetA_Command_ThresholdLevel : RID_Command_ThresholdLevel, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_ThresholdLevel(this);
			}

			public RID_DetA_Command_ThresholdLevel()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_ThresholdLevel(RID_DetA_Command_ThresholdLevel obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Threshold codes are 0xD4 for detector A and 0xDC for detector B, the only RID
				// pair that is not 0x1E apart.
				return 0xD4;
			}
		}

		public class RID_DetA_Command_CellTemperature : RID_Command_CellTemperature, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_CellTemperature(this);
			}

			public RID_DetA_Command_CellTemperature()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_CellTemperature(RID_DetA_Command_CellTemperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Cell temperature uses 0x22.
				return 0x22;
			}
		}

		public class RID_DetA_Command_RecorderOutputRange : RID_Command_RecorderOutputRange, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_RecorderOutputRange(this);
			}

			public RID_DetA_Command_RecorderOutputRange()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_RecorderOutputRange(RID_DetA_Command_RecorderOutputRange obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Recorder range uses 0x1D.
				return 0x1D;
			}
		}

		public class RID_DetA_Command_Balance : RID_Command_Balance, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_Balance(this);
			}

			public RID_DetA_Command_Balance()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_Balance(RID_DetA_Command_Balance obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Balance uses 0x2B, purge start 0x2D and purge end 0x2C; detector B uses 0x49,
				// 0x4B and 0x4A.
				return 0x2B;
			}
		}

		public class RID_DetA_Command_PurgeStart : RID_Command_PurgeStart, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_PurgeStart(this);
			}

			public RID_DetA_Command_PurgeStart()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_PurgeStart(RID_DetA_Command_PurgeStart obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x2D;
			}
		}

		public class RID_DetA_Command_PurgeEnd : RID_Command_PurgeEnd, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_PurgeEnd(this);
			}

			public RID_DetA_Command_PurgeEnd()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_PurgeEnd(RID_DetA_Command_PurgeEnd obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x2C;
			}
		}

		public class RID_DetA_Command_Zero : RID_Command_Zero, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_Zero(this);
			}

			public RID_DetA_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_Zero(RID_DetA_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x23;
			}
		}

		public class RID_DetA_Command_Mark : RID_Command_Mark, RID_DetA_Command
		{
			public override object Clone()
			{
				return new RID_DetA_Command_Mark(this);
			}

			public RID_DetA_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_A;
			}

			protected RID_DetA_Command_Mark(RID_DetA_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x20;
			}
		}

		/// <summary>
		/// Detector B: module RID_B replaces the RID_A set by RID_Command.
		/// </summary>
		public class RID_DetB_Command_Response : RID_Command_Response, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_Response(this);
			}

			public RID_DetB_Command_Response()
			{
				// Replaces RID_A with RID_B.
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_Response(RID_DetB_Command_Response obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3D;
			}
		}

		public class RID_DetB_Command_PolarityType : RID_Command_PolarityType, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_PolarityType(this);
			}

			public RID_DetB_Command_PolarityType()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_PolarityType(RID_DetB_Command_PolarityType obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3F;
			}
		}

		public class RID_DetB_Command_ThresholdLevel : RID_Command_ThresholdLevel, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_ThresholdLevel(this);
			}

			public RID_DetB_Command_ThresholdLevel()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_ThresholdLevel(RID_DetB_Command_ThresholdLevel obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Threshold for detector B uses 0xDC.
				return 0xDC;
			}
		}
		
		public class RID_DetB_Command_CellTemperature : RID_Command_CellTemperature, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_CellTemperature(this);
			}

			public RID_DetB_Command_CellTemperature()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_CellTemperature(RID_DetB_Command_CellTemperature obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x40;
			}
		}

		public class RID_DetB_Command_RecorderOutputRange : RID_Command_RecorderOutputRange, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_RecorderOutputRange(this);
			}

			public RID_DetB_Command_RecorderOutputRange()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_RecorderOutputRange(RID_DetB_Command_RecorderOutputRange obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3B;
			}
		}

		public class RID_DetB_Command_Balance : RID_Command_Balance, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_Balance(this);
			}

			public RID_DetB_Command_Balance()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_Balance(RID_DetB_Command_Balance obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Balance for detector B uses 0x49.
				return 0x49;
			}
		}

		public class RID_DetB_Command_PurgeStart : RID_Command_PurgeStart, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_PurgeStart(this);
			}

			public RID_DetB_Command_PurgeStart()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_PurgeStart(RID_DetB_Command_PurgeStart obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x4B;
			}
		}

		public class RID_DetB_Command_PurgeEnd : RID_Command_PurgeEnd, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_PurgeEnd(this);
			}

			public RID_DetB_Command_PurgeEnd()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_PurgeEnd(RID_DetB_Command_PurgeEnd obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x4A;
			}
		}

		public class RID_DetB_Command_Zero : RID_Command_Zero, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_Zero(this);
			}

			public RID_DetB_Command_Zero()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_Zero(RID_DetB_Command_Zero obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x41;
			}
		}

		public class RID_DetB_Command_Mark : RID_Command_Mark, RID_DetB_Command
		{
			public override object Clone()
			{
				return new RID_DetB_Command_Mark(this);
			}

			public RID_DetB_Command_Mark()
			{
				_moduleType = TimeProgramConstant.EnumModule.RID_B;
			}

			protected RID_DetB_Command_Mark(RID_DetB_Command_Mark obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x3E;
			}
		}

		#endregion RID_Command

		#region Subcon_Command

		/// <summary>
		/// サブコントローラ制御情報(Subcon)
		/// </summary>
		[XmlInclude(typeof(SubconA_Command_ValveA_Position))]
		[XmlInclude(typeof(SubconA_Command_ValveB_Position))]
		[XmlInclude(typeof(SubconA_Command_ValveC_Position))]
		[XmlInclude(typeof(SubconA_Command_ValveD_Position))]
		[XmlInclude(typeof(SubconA_Command_SolenoidValve_Position))]
		[XmlInclude(typeof(SubconA_Command_DegassingUnitMode))]
		[XmlInclude(typeof(SubconB_Command_ValveA_Position))]
		[XmlInclude(typeof(SubconB_Command_ValveB_Position))]
		[XmlInclude(typeof(SubconB_Command_ValveC_Position))]
		[XmlInclude(typeof(SubconB_Command_ValveD_Position))]
		public abstract class Subcon_Command : CommandBase
		{
			/// <summary>
			/// Subcon family for two subcontrollers. Valves A to D exist for both, while the
			/// solenoid valve and the degassing unit exist only for SubconA.
			/// </summary>
			public Subcon_Command()
			{
				// Unknown kind and module Subcon until the kind and SubconB constructors run and
				// replace them.
				_commandType = TimeProgramConstant.EnumSubconCommand.Unknown;
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected Subcon_Command(Subcon_Command obj) : base(obj)
			{
			}
		}

		/// <summary>
		/// ValveA座標(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_ValveA_Position : Subcon_Command
		{
			/// <summary>
			/// Valve A position, an int starting at INIT_2POS_VALVE_POSITION (0).
			/// </summary>
			public int Valve { get; set; }

			public Subcon_Command_ValveA_Position()
			{
				// Kind ValvePositionA, start value 0.
				_commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionA;
				Valve = INIT_2POS_VALVE_POSITION;
			}

			protected Subcon_Command_ValveA_Position(Subcon_Command_ValveA_Position obj) : base(obj)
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
			/// 0 gives the SubconA class, 1 the SubconB class, and anything else null.
			/// </summary>
			public static Subcon_Command_ValveA_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // Subcon
						return new SubconA_Command_ValveA_Position();
					case 1: // SubconB
						return new SubconB_Command_ValveA_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// ValveB座標(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_ValveB_Position : Subcon_Command
		{
			public int Valve { get; set; }

			public Subcon_Command_ValveB_Position()
			{
				// Kind ValvePositionB, start value 0.
				_commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionB;
				Valve = INIT_2POS_VALVE_POSITION;
			}

			protected Subcon_Command_ValveB_Position(Subcon_Command_ValveB_Position obj) : base(obj)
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
			/// Port 0 gives SubconA, 1 gives SubconB, and any other index null.
			/// </summary>
			public static Subcon_Command_ValveB_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // Subcon
						return new SubconA_Command_ValveB_Position();
					case 1: // SubconB
						return new SubconB_Command_ValveB_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// ValveC座標(6-port valve head 用)(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_ValveC_Position : Subcon_Command
		{
			/// <summary>
			/// Valve C starts at INIT_6POS_VALVE_POSITION (1), unlike valves A and B.
			/// </summary>
			public int Valve { get; set; }

			public Subcon_Command_ValveC_Position()
			{
				_commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionC;
				Valve = INIT_6POS_VALVE_POSITION;
			}

			protected Subcon_Command_ValveC_Position(Subcon_Command_ValveC_Position obj) : base(obj)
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
			/// Same two-way mapping for valve C.
			/// </summary>
			public static Subcon_Command_ValveC_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // Subcon
						return new SubconA_Command_ValveC_Position();
					case 1: // SubconB
						return new SubconB_Command_ValveC_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// ValveD座標(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_ValveD_Position : Subcon_Command
		{
			public int Valve { get; set; }

			public Subcon_Command_ValveD_Position()
			{
				_commandType = TimeProgramConstant.EnumSubconCommand.ValvePositionD;
				// Valve D also starts at 1.
				Valve = INIT_6POS_VALVE_POSITION;
			}

			protected Subcon_Command_ValveD_Position(Subcon_Command_ValveD_Position obj) : base(obj)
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
			/// Same mapping for valve D.
			/// </summary>
			public static Subcon_Command_ValveD_Position Create(int port)
			{
				switch ( port )
				{
					case 0: // Subcon
						return new SubconA_Command_ValveD_Position();
					case 1: // SubconB
						return new SubconB_Command_ValveD_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// ソレノイドバルブ座標(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_SolenoidValve_Position : Subcon_Command
		{
			/// <summary>
			/// Valve text starting at INIT_SUBCON_VALVE_POSITION_FCV10 ("A"); GetSingle stays 0
			/// from the base.
			/// </summary>
			public string SolenoidValve { get; set; }

			public Subcon_Command_SolenoidValve_Position()
			{
				_commandType = TimeProgramConstant.EnumSubconCommand.SolenoidValve;
				// Kind SolenoidValve with text "A".
				SolenoidValve = INIT_SUBCON_VALVE_POSITION_FCV10;
			}

			protected Subcon_Command_SolenoidValve_Position(Subcon_Command_SolenoidValve_Position obj) : base(obj)
			{
				SolenoidValve = obj.SolenoidValve;
			}

			public override object GetValue()
			{
				return SolenoidValve;
			}

			public static Subcon_Command_SolenoidValve_Position Create(int port)
			{
				// Only index 0 is accepted because no SubconB solenoid-valve class exists; 1
				// returns null, just like an out-of-range index.
				if ( port == 0 ) // Subcon
				{
					return new SubconA_Command_SolenoidValve_Position();
				}
				return null;
			}
		}

		/// <summary>
		/// 脱気ユニットモード(affinity SubconA)
		/// </summary>
		public abstract class Subcon_Command_DegassingUnitMode : Subcon_Command
		{
			/// <summary>
			/// Degassing unit state as an int starting at 0, shown through the base ToString
			/// because no text table is applied.
			/// </summary>
			public int DegassingUnitState { get; set; }

			public Subcon_Command_DegassingUnitMode()
			{
				_commandType = TimeProgramConstant.EnumSubconCommand.DegassingUnitState;
				// Kind DegassingUnitState with start value 0.
				DegassingUnitState = INIT_SUBCON_DEGASSING_UNIT_STATE;
			}

			protected Subcon_Command_DegassingUnitMode(Subcon_Command_DegassingUnitMode obj) : base(obj)
			{
				DegassingUnitState = obj.DegassingUnitState;
			}

			public override object GetValue()
			{
				return DegassingUnitState;
			}

			public override float GetSingle()
			{
				return DegassingUnitState;
			}

			public static Subcon_Command_DegassingUnitMode Create(int port)
			{
				// Only SubconA has a degassing-unit class, so any other index returns null.
				if ( port == 0 ) // Subcon
				{
					return new SubconA_Command_DegassingUnitMode();
				}
				return null;
			}
		}

		/// <summary>
		/// SubconA valve classes set module Subcon, the same value Subcon_Command assigned.
		/// </summary>
		public class SubconA_Command_ValveA_Position : Subcon_Command_ValveA_Position, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_ValveA_Position(this);
			}

			public SubconA_Command_ValveA_Position()
			{
				// Sets Subcon, matching Subcon_Command.
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_ValveA_Position(SubconA_Command_ValveA_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// SubconA valves A to D use 0x52 to 0x55, the solenoid valve 0x56 and the
				// degassing unit 0x58.
				return 0x52;
			}
		}

		public class SubconA_Command_ValveB_Position : Subcon_Command_ValveB_Position, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_ValveB_Position(this);
			}

			public SubconA_Command_ValveB_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_ValveB_Position(SubconA_Command_ValveB_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x53;
			}
		}

		public class SubconA_Command_ValveC_Position : Subcon_Command_ValveC_Position, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_ValveC_Position(this);
			}

			public SubconA_Command_ValveC_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_ValveC_Position(SubconA_Command_ValveC_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x54;
			}
		}

		public class SubconA_Command_ValveD_Position : Subcon_Command_ValveD_Position, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_ValveD_Position(this);
			}

			public SubconA_Command_ValveD_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_ValveD_Position(SubconA_Command_ValveD_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0x55;
			}
		}

		public class SubconA_Command_SolenoidValve_Position : Subcon_Command_SolenoidValve_Position, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_SolenoidValve_Position(this);
			}

			public SubconA_Command_SolenoidValve_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_SolenoidValve_Position(SubconA_Command_SolenoidValve_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Solenoid valve uses 0x56, shared with Integrated_Pump_Command_Port.
				return 0x56;
			}
		}

		public class SubconA_Command_DegassingUnitMode : Subcon_Command_DegassingUnitMode, SubconA_Command
		{
			public override object Clone()
			{
				return new SubconA_Command_DegassingUnitMode(this);
			}

			public SubconA_Command_DegassingUnitMode()
			{
				_moduleType = TimeProgramConstant.EnumModule.Subcon;
			}

			protected SubconA_Command_DegassingUnitMode(SubconA_Command_DegassingUnitMode obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// Degassing unit uses 0x58, shared with Integrated_Pump_Command_DegassingUnit.
				return 0x58;
			}
		}

		/// <summary>
		/// SubconB classes replace the Subcon module with SubconB; their valves A to D use 0xBF to
		/// 0xC2.
		/// </summary>
		public class SubconB_Command_ValveA_Position : Subcon_Command_ValveA_Position, SubconB_Command
		{
			public override object Clone()
			{
				return new SubconB_Command_ValveA_Position(this);
			}

			public SubconB_Command_ValveA_Position()
			{
				// Replaces Subcon with SubconB.
				_moduleType = TimeProgramConstant.EnumModule.SubconB;
			}

			protected SubconB_Command_ValveA_Position(SubconB_Command_ValveA_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xBF;
			}
		}

		public class SubconB_Command_ValveB_Position : Subcon_Command_ValveB_Position, SubconB_Command
		{
			public override object Clone()
			{
				return new SubconB_Command_ValveB_Position(this);
			}

			public SubconB_Command_ValveB_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.SubconB;
			}

			protected SubconB_Command_ValveB_Position(SubconB_Command_ValveB_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC0;
			}
		}

		public class SubconB_Command_ValveC_Position : Subcon_Command_ValveC_Position, SubconB_Command
		{
			public override object Clone()
			{
				return new SubconB_Command_ValveC_Position(this);
			}

			public SubconB_Command_ValveC_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.SubconB;
			}

			protected SubconB_Command_ValveC_Position(SubconB_Command_ValveC_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				return 0xC1;
			}
		}

		public class SubconB_Command_ValveD_Position : Subcon_Command_ValveD_Position, SubconB_Command
		{
			public override object Clone()
			{
				return new SubconB_Command_ValveD_Position(this);
			}

			public SubconB_Command_ValveD_Position()
			{
				_moduleType = TimeProgramConstant.EnumModule.SubconB;
			}

			protected SubconB_Command_ValveD_Position(SubconB_Command_ValveD_Position obj) : base(obj)
			{
			}

			public override byte GetCode()
			{
				// SubconB valve D, the last of 0xBF to 0xC2.
				return 0xC2;
			}
		}

		#endregion Subcon_Command
	}

	#endregion 分析条件クラス
}
