using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// A class representing Column Oven unit for GCSPZ.
	/// </summary>
	internal class GCColumnOven : GCUnitBase, IGCZInstrumentColumnOven, IDirectMode, IGCZColumnOven_ParameterOperationByCode
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gcMonit">Monitor parameter.</param>
		/// <param name="gcParam">Operating parameter.</param>
		/// <param name="gcCmd">GC commands.</param>
		public GCColumnOven( GCMonit gcMonit, GCParam gcParam, GCCmd gcCmd ) : base( gcMonit, gcParam, gcCmd )
		{ }

		/// <summary>
		/// Gets the Command for firmware.
		/// </summary>
		/// <param name="code">The parameter code.</param>
		/// <returns>Command.</returns>
		private string GetCommand( ParamCodeGCOven code )
		{
			string cmd = String.Empty;

			// Codes not listed here, such as Temperature, map to an empty command. Callers turn
			// that into ArgumentException.
			switch( code )
			{
				case ParamCodeGCOven.TempMax:
					cmd = "CMAX";
					break;
				case ParamCodeGCOven.Temp:
					cmd = "CITP";
					break;
				case ParamCodeGCOven.ProgITime:
					cmd = "CITM";
					break;
				case ParamCodeGCOven.CRGOn:
					cmd = "CRGC";
					break;
				case ParamCodeGCOven.EQTime:
					cmd = "EQTM";
					break;
				case ParamCodeGCOven.CoolingRate_Custom:
					cmd = "CCRT";
					break;
				case ParamCodeGCOven.CoolingRate_Mode:
					cmd = "CORT";
					break;
				case ParamCodeGCOven.CoolingRate_SwitchTemp:
					cmd = "CLLT";
					break;
			}

			return cmd;
		}

		/// <summary>
		/// Gets the Row Command for firmware.
		/// </summary>
		/// <param name="code">The parameter code.</param>
		/// <param name="row">Row</param>
		/// <returns>Command.</returns>
		private string GetCommandForProgram( ParamCodeGCOven code, short row )
		{
			string cmd = string.Empty;
			string fmt = string.Empty;

			switch( code )
			{
				case ParamCodeGCOven.ProgRate:
					fmt = "CPR{0}";
					break;
				case ParamCodeGCOven.ProgFTemp:
					fmt = "CFP{0}";
					break;
				case ParamCodeGCOven.ProgFTime:
					fmt = "CFM{0}";
					break;
			}

			// Non-program codes return an empty command, and SetProgram and GetProgram reject it.
			// A missing row suffix does not make the command empty.
			if( string.IsNullOrEmpty( fmt ) )
				return cmd;

			string strRow = string.Empty;
			// The row suffix is one digit for rows 1 to 9 and one letter from 'A' upward for row
			// 10 and above, so row 12 gives "CPRC". A row of zero or below gets no suffix and
			// yields "CPR".
			if( 1 <= row && row <= 9 )
			{
				strRow = row.ToString();
			}
			else if( 10 <= row )
			{
				int diff = row - 10;
				// 'A' is encoded as two UTF-16 bytes. On a little-endian host byte 0 is the low
				// byte, so adding the offset there moves the letter: row 10 gives 'A' and row 11
				// gives 'B'. The byte addition wraps, so a large enough row wraps the letter
				// around.
				byte[] rowByte = BitConverter.GetBytes( 'A' );
				rowByte[ 0 ] += (byte)diff;
				strRow = BitConverter.ToChar( rowByte, 0 ).ToString();
			}

			cmd = string.Format( fmt, strRow );

			return cmd;
		}

		private string FormatProgramCommand( string fmt, short row )
		{
			string strRow = string.Empty;

			// Uses the same row suffix rule as GetCommandForProgram: rows 1 to 9 become a digit,
			// and rows from 10 become letters starting at 'A'.
			if( 1 <= row && row <= 9 )
			{
				strRow = row.ToString();
			}
			else if( 10 <= row )
			{
				int diff = row - 10;
				byte[] rowByte = BitConverter.GetBytes( 'A' );
				rowByte[ 0 ] += (byte)diff;
				strRow = BitConverter.ToChar( rowByte, 0 ).ToString();
			}

			string ret = string.Format( fmt, strRow );

			return ret;
		}

		#region	Calss GCZOven_Param
		/// <summary>
		/// This function set the value to operating parameter.
		/// </summary>
		/// <param name="id">Specify the parameter.</param>
		/// <param name="value">Specify the value.</param>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is not corresponding to Command.</exception>
		public void SetParameter( ParamCodeGCOven id, float value )
		{
			string cmd = this.GetCommand( id );

			float nValue = value;
			switch( id )
			{
				case ParamCodeGCOven.CRGOn:
					ushort inputUse = (ushort)value;

					// Only bit 0 of CRGC carries the CRG use flag. The other bits are kept from
					// the live value in direct mode, or from the pending download value if one
					// exists. Otherwise the input value is written as it stands.
					if( this.IsDirectMode() )
					{
						ushort bk = GetValue<ushort>( cmd );
						bk &= 0xFFFE;//off CRG Use bit
						ushort nSetValue = (ushort)( bk | inputUse );
						nValue = nSetValue;
					}
					else if( _param.HasValueForDownload( cmd ) )
					{
						ushort bk = _param.GetValueForDownload<ushort>( cmd );
						bk &= 0xFFFE;//off CRG Use bit
						ushort nSetValue = (ushort)( bk | inputUse );
						nValue = nSetValue;
					}
					break;
				case ParamCodeGCOven.CoolingRate_Custom:
					// A custom rate only takes effect in Custom mode, so CORT is switched to
					// Custom before the rate is written.
					base.SetValue<int>( "CORT", (int)OvenCoolingRateMode.Custom );
					break;
			}

			// This check runs after the switch, so the UseCRG read and the CORT write have already
			// happened. Neither of those ids can reach the throw, because GetCommand maps both.
			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			base.SetValue<float>( cmd, nValue );
		}

		/// <summary>
		/// This function gets the value from operating parameter.
		/// </summary>
		/// <param name="id">Specify the parameter.</param>
		/// <returns>The value.</returns>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is not corresponding to Command.</exception>
		public float GetParameter( ParamCodeGCOven id )
		{
			string cmd = this.GetCommand( id );
			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			float value = 0.0f;
			switch( id )
			{
				case ParamCodeGCOven.CRGOn:
					ushort v = base.GetValue<ushort>( cmd );
					// Only the use flag in bit 0 is reported, as 1.0 or 0.0. Other bits of CRGC
					// are ignored.
					value = ( v & 0x1 ) != 0 ? 1.0f : 0.0f;
					break;
				default:
					value = base.GetValue<float>( cmd );
					break;
			}

			return value;
		}
		#endregion

		#region	Calass GCZOven_Monit
		/// <summary>
		/// This function gets the value from monitor parameter.
		/// </summary>
		/// <param name="id">Specify the parameter.</param>
		/// <returns>The value.</returns>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is not corresponding to Command.</exception>
		public float MonitParameter( ParamCodeGCOven id )
		{
			string cmd = this.GetCommand( id );
			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			return base.MonitValue<float>( cmd );
		}

		/// <summary>
		/// This function obtains whether the value of monitorparameter has been ready.
		/// </summary>
		/// <param name="id">Specify the parameter.</param>
		/// <returns>The result if value is ready.</returns>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is unsupported yet.</exception>
		public bool IsReadyMonitparameter( ParamCodeGCOven id )
		{
			bool retFlag = false;

			string cmd = string.Empty;
			ushort flag = 0;
			switch( id )
			{
				// Only these two ids are supported, and both test the column-oven heater bit of
				// the FRDY ready word. Every other id throws.
				case ParamCodeGCOven.TempRdy:
				case ParamCodeGCOven.Temp:
					cmd = "FRDY";
					flag = (ushort)NCBMTools.GetFRDYFlagValue( HeaterPort.Oven );
					break;
				default:
					break;
			}

			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			ushort i = base.MonitValue<ushort>( cmd );
			retFlag = ( ( i & flag ) != 0 ? true : false );

			return retFlag;
		}
		#endregion

		#region	Calls GCZOven_TemperatureProgram
		/// <summary>
		/// Set the value to Temperature Program.
		/// </summary>
		/// <param name="progCode">Specify the parameter for temperature program.</param>
		/// <param name="nRow">Specify the row of temperature program table.</param>
		/// <param name="value">Value</param>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is not corresponding to Command.</exception>
		public void SetProgram( ParamCodeGCOven progCode, short nRow, float value )
		{
			string cmd = this.GetCommandForProgram( progCode, nRow );
			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			base.SetValue<float>( cmd, value );
		}

		/// <summary>
		/// Obtains the value from Temperature Program.
		/// </summary>
		/// <param name="progCode">Specify the parameter for temperature program.</param>
		/// <param name="nRow">Specify the row of temperature program table.</param>
		/// <exception cref="System.ArgumentException">Occurs when given argument <paramref="id"/> is not corresponding to Command.</exception>
		public float GetProgram( ParamCodeGCOven progCode, short nRow )
		{
			string cmd = this.GetCommandForProgram( progCode, nRow );
			if( string.IsNullOrEmpty( cmd ) )
				throw new ArgumentException();

			return base.GetValue<float>( cmd );
		}
		#endregion

		#region	Calls GCZOven_DirectMode

		/// <summary>
		/// Set Direct Mode to ON.
		/// </summary>
		public void SetDirect()
		{
			this.SetDirectMode( true );
		}

		/// <summary>
		/// Set Direct Mode to OFF.
		/// </summary>
		public void SetUndirect()
		{
			this.SetDirectMode( false );
		}

		/// <summary>
		/// Obtains whether Direct Mode is ON or OFF.
		/// </summary>
		/// <returns>The result</returns>
		public bool IsDirect()
		{
			return this.IsDirectMode();
		}
		#endregion

		#region	Calls GCZOven_Heater

		/// <summary>
		/// Set Target Temperature to the Column Oven.
		/// </summary>
		/// <param name="value">Target Temperature.</param>
		public void SetTemperature( float value )
		{
			// The target and current temperature share one firmware command. Set and Get use the
			// operating parameter, while MonitTemperarture reads the monitor value.
			string cmd = GetFwCmd.GetHeaterTemperatureCommand( HeaterPort.Oven );
			base.SetValue<float>( cmd, value );
		}

		/// <summary>
		/// Obtains Target Temperature of the Column Oven.
		/// </summary>
		/// <returns>Target Temperature.</returns>
		public float GetTemperature()
		{
			string cmd = GetFwCmd.GetHeaterTemperatureCommand( HeaterPort.Oven );
			return base.GetValue<float>( cmd );
		}

		/// <summary>
		/// Obtains Current Temperature of the Column Oven.
		/// </summary>
		/// <returns>Current Temperature.</returns>
		public float MonitTemperarture()
		{
			string cmd = GetFwCmd.GetHeaterTemperatureCommand( HeaterPort.Oven );
			return base.MonitValue<float>( cmd );
		}

		/// <summary>
		/// Obtains whether the Current Temperature has been ready.
		/// </summary>
		/// <returns>The result</returns>
		public bool IsReadyTemperature()
		{
			string cmd = "FRDY";
			ushort flag = (ushort)FRDYFlag.HeaterColumnOven;
			// FRDY packs ready flags for several heaters into one word. The column oven is ready
			// when its bit is set.
			ushort i = base.MonitValue<ushort>( cmd );
			bool ret = ( ( i & flag ) != 0 ? true : false );

			return ret;
		}

		/// <summary>
		/// Sets the Temperature Program Initial Time.
		/// </summary>
		public void SetTemperatureProgramInitHoldTime( float value )
		{
			string cmd = GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand( HeaterPort.Oven );
			base.SetValue<float>( cmd, value );
		}

		/// <summary>
		/// Obtains the Temperature Program Initial Time.
		/// </summary>
		public float GetTemperatureProgramInitHoldTime()
		{
			string cmd = GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand( HeaterPort.Oven );
			return base.GetValue<float>( cmd );
		}
		#endregion

		#region	Calss GCZOven_TemperatureProgram

		/// <summary>
		/// Sets temperature program.
		/// </summary>
		/// <param name="row">Index of temperature program on firmaware.</param>
		/// <param name="rate">Rate.</param>
		/// <param name="finalValue">final value.</param>
		/// <param name="holdTime">Hold Time.</param>
		public void SetTemperatureProgram( short row, float rate, float finalValue, float holdTime )
		{
			// All three commands share one row suffix. They are written in the order rate, final
			// temperature, then hold time.
			string cmdRate = this.FormatProgramCommand( "CPR{0}", row );
			string cmdFinal = this.FormatProgramCommand( "CFP{0}", row );
			string cmdHold = this.FormatProgramCommand( "CFM{0}", row );
			base.SetValue<float>( cmdRate, rate );
			base.SetValue<float>( cmdFinal, finalValue );
			base.SetValue<float>( cmdHold, holdTime );
		}

		/// <summary>
		/// Obtains temperature program.
		/// </summary>
		/// <param name="row">Index of temperature program on firmaware.</param>
		/// <param name="rate">Rate.</param>
		/// <param name="finalValue">final value.</param>
		/// <param name="holdTime">Hold Time.</param>
		public void GetTemperatureProgram( short row, out float rate, out float finalValue, out float holdTime )
		{
			string cmdRate = this.FormatProgramCommand( "CPR{0}", row );
			string cmdFinal = this.FormatProgramCommand( "CFP{0}", row );
			string cmdHold = this.FormatProgramCommand( "CFM{0}", row );
			rate = base.GetValue<float>( cmdRate );
			finalValue = base.GetValue<float>( cmdFinal );
			holdTime = base.GetValue<float>( cmdHold );
		}
		#endregion

		#region	Calss GCZOven_OvenParameter

		/// <summary>
		/// Set Max. Temperature of the Column Oven.
		/// </summary>
		/// <param name="value">Max. Temperature.</param>
		public void SetMaxTemperature( float value )
		{
			string cmd = GetFwCmd.GetHeaterMaxTempCommand( HeaterPort.Oven );
			base.SetValue<float>( cmd, value );
		}

		/// <summary>
		/// Get Max. Temperature of the Column Oven.
		/// </summary>
		/// <returns>Max. Temperature.</returns>
		public float GetMaxTemperature()
		{
			string cmd = GetFwCmd.GetHeaterMaxTempCommand( HeaterPort.Oven );
			return base.GetValue<float>( cmd );
		}

		/// <summary>
		/// Set Equilibration Time.
		/// </summary>
		/// <param name="value">Equilibration Time.</param>
		public void SetEquilibTime( float value )
		{
			base.SetValue<float>( "EQTM", value );
		}

		/// <summary>
		/// Get Equilibration Time.
		/// </summary>
		/// <returns>Equilibration Time.</returns>
		public float GetEquilibTime()
		{
			return base.GetValue<float>( "EQTM" );
		}

		/// <summary>
		/// Set whether CRG device is used or not.
		/// </summary>
		/// <param name="use">CRG Use or not.</param>
		public void SetUseCRG( bool use )
		{
			ushort val = 0;
			string cmd = "CRGC";
			ushort i = (ushort)( use ? 1 : 0 );
			// Only bit 0 is replaced; for example, 0x0006 with use on becomes 0x0007, and 0x0007
			// with use off becomes 0x0006. In direct mode the other bits come from the current
			// value; otherwise they come from the value pending download.
			if( this.IsDirectMode() )
			{//Use Case.Displayed Unit Value in Direct Mode.
				ushort bk = base.GetValue<ushort>( cmd );
				bk &= 0xFFFE;//off CRG Use bit
				ushort nSetValue = (ushort)( bk | i );
				val = nSetValue;
			}
			else if( _param.HasValueForDownload( cmd ) )
			{//Use Case.
				ushort bk = _param.GetValueForDownload<ushort>( cmd );
				bk &= 0xFFFE;//off CRG Use bit
				ushort nSetValue = (ushort)( bk | i );
				val = nSetValue;
			}
			else
			{//Use Case.Set List Mode.
				val = i;
			}

			base.SetValue<ushort>( cmd, val );
		}

		/// <summary>
		/// Gets whether CRG device is used or not.
		/// </summary>
		/// <returns>The value.</returns>
		public bool GetUseCRG()
		{
			string cmd = "CRGC";
			ushort val = base.GetValue<ushort>( cmd );
			bool ret = ( ( ( val & 0x1 ) == 0 ) ? false : true );
			return ret;
		}

		/// <summary>
		/// Sets Cooling Rate Mode.
		/// </summary>
		/// <param name="mode">mode</param>
		public void SetCoolingRate_Mode( OvenCoolingRateMode mode )
		{
			base.SetValue<int>( "CORT", (int)mode );
		}

		/// <summary>
		/// Gets Cooling Rate Mode.
		/// </summary>
		/// <returns>The value.</returns>
		public OvenCoolingRateMode GetCoolingRate_Mode()
		{
			int val = base.GetValue<int>( "CORT" );
			// Enum.ToObject does not validate the value. An integer with no named member comes
			// back as an unnamed enum value rather than raising an exception.
			OvenCoolingRateMode ret = (OvenCoolingRateMode)OvenCoolingRateMode.ToObject( typeof( OvenCoolingRateMode ), val );

			return ret;
		}

		/// <summary>
		/// Sets Custom Cooling Rate.
		/// </summary>
		/// <param name="value">Custom Cooling Rate.</param>
		public void SetCoolingRate_Custom( float value )
		{
			base.SetValue<float>( "CCRT", value );
		}

		/// <summary>
		/// Gets Custom Cooling Rate.
		/// </summary>
		/// <returns>The value.</returns>
		public float GetCoolingRate_Custom()
		{
			float ret = base.GetValue<float>( "CCRT" );
			return ret;
		}

		/// <summary>
		/// Set Keep Program Final Value.
		/// </summary>
		public void SetKeepProgramFinalValue( ColumnOvenKeepProgramFinalValue value )
		{
			// The enum is sent to CPKF as a short, so its values must fit in 16 bits.
			base.SetValue<short>( "CPKF", (short)value );
		}

		/// <summary>
		/// Get Keep Program Final Value.
		/// </summary>
		public ColumnOvenKeepProgramFinalValue GetKeepProgramFinalValue()
		{
			short val = base.GetValue<short>( "CPKF" );
			// Enum.ToObject does not validate the value, so an undefined short comes back
			// unchanged.
			ColumnOvenKeepProgramFinalValue ret = (ColumnOvenKeepProgramFinalValue)ColumnOvenKeepProgramFinalValue.ToObject( typeof( ColumnOvenKeepProgramFinalValue ), val );
			return ret;
		}

		/// <summary>
		/// Obtains CRG Coolant Time.
		/// </summary>
		/// <returns>CRG Coolant Time.</returns>
		public int MonitCRGCoolantTime()
		{
			int count = this._monit.GetValue<int>( "CLCC" );
			// Integer division truncates, so a count of 12999 gives 12.
			int sec = count / 1000;
			return sec;
		}

		/// <summary>
		/// Resets CRG Coolant Time.
		/// </summary>
		public void ResetCRGCoolantTime()
		{
			// CLCC is executed as a command here, while MonitCRGCoolantTime reads it as a monitor
			// value.
			this._gcCmd.CmdExec( "CLCC" );
		}

		/// <summary>
		/// Set Cooling Rate Switch Temperature..
		/// </summary>
		/// <param name="value">Custom Cooling Rate.</param>
		public void SetCoolingRateSwitchTemperature( float value )
		{
			base.SetValue<float>( "CLLT", value );
		}

		/// <summary>
		/// Gets Cooling Rate Switch Temperature..
		/// </summary>
		/// <returns>The value.</returns>
		public float GetCoolingRateSwitchTemperature()
		{
			float ret = base.GetValue<float>( "CLLT" );
			return ret;
		}
		#endregion
	}
}
