/*
 * Method editing panel for an oven module that binds one MethodUIData instance to the designer's
 * controls through _bindingSource and shares that same instance with the base class, which reads
 * and writes the method XML. Incoming config or method XML goes to the base handler first, and
 * only then are the controls adjusted from _data. On save, the order is reversed: time program
 * rows are copied into _data before the base builds the XML. The valve direction is edited in a
 * popup whose result is written back to _data when the popup closes. Expected traces are
 * recomputed from time program data and raised through FireUpdateExpectedTrace, either for every
 * trace or for one trace at the data object's request.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using System.Collections.Generic;

namespace Calvetix.LCDriver.LC2030.Oven {
	/// --------------------------------------------------------------------------------
	/// <summary>
	///     メソッド編集 UI です。</summary>
	/// --------------------------------------------------------------------------------
	public partial class MethodUI : IntegratedBaseUI.MethodBaseUI {
		/// --------------------------------------------------------------------------------
		/// <summary>
		///     パラメータの最初のエラーインデックスと、タイムプログラムの
		///     最初のエラーインデックスとの区切りとして用いる定数 </summary>
		/// --------------------------------------------------------------------------------
		private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

		//--------------------------------------------------------------------------------
		/// <summary>
		///     バインドするデータです。</summary>
		//--------------------------------------------------------------------------------
		MethodUIData _data = new MethodUIData();

		/// --------------------------------------------------------------------------------
		/// <summary>
		///     コンストラクタ </summary>
		/// --------------------------------------------------------------------------------
		public MethodUI () {
			// This must run first because it creates _bindingSource and every control; the
			// designer binds them to the MethodUIData type, and the next lines swap in the actual
			// instance.
			this.InitializeComponent();
			
			// The base class and the designer bindings get the same _data object, so values loaded
			// by the base appear in the controls and edits in the controls are saved by the base.
			this.BindingSource = _data;
			_bindingSource.DataSource = _data;

			// The data object can now ask this panel to recompute one expected trace by raising
			// UpdateExpctedTraceData, which lands in UpdateExpectedTraceData below.
			BindingUIDataBase.UpdateExpctedTraceDataDelegate _dlgUpdateExpctedTrace = new BindingUIDataBase.UpdateExpctedTraceDataDelegate( this.UpdateExpectedTraceData );
			_data.UpdateExpctedTraceData += _dlgUpdateExpctedTrace;

			// The time program editor is set up for the OvenA command module.
			_timeProgramUI.Procedure = new TimeProgramUIProcedure();	// 使用するプロシージャの設定
			_timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.OvenA;
			// TIME_PROGRAM_ERROR_BASE_INDEX (1000) is passed as the time program's base error
			// index, keeping its error indexes apart from those of this form's own parameters.
			_timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;		// エラーインデックスの設定
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		///     対象コンフィグファイルを設定します。ファイル存在有無で表示を切り替えるオブジェクトを制御</summary>
		///	<param name="xmlConfigSettings">コンフィグファイルの内容</param>
		//--------------------------------------------------------------------------------
		protected override void OnSetConfigSettings( string xmlConfigSettings ) {
			// 自分より基底クラスのプロパティを持っている変数を複数所持してるオブジェクトによって制御されているとき、データバインドがうまく動作しないので先に処理を行う
			base.OnSetConfigSettings( xmlConfigSettings );
			
			// This is read after the base call so ValveInstalled reflects the config just applied;
			// without a valve, the direction editor is hidden.
			_ultraTextDirection.Visible = _data.ValveInstalled;

			// The same config XML is parsed a second time here to read the instrument model.
			this.UpdateLayout( xmlConfigSettings );
		}

		/// --------------------------------------------------------------------------------
		/// <summary>
		///     コンフィグ Xml から UI を更新します。
		/// </summary>
		/// <param name="configXml">
		///     コンフィグ Xml</param>
		/// --------------------------------------------------------------------------------
		private void UpdateLayout( string configXml ) {
			object data;
			// If the XML does not parse, the valve group keeps its current visibility.
			if (!XmlUtil.TryParse( configXml, ConfigData.Serializer, out data )) {
				return;
			}
			ConfigData configData = null;
			// The parsed object is read as ConfigData; its Model decides whether the valve group
			// is shown, and it is hidden for every model that DeviceType.IsMTModel accepts.
			configData = data as ConfigData;
			//MT=true バルブは表示しない。
			_ultraGroupBoxValve.Visible = !DeviceType.IsMTModel( configData.Model );
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		///     対象メソッドファイルを設定します。アクティブなファイルの切り替え時に呼び出される</summary>
		/// <param name="xmlMethoSettings">
		///     メソッドファイルの内容</param>
		//--------------------------------------------------------------------------------
		protected override void OnSetMethodSettings( string xmlMethoSettings ) {
			// 自分より基底クラスのプロパティを持っている変数を複数所持してるオブジェクトによって制御されているとき、データバインドがうまく動作しないので先に処理を行う
			base.OnSetMethodSettings( xmlMethoSettings );

			// タイムプログラムデータを更新
			_timeProgramUI.UpdateUI( _data.TimeProgramUIData );

			// The temperature editors are enabled only while the column oven is in use; this
			// applies the loaded method's value, and _ultraCheckUseOven_CheckedChanged keeps them
			// in step afterwards.
			_ultraNumericOvenTemperature.Enabled = _data.UseColumnOven;
			_ultraNumericLimitTemperature.Enabled = _data.UseColumnOven;

			// This comes last, after every load step above, so the freshly loaded method starts
			// with no unsaved changes.
			_data.ClearDirty();
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		///     メソッドファイルの更新ニーズに対応します。アクティブなファイルを保存する時に呼び出される</summary>
		/// <param name="xmlMethoSettings">
		///     メソッドファイルの内容</param>
		//--------------------------------------------------------------------------------
		protected override void OnGetMethodSettings( out string xmlMethoSettings ) {
			
			// バインドしているデータソースにUIからセット
			TimeProgramUI.TimeProramUIData data;
			// Time program rows live in _timeProgramUI rather than in bindings, so they must reach
			// _data before the base call serializes it; otherwise edits in the grid would be lost
			// on save.
			_timeProgramUI.GetData(out data, true );			// タイムプログラムデータ
			_data.TimeProgramUIData = data;

			// 自分より基底クラスのプロパティを持っている変数を複数所持してるオブジェクトによって制御されているとき、データバインドがうまく動作しないので後に処理を行う
			base.OnGetMethodSettings( out xmlMethoSettings );
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		///     タイムプログラム書き込み時時呼び出される</summary>
		/// <param name="timeProgramData">
		///     書き込まれたタイムプログラム</param>
		//--------------------------------------------------------------------------------
		protected override void OnUpdateTimeProgram(  List<TimeProgramData> timeProgramData) {
			double[] timeBuffer;
			double[] absData;

			// Every trace from 0 to TotalExpectedTraceNumber minus 1 is recomputed from the time
			// program that was passed in; when the count is zero, nothing is raised.
			for(int i = 0; i < _data.TotalExpectedTraceNumber; i++){
				// 全てのトレースの予測値を更新する。
				_data.GetExpectedTraceData(i, timeProgramData, out timeBuffer, out absData);
				// Each trace is raised separately with its own time and absorbance arrays.
				FireUpdateExpectedTrace(i, timeBuffer, absData);

			}
		}

		//--------------------------------------------------------------------------------
		//	イベント
		//--------------------------------------------------------------------------------

		#region [イベント]

		/// --------------------------------------------------------------------------------
		/// <summary>
		///     チェックボックスのオン・オフで操作可能項目の設定 </summary>
		/// <param name="sender">
		///     オブジェクト</param>
		/// <param name="e">
		///     イベントデータ</param>
		/// --------------------------------------------------------------------------------
		private void _ultraCheckUseOven_CheckedChanged( object sender, EventArgs e ) {
			// This applies the same enable rule as OnSetMethodSettings whenever the check value
			// changes.
			_ultraNumericOvenTemperature.Enabled = _data.UseColumnOven;
			_ultraNumericLimitTemperature.Enabled = _data.UseColumnOven;
		}

		/// --------------------------------------------------------------------------------
		/// <summary>
		///     チェックボックスのオン・オフで操作可能項目の設定 </summary>
		/// <param name="sender">
		///     オブジェクト</param>
		/// <param name="e">
		///     イベントデータ</param>
		/// --------------------------------------------------------------------------------
		private void _ultraCheckUseOven_ValidateCheckState( object sender, ValidateCheckStateEventArgs e ) {
			// チェックボックスのReadOnly設定
			if (_data.ReadOnly) {
				// ReadOnlyの場合、チェック状況は変化させない
				e.NewCheckState = _ultraCheckUseOven.CheckState;
			}
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		///     Lバルブの位置設定クリック時処理</summary>
		/// <param name="sender">
		///     オブジェクト</param>
		/// <param name="e">
		///     イベントデータ</param>
		//--------------------------------------------------------------------------------
		private void _ultraTextValvePositonL_EditorButtonClick( object sender, EditorButtonEventArgs e ) {
			// Read Onlyならば、終了
			if ( _data.ReadOnly ) {
				// For a read-only method, the click opens no popup.
				return;
			}

			//バルブの接続がない場合のキャンセル
			if (!_data.ValveInstalled) {
				// With no valve installed, there is nothing to set, so no popup opens.
				return;
			}

			//ポップアップの設定
			Control control = new ValveSettingsPopUpUI( _data.ValveType ){
				Nickname1 = _data.ColumnNickName1,
				Nickname2 = _data.ColumnNickName2,
				Nickname3 = _data.ColumnNickName3,
				Nickname4 = _data.ColumnNickName4,
				Nickname5 = _data.ColumnNickName5,
				Nickname6 = _data.ColumnNickName6,
				ValvePosition = _data.ValvesDirection
			};

			// スタイル設定
			AppStyleProcedure.SetStyle( control );

			// ポップアップコントロールコンテナ
			_ultraPopupControlContainer.PopupControl = control;
			// The popup is prefilled with the valve type, six column nicknames and the current
			// direction; its result is read back only in _ultraPopupControlContainer_Closed.
			_ultraPopupControlContainer.Show();
		}

		//---------------------------------------------------------------------
		/// <summary>
		///     ポップアップコントロールコンテナが Close したときの処理</summary>
		/// <param name="sender">
		///     イベント発行者</param>
		/// <param name="e">
		///     イベント引数</param>
		//---------------------------------------------------------------------
		private void _ultraPopupControlContainer_Closed( object sender, EventArgs e ) {
			// Only a ValveSettingsPopUpUI carries a valve position to copy back.
			ValveSettingsPopUpUI control
				= _ultraPopupControlContainer.PopupControl as ValveSettingsPopUpUI;

			// For any other popup content, nothing is copied and nothing is disposed.
			if ( control == null ) {
				return;
			}

			// 設定を UI に反映
			_data.ValvesDirection = control.ValvePosition;

			// 中の UI を破棄
			_ultraPopupControlContainer.PopupControl.Dispose();
		}

		//---------------------------------------------------------------------
		/// <summary>
		///     ポップアップコントロールコンテナが Open したときの処理</summary>
		/// <param name="sender">
		///     イベント発行者</param>
		/// <param name="e">
		///     イベント引数</param>
		//---------------------------------------------------------------------
		private void _ultraPopupControlContainer_Opened( object sender, EventArgs e ) {
			// Focus is moved into the popup only when it does not already contain focus, so
			// keyboard input reaches the valve settings at once.
			UltraPopupControlContainer container = sender as UltraPopupControlContainer;

			if (( container != null ) &&
				( container.PopupControl.ContainsFocus == false )) {
				container.PopupControl.Focus();
			}
		}

		/// --------------------------------------------------------------------------------
		/// <summary>
		///     UI に未保存の変更ができた時に発生するイベントです。 アクティブなメソッドの保存の必要性を判定する為に使用されます。 </summary>
		/// <param name="sender">
		/// 　　 object</param>
		/// <param name="e">
		///     EventArgs</param>
		/// --------------------------------------------------------------------------------
		private void _bindingSource_CurrentItemChanged( object sender, EventArgs e ) {
			// ここで明示的に Dirty にする。
			FireDirtyEvent();
		}

		//---------------------------------------------------------------------
		/// <summary>
		///     指定したトレースの予測値を更新します。</summary>
		//---------------------------------------------------------------------
		public void UpdateExpectedTraceData(int traceNumber){
			// When nothing listens for expected traces, the computation is skipped entirely.
			if (!ExistUpdateExpectedTrace() ) {
				return;
			}
			
			List<TimeProgramData> timeProgramData;
			// Unlike OnUpdateTimeProgram, this takes the time program from the current editor
			// state; if that cannot be obtained, no update is raised.
			if (!GetCurrentTimeProgramData( out timeProgramData )) {
				return;
			}

			double[] time;
			double[] absData;
			// 予測値のデータを更新する。
			_data.GetExpectedTraceData(traceNumber, timeProgramData, out time, out absData);
			// Only the requested trace number is raised, so the other traces keep their last
			// predictions.
			FireUpdateExpectedTrace(traceNumber, time, absData);
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		///     UI が最初に表示される直前に発生するイベント  </summary>
		/// <param name="sender">
		///     イベント発行者</param>
		/// <param name="e">
		///     イベント引数</param>
		/// --------------------------------------------------------------------------------
		private void MethodUI_Load( object sender, EventArgs e ) {
			// The panel is marked as loaded the first time it is about to be shown.
			_isLoaded = true;
		}

		#endregion [イベント]

	}
}
