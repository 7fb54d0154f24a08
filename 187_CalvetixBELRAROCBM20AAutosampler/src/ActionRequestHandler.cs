// Agilent
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

// Calvetix
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// 直接実行命令要求受信クラスです。
	/// </summary>
	class ActionRequestHandler
	{
		#region フィールド

		/// <summary>
		/// Gives access to the connection state and to the Purge and Rinse operations; it is not
		/// null-checked, so a null here fails on the first action handled.
		/// </summary>
		private ControlIF _control;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="controlIF">インスタンス</param>
		public ActionRequestHandler(ControlIF controlIF)
		{
			_control = controlIF;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 直接実行命令要求を実行します。
		/// </summary>
		/// <param name="command">コマンド</param>
		/// <returns>応答メッセージ</returns>
		public string ExecuteAction(string command)
		{
			// Purgeアクション処理
			if (command == EnumActionCommand.Purge.ToString())
			{
				// Command strings must match the enum names exactly, because == compares strings
				// ordinally and case-sensitively; Purge is checked before Rinse.
				return ResponseStringCreator.CreateResultString(command,
					Purge());
			}

            if (command == EnumActionCommand.Rinse.ToString())
            {
                return ResponseStringCreator.CreateResultString(command,
                    Rinse());
            }			

			// 上記以外のアクションはUnknownIDとしてエラーを返します
			var ret = ResponseStringCreator.CreateResultData(
				RCResourceResult.UnknownID);
			// The reply still echoes the unrecognised command, paired with an UnknownID result.
			return ResponseStringCreator.CreateResultString(command, ret);
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// Purgeアクション処理を行います。
		/// </summary>
		/// <returns>応答メッセージ</returns>
        private ResultData Purge()
        {
            // Starts as OK and is replaced only on failure; both kinds of failure report
            // Unavailable and differ only in their message.
            var ret = RCResourceResult.OK;

            // Checked first so that the KeyLock read below never touches a null connection.
            if (_control.CbmConnection == null)
            {
                var message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Purge.ToString());
                ret = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }
            else if (_control.CbmConnection.KeyLock || !_control.Purge())
            {
                // The || short-circuits, so when the device is key-locked, _control.Purge() is not
                // called at all and the same failed-to-execute message is returned.
                var message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Purge.ToString());
                ret = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            return ResponseStringCreator.CreateResultData(ret);
        }

        /// <summary>
        /// Rinseアクション処理を行います。
        /// </summary>
        /// <returns>応答メッセージ</returns>
        private ResultData Rinse()
        {
            var ret = RCResourceResult.OK;

            if (_control.CbmConnection == null)
            {
                var message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Rinse.ToString());
                ret = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }
            else if (_control.CbmConnection.KeyLock || !_control.Rinse())
            {
                // Same order as Purge: a key lock skips _control.Rinse(), and a false return from
                // it gives the same Unavailable result.
                var message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Rinse.ToString());
                ret = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            // ExecuteAction pairs this ResultData with the command name to build the reply string.
            return ResponseStringCreator.CreateResultData(ret);
        }

		#endregion
	}
}
