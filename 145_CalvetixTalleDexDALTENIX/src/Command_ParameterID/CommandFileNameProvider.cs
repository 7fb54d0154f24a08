/*
 * Translates between command strings and file names by way of a numeric parameter ID. In the
 * forward direction a command becomes an ID through CommandParameterIDProvider, and that ID
 * becomes a file name through FileNameParameterIDProvider. The reverse direction expands one file
 * name into every ID mapped to it, then turns each ID back into a command. The class keeps no
 * state of its own, so any exception a caller sees is raised inside those two providers.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX.Command_ParameterID
{
	/// <summary>
	/// Commandからファイル名のパラメータを取得するクラスです。
	/// </summary>
	public class CommandFileNameProvider
	{
		//------------------------------------------------------------------
		/// <summary>
		/// 指定されたCommandに対するファイル名を取得します。
		/// </summary>
		/// <param name="command">取得するファイル名の元となるCommand</param>
		/// <exception cref="IndexOutOfRangeException">指定されたCommandが{commandTableCondition[ushort.MaxValue] , commandTableView[ushort.MaxValue] , commandTableAnalyze[ushort.MaxValue] , commandTableCooperation[ushort.MaxValue]}に存在しない</exception>
		/// <exception cref="ArgumentNullException">commandがnullです</exception>
		/// <returns>指定されたCommandに対するファイル名</returns>
		public static string CommandToFileName( string command )
		{
			// The ID is the only link between the two tables, so the command and the file name
			// must both be registered under the same parameter ID for this lookup to succeed.
			ushort parameterID = CommandParameterIDProvider.CommandToID( command );
			string fileName = FileNameParameterIDProvider.IDtoFileName( parameterID );
			return fileName;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 指定されたCommandに対するファイル名を取得します。
		/// </summary>
		/// <param name="command">取得するファイル名の元となるCommand</param>
		/// <param name="commandType"><seealso cref="ECommandType"/></param>
		/// <exception cref="IndexOutOfRangeException">指定されたCommandとcommandTypeがテーブルに存在しない</exception>
		/// <exception cref="ArgumentNullException">commandがnullです</exception>
		/// <returns>指定されたCommandに対するファイル名</returns>
		public static string CommandToFileName( string command, ECommandType commandType )
		{
			// Same two-step path as the single-argument overload, except that commandType narrows
			// the command lookup to one table.
			ushort parameterID = CommandParameterIDProvider.CommandToID( command , commandType );
			string fileName = FileNameParameterIDProvider.IDtoFileName( parameterID );
			return fileName;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 指定されたファイル名に対するCommandのリストを取得します。
		/// </summary>
		/// <param name="fileName">取得するCommandの元となるファイル名</param>
		/// <exception cref="IndexOutOfRangeException">指定されたファイル名が{fileNameTableCondition[ushort.MaxValue] , fileNameTableView[ushort.MaxValue] , fileNameTableAnalyze[ushort.MaxValue] , fileNameTableCooperation[ushort.MaxValue]}に存在しない</exception>
		/// <exception cref="ArgumentNullException">fileNameがnullです</exception>
		/// <returns>指定されたファイル名に対するcommandのリスト</returns>
		public static List<string> FileNameToCommands( string fileName )
		{
			// One file name can map to several parameter IDs, so the result is a list rather than
			// a single command.
			List<ushort> parameterIDs = FileNameParameterIDProvider.FileNameToIDs( fileName );
			List<string> commands = new List<string>();
			string command = string.Empty;
			// The output keeps the order of the ID list and has one command per ID, duplicates
			// included. An empty ID list gives an empty command list.
			foreach ( ushort id in parameterIDs )
			{
				command = CommandParameterIDProvider.IDtoCommand( id );
				commands.Add( command );
			}
			return commands;
		}
	}
}
