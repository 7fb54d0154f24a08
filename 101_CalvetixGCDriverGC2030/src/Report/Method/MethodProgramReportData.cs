/*
 * Turns the steps of an instrument program into report rows and then into one TableData for a text
 * report. A caller builds the object with an id and display name, may set a pressure conversion
 * factory, fills it through one of the Set…ProgramData methods, and then calls CreateTableData.
 * The fill methods share the row list, the column-name list and the three column ids, which the
 * per-element builders read while they create each cell. Each fill method returns false when its
 * data is not worth reporting, for example when it yields no rows. Rows are only appended, so each
 * fill adds to the rows already held.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Linq.Expressions;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Config;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
	/// <summary>
	/// Satisfies IIDMetaData so it can sit among other metadata items. Only GetID and
	/// GetDisplayName return real data; the remaining interface members return fixed values.
	/// </summary>
	public class MethodProgramReportData : IIDMetaData
	{
		private string _id;
		private string _displayName;
		/// <summary>
		/// Each fill method appends here, and CreateTableData copies these rows in order. The list
		/// is never cleared, so a second fill adds to the first.
		/// </summary>
		private List<RowData> _rowDataList = new List<RowData>();
		/// <summary>
		/// Replaced by every row builder, so the headers come from the last element processed. The
		/// switching and time fills never set it, so for those it keeps whatever was set before,
		/// which is an empty list by default.
		/// </summary>
		private List<string> _columnNameList = new List<string>();
        /// <summary>
        /// Default to empty. SetProgramData sets these ids from the entry metadata, and
        /// CreateSplitRatioRowData sets the rate and value ids from each element; the builders
        /// stamp them onto the matching cells.
        /// </summary>
        private string _rateId = string.Empty;
        private string _valueId = string.Empty;
        private string _holdTimeId = string.Empty;
        /// <summary>
        /// Optional. When it is null, pressure cells use the element's own decimal places and unit
        /// string.
        /// </summary>
        private ConvertedPressureDataFactory _convertPressureDataFactory;
        /// <summary>
        /// When not null, replaces the flow element's display name as the header and label of the
        /// flow column; no other row type reads it.
        /// </summary>
        private string _valueName;

		public MethodProgramReportData( string id, string displayName )
		{
			_id = id;
			_displayName = displayName;
		}
		public MethodProgramReportData( string id, string displayName, string valueName )
		{
			_id = id;
			_displayName = displayName;
			_valueName = valueName;
		}

		/// <summary>
		/// Rows are built as soon as a fill method runs, so this must be called before the fill for
		/// pressure rows to use the converter.
		/// </summary>
		public void SetConvertPressureFactory( ConvertedPressureDataFactory _factory )
		{
			_convertPressureDataFactory = _factory;
		}

		/// <summary>
		/// r’â®ƒR[ƒh‚Ìì¬
		/// </summary>
		/// <return>³í‚‚È‚ç true </return>
		/// <param name="arg">—^‚¦‚ç‚ê‚éƒR[ƒh</param>
		public bool SetProgramData<T>( CollectionData<T> arg )
			where T : class, IParameterPGMDefaultElement
		{
			bool _status = true;
			int i = 0;
			T _element;

            // The ids are read before the loop because each builder writes them into its cells,
            // and Is1stElementHoldTimeZero looks up the hold time by _holdTimeId.
            _rateId = arg.EntryMetaData.GetRateID();
            _valueId = arg.EntryMetaData.GetValueID();
            _holdTimeId = arg.EntryMetaData.GetHoldTimeID();

			// Walks the elements by index and stops at the first null, so a gap ends the walk.
			while ( ( _element = arg.GetElement( i ) ) != null )
			{
				CreateRowData((IParameterPGMDefaultElement)_element, i);
				
				i++;
			}

			//ƒf[ƒ^‚ª‚È‚©‚Á‚½Run Time‚È‚Ç‚Íf“]‚µ‚È‚¢
			if ( _rowDataList.Count == 0 )
				return false;
			//ƒf[ƒ^‚ª1b‚µ‚©–³‚¢‚Æ‚«‚Í‚»‚Ì’l‚ªŠ”ŽžŠÔ‚ª‚O•b‚Ìƒf[ƒ^‚È‚ç”²‚¯‚é
			if ( _rowDataList.Count == 1 && !Is1stElementHoldTimeZero<T>( arg.GetElement( 0 ) ) )
				return false;

			return _status;
		}

		/// <summary>
		/// Same steps as the CollectionData overload, for a GCProgramData source.
		/// </summary>
		public bool SetProgramData<T>( GCProgramData<T> arg ) where T : class, IParameterPGMDefaultElement
		{
			bool _status = true;
			int i = 0;
			T _element;

            _rateId = arg.EntryMetaData.GetRateID();
            _valueId = arg.EntryMetaData.GetValueID();
            _holdTimeId = arg.EntryMetaData.GetHoldTimeID();

			while ( ( _element = arg.GetElement( i ) ) != null )
			{
				CreateRowData((IParameterPGMDefaultElement)_element, i);
				
				i++;
			}

			//ƒf[ƒ^‚ª‚È‚©‚Á‚½Run Time‚È‚Ç‚Íf“]‚µ‚È‚¢
			if ( _rowDataList.Count == 0 )
				return false;
			//ƒf[ƒ^‚ª1b‚µ‚©–³‚¢‚Æ‚«‚Í‚»‚Ì’l‚ªŠ”ŽžŠÔ‚ª‚O•b‚Ìƒf[ƒ^‚È‚ç”²‚¯‚é
			if ( _rowDataList.Count == 1 && !Is1stElementHoldTimeZero<T>( arg.GetElement( 0 ) ) )
				return false;

			return _status;
		}

		/// <summary>
		/// The ids here come from each element in CreateSplitRatioRowData, not from entry metadata.
		/// </summary>
		public bool SetSplitRatioProgramData<T>( CollectionData<T> arg ) where T : SplitRatioProgramElement
		{
			bool _status = true;
			int i = 0;

			while ( true )
			{
				T _element = arg.GetElement( i );
				if ( _element == null )
					break;

				CreateSplitRatioRowData( _element, i );
				i++;
			}

			if ( _rowDataList.Count == 0 )
				return false;

			// A single step whose Time is exactly 0.0 gives false; a single step at any other time
			// is kept.
			if ( _rowDataList.Count == 1 )
			{
				SplitRatioProgramElement _element = (SplitRatioProgramElement)arg.GetElement( 0 );

				if ( _element != null )
				{
					if ( _element.Time.GetDoubleValue() == 0.0 )
					{
						return false;
					}
				}
			}

			return _status;
		}

		/// <summary>
		/// Unlike the other fills, a single row is enough here; only an empty program gives false.
		/// </summary>
		public bool SetTimeProgramData<T>( CollectionData<T> arg ) where T : TimeProgramElement
		{
			bool _status = true;
			int i = 0;

			while ( true )
			{
				T _element = arg.GetElement( i );
				if ( _element == null )
					break;

				CreateTimeProgramRowData( _element, i );
				i++;
			}

			if ( _rowDataList.Count <= 0 )
			{
				_status = false;
			}

			return _status;
		}

		/// <summary>
		/// Each element is the end of one segment. Starts run from 0.0 and then from the previous
		/// end, and the detector alternates between first and second. With ends 2.0 and 5.0 the
		/// rows are (0.0–2.0, first), (2.0–5.0, second) and (5.0–empty end, first).
		/// </summary>
		public bool SetSwitchingProgramData<T>( CollectionData<T> arg ) where T : DoubleData
		{
			bool _status = true;
			int i = 0;
			double _preValue = 0.0;
			bool _pre2nd = false;

			int _ndigits = 0;
			string _unitString = string.Empty;

			while ( true )
			{
				DoubleData _doubleData = (DoubleData)arg.GetElement( i );

				// •\Ž¦—p‚É 1c‚Ì˜_—®¬•ªŒ­‚Æ’PˆÊ•¶Žš—ñ‚ðŽæ“¾‚·‚é 
				if ( _doubleData != null)
				{
					// Taken from the latest non-null element, so the trailing open row reuses the
					// last element's digits and unit.
					_ndigits = _doubleData.GetDecimalPlaces();					// 1c‚Ì¬”‚Ì‚¯‚½
					_unitString = _doubleData.GetUnitString();					// 1c‚Ì’PˆÊ•¶Žš—ñ
				}

				// One row is added per loop pass, including the pass that finds null.
				RowData _rowData = new RowData( i );

				// -----™ Starttime ---------- 
                _rowData.Add( new ParameterData( arg.GetID() + "start", MethodReportResources.AFTSwPrg_ColName_Start, _preValue.ToString("F" + _ndigits.ToString()), _unitString ) );

				// -----™ Endtime ---------- 
                string _endValue = ( _doubleData == null ) ? string.Empty : _doubleData.GetDoubleValue().ToString("F" + _ndigits.ToString());
                _rowData.Add( new ParameterData( arg.GetID() + "end", MethodReportResources.AFTSwPrg_ColName_End, _endValue, _unitString ) );

				// -----™ Detector‚P‚©‚Q ---------- 
                string _det = ( _pre2nd ) ? MethodReportResources.AFTSwPrg_DetName_2nd : MethodReportResources.AFTSwPrg_DetName_1st;
                _rowData.Add( new ParameterData(arg.GetID() + "det", MethodReportResources.AFTSwPrg_ColName_Det,  _det, string.Empty ) );

				_rowDataList.Add( _rowData );

				// Breaking after the add keeps the open-ended trailing row that starts at the last
				// end value.
				if ( _doubleData == null )
					break;

				_preValue = _doubleData.GetDoubleValue();
				_pre2nd = !_pre2nd;
				i++;
			}

			// The trailing row is always added, so a count of one or less means there were no
			// elements.
			if ( _rowDataList.Count <= 1 )
			{
				_status = false;
			}

			return _status;
		}

		public bool IsAvailable()
		{
			return true;
		}

		/// <summary>
		/// The header format uses the given indent while the table definition and the rows use a
		/// sub-indent of it. The columns come from _columnNameList as the last fill left it.
		/// </summary>
		public TableData CreateTableData( TextReportIndent indent, int order )
		{
			TableData ret = new TableData( _id, _displayName );
			_rowDataList.ForEach( n => { ret.Add( n ); } );

			TableDefinitionFactory _factory = new TableDefinitionFactory();
			TableDefinition _tableDefinition = _factory.Create( ret, indent.CreateSub(), _columnNameList, null, null );

			TableHeaderFormat _headerFormat = new TableHeaderFormat( indent, _tableDefinition );
			ret.SetFormat( _headerFormat );
			TableRowFormat _rowFormat = new TableRowFormat( indent.CreateSub(), _tableDefinition );
			ret.SetRowFormat( _rowFormat );
			ret.SetOrder( order );

			return ret;
		}

		/// <summary>
		/// The first matching type test wins, so a type that matches more than one branch takes the
		/// earlier one. An element of none of these types still adds an empty row, and that row
		/// counts in the callers' Count checks.
		/// </summary>
		private void CreateRowData( IParameterPGMDefaultElement data, int index )
		{
			RowData _rowData = new RowData( index );
			List<ParameterData> _parameterDataList = null;
			// -----™ Temp ---------- 
			if ( data is TempProgramElement )
			{
				_parameterDataList = SetTempProgramElement( data, index );
			}

			// -----™ Flow ---------- 
			else if ( data is FlowProgramElement ) 
			{
				_parameterDataList = SetFlowProgramElement( data, index );
			}

			// -----™ Press ---------- 
			else if ( data is PressProgramElement )
			{
                _parameterDataList = SetPressProgramElement( data, index );
			}

			// -----™ Linear Velocity ---------- 
			else if ( data is LinearVelocityProgramElement )
			{
				_parameterDataList = SetLinerVelocityProgramElement( data, index );
			}

			// -----™ Oven Temp ---------- 
			else if (data is OvenTempProgramElement) {
				_parameterDataList = SetOvenProgramElement(data, index);
			}

			if ( _parameterDataList != null )
				_parameterDataList.ForEach( n => { _rowData.Add( n ); } );
			_rowDataList.Add( _rowData );
		}

		/// <summary>
		/// Builds four cells: time, device name, event name and value; the device and event cells
		/// share the command id, told apart by the "Event" suffix.
		/// </summary>
		private void CreateTimeProgramRowData( TimeProgramElement data, int index )
		{
			RowData _rowData = new RowData( index );
			// -----™ Time ---------- 
            _rowData.Add( new ParameterData( data.Time.GetID(), MethodReportResources.TimePrg_Time, data.Time.GetDoubleValue().ToString("F" + data.Time.GetDecimalPlaces().ToString()), data.Time.GetUnitString() ) );

			// -----™ Device ---------- 
            _rowData.Add( new ParameterData( data.Command.GetID(), MethodReportResources.TimePrg_Device, data.Command.GetTimeProgramDeviceName(), null ) );

			// -----™ Event ---------- 
            _rowData.Add( new ParameterData( data.Command.GetID() + "Event", MethodReportResources.TimePrg_Event, data.Command.GetCommandName(), null ) );

			// -----™ Value ---------- 
            IIDMetaData _iIIDMetaData = data.Arg.GetMetaData( new List<IValueAbstruct>() { data.Command.GetValue() } );

            // The decimal places come from the metadata that Arg returns for the command's value.
            // If that metadata is neither DoubleData nor DoubleDataPossible, the format stays
            // empty and the value uses default number formatting.
            string _formatString = string.Empty;
            if ( _iIIDMetaData is DoubleData )
            {
                DoubleData _doubleData = _iIIDMetaData as DoubleData;
                _formatString = string.Format( "F{0}", _doubleData.GetDecimalPlaces());
            }
            else if ( _iIIDMetaData is DoubleDataPossible )
            {
                DoubleDataPossible _doubleDataPossible = _iIIDMetaData as DoubleDataPossible;
                _formatString = string.Format( "F{0}", _doubleDataPossible.GetDecimalPlaces());
            }

            // Value‚Ì’PˆÊ‚ÍRun Time‚Ìî•ñ‚©‚ç‹ï‘Ì“I“ª•Díž‚Ý‚ª•K—v”‚É‚È‚é‚½‚ßA‰Â”\‚È‚ç ‚Ä
            // Œ‡—¿‚Æ w Œ‡—¿ŽíŽž  •Ž®‚ÉÝ’èD 
            ParameterData _parameterData = new ParameterData(((DoubleData)data.Arg).GetID(), MethodReportResources.TimePrg_Value, ((DoubleData)data.Arg).GetDoubleValue().ToString(_formatString), null );
            // Arg must be a DoubleData, since its id and value are read through a direct cast.
            _rowData.Add( _parameterData );

			_rowDataList.Add( _rowData );
		}

		/// <summary>
		/// Writes the element's ids into the shared rate and value ids on every call, so after the
		/// fill they hold the last element's ids.
		/// </summary>
		private void CreateSplitRatioRowData( SplitRatioProgramElement data, int index )
		{
			RowData _rowData = new RowData( index );

			// -----™ Time ---------- 
            _rateId = data.Time.GetID();
            _rowData.Add( new ParameterData( _rateId, data.Time.GetDisplayName(), data.Time.GetDoubleValue().ToString( "F" + data.Time.GetDecimalPlaces().ToString() ), data.Time.GetUnitString() ) );

			// -----™ Rate ---------- 
            _valueId = data.Rate.GetID();
            _rowData.Add( new ParameterData( _valueId, data.Rate.GetDisplayName(), data.Rate.GetDoubleValue().ToString( "F" + data.Rate.GetDecimalPlaces().ToString() ), data.Rate.GetUnitString() ) );

            // Two columns, time then rate, overwritten on every element.
            _columnNameList = new List<string>() { data.Time.GetDisplayName(), data.Rate.GetDisplayName() };

			_rowDataList.Add( _rowData );
		}

		/// <summary>
		/// Returns the rate, temperature and hold cells. The first step's rate is shown as dashes.
		/// At index 0 with rate 10 the cell is "-----"; at index 1 with rate 10 and one decimal
		/// place it is "10.0".
		/// </summary>
		private List<ParameterData> SetTempProgramElement( IParameterPGMDefaultElement data, int index )
		{
			List<ParameterData> ret = new List<ParameterData>();

			TempProgramElement _tempProgramElement = data as TempProgramElement;

			// -----™ Rate ---------- 
			ret.Add( new ParameterData( _rateId, _tempProgramElement.Rate.GetDisplayName(), ( index == 0 ) ? "-----" : _tempProgramElement.Rate.GetDoubleValue().ToString( "F" + _tempProgramElement.Rate.GetDecimalPlaces().ToString() ), _tempProgramElement.Rate.GetUnitString() ) );

			// -----™ Temp ---------- 
			ret.Add( new ParameterData( _valueId, _tempProgramElement.Temp.GetDisplayName(), _tempProgramElement.Temp.GetDoubleValue().ToString( "F" + _tempProgramElement.Temp.GetDecimalPlaces().ToString() ), _tempProgramElement.Temp.GetUnitString() ) );

			// -----™ Hold ---------- 
            ret.Add( new ParameterData( _holdTimeId, _tempProgramElement.HoldTime.GetDisplayName(), _tempProgramElement.HoldTime.GetDoubleValue().ToString( "F" + _tempProgramElement.HoldTime.GetDecimalPlaces().ToString() ), _tempProgramElement.HoldTime.GetUnitString() ) );

			// Overwritten on every element, so the last element's display names become the
			// headers.
			_columnNameList = new List<string>() { _tempProgramElement.Rate.GetDisplayName(), _tempProgramElement.Temp.GetDisplayName(), _tempProgramElement.HoldTime.GetDisplayName() };

			return ret;
		}

		/// <summary>
		/// Same layout as the temperature builder, for oven elements.
		/// </summary>
		private List<ParameterData> SetOvenProgramElement(IParameterPGMDefaultElement data, int index) {
			List<ParameterData> ret = new List<ParameterData>();

			OvenTempProgramElement _ovenProgramElement = data as OvenTempProgramElement;

			// -----™ Rate ---------- 
			ret.Add(new ParameterData(_rateId, _ovenProgramElement.Rate.GetDisplayName(), (index == 0) ? "-----" : _ovenProgramElement.Rate.GetDoubleValue().ToString("F" + _ovenProgramElement.Rate.GetDecimalPlaces().ToString()), _ovenProgramElement.Rate.GetUnitString()));

			// -----™ Temp ---------- 
			ret.Add(new ParameterData(_valueId, _ovenProgramElement.Temp.GetDisplayName(), _ovenProgramElement.Temp.GetDoubleValue().ToString("F" + _ovenProgramElement.Temp.GetDecimalPlaces().ToString()), _ovenProgramElement.Temp.GetUnitString()));

			// -----™ Hold ---------- 
			ret.Add(new ParameterData(_holdTimeId, _ovenProgramElement.HoldTime.GetDisplayName(), _ovenProgramElement.HoldTime.GetDoubleValue().ToString("F" + _ovenProgramElement.HoldTime.GetDecimalPlaces().ToString()), _ovenProgramElement.HoldTime.GetUnitString()));

			_columnNameList = new List<string>() { _ovenProgramElement.Rate.GetDisplayName(), _ovenProgramElement.Temp.GetDisplayName(), _ovenProgramElement.HoldTime.GetDisplayName() };

			return ret;
		}

		/// <summary>
		/// The flow cell's label and header use _valueName when set; otherwise they use the flow
		/// element's own display name.
		/// </summary>
		private List<ParameterData> SetFlowProgramElement( IParameterPGMDefaultElement data, int index )
		{
			List<ParameterData> ret = new List<ParameterData>();

			FlowProgramElement _flow = data as FlowProgramElement;

			// -----™ Rate ---------- 
            ret.Add( new ParameterData( _rateId, _flow.Rate.GetDisplayName(), ( index == 0 ) ? "-----" : _flow.Rate.GetDoubleValue().ToString( "F" + _flow.Rate.GetDecimalPlaces().ToString() ), _flow.Rate.GetUnitString() ) );

			// -----™ Flow ---------- 
            string _valueName = ( this._valueName == null ) ? _flow.Flow.GetDisplayName() : this._valueName;
            ret.Add( new ParameterData( _valueId, _valueName, _flow.Flow.GetDoubleValue().ToString( "F" + _flow.Flow.GetDecimalPlaces().ToString() ), _flow.Flow.GetUnitString() ) );

			// -----™ Hold ---------- 
            ret.Add( new ParameterData( _holdTimeId, _flow.HoldTime.GetDisplayName(), _flow.HoldTime.GetDoubleValue().ToString( "F" + _flow.HoldTime.GetDecimalPlaces().ToString() ), _flow.HoldTime.GetUnitString() ) );

            _columnNameList = new List<string>() { _flow.Rate.GetDisplayName(), _valueName, _flow.HoldTime.GetDisplayName() };

			return ret;
		}

		/// <summary>
		/// The null guard returns no cells, but CreateRowData still adds an empty row for this
		/// index.
		/// </summary>
		private List<ParameterData> SetPressProgramElement( IParameterPGMDefaultElement data, int index )
		{
			List<ParameterData> ret = new List<ParameterData>();

			PressProgramElement _press = data as PressProgramElement;
			if ( _press == null )
                return new List<ParameterData>();

            // The factory, when present, supplies the unit and value text for rate and pressure.
            // The first step's rate stays dashes whether or not a factory is set, and the hold
            // time is never converted.
            string _rateUnitString = ( _convertPressureDataFactory != null ) ? _convertPressureDataFactory.GetDisplayUnit( _press.Rate ) : _press.Rate.GetUnitString();
            string _rateValueString = ( index == 0 ) ? "-----" : ( _convertPressureDataFactory != null ) ? _convertPressureDataFactory.GetDisplayValue( _press.Rate ) : _press.Rate.GetDoubleValue().ToString( "F" + _press.Rate.GetDecimalPlaces().ToString() );

			// -----™ Rate ---------- 
            ret.Add( new ParameterData( _rateId, _press.Rate.GetDisplayName(), _rateValueString, _rateUnitString ) );

            string _valueUnitString = ( _convertPressureDataFactory != null ) ? _convertPressureDataFactory.GetDisplayUnit( _press.Press ) : _press.Press.GetUnitString();
            string _valueValueString = ( _convertPressureDataFactory != null ) ? _convertPressureDataFactory.GetDisplayValue( _press.Press ) : _press.Press.GetDoubleValue().ToString( "F" + _press.Press.GetDecimalPlaces().ToString() );

			// -----™ Press ---------- 
            ret.Add( new ParameterData( _valueId, _press.Press.GetDisplayName(), _valueValueString, _valueUnitString ) );

			// -----™ Hold ---------- 
            ret.Add( new ParameterData( _holdTimeId, _press.HoldTime.GetDisplayName(), _press.HoldTime.GetDoubleValue().ToString( "F" + _press.HoldTime.GetDecimalPlaces().ToString() ), _press.HoldTime.GetUnitString() ) );

            _columnNameList = new List<string>() { _press.Rate.GetDisplayName(), _press.Press.GetDisplayName(), _press.HoldTime.GetDisplayName() };

			return ret;
		}

		/// <summary>
		/// Same three-column layout as the temperature builder, with linear velocity as the value
		/// column.
		/// </summary>
		private List<ParameterData> SetLinerVelocityProgramElement( IParameterPGMDefaultElement data, int index )
		{
			List<ParameterData> ret = new List<ParameterData>();

			LinearVelocityProgramElement _linerVelocity = data as LinearVelocityProgramElement;

			// -----™ Rate ---------- 
			ret.Add( new ParameterData( _rateId, _linerVelocity.Rate.GetDisplayName(), ( index == 0 ) ? "-----" : _linerVelocity.Rate.GetDoubleValue().ToString( "F" + _linerVelocity.Rate.GetDecimalPlaces().ToString() ), _linerVelocity.Rate.GetUnitString() ) );

			// -----™ Linear Velocity ---------- 
			ret.Add( new ParameterData( _valueId, _linerVelocity.Velocity.GetDisplayName(), _linerVelocity.Velocity.GetDoubleValue().ToString( "F" + _linerVelocity.Velocity.GetDecimalPlaces().ToString() ), _linerVelocity.Velocity.GetUnitString() ) );

			// -----™ Hold ---------- 
			ret.Add( new ParameterData( _holdTimeId, _linerVelocity.HoldTime.GetDisplayName(), _linerVelocity.HoldTime.GetDoubleValue().ToString( "F" + _linerVelocity.HoldTime.GetDecimalPlaces().ToString() ), _linerVelocity.HoldTime.GetUnitString() ) );

			_columnNameList = new List<string>() { _linerVelocity.Rate.GetDisplayName(), _linerVelocity.Velocity.GetDisplayName(), _linerVelocity.HoldTime.GetDisplayName() };

			return ret;
		}

		#region IIDData
		/// <summary>
		/// ‚h‚cƒf[ƒ^‚ðŽæ“¾‚·‚é
		/// </summary>
		/// <returns>‚h‚cƒf[ƒ^</returns>
		public string GetID()
		{
			return _id;
		}

		/// <summary>
		/// •\Ž¦—pƒf[ƒ^‚ðŽæ“¾‚·‚é
		/// </summary>
		/// <returns>•\Ž¦—pƒf[ƒ^</returns>
		public string GetDisplayName()
		{
			return _displayName;
		}
		#endregion

		/// <summary>
		/// Returns false when the element is null or its hold time is exactly 0.0. It returns true
		/// otherwise, including when the value is not a struct or has no member under _holdTimeId.
		/// </summary>
		private bool Is1stElementHoldTimeZero<T>( IParameterPGMDefaultElement arg ) where T : class, IParameterPGMDefaultElement
		{
			if ( arg == null )
				return false;

			// The element must implement IIDData, since it is cast directly.
			IValueStruct _valueStruct = ((IIDData)arg).GetValue() as IValueStruct;
			if ( _valueStruct != null )
			{
				// Looks up the hold time by the id that SetProgramData read from the entry
				// metadata, so this call must come after that assignment.
				IValueDouble _valueDouble = _valueStruct.GetMember( _holdTimeId ) as IValueDouble;
				if ( _valueDouble != null )
				{
					if ( _valueDouble.GetValue() == 0.0 )
						return false;	//ŽžŠÔ Ž”‚O‚È‚ç’ÊÏ‚µ‚È‚¢
				}
			}
			return true;
		}

		#region Unwanted Interfaces
		/// <summary>
		/// Interface members answered with fixed values: no default, not read-only, no validation
		/// result and no range text.
		/// </summary>
		public IValueAbstruct GetDefault()
		{
			return null;
		}

		public bool IsReadonly()
		{
			return false;
		}

		public IValidationResult Validate( IValueAbstruct value )
		{
			return null;
		}

		public IValidationResult Validate()
		{
			return null;
		}

		public string GetRangeInformation()
		{
			return string.Empty;
		}
		#endregion
	}
}
