using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using System.Resources;

namespace Calvetix.TalleDex.DALTENIX.Command_ParameterID
{
	// <summary>
	// コマンドとパラメータID対応クラス。
	// <para>Navigation : 【TalleDexDALTENIX】基底プロジェクト＞Command＿ParameterID</para>
	// </summary>
	public class CommandParameterIDProvider
	{
		// コマンドパラメータリスト。
		private static List<Command_ParameterID> _commandParamList = new List<Command_ParameterID>();

		// コマンドキャッシュ。
		private static Dictionary<string, Command_ParameterID> _dictCachedCommandParamID = new Dictionary<string, Command_ParameterID>();
		// コマンドIDキャッシュ。
		private static Dictionary<ushort, string> _dictCachedParamIDCommandParamID = new Dictionary<ushort, string>();

		// <summary>
		// スタティックコンストラクタ。
		// XMLロードを行う。
		// </summary>
		static CommandParameterIDProvider()
		{
			// This runs once, before the first use of any static member, so every lookup sees the
			// embedded table unless LoadFromXML is called again.
			string strXMLData = Command_ParameterID_Resource.Command_ParameterID;
			LoadFromXML( strXMLData );
		}

		// <summary>
		// 指定されたXML文字列から、デシリアライズし、コマンド名とパラメータID対応を取得する。
		// </summary>
		// <param name="xml">XML文字列</param>
		public static void LoadFromXML( string xml )
		{
			using ( var reader = new StringReader( xml ) )
			{
				// The serializer type comes from the list's runtime type, so the XML root must
				// deserialize as List<Command_ParameterID>.
				var serializer = new XmlSerializer( _commandParamList.GetType() );
				_commandParamList = ( List<Command_ParameterID> ) serializer.Deserialize( reader );

			}

			// The caches were filled from the previous table, so they are emptied after every
			// reload to keep stale command/ID pairs from being served.
			ClearCache();
		}

		// <summary>
		// IDからコマンド名に変換する。
		// </summary>
		// <param name="id">ID</param>
		// <returns>IDに対応するコマンド名</returns>
		// <exception cref="System.InvalidOperationException">一致するIDが無い場合</exception>
		public static string IDtoCommand( ushort id )
		{
			string command = string.Empty;
			if ( SearchCache( id, out command ) )
			{
				return command;
			}

			// Scans in XML order, so the first item whose HasID matches decides the result. The
			// cache then keeps that answer.
			foreach ( Command_ParameterID item in _commandParamList )
			{
				if ( item.HasID( id ) )
				{
					command = item.Command;
					AddCache( id, command );
					return command;
				}
			}

			throw new InvalidOperationException();
		}

		// <summary>
		// コマンド名からIDに変換する。
		// </summary>
		// <param name="command">コマンド名</param>
		// <returns>コマンド名に対応するID</returns>
		// <exception cref="System.InvalidOperationException">一致するコマンド名が無い場合</exception>
		public static ushort CommandToID( string command )
		{
			ushort id = 0;
			// A null command makes Dictionary.ContainsKey throw ArgumentNullException here, before
			// the table is scanned.
			if ( SearchCache( command, out id ) )
			{
				return id;
			}

			foreach ( Command_ParameterID item in _commandParamList )
			{
				if ( item.Command == command )
				{
					// The both-IDs check runs only on a cache miss. Items cached by the typed
					// overload skip it and resolve to KParamID here. A command without IDs
					// resolves to ID 0.
					if ( item.KParamID != 0x0 && item.MParamID != 0x0 )
					{
						// Commandに対してKParamIDとMParamID両方が指定してはならない。
						throw new InvalidOperationException();
					}

					// Only the first item with this name is cached. Any later duplicate in the XML
					// is never reached.
					AddCache( command, item );
					return item.HasKParamID ? item.KParamID : item.MParamID;
				}
			}

			throw new InvalidOperationException();

		}

		// <summary>
		// コマンド名からIDに変換する。
		// </summary>
		// <param name="command">コマンド名</param>
		// <param name="commandType">固定値の設定、監視状態の受信のいずれか</param>
		// <returns>コマンド名に対応するID</returns>
		// <exception cref="System.InvalidOperationException">一致するコマンド名が無い場合</exception>
		public static ushort CommandToID( string command, ECommandType commandType )
		{
			ushort id = 0;
			// A cached item that lacks the requested ID kind is a miss. The scan below then throws
			// for it.
			if ( SearchCache( command, commandType, out id ) )
			{
				return id;
			}

			foreach ( Command_ParameterID item in _commandParamList )
			{
				if ( item.Command == command )
				{
					// An ECommandType other than GetSet or Monit leaves the switch and keeps
					// scanning, so such a value ends in the throw after the loop.
					switch ( commandType )
					{
						case ECommandType.GetSet:
							if ( !item.HasKParamID )
							{
								throw new InvalidOperationException();
							}
							AddCache( command, item );
							return item.KParamID;

						case ECommandType.Monit:
							if ( !item.HasMParamID )
							{
								throw new InvalidOperationException();
							}
							AddCache( command, item );
							return item.MParamID;
					}
				}
			}

			throw new InvalidOperationException();
		}

