/*
 * Reads and writes the settings of one AUX APC port on the GC through GCUnitBase, which sends a
 * named command with a value. The port chosen at construction selects the command names, and most
 * of them come from GetFwCmd for that port. Control on/off and readiness are bits in shared
 * registers; the port group picks the register and NCBMTools supplies the port's bit. The Set, Get
 * and Monit methods differ only in which base call they make for the same command. Program rows
 * build their commands from a row character and a port index character.
 */
using System;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.Tools;


namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// AUX APC処理クラス
	/// </summary>
	internal class GCAPCFlow : GCUnitBase, IGCZInstrumentAPCFlow, IDirectMode
	{

		#region	プライベート
		//----------------------------------------------------
		// フィールド
		//----------------------------------------------------
		private GCZAPCConfig _apcConfig;		//コンフィグ
		/// <summary>
		/// Fixed for the object's lifetime; every command name below is derived from it.
		/// </summary>
		private FlowPort_General _flowPort;






		//----------------------------------------------------
		// メソッド
		//----------------------------------------------------
		/// <summary>
		/// GCのコントロールOn/Offコマンドを取得する
		/// </summary>
		/// <returns>コマンド文字列</returns>
		private string GetControlOnOffCommand()
		{
			string strCommand = string.Empty;

			// APC17 and APC18 share the second on/off register, OFO2; every other port uses OFO1.
			if (_flowPort == FlowPort_General.AUX_APC17 || _flowPort == FlowPort_General.AUX_APC18)
			{
				strCommand = "OFO2";
			}
			else
			{
				strCommand = "OFO1";
			}

			return strCommand;

		}


		/// <summary>
		/// A{0}{1}が付くコマンドの初歩段形式化
		/// </summary>
		/// <param name="fmt">フォーマット文字列</param>
		/// <param name="row">No. 1～10</param>
		/// <returns>コマンド文字列</returns>
		private string FormatCommand( string fmt, short row)
		{
			string strCommand = string.Empty;

			// A null or empty format gives an empty command instead of an exception.
			if (string.IsNullOrEmpty(fmt))
			{
				return strCommand;
			}

			string rowCharactor = string.Empty;
			// Rows 1 to 9 become their digit; row 0 or a negative row leaves the row character
			// empty.
			if(1 <= row && row <= 9)
			{
				rowCharactor = row.ToString();
			}else if (10 <= row)
			{
				// Rows from 10 up become letters counted from 'A': row 10 gives 'A' and row 12
				// gives 'C'. Only the low byte of the character is changed.
				int count = row - 10;
				byte[] tempBytes = BitConverter.GetBytes('A');
				tempBytes[0] += (byte)count;
				rowCharactor = BitConverter.ToChar(tempBytes, 0).ToString();
			}

			string indexChr = GetFwCmd.GetAPCCommandIndexCharacter(_flowPort);

			// {0} takes the row character and {1} the port index character, so "A{1}F{0}" with row
			// 3 gives A, then the index character, then F and 3.
			strCommand = string.Format(fmt, rowCharactor, indexChr);

			return strCommand;

		}
		#endregion







		#region	パブリック
		//----------------------------------------------------
		// 		コンストラクタ
		//----------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GCAPCFlow(GCMonit gcMonit, GCParam gcParam, GCCmd gcCmd, GCZAPCConfig apcConf) 
			: base(gcMonit, gcParam, gcCmd)
		{
			// A new GCZAPCConfig is built from the argument rather than keeping the caller's
			// instance.
			this._apcConfig = new GCZAPCConfig(apcConf);
			this._flowPort = apcConf.Port;

		}



		#region IDirectMode メンバ
		/// <summary>
		/// StudyDirectModeをON
		/// </summary>
		public void SetDirect()
		{
			// The direct-mode state lives in GCUnitBase; these three methods only forward to it.
			this.SetDirectMode(true);
		}

		/// <summary>
		/// StudyDirectModeをOFF
		/// </summary>
		public void SetUndirect()
		{
			this.SetDirectMode(false);
		}

		/// <summary>
		/// StudyDirectModeがONか確認
		/// </summary>
		/// <returns>ONならtrue</returns>
		public bool IsDirect()
		{
			return this.IsDirectMode();
		}

		#endregion


		#region	IGCZInstrumentAPCFlow等	
		/// <summary>
		/// 放出圧を設定する
		/// </summary>
		/// <param name="value">放出圧</param>
		public void SetPressure(float value)
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCPressCommand( this._flowPort);

			// 設定
			base.SetValue<float>( strCommand, value);
		}

		/// <summary>
		/// 放出圧を取得する
		/// </summary>
		/// <returns>放出圧</returns>
		public float GetPressure()
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCPressCommand( this._flowPort);

			// 取得
			return base.GetValue<float>( strCommand);

		}

		/// <summary>
		/// 放出圧をモニタする
		/// </summary>
		/// <returns>放出圧</returns>
		/// <remarks>
		/// GCのSTATUSがREQUEST又はRUNの場合はOKモニタを行ってはならない。<br />
		/// GCのSTATUSがREQUEST又はRUNの場合モニタする場合は
		/// GCUnitBase.MonitValue_Anywayを使用すべし
		/// </remarks>
		/// <seealso cref="Calvetix.TalleDex.DALTENIX.GCDevice.Z.GCUnitBase.MonitValue_Anyway"/>
		public float MonitPressure()
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCPressCommand( this._flowPort);

			// モニタ
			return base.MonitValue<float>( strCommand);
		}




		/// <summary>
		/// Program中の開始前ホールド時間を設定する
		/// </summary>
		/// <param name="value">Program中の開始前ホールド時間</param>
		public void SetProgramInitHoldTime(float value)
		{
			// コマンド発行
			string	strCommand =  GetFwCmd.GetAuxAPCProgramInitTimeCommand( this._flowPort); 

			// 設定
			base.SetValue<float>( strCommand, value);
		}

		/// <summary>
		/// Program中の開始前ホールド時間を取得する
		/// </summary>
		/// <returns>Program中の開始前ホールド時間</returns>
		public float GetProgramInitHoldTime()
		{		// コマンド発行
			// Set and get use the same command name; only the base call differs.
			string	strCommand =  GetFwCmd.GetAuxAPCProgramInitTimeCommand( this._flowPort); 

			return base.GetValue<float>( strCommand);
		}




		/// <summary>
		/// 放出流量を設定する
		/// </summary>
		/// <param name="value">放出流量</param>
		public void SetFlow(float value)
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCFlowCommand(this._flowPort);

			// 設定
			base.SetValue<float>(strCommand, value);
		}

		/// <summary>
		/// 放出流量を取得する
		/// </summary>
		/// <returns>放出流量</returns>
		public float GetFlow()
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCFlowCommand(this._flowPort);

			// 取得
			return base.GetValue<float>( strCommand);
		}

		/// <summary>
		/// 放出流量をモニタする
		/// </summary>
		/// <returns>放出流量</returns>
		/// <remarks>
		/// GCのSTATUSがREQUEST又はRUNの場合はOKモニタを行ってはならない。<br />
		/// GCのSTATUSがREQUEST又はRUNの場合モニタする場合は
		/// GCUnitBase.MonitValue_Anywayを使用すべし
		/// </remarks>
		/// <seealso cref="Calvetix.TalleDex.DALTENIX.GCDevice.Z.GCUnitBase.MonitValue_Anyway"/>
		public float MonitFlow()
		{
			// コマンド発行
			string	strCommand = GetFwCmd.GetAuxAPCFlowCommand(this._flowPort);

			// モニタ
			return base.MonitValue<float>( strCommand);
		}

		/// <summary>
		/// A/Bコントローラが安定したか判定する
		/// </summary>
		/// <returns>安定時true</returns>
		public bool IsReady()
		{
			// Readiness is a bit field: OPR2 for APC17 and APC18 and OPR1 for every other port,
			// with the port's bit taken from NCBMTools.
			string strCommand = string.Empty;

			if (this._flowPort == FlowPort_General.AUX_APC17 || this._flowPort == FlowPort_General.AUX_APC18)
			{
				strCommand = "OPR2";
			}
			else
			{
				strCommand = "OPR1";
			}

			// Uses MonitValue, so the remarks on MonitPressure about GC status apply here as well.
			ushort rcvVal = base.MonitValue<ushort>(strCommand);

			ushort flag = NCBMTools.GetAuxAPCFlagValue(this._flowPort);

			// The port is ready when its bit is set; other ports' bits in the same word are
			// ignored.
			bool ret = ((rcvVal & flag) == 0) ? false : true;

			return ret;
		}

		/// <summary>
		/// GCコントロールOn/Off
		/// </summary>
		/// <param name="onOff">オンの時true</param>
		public void ControlOnOff(bool onOff)
		{
			// コマンド発行
			string strCommand = GetControlOnOffCommand();

			// 現在のControlOn/Off取得
			uint rcv = base.GetValue_ForceDirect<uint>(strCommand);

			//判別Flagを取得
			uint flag = NCBMTools.GetAuxAPCFlagValue(this._flowPort);

			//送信値システム
			if (onOff)
			{
				// Read-modify-write: only this port's bit changes, so ports sharing the register
				// keep their on/off state.
				rcv |= flag;
			}
			else
			{
				rcv &= ~flag;
			}

			// 設定&強制送信
			base.SetValue_ForceDirect<uint>(strCommand, rcv);

		}

		/// <summary>
		/// GC制御がOnならばtrue
		/// </summary>
		/// <returns>true on, false off</returns>
		public bool IsControlOnOff()
		{
			// コマンド発行
			string strCommand = GetControlOnOffCommand();

			// モニターデータ取得
			uint rcvVal = base.GetValue<uint>(strCommand);

			// 判別Flagを取得
			uint flag = NCBMTools.GetAuxAPCFlagValue(this._flowPort);

			//送信値システム
			if ((rcvVal & (UInt16)flag) != 0)
			{
				// Only the low 16 bits of the flag are tested because of the UInt16 cast, and the
				// register is read with GetValue, not the ForceDirect call that ControlOnOff uses.
				return true;
			}

			return false;
		}




		/// <summary>
		/// Programを登録する
		/// </summary>
		/// <param name="row">行 1～10</param>
		/// <param name="rate">レート</param>
		/// <param name="finalValue">最終値</param>
		/// <param name="holdTime">ホールド時間</param>
		public void SetProgram(short row, float rate, float finalValue, float holdTime)
		{
			// For row 11 the row character is 'B', so the three commands differ only in whether R,
			// F or T sits beside 'B'.
			string	strCommand = FormatCommand("A{1}{0}R", row);
			string	strCommand_F = FormatCommand("A{1}F{0}", row);
			string	strCommand_T = FormatCommand("A{1}T{0}", row);

			// 設定
			base.SetValue<float>( strCommand,	rate);
			// Rate, final value and hold time are sent as three separate commands, one after
			// another.
			base.SetValue<float>( strCommand_F, finalValue);
			base.SetValue<float>( strCommand_T, holdTime);
		}

		/// <summary>
		/// Program取得
		/// </summary>
		/// <param name="row">行 1～10</param>
		/// <param name="rate">レート</param>
		/// <param name="finalValue">最終値</param>
		/// <param name="holdTime">ホールド時間</param>
		public void GetProgram( short row, out float rate, out float finalValue, out float holdTime)
		{
			// Builds the same three command names as SetProgram, so a row is read back from where
			// it was written.
			string	strCommand = FormatCommand("A{1}{0}R", row);
			string	strCommand_F = FormatCommand("A{1}F{0}", row);
			string	strCommand_T = FormatCommand("A{1}T{0}", row);

			// 取得
			rate		= base.GetValue<float>( strCommand);
			finalValue	= base.GetValue<float>( strCommand_F);
			holdTime	= base.GetValue<float>( strCommand_T);
		}

		#endregion
		#endregion
	}
}
