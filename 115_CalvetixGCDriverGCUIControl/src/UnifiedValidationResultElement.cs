/*
 * Validation result that ties a row number and ID to a pass/fail flag and message, readable only
 * through getters, built either from an existing IValidationResult or from raw values.
 */
using System;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GCUIControl {
	public class UnifiedValidationResultElement : IValidationResultElement {
		int _row = 0;
		string _id = String.Empty;
		bool _result = true;
		String _message = String.Empty;
		/// <summary>
		/// Reads GetResult and GetMessage once and stores them, so later changes in the source
		/// result are not seen; a null result throws.
		/// </summary>
		public UnifiedValidationResultElement( int row, string id, IValidationResult result ) {
			_row = row;
			_id = id;
			_result = result.GetResult();
			_message = result.GetMessage();
		}
		public UnifiedValidationResultElement( int row, string id, bool result,  string message ) {
			_row = row;
			_id = id;
			_result = result;
			_message = message;
		}


		#region IValidationResultElement (Calvetix.GCKeyValueMetaData)
		/// <summary>
		/// バリデートの対象となった行番号
		/// </summary>
		public int Row {
			get { return _row; }
		}
		/// <summary>
		/// バリデートの対象となったID
		/// </summary>
		public string ID {
			get { return _id; }
		}
		/// <summary>
		/// 対象となっているIDのバリデート対象となった行番号を指定行に変更する
		/// </summary>
		/// <param name="rowNo">変更後の行番号</param>
		/// <returns>新インスタンス</returns>
		public IValidationResultElement CreateRowChanged( int rowNo ) {
			// Keeps the ID, result and message and only swaps the row, e.g. row 3 becomes rowNo 7
			// on a new instance while this one stays as it was.
			return new UnifiedValidationResultElement( rowNo, _id, _result, _message );
		}
		#endregion

		#region IValidationResult (Calvetix.GCKeyValueMetaData)
		/// <summary>
		/// エラーメッセージを取得する
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetMessage() { return _message; }

		/// <summary>
		/// 判定結果を返す。trueはエラー無し
		/// </summary>
		/// <returns>バリデートの結果</returns>
		public bool GetResult() { return _result; }
		#endregion
	}
}
