/*
 * Identifies an extended-status module by pairing a line number with a DLL ID. The pair is built
 * either directly from the two enums or by parsing a string of the form "<line>_<dll>". ToIDString
 * writes that same form back, and the getters expose the two parts. Callers should check IsValid
 * first, because the getters return the fields even after a failed parse.
 */
using Calvetix.GCInfrastructureServices;
using System;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.SupportedDevices;
using System.Text;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 拡張ステータスモジュール識別用クラス
    /// </summary>
    public class ExtStatusModuleID
    {
        /// <summary>
        /// ライン番号
        /// </summary>
        private ELineNo _lineNo = default(ELineNo);

        /// <summary>
        /// DLLのID
        /// </summary>
        private EDllID _dllID = default(EDllID);

        /// <summary>
        /// IDの有効性
        /// </summary>
        private bool _isValid = false;


        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lineNo">ライン番号</param>
        /// <param name="dllID">DLLのID</param>
        public ExtStatusModuleID(ELineNo lineNo, EDllID dllID)
        {
            // The enum constructor does no range check, so it always marks the ID valid.
            _lineNo = lineNo;
            _dllID = dllID;
            _isValid = true;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idString">オブジェクトのIDを表す文字列</param>
        public ExtStatusModuleID(string idString)
        {
            string[] datas = idString.Split('_');
            if (datas.Length == 0)
            {
                _isValid = false;
                return;
            }

            // Only the text before the first underscore is parsed as the line number. The length
            // check requires the underscore plus at least one character after it, so "A" and "A_"
            // are both rejected.
            EnumParser parser = new EnumParser();
            //ライン番号
            if ((!parser.TryConvertToEnum<ELineNo>(datas[0], out _lineNo)) ||
                (idString.Length < (datas[0].Length + 2)))
            {
                _isValid = false;
                return;
            }

            //デバイスID
            string strDevId = idString.Substring(datas[0].Length + 1);
            // The DLL part is everything after the first underscore, taken from the original
            // string rather than from datas[1]. For "L1_X_Y" it is "X_Y", so it may itself contain
            // underscores.
            if (!parser.TryConvertToEnum<EDllID>(strDevId, out _dllID))
            {
                _isValid = false;
                return;
            }

            _isValid = true;

            return;
        }
        #endregion

        /// <summary>
        /// IDの有効性の取得
        /// </summary>
        /// <returns>IDの有効性</returns>
        public bool IsValid()
        {
            return _isValid;
        }

        /// <summary>
        /// IDを表す文字列を取得
        /// </summary>
        /// <returns>IDを表す文字列</returns>
        public string ToIDString()
        {
            // Writes "<line>_<dll>" from the enum values, the layout the string constructor splits
            // at its first underscore.
            StringBuilder idBuilder = new StringBuilder(_lineNo.ToString());
            idBuilder.Append("_");
            idBuilder.Append(_dllID.ToString());
            return idBuilder.ToString();
        }

        /// <summary>
        /// ライン番号の取得
        /// </summary>
        /// <returns>ライン番号</returns>
        public ELineNo GetLineNo()
        {
            return _lineNo;
        }

        /// <summary>
        /// DLLのIDの取得
        /// </summary>
        /// <returns>DLLのID</returns>
        public EDllID GetDllID()
        {
            return _dllID;
        }
    }
}
