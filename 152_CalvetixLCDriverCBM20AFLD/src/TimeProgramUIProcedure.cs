/*
 * Turns a module, a command code and an edited value into a concrete time program command object
 * for one of the two FLD detector modules, A or B. CreateTimeProgramCommand checks the module and
 * passes control to CreateCommand_DetA or CreateCommand_DetB. Each of those switches on the
 * EnumFLDCommand code, turns a string value into an int where the case allows it, and returns a
 * fresh command object of that detector's type. The class also builds the command information
 * object from a resource interface, resolves detector A or B from a module ID and port, and looks
 * up initial values through the inherited _timeProgramCommnadMap. It keeps no state of its own
 * apart from the inherited Module, which the constructor sets to FLD_A.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	/// <summary>
	/// Driver固有のタイムプログラムコマンド情報のGUI要素生成処理を実装したクラス
	/// </summary>
	internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
	{
		/// <summary>
		/// 規定のコンストラクタ
		/// </summary>
		internal TimeProgramUIProcedure()
		{
			//初期処理(モジュールの設定)
			Module = EnumModule.FLD_A;
		}

		#region オーバーライド

		/// <summary>
		/// タイムプログラムコマンドの生成
		/// </summary>
		/// <param name="module">モジュール</param>
		/// <param name="command">コマンド</param>
		/// <param name="value">編集値</param>
		/// <returns>
		/// タイムプログラムコマンドのインスタンス<br></br>
		/// タイムプログラムコマンドとして未定義の場合は、nullを返す
		/// </returns>
		protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
		{
			// The result starts as null, so a module that matches neither detector case falls
			// through the switch and returns null, which the doc comment gives as the result for
			// an undefined command.
			CommandBase createCommand = null;

			// The module arrives as object. A null or any value that is not an EnumModule skips
			// the cast and leaves moduleType at the enum's zero value instead of throwing.
			EnumModule moduleType = 0;
			if (module is EnumModule)
			{
				// The cast runs only after the is-check, so it cannot throw an
				// InvalidCastException.
				moduleType = (EnumModule)module;
			}

			// Only the two FLD detector modules have cases. For example, FLD_B is routed to
			// CreateCommand_DetB and gets back a FLD_DetB_ command type, and any other module
			// gives null.
			switch (moduleType)
			{
				case EnumModule.FLD_A:
					// Detector A commands are built from the FLD_DetA_ classes.
					createCommand = CreateCommand_DetA(command, value);
					break;
				case EnumModule.FLD_B:
					// Detector B goes through the parallel method, which has the same cases and
					// the same value rules.
					createCommand = CreateCommand_DetB(command, value);
					break;
			}

			// The result is null for an unhandled module or when the detector method found no
			// matching command case.
			return createCommand;
		}

		/// <summary>
		/// 検出器Aモジュールに対するタイムプログラムコマンド情報を生成する
		/// </summary>
		/// <param name="command">タイムプログラムコマンドコード</param>
		/// <param name="value">設定値</param>
		/// <returns>タイムプログラムコマンド情報終端領域のインスタンス</returns>
		CommandBase CreateCommand_DetA(object command, object value)
		{
			// 戻り値初期化
			CommandBase createCommand = null;

			// タイムプログラムコマンドコード取得
			EnumFLDCommand cmd = EnumFLDCommand.Unknown;
			// This is the same guard for the command code. A null, a string or any other
			// non-EnumFLDCommand object leaves cmd at Unknown, which has no case, so the method
			// returns null.
			if (command is EnumFLDCommand)
			{
				cmd = (EnumFLDCommand)command;
			}

			// タイムプログラムコマンドコードによる分岐
			switch (cmd)
			{
				// Each valued case below follows one order: create the command, turn a string
				// value into an int, then assign only if the value is an int. The object is
				// returned even when the value was unusable, so its property keeps whatever its
				// constructor set.
				case EnumFLDCommand.ExWavelength:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_ExcitationWavelength1 local_command;
						// A new instance is created on every call, so callers never share a
						// command object.
						local_command = new FLD_DetA_Command_ExcitationWavelength1();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							// iTempValue is used only when TryParse succeeds. If parsing fails,
							// value stays a string and the int check below skips the assignment.
							int iTempValue = 0;
							// Int32.TryParse with default styles accepts surrounding whitespace
							// and a leading sign, so " 250 " gives 250 and "-5" gives -5. Input
							// such as "250.5", "" or "3000000000" fails. No range check is made
							// here.
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								// Reassigning the parameter swaps the string for a boxed int, so
								// the one int check below handles both an int passed in and a
								// string that parsed.
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							// Only a boxed int matches. A long, short, double or decimal value is
							// not converted and leaves Wavelength as constructed.
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The emission wavelength for channel 1 uses the same coercion as excitation. Only
				// the command class created differs.
				case EnumFLDCommand.EmWavelength:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_EmissionWavelength1 local_command;
						local_command = new FLD_DetA_Command_EmissionWavelength1();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The channel number comes from the command code and not from the value: the 2Ch,
				// 3Ch and 4Ch codes select the Wavelength2, 3 and 4 classes.
				case EnumFLDCommand.ExWavelength2Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_ExcitationWavelength2 local_command;
						local_command = new FLD_DetA_Command_ExcitationWavelength2();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// This is the emission counterpart of the channel 2 case, and its parsing rules
				// are identical.
				case EnumFLDCommand.EmWavelength2Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_EmissionWavelength2 local_command;
						local_command = new FLD_DetA_Command_EmissionWavelength2();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// This is the channel 3 excitation case. The value is handled exactly as for
				// channel 1.
				case EnumFLDCommand.ExWavelength3Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_ExcitationWavelength3 local_command;
						local_command = new FLD_DetA_Command_ExcitationWavelength3();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.EmWavelength3Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_EmissionWavelength3 local_command;
						local_command = new FLD_DetA_Command_EmissionWavelength3();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The channel 4 excitation case behaves the same way.
				case EnumFLDCommand.ExWavelength4Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_ExcitationWavelength4 local_command;
						local_command = new FLD_DetA_Command_ExcitationWavelength4();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.EmWavelength4Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_EmissionWavelength4 local_command;
						local_command = new FLD_DetA_Command_EmissionWavelength4();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Wavelength = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The lamp setting is stored as the int it was given. Any meaning of the
				// individual numbers is left to the command class.
				case EnumFLDCommand.XeLamp:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Lamp local_command;
						local_command = new FLD_DetA_Command_Lamp();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.XeLamp = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// Unlike every other valued case, Response has no string parsing step. A string
				// such as "2" is not converted, so Response is set only when the caller passes a
				// boxed int.
				case EnumFLDCommand.Response:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Response local_command;
						local_command = new FLD_DetA_Command_Response();

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.Response = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.CellTemp:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_UseTemperatureControl local_command;
						// The cell temperature command holds a flag, not a temperature figure, and
						// the int value is reduced to that flag below.
						local_command = new FLD_DetA_Command_UseTemperatureControl();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							// Exactly 1 gives true, and every other int, such as 0 or 2, gives
							// false. A string "1" is parsed first and so also gives true. An
							// unparsable string leaves Temperature as constructed.
							local_command.Temperature = (int)value ==1? true : false;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.Gain:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Gain local_command;
						local_command = new FLD_DetA_Command_Gain();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							// Gain is copied unchanged with no clamping. For example, "4" becomes
							// 4.
							local_command.Gain = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.Sensitivity:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Sensitivity local_command;
						local_command = new FLD_DetA_Command_Sensitivity();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							// Sensitivity is assigned the parsed or passed int as-is.
							local_command.Sensitivity = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The plain recorder range code maps to the analog output 1 range command.
				case EnumFLDCommand.RecorderRange:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_AnalogOutput1Range local_command;
						local_command = new FLD_DetA_Command_AnalogOutput1Range();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.RecorderRange = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// The 2Ch recorder range code maps to the analog output 2 range command. Its value
				// handling matches the output 1 case.
				case EnumFLDCommand.RecorderRange2Ch:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_AnalogOutput2Range local_command;
						local_command = new FLD_DetA_Command_AnalogOutput2Range();

						// 設定値が数値型ではなく、文字列型の場合
						if (value is string)
						{
							int iTempValue = 0;
							if (System.Int32.TryParse((string)value, out iTempValue))
							{
								value = iTempValue;
							}
						}

						// 設定値がint型かどうか
						if (value is int)
						{
							local_command.RecorderRange = (int)value;
						}

						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				// RF_Plot, Zero and Mark carry no setting. The value argument is ignored
				// completely and a fresh command object is returned.
				case EnumFLDCommand.RF_Plot:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_RF_Plot local_command;
						local_command = new FLD_DetA_Command_RF_Plot();
						
						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.Zero:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Zero local_command;
						local_command = new FLD_DetA_Command_Zero();
						
						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
				case EnumFLDCommand.Mark:
					{
						// 処理用のローカル変数を生成
						FLD_DetA_Command_Mark local_command;
						local_command = new FLD_DetA_Command_Mark();
						
						// 戻り値にタイムプログラムコマンドのインスタンスを代入
						createCommand = local_command;
						break;
					}
			}
			// The result is null only when cmd matched no case. Every listed code returns an
			// object, even when its value was rejected.
			return createCommand;
		}

		/// <summary>
		/// 検出器Bモジュールに対するタイムプログラムコマンド情報を生成する
		/// </summary>
		/// <param name="command">タイムプログラムコマンドコード</param>
		/// <param name="value">設定値</param>
		/// <returns>タイムプログラムコマンド情報終端領域のインスタンス</returns>
		CommandBase CreateCommand_DetB(object command, object value)
		{
			// 戻り値初期化
			CommandBase createCommand = null;

			// タイムプログラムコマンドコード取得
			EnumFLDCommand cmd = EnumFLDCommand.Unknown;
			// Detector B applies the same type guard to the command code as detector A: a
			// non-EnumFLDCommand input ends as Unknown and gives null.
			if (command is EnumFLDCommand)
			{
				cmd = (EnumFLDCommand)command;
			}

			// タイムプログラムコマンドコードによる分岐
			switch (cmd)
			{
					// Detector B mirrors detector A case by case with the same coercion rules but
					// builds FLD_DetB_ types. A change to value handling in one method has to be
					// repeated in the other for the two detectors to keep behaving alike.
					case EnumFLDCommand.ExWavelength:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_ExcitationWavelength1 local_command;
							local_command = new FLD_DetB_Command_ExcitationWavelength1();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								// As for detector A, only a boxed int reaches the wavelength
								// property.
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.EmWavelength:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_EmissionWavelength1 local_command;
							local_command = new FLD_DetB_Command_EmissionWavelength1();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				// Channel selection again comes only from the code. The value carries the
				// wavelength alone.
				case EnumFLDCommand.ExWavelength2Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_ExcitationWavelength2 local_command;
							local_command = new FLD_DetB_Command_ExcitationWavelength2();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.EmWavelength2Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_EmissionWavelength2 local_command;
							local_command = new FLD_DetB_Command_EmissionWavelength2();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.ExWavelength3Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_ExcitationWavelength3 local_command;
							local_command = new FLD_DetB_Command_ExcitationWavelength3();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.EmWavelength3Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_EmissionWavelength3 local_command;
							local_command = new FLD_DetB_Command_EmissionWavelength3();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.ExWavelength4Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_ExcitationWavelength4 local_command;
							local_command = new FLD_DetB_Command_ExcitationWavelength4();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.EmWavelength4Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_EmissionWavelength4 local_command;
							local_command = new FLD_DetB_Command_EmissionWavelength4();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Wavelength = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				// The lamp value is copied unchanged for detector B as well.
				case EnumFLDCommand.XeLamp:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Lamp local_command;
							local_command = new FLD_DetB_Command_Lamp();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.XeLamp = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				// Detector B's Response also skips string parsing, so a string value leaves the
				// property as constructed.
				case EnumFLDCommand.Response:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Response local_command;
							local_command = new FLD_DetB_Command_Response();

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Response = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.CellTemp:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_UseTemperatureControl local_command;
							local_command = new FLD_DetB_Command_UseTemperatureControl();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								// The flag rule is the same as for detector A: only 1 is true. For
								// example, "1" gives true and "0" or 7 gives false.
								local_command.Temperature = (int)value == 1 ? true : false;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.Gain:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Gain local_command;
							local_command = new FLD_DetB_Command_Gain();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								// Gain is copied unchanged, as for detector A.
								local_command.Gain = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.Sensitivity:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Sensitivity local_command;
							local_command = new FLD_DetB_Command_Sensitivity();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.Sensitivity = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				// Recorder range codes map to output 1 and output 2 here just as they do for
				// detector A.
				case EnumFLDCommand.RecorderRange:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_AnalogOutput1Range local_command;
							local_command = new FLD_DetB_Command_AnalogOutput1Range();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.RecorderRange = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.RecorderRange2Ch:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_AnalogOutput2Range local_command;
							local_command = new FLD_DetB_Command_AnalogOutput2Range();

							// 設定値が数値型ではなく、文字列型の場合
							if (value is string)
							{
								int iTempValue = 0;
								if (System.Int32.TryParse((string)value, out iTempValue))
								{
									value = iTempValue;
								}
							}

							// 設定値がint型かどうか
							if (value is int)
							{
								local_command.RecorderRange = (int)value;
							}

							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				// The same three value-less commands as detector A follow, and the value is
				// ignored for them.
				case EnumFLDCommand.RF_Plot:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_RF_Plot local_command;
							local_command = new FLD_DetB_Command_RF_Plot();
							
							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.Zero:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Zero local_command;
							local_command = new FLD_DetB_Command_Zero();
							
							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
				case EnumFLDCommand.Mark:
						{
							// 処理用のローカル変数を生成
							FLD_DetB_Command_Mark local_command;
							local_command = new FLD_DetB_Command_Mark();
							
							// 戻り値にタイムプログラムコマンドのインスタンスを代入
							createCommand = local_command;
							break;
						}
			}

			// A null result means the code had no detector B case.
			return createCommand;
		}

		/// <summary>
		/// タイムプログラムで利用する個々のコマンド情報の生成処理を実装する
		/// <remarks>派生先のドライバでは、各モジュール固有のコマンド情報の生成のみ</remarks>
		/// </summary>
		/// <param name="moduleType">モジュールタイプ</param>
		/// <param name="moduleText">モジュール名</param>
		/// <param name="resourceObject">リソース中間IF</param>
		/// <returns>タイムプログラムコマンド情報の生成結果</returns>
		protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(EnumModule moduleType, string moduleText, object resourceObject)
		{
			// The as-cast yields null for any object that does not implement IUCResources,
			// including null itself, instead of throwing.
			IUCResources resources = resourceObject as IUCResources;
			if (resources == null)
			{
				// No information object is built without resources, and the caller receives null
				// in that case.
				return null;
			}

			// 固有のコマンド情報のインスタンスの生成
			return(new TimeProgramCommandInformation(moduleType, moduleText, resources));
		}

		/// <summary>
		/// モジュール種別を取得する
		/// <remarks>下位モジュール種別の変換などが必要なドライバで利用する</remarks>
		/// </summary>
		/// <param name="moduleID">モジュールＩＤ</param>
		/// <param name="port">モジュールポート番号</param>
		/// <param name="moduleName">モジュール名</param>
		/// <param name="moduleType">モジュール種別[OUT](モジュール種別決定時のみ設定を行う)</param>
		/// <param name="moduleText">モジュール－タイム形式(モジュール種別決定時のみ設定を行う)</param>
		protected override void GetModuleType(int moduleID, int port, string moduleName, out EnumModule moduleType, out string moduleText)
		{
			// 基本機能を実行
			base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

			// FLDドライバではモジュールＩＤとポート番号からモジュール種別を再決定する
			if (moduleID == ResourcePropertyConst.MODULE_TYPE_FLD)
			{
				// This runs after the base call, so for an FLD module ID it overrides whatever the
				// base resolved. For any other ID the base's moduleType and moduleText are kept
				// unchanged.
				if (port == ResourcePropertyConst.MODULE_PORT_A)
				{
					// Port A selects detector A.
					moduleType = EnumModule.FLD_A;
					// The text is replaced with the raw module name, whatever the base had
					// produced for it.
					moduleText = moduleName;
				}
				else if (port == ResourcePropertyConst.MODULE_PORT_B)
				{
					// Port B selects detector B, so CreateTimeProgramCommand later routes this
					// module's commands to CreateCommand_DetB.
					moduleType = EnumModule.FLD_B;
					moduleText = moduleName;
				}
                else
                {
					// Any other port falls back to detector A, so an FLD module always ends with
					// FLD_A or FLD_B and never keeps the base result.
					moduleType = EnumModule.FLD_A;
					moduleText = moduleName;
				}
			}
		}

		/// <summary>
		/// コマンドの初期値を取得する
		/// </summary>
		/// <param name="type">モジュールタイプ</param>
		/// <param name="command">コマンド情報中間コード</param>
		/// <returns>
		/// 引数「コマンド情報中間コード」の初期値<br></br>
		/// 初期値が無い場合は、nullを返す
		/// </returns>
		public override object GetInitialValue(EnumModule type, object command)
		{
			// null is the documented result when no initial value exists.
			object initialValue = null;
			// Only FLD command codes are looked up. Any other command object, including null,
			// returns null without touching the map.
			if (command is EnumFLDCommand)
			{
				// The lookup is keyed by the command code alone, so detectors A and B receive the
				// same initial value for a given code.
				initialValue = _timeProgramCommnadMap.GetInitialValue(command);
			}

			// This returns the value from the map, or null when the command was not an FLD code.
			return initialValue;
		}
		#endregion

	}
}
