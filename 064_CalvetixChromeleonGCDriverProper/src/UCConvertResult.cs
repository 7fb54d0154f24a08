/*
 * Holds the result of converting UC values to DDK property values: a success flag, the converted
 * values and a message. Success and failure each have their own constructor. A third constructor
 * sets all three freely, so a partial result can report failure while still carrying values.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// UCValueからIUCプロパティへの変換結果を保存するためのコンテナ
    /// 変換失敗したらIsOKがfalseを返します。
    /// </summary>
    public class UCConvertResult
    {
        private bool _result;
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();
        private string _message = string.Empty;

        //------------------------------------------------------------------
        /// <summary>
        /// 成功した場合の結果
        /// </summary>
        /// <param name="convertedValues"></param>
        public UCConvertResult(List<IPropertyValueInternal> convertedValues)
        { 
            _result = true;
            // The caller's list is stored as is, so later changes the caller makes to it show
            // through GetConverted.
            _convertedValues = convertedValues;
            // A success has no message, so GetMessage returns an empty string.
            _message = string.Empty;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 失敗した場合の結果
        /// </summary>
        /// <param name="message"></param>
        public UCConvertResult(string message)
        {
            _result = false;
            // A failure always carries an empty list rather than null, so GetConverted still
            // works.
            _convertedValues = new List<IPropertyValueInternal>();
            _message = message;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 成功、失敗の両方の結果を持つ場合のコンストラクタ
        /// </summary>
        /// <param name="result"></param>
        /// <param name="convertedValues"></param>
        /// <param name="message"></param>
        public UCConvertResult(bool result, List<IPropertyValueInternal> convertedValues, string message)
        {
            // No consistency is enforced here. A true result with a message, or a false one with
            // values, are both kept.
            _result = result;
            _convertedValues = convertedValues;
            _message = message;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 変換できたUC値を返す
        /// </summary>
        /// <returns></returns>
        public List<IPropertyValueInternal> GetConverted()
        {   
            // Returns a new list on each call so callers cannot alter the stored one; the values
            // inside are shared.
            List<IPropertyValueInternal> copy = new List<IPropertyValueInternal>();
            copy.AddRange(_convertedValues);
            return copy;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 変換に成功したかを確認する
        /// </summary>
        /// <returns></returns>
        public bool IsOK()
        { 
            return _result;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 変換におけるエラー等を表示するメッセージ
        /// </summary>
        /// <returns></returns>
        public string GetMessage()
        { 
            return  _message;
        }
    }
}