		// <summary>
		// キャッシュをクリアする。
		// </summary>
		private static void ClearCache()
		{
			_dictCachedCommandParamID.Clear();
			_dictCachedParamIDCommandParamID.Clear();

		}

		// <summary>
		// IDキャッシュにコマンド名を追加する。
		// </summary>
		// <param name="id">パラメータID</param>
		// <param name="command">対応コマンド名</param>
		private static void AddCache( ushort id, string command )
		{
			// The first mapping stored for an ID is kept. Later adds for the same ID are ignored
			// instead of throwing.
			if ( !_dictCachedParamIDCommandParamID.ContainsKey( id ) )
			{
				_dictCachedParamIDCommandParamID.Add( id, command );
			}
		}

		// <summary>
		// コマンド名キャッシュにID情報を追加する。
		// </summary>
		// <param name="command">コマンド名</param>
		// <param name="item"> 持ちのオブジェクト</param>
		private static void AddCache( string command, Command_ParameterID item )
		{
			if ( !_dictCachedCommandParamID.ContainsKey( command ) )
			{
				_dictCachedCommandParamID.Add( command, item );
			}
		}

		// <summary>
		// ID情報をキャッシュから見つける。
		// </summary>
		// <param name="id">ID</param>
		// <param name="command">キャッシュからコマンド名</param>
		// <returns>
		// ture->存在する
		// false->存在しない
		// </returns>
		private static bool SearchCache( ushort id, out string command )
		{
			bool retVal = false;
			command = string.Empty;

			if ( _dictCachedParamIDCommandParamID.ContainsKey( id ) )
			{
				command = _dictCachedParamIDCommandParamID[ id ];
				retVal = true;

			}

			return retVal;
		}

		// <summary>
		// コマンド名キャッシュを見つける。
		// </summary>
		// <param name="command">コマンド名</param>
		// <param name="id">ID情報</param>
		// <returns>
		// ture->存在する
		// false->存在しない
		// </returns>
		private static bool SearchCache( string command, out ushort id )
		{
			id = 0;
			Command_ParameterID item = null;
			bool retVal = false;

			if ( _dictCachedCommandParamID.ContainsKey( command ) )
			{
				item = _dictCachedCommandParamID[ command ];
				// This mirrors the uncached rule: KParamID wins when present, otherwise MParamID.
				id = item.HasKParamID ? item.KParamID : item.MParamID;
				retVal = true;

			}

			return retVal;
		}
		// <summary>
		// コマンド名と固定値の設定、監視状態の受信、ID情報をキャッシュから見つける。
		// </summary>
		// <param name="command">コマンド名</param>
		// <param name="commandType">固定値の設定、監視状態の受信</param>
		// <param name="id">ID情報</param>
		// <returns>
		// ture->存在する
		// false->存在しない
		// </returns>
		private static bool SearchCache( string command, ECommandType commandType, out ushort id )
		{
			id = 0;
			Command_ParameterID item = null;
			bool retVal = false;

			if ( _dictCachedCommandParamID.ContainsKey( command ) )
			{
				item = _dictCachedCommandParamID[ command ];
				switch ( commandType )
				{
					case ECommandType.GetSet:
						if ( item.HasKParamID )
						{
							id = item.KParamID;
							retVal = true;
						}
						break;

					case ECommandType.Monit:
						if ( item.HasMParamID )
						{
							id = item.MParamID;
							retVal = true;
						}
						break;
				}

			}

			return retVal;
		}
		// <summary>
		// ID情報を持っているかどうかを確認する。
		// </summary>
		// <param name="command">コマンド名</param>
		// <param name="commandType">固定値の設定、監視状態の受信</param>
		// <returns>
		// ture->持っている
		// false->持っていない
		// </returns>
		public static bool HasParamID( string command, ECommandType commandType )
		{
			// This method bypasses the caches and reads the table directly. The first item with a
			// matching name decides the answer, even if a later duplicate differs.
			foreach ( Command_ParameterID item in _commandParamList )
			{
				if ( command == item.Command )
				{
					if ( commandType == ECommandType.GetSet )
					{
						return item.HasKParamID;
					}

					if ( commandType == ECommandType.Monit )
					{
						return item.HasMParamID;
					}

					// A command type other than GetSet or Monit reports false rather than
					// throwing.
					return false;
				}
			}

			return false;
		}
	}
}
