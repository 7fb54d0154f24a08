/*
 * Backs the oven method editor. It holds the column-oven temperature, the temperature limit and
 * the valve position as bound text and indexes, validates them, and exchanges them with serialized
 * method XML. SetConfiguration parses the device configuration, loads limits for the two
 * temperature fields and builds the expected-trace list. Set then loads a method, and Get writes
 * the edited values back into that same MethodData object, so Set must run before Get. Field
 * errors and time-program errors share one error dictionary, which GetErrorIndex orders and
 * OnGetErrorText formats. OvenProperty gives read-only answers from a configuration and returns
 * empty values when none was loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// メソッドUIデータクラス
    /// </summary>
    public class MethodUIData : Calvetix.LCDriver.LC2030.IntegratedBaseData.BindingUIDataBase,
                                Calvetix.LCDriver.LC2030.IntegratedBaseData.IBindingMethodUIData
    {
        /// <summary>
        /// ConfigData
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// データクラス
        /// </summary>
        private MethodData _data;

        #region StartupSettingsUI

        /// <summary>
        /// 流路切換バルブ動作位置
        /// </summary>
        private int _valvesDirection = 0;

        #endregion
        #region TimeProgramUIData

        /// <summary>
        /// タイムプログラムのバインディングデータ
        /// </summary>
        public Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData TimeProgramUIData { get; set; }

        #endregion

        #region StartupSettingsUIBinding

        /// <summary>
        /// UseColumnOven(ボインディング用)
        /// </summary>
        private bool _useColumnOven = true;

        /// <summary>
        /// UseColumnOvenプロパティ
        /// </summary>
        public bool UseColumnOven
        {
            get
            {
                return _useColumnOven;
            }
            set
            {
                // An equal value returns here, so a redundant assignment triggers no revalidation,
                // notification or trace refresh.
                if (_useColumnOven == value)
                {
                    return;
                }

                // The flag is stored before the validations below because both of them read it to
                // decide whether to check or to clear.
                _useColumnOven = value;

                // Turning the oven off clears the temperature error. Turning it on re-checks
                // whatever text is stored, which may now fail.
                bool b1 = this.ValidateTemperature();	// ターンの下端設定するためにtemperatureに対してバリデーションを実行する。
                // Its result is not used for the trace refresh because only the temperature feeds
                // the expected trace.
                this.ValidateMaximumTemperature();

                this.NotifyPropertyChanged( "UseColumnOven" );
                // The expected trace is redrawn only when the temperature is valid; index 0 is the
                // first entry of the zero-based trace list.
                if (b1)
                {
                    this.NotifyUpdateExpectedTraceData( 0 );
                }
            }
        }

        /// <summary>
        /// 温度のバリデーション
        /// </summary>
        /// <returns>バリデーション結果(true：正常 false：異常)</returns>
        private bool ValidateTemperature()
        {
            // With the oven disabled the value is not checked. The error is removed and true is
            // returned, so leftover invalid text cannot make Validate fail.
            if ( _useColumnOven == false )
            {
                this.ClearErrorDict( "Temperature" );
                this.NotifyPropertyChanged( "Temperature" );
                return true;
            }

            // Checks the text against the key description whose limits SetConfiguration loads, and
            // writes the parsed number into _temperature through the out parameter.
            bool b1 = ValidateDoubleData( "Temperature", _temperatureText, _temperatureIdentification, out _temperature );

            if ( b1 )
            {
                // On success the text is rewritten with the DecimalPoint of the key description,
                // so the bound control shows the formatted number rather than the raw input.
                _temperatureText = GetDoubleFormat( _temperature, _temperatureIdentification.DecimalPoint );
            }

            // Raised on both success and failure so the control re-reads the text and its error
            // state from the indexer.
            this.NotifyPropertyChanged( "Temperature" );
            return b1;
        }

        /// <summary>
        /// 温度上限値のバリデーション
        /// </summary>
        /// <returns>バリデーション結果(true：正常 false：異常)</returns>
        private bool ValidateMaximumTemperature()
        {
            // Same rule as the temperature: a disabled oven clears the limit error and reports
            // success.
            if ( _useColumnOven == false )
            {
                this.ClearErrorDict( "MaximumTemperatureLimit" );
                this.NotifyPropertyChanged( "MaximumTemperatureLimit" );
                return true;
            }

            // Uses the separate limit description, so the limit can have a different range and
            // precision from the temperature.
            bool b1 = ValidateDoubleData( "MaximumTemperatureLimit", _maximumTemperatureLimitText,
                                      _maximumTemperatureLimitIdentification, out _maximumTemperatureLimit );

            if ( b1 )
            {
                // Valid input is reformatted to the limit's configured decimals.
                _maximumTemperatureLimitText = GetDoubleFormat( _maximumTemperatureLimit, _maximumTemperatureLimitIdentification.DecimalPoint );
            }

            this.NotifyPropertyChanged( "MaximumTemperatureLimit" );
            return b1;
        }

        /// <summary>
        /// Temperature(ボインディング用)
        /// </summary>
        private double? _temperature = 40;

        /// <summary>
        /// Temperatureプロパティ
        /// </summary>
        public string Temperature
        {
            get
            {
                return _temperatureText;
            }
            set
            {
                // Identical text exits early, which also means Set skips revalidation when the
                // formatted text did not change.
                if (_temperatureText == value)
                {
                    return;
                }

                // The raw text is kept even if it is invalid, so the user's input stays visible
                // next to its error message.
                _temperatureText = value;

                // Only a valid temperature refreshes the expected trace; invalid text leaves the
                // last drawn curve alone.
                if ( ValidateTemperature() )
                {
                    this.NotifyUpdateExpectedTraceData( 0 );
                }
            }
        }

        /// <summary>
        /// Temperature
        /// </summary>
        private string _temperatureText = "";

        /// <summary>
        /// Temperatureのkey情報
        /// </summary>
        private IntegratedBaseData.UIKeyDescription<double> _temperatureIdentification = new IntegratedBaseData.UIKeyDescription<double>();

        /// <summary>
        /// MaximumTemperatureLimit(ボインディング用)
        /// </summary>
        private double? _maximumTemperatureLimit = 50;

        /// <summary>
        /// MaximumTemperatureLimitプロパティ
        /// </summary>
        public string MaximumTemperatureLimit
        {
            get
            {
                return _maximumTemperatureLimitText;
            }
            set
            {
                // Identical text returns without validation or notification.
                if ( _maximumTemperatureLimitText == value )
                {
                    return;
                }

                // Invalid text is kept as typed so its error can be shown.
                _maximumTemperatureLimitText = value;

                // No trace refresh here because the limit is not an input to the expected
                // temperature curve.
                ValidateMaximumTemperature();

           }
        }

        /// <summary>
        /// MaximumTemperatureLimit
        /// </summary>
        private string _maximumTemperatureLimitText = "";

        /// <summary>
        /// MaximumTemperatureLimitのkey情報
        /// </summary>
        private IntegratedBaseData.UIKeyDescription<double> _maximumTemperatureLimitIdentification = new IntegratedBaseData.UIKeyDescription<double>();

        #endregion

        #region StartupSettingsUIValvesDirectionBinding

        /// <summary>
        /// 流路切換バルブ動作位置
        /// </summary>
        public int ValvesDirection
        {
            get
            {
                return this._valvesDirection;
            }

            set
            {
                if ( this._valvesDirection == value )
                {
                    return;
                }

                // Indexes outside 0 to 5 are ignored silently and the previous position stays,
                // matching the six positions shown as 1 to 6.
                if ( value < 0 || 5 < value )
                {
                    return;
                }

                this._valvesDirection = value;

                // Bindings read the position through ValveDirectionText, so that is the property
                // announced.
                NotifyPropertyChanged( "ValveDirectionText" );
            }
        }

        /// <summary>
        /// 流路切換バルブ動作位置　「1」～「6」
        /// </summary>
        public string ValveDirectionText
        {
            get
            {
                // Converts the zero-based index to the one-based label: index 0 shows "1" and
                // index 5 shows "6".
                return string.Format( "{0}", _valvesDirection + 1 );
            }
        }

        /// <summary>
        /// バルブ種類の取得
        /// </summary>
        public IntegratedBaseData.BindingCommonData.EnumOvenValvesType ValveType
        {
            get
            {
                // Reports None until a configuration is loaded, and also when no valve is
                // installed, whatever Valve_Type says.
                if ( this._configData == null || this._configData.Valve_Installed == false )
                {
                    return IntegratedBaseData.BindingCommonData.EnumOvenValvesType.None;
                }

                // config→集約LCのバルブ種類へ変換
                return ConvertValveTypeToUIData( this._configData.Valve_Type );
            }
        }

        /// <summary>
        /// バルブ名称の取得
        /// </summary>
        public string ValveName
        {
            get
            {
                // An empty name before configuration, unlike the None text used when a valve is
                // explicitly absent.
                if ( this._configData == null )
                {
                    return string.Empty;
                }

                if ( this._configData.Valve_Installed == false )
                {
                    return Oven.Resources.NamedValues.Valve_Type_None;
                }

                string ret = string.Empty;
                // Only the six-position valve has its own resource name; every other type falls
                // back to the None text.
                switch ( this._configData.Valve_Type )
                {
                    case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                        ret = Oven.Resources.NamedValues.Valve_Type_SixPositionValve;
                        break;
                    default:
                        ret = Oven.Resources.NamedValues.Valve_Type_None;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// バルブ実装
        /// </summary>
        public bool ValveInstalled
        {
            get
            {
                // Stays false until SetConfiguration succeeds.
                if ( this._configData == null )
                {
                    return false;
                }
                return this._configData.Valve_Installed;
            }
        }
        #endregion

        #region UIモジュールニックネーム

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン1のニックネーム</value>
        public string ColumnNickName1
        {
            // Each column nickname is empty when there is no configuration or column settings are
            // off, and otherwise comes straight from the configuration.
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || !_configData.UseColumnSettings)
                {
                    return ""; // 2012/05/15 追加 タブが表示できない対応
                }
                return _configData.Column1_Nickname;
            }
        }

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン2のニックネーム</value>
        public string ColumnNickName2
        {
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || _configData.UseColumnSettings == false)
                {
                    return ""; // 2012/05/15 追加 タブが表示できない対応
                }
                return _configData.Column2_Nickname;
            }
        }

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン3のニックネーム</value>
        public string ColumnNickName3
        {
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || !_configData.UseColumnSettings)
                {
                    return ""; // 2012/05/15 追加 タブが表示できない対応
                }
                return _configData.Column3_Nickname;
            }
        }

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン4のニックネーム</value>
        public string ColumnNickName4
        {
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || !_configData.UseColumnSettings)
                {
                    return ""; // 2012/05/15 追加 タブが表示できない対応
                }
                return _configData.Column4_Nickname;
            }
        }

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン5のニックネーム</value>
        public string ColumnNickName5
        {
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || !_configData.UseColumnSettings)
                {
                    return ""; // 2012/05/15 追加 タブが表示できない対応
                }
                return _configData.Column5_Nickname;
            }
        }

        /// <summary>
        /// UIモジュールニックネーム
        /// </summary>
        /// <value>昇温カラムオーブン6のニックネーム</value>
        public string ColumnNickName6
        {
            get
            {
                // コンフィグ情報がなかったらからで返す
                if (_configData == null || !_configData.UseColumnSettings)
                {
                    return ""; // 2012/08/23 追加 タブが表示できない対応
                }
                return _configData.Column6_Nickname;
            }
        }
        #endregion

        #region IDataErrorInfoメンバ

        /// <summary>
        /// データ エラーに関する情報を取得します。
        /// </summary>
        /// <returns>
        /// データ エラーに関する情報。
        /// </returns>
        public string Error
        {
            get
            {
                // The object-level error is always empty; errors are reported per field through
                // the indexer below.
                return "";
            }
        }

        /// <summary>
        /// 指定されたプロパティの情報を取得します。
        /// </summary>
        /// <param name="columnName">オブジェクトのプロパティの名前。</param>
        /// <returns>
        /// 指定したオブジェクトのプロパティまたは既定のプロパティのエラー情報。
        /// </returns>
        public string this[string columnName]
        {
            get
            {
                // Returns the stored message for the key. A null result tells IDataErrorInfo that
                // the field has no error.
                if ( this._errorDict.ContainsKey( columnName ) )
                {
                    return this._errorDict[ columnName ];
                }

                return null;
            }
        }
        #endregion

        #region IMethodUIData の実装

        /// <summary>
        /// コンフィギュレーション情報の設定
        /// </summary>
        /// <param name="configXml">コンフィグ情報XML文字列</param>
        public void SetConfiguration( string configXml )
        {
            object configData;
            // A failed parse leaves _configData and the rest of the state unchanged.
            bool bRet = XmlUtil.TryParse( configXml, ConfigData.Serializer, out configData );
            var data = configData as ConfigData;

            // Invalid XML, or XML that is not a ConfigData, returns before anything is assigned,
            // so the previous configuration and limits stay in force.
            if ( !bRet || data == null )
            {
                return;
            }
            this._configData = data;

            // The flag and raw XML are stored alongside the parsed object for the base class,
            // whose GetConfiguration supplies the XML that Get writes into the method.
            this._setConfiguartion = true;
            this._configXml = configXml;

            // A property manager is built for this model, port and valve so its descriptions carry
            // the limits that fit this hardware.
            var manager = new MethodPropertyManager();
            manager.Model = this._configData.Model;
            manager.ModulePort = this._configData.ModulePort;
            manager.Valve_Installed = this._configData.Valve_Installed;
            manager.Valve_Model = this._configData.Valve_Type;

            manager.LoadPropertyDescription();
            // 温度周りの設定修正
            IntegratedBaseData.BindingUIDataBase.GetLimit( manager.GetDescription( "Temperature" ), ref this._temperatureIdentification );

            // Limits are copied by ref into the key descriptions that the validation methods use.
            // Text already entered is not revalidated here.
            IntegratedBaseData.BindingUIDataBase.GetLimit( manager.GetDescription( "MaximumTemperatureLimit" ), ref this._maximumTemperatureLimitIdentification );

            // モデルから表示するビューを変更
            this.NotifyPropertyChanged( "ValveName" );
            // The valve name and position text depend on the configuration, so bound controls must
            // re-read them.
            this.NotifyPropertyChanged( "ValveDirectionText" );

            // Rebuilds the trace list from the new configuration; GetExpectedTraceData fails until
            // this has run.
            this.CreateTraceInfo();
        }

        /// <summary>
        /// エラー情報の追加
        /// </summary>
        /// <param name="sender">エラー発生元</param>
        /// <param name="id">ID</param>
        /// <param name="message">エラーメッセージ</param>
        public void AddErrorInforamtion( object sender, int id, string message )
        {
            // Only errors raised by the time program editor are recorded; any other sender is
            // ignored.
            if ( sender is Calvetix.LCDriver.LCBaseUI.TimeProgramUI )
            {
                // The key is the section prefix followed by the id, for example id 3 gives
                // "__ID__TimeProgram_3", which GetErrorIndex and OnGetErrorText recognise.
                string key = CreateTimeProgramErrorKey( id );
                if ( this._errorDict.Keys.Contains(key) )
                {
                    // For a known key, an empty message means the error is resolved, so the entry
                    // is removed instead of storing an empty string.
                    if ( string.IsNullOrEmpty( message ) )
                    {
                        this._errorDict.Remove( key );
                    }
                    else
                    {
                        this._errorDict[ key ] = message;
                    }
                    // Raised after either removal or replacement so the displayed error text
                    // updates.
                    this.NotifyPropertyChanged( "ErrorText" );
                }
                else
                {
                    // For an unknown key an empty message is a no-op, so clearing an error that
                    // was never set raises no notification.
                    if ( !string.IsNullOrEmpty( message ) )
                    {
                        this._errorDict[ key ] = message;
                        this.NotifyPropertyChanged( "ErrorText" );
                    }
                }
            }
        }

        /// <summary>
        /// エラーメッセージに表示する為のタイムプログラム区間名称
        /// </summary>
        public string TimeProgramSectionName { get; set; }

        /// <summary>
        /// タブに表示するモジュールの名称
        /// </summary>
        /// <value>タブに表示する名称</value>
        public string TabLabel
        {
            get
            {
                if ( this._configData == null )
                {
                    return "";
                }

                return this._configData.ModelName;
            }
        }

        /// <summary>
        /// タイムプログラムの設定が更新されたことを伝える
        /// </summary>
        public void SetTimeProgramDirty()
        {
            // Lets the time program editor mark the whole method as edited.
            this.SetDirty();
        }

        /// <summary>
        /// タイムプログラムのリソース情報の取得
        /// </summary>
        /// <param name="timeProgramResources">タイムプログラムのリソース情報</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleID">モジュール種類</param>
        /// <param name="port">モジュールのポート番号</param>
        /// <returns>
        /// リソース情報を返却できたかどうか
        /// </returns>
        public bool CreateTimeProgramResource( out MethodUIResources timeProgramResources,
                                               out string moduleName,
                                               out int moduleID,
                                               out int port )
        {
            // The outputs are assigned first, so callers get a name, module type and port even
            // when false is returned.
            timeProgramResources = new MethodUIResources();
            moduleName = Properties.Resources.TabLabel;
            moduleID = ResourcePropertyConst.MODULE_TYPE_OVEN;
            port = ResourcePropertyConst.MODULE_PORT_A;
            
            KeyValueCollection col = new KeyValueCollection();
            col.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;

            // Without a configuration nothing can be offered and the half-built collection is
            // dropped.
            if ( this._configData == null )
            {
                return false;
            }

            // Standard temperature command: default 40 within 4 to 85.
            var ovenTempData = new KeyValueInt_Identification_Default_Limit( ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_TEMP,
                                                           InitOvenTemp,
                                                           Properties.Resources.TimeProgram_OvenTemp,
                                                           InitOvenTemp, MinOvenTemp, MaxOvenTemp );

            // Same command id and default, but with the Plus model's upper limit of 90; only one
            // of the two entries is used.
            var ovenTempDataPlus = new KeyValueInt_Identification_Default_Limit( ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_TEMP,
                                                           InitOvenTemp,
                                                           Properties.Resources.TimeProgram_OvenTemp,
                                                           InitOvenTemp, MinOvenTemp, MaxOvenTemp_Plus);

            // Valve switching command: default position 1, allowed values 1 to 6, the method-side
            // numbering that ConvertValveDirectionToUIData shifts to 0 to 5.
            var ovenRVData = new KeyValueInt_Identification_Default_PossibleValue(
                                ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_CTO_RVL,
                                                       InitValves,
                                                       Properties.Resources.TimeProgram_CTO_RV,
                                                       InitValves, PossibleValves );

            var offData = new KeyValueInt_Identification( ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_OFF,
                                                       0,
                                                       Properties.Resources.TimeProgram_OvenOff);

            // Exactly one temperature entry is added, chosen by model.
            if ( DeviceType.IsPlusModel( this._configData.Model ) )
            {
                col.Add(ovenTempDataPlus);
            }
            else
            {
                col.Add(ovenTempData);
            }

            // The valve command is offered only when AddRVCommand allows it.
            if (this.AddRVCommand() )
            {
                col.Add(ovenRVData);
            }

            // The oven-off command is always added last, after temperature and the optional valve
            // entry.
            col.Add(offData);

            timeProgramResources.AddKeyValue(col);

            return true;
        }

        /// <summary>
        /// タイムプログラムにバルブ切替指示コマンドが追加可能かどうか
        /// </summary>
        private bool AddRVCommand()
        {
            // Reads _configData without a null check, so it relies on callers having confirmed a
            // configuration, as CreateTimeProgramResource does.
            if ( DeviceType.IsMTModel( this._configData.Model) )
            {
                return false;    // MTオーブンの場合は、必ず非装備
            }

            if (!this._configData.Valve_Installed )
            {
                return false;   // 流路切替バルブ非装備なら false
            }

            return true;
        }

        /// <summary>
        /// エラー情報のKey値の取得
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>エラーKey</returns>
        private string CreateTimeProgramErrorKey( int id )
        {
            return ( TimeProgramSection + id  );
        }

        /// <summary>
        /// 編集部品に設定データを投入
        /// </summary>
        /// <param name="settingsXml">設定データのXML文字列</param>
        public void Set( string settingsXml)
        {
            this.ClearErrorDict(null);
            object setData;
            var bRet = XmlUtil.TryParse( settingsXml, MethodData.Serializer, out setData );
            // _data is replaced before the success check, so the previous method object is no
            // longer referenced even when this load returns early.
            this._data = setData as MethodData;
            if ( !bRet || setData == null )
            {
                return;
            }

            // Runs before the fields below because their validation limits and the valve
            // conversion read configuration state.
            base.SetConfiguration( this._data.ConfigurationXml, this );

            // Assigning through the property runs its validation and notifications, so the enable
            // state is in place before the temperatures are checked.
            this.UseColumnOven = this._data.UseTemperatureControl;
            this._temperature = this._data.Temperature;
            // The number is formatted with no decimals, for example 40.6 gives "41". The property
            // then validates that text and overwrites _temperature with the parsed value.
            this.Temperature = string.Format( "{0:f0}", this._data.Temperature );
            this._maximumTemperatureLimit = this._data.MaximumTemperatureLimit;
            // Same pattern for the limit: the direct assignment is kept only if the formatted text
            // equals the current text and the setter returns early.
            this.MaximumTemperatureLimit = string.Format( "{0:f0}", this._data.MaximumTemperatureLimit );

            // A stored position is shifted to the zero-based index; an index outside 0 to 5 is
            // ignored by the setter.
            this.ValvesDirection = this.ConvertValveDirectionToUIData( this._data.ValvePositionValue );

            // A fresh binding object per load means the editor never shows a time program left
            // from a previous method.
            this.TimeProgramUIData = new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData();
            this.TimeProgramUIData.TimeProgram = this._data.TimeProgram ;

            // An empty property name asks bound controls to refresh every property.
            this.NotifyPropertyChanged(string.Empty);

            // Loading is not an edit, so the dirty flag set by the assignments above is cleared.
            ClearDirty();
        }

        /// <summary>
        /// 編集部品から設定データを取得
        /// </summary>
        /// <param name="settingsXml">設定データの保存先</param>
        public void Get(out string settingsXml )
        {
            // Writes into the MethodData loaded by Set, so any fields this editor does not handle
            // keep their loaded values.
            this._data.UseTemperatureControl = this._useColumnOven;

            // A null number, left when validation produced no value, keeps the method's earlier
            // temperature instead of writing a blank.
            if ( this._temperature != null )
            {
                this._data.Temperature = this._temperature.Value;
            }

            if ( this._maximumTemperatureLimit != null )
            {
                this._data.MaximumTemperatureLimit = this._maximumTemperatureLimit.Value;
            }

            // Without a valve the stored position is left as loaded, because there is nothing to
            // convert it to.
            if (this._configData.Valve_Installed == true)
            {
                this._data.ValvePositionValue = this.ConvertValveDirectionToMethodData( this._valvesDirection );
            }

            this._data.TimeProgram = this.TimeProgramUIData.TimeProgram;
            // The current configuration XML is embedded so the method can restore it on the next
            // Set.
            this._data.ConfigurationXml = GetConfiguration();

            settingsXml = XmlUtil.GetSerializedString( MethodData.Serializer, this._data );

            // Saving counts as a clean state, so IsDirty is false until the next edit.
            ClearDirty();
        }

        /// <summary>
        /// バルブ方向の変換(集約LC → LC2030/40/50)
        /// </summary>
        /// <param name="valvesDirection">集約LCのバルブ方向</param>
        /// <returns>MEのバルブ方向</returns>
        private int ConvertValveDirectionToUIData( int valvesDirection )
        {
            // With no configuration or no valve the value passes through unchanged.
            if ( this._configData == null || this._configData.Valve_Installed == false )
            {
                return valvesDirection;
            }

            int ret = valvesDirection;
            switch ( this._configData.Valve_Type )
            {
                case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                    // The six-position valve stores 1 to 6 in the method and 0 to 5 in the UI, so
                    // stored 3 becomes index 2.
                    ret -= 1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// バルブ方向の変換(LC2030/40/50 → 集約LC)
        /// </summary>
        /// <param name="valvesDirection">MEのバルブ方向</param>
        /// <returns>集約LCのバルブ方向</returns>
        private int ConvertValveDirectionToMethodData( int valvesDirection )
        {
            // Inverse of ConvertValveDirectionToUIData, so a load and save round trip keeps the
            // value.
            if ( this._configData == null || this._configData.Valve_Installed == false )
            {
                return valvesDirection;
            }

            int ret = valvesDirection;
            switch ( this._configData.Valve_Type )
            {
                case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                    // Index 2 becomes stored position 3.
                    ret += 1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 設定値のValidation
        /// </summary>
        public bool Validate()
        {
            return base.ValidateError();
        }

        /// <summary>
        /// 画面上の設定値からUI情報が変わっているかどうか
        /// </summary>
        public bool IsDirty()
        {
            return base.Dirty;
        }

        /// <summary>
        /// 読み取り専用モードかどうかを設定する
        /// </summary>
        /// <param name="isReadOnly">読み取り専用モードフラグ true:読み取り専用モード、false:読み取り専用モードでない</param>
        public void SetReadonlyMode( bool isReadOnly )
        {
            base.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// HelpIDの取得
        /// </summary>
        /// <returns>HelpIDの文字列</returns>
        public string GetHelpID()
        {
            return IntegratedBaseUI.HelpProcedure.GetHelpID( IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID.UC_Method_Oven );
        }

        /// <summary>
        /// モデルの取得
        /// </summary>
        /// <returns>モデル</returns>
        public EnumIntegratedLCModel GetModel()
        {
            // Reads _configData without a null check, so it needs a successful SetConfiguration
            // first.
            return this._configData.Model;
        }

        /// <summary>
        /// バルブ種類の変換(LC2030/40/50 → 集約LC)
        /// </summary>
        /// <param name="configValveType">LC2030/40/50のバルブ種類</param>
        /// <returns>集約LCのバルブ種類</returns>
        private static IntegratedBaseData.BindingCommonData.EnumOvenValvesType ConvertValveTypeToUIData( ConfigData.EnumOvenValvePositionType configValveType )
        {
            IntegratedBaseData.BindingCommonData.EnumOvenValvesType ret = IntegratedBaseData.BindingCommonData.EnumOvenValvesType.None;

            // Any configuration type without a case maps to None through the initial value.
            switch ( configValveType )
            {
                case ConfigData.EnumOvenValvePositionType.None:
                    ret = IntegratedBaseData.BindingCommonData.EnumOvenValvesType.None;
                    break;
                case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                    ret = IntegratedBaseData.BindingCommonData.EnumOvenValvesType.position_6;
                    break;
            }

            return ret;
        }

        #endregion

        #region Methods

        /// <summary>
        /// エラー情報を取得する
        /// </summary>
        /// <returns>表示用のエラー文字列</returns>
        protected override string OnGetErrorText()
        {
            // Takes a single error from the dictionary; an empty value means there is nothing to
            // show.
            KeyValuePair<string, string> error = this.GetFirstError();

            if ( string.IsNullOrEmpty( error.Value ) )
            {
                return "";
            }

            var retErrorText = "";
            // General field errors are shown as stored.
            if ( GeneralSection.Contains( error.Key ) )
            {
                retErrorText = error.Value;
            }
            // Time program errors get the section name prepended so the user can tell which
            // section failed. Keys in neither group give an empty text.
            if ( error.Key.Contains( TimeProgramSection ) )
            {
                retErrorText = base.AddSectionName( error.Value, this.TimeProgramSectionName );
            }
            return retErrorText;
        }

        /// <summary>
        /// エラーのプロパティが並ぶ順番を取得
        /// </summary>
        /// <param name="key">Keyになりうるプロパティ</param>
        /// <returns>
        /// プロパティの優先順位
        /// </returns>
        protected override int GetErrorIndex( string key )
        {
            var ret = 0;

            // General keys sort first in list order: Temperature 0, MaximumTemperatureLimit 1,
            // ValveDirectionText 2.
            if ( GeneralSection.Contains( key ) )
            {
                return GeneralSection.FindIndex( m => m == key );
            }
            // The offset of 3 places every time program error after all three general fields.
            ret += GeneralSection.Count;

            if ( key.Contains( TimeProgramSection ) )
            {
                // The number parsed from the key is added to the offset; int.MaxValue is passed to
                // GetIndexNumber as its fallback.
                return IntegratedBaseData.BindingUIDataBase.GetIndexNumber( key, TimeProgramSection, int.MaxValue ) + ret;
            }

            // Keys of unknown shape sort last.
            return int.MaxValue;
        }

        #endregion

        #region トレース波形生成

        /// <summary>
        /// 擬似波形生成に必要な情報
        /// </summary>
        private void CreateTraceInfo()
        {
            var info = new ConfigTraceInfo();

            info.Config = this._configData;
            // The helper is told about the new configuration before it is asked for the trace
            // count.
            info.NotifyConfigChange();

            int numTraces = info.NumExpectedTraces;

            _traceInfoList = new List<IUCExpectedTraceInfo>();

            for ( int i = 0; i < numTraces; i++ )
            {
                try
                {
                    // The helper numbers traces from 1 while the list is zero-based. A trace that
                    // throws ArgumentException is skipped, so later entries move down one index.
                    _traceInfoList.Add( info.GetExpectedTraceInfo( i + 1 ) );
                }
                catch ( ArgumentException ) { }
            }
        }

        /// <summary>
        /// 波形情報を取得します。
        /// </summary>
        /// <param name="traceNumber">波形番号（ 0オリジン）。</param>
        /// <param name="timeProgramData">タイムプログラムデータ</param>
        /// <param name="time">時間情報の格納先</param>
        /// <param name="data">データ情報の格納先</param>
        /// <returns>
        /// 波形情報の取得結果。
        /// true：取得成功、false：取得失敗。
        /// </returns>
        public bool GetExpectedTraceData( int traceNumber,
            List<TimeProgramData> timeProgramData,
            out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // Also covers a call made before SetConfiguration, when the list is still null.
            if ( _traceInfoList == null ||
                 _traceInfoList.Count == 0 ||
                 _traceInfoList.Count <= traceNumber )
            {
                return false;
            }

            // Only helper-based entries carry the data TraceDataCreator needs; other entries give
            // false.
            var traceInfo = _traceInfoList[ traceNumber ] as ExpectedTraceInfoHelper;

            if ( traceInfo == null )
            {
                return false;
            }

            // Only the oven temperature trace can be predicted from this editor's values.
            if (traceInfo.TraceType != DataFactory.EnumExpectedTraceType.OvenTemperature)
            {
                return false;
            }

            // A temperature without a parsed value cannot be drawn, so no trace is produced.
            if (this._temperature == null )
            {
                return false;
            }

            var param = new TraceDataCreator.ExpectedTraceParameter();
            param.Temperature = this._temperature.Value;
            // Uses the time program passed in by the caller rather than the one held in
            // TimeProgramUIData, so unsaved edits can be previewed.
            param.TimeProgram = timeProgramData;

            try
            {
                // Any exception becomes a false result; time and data may hold partial output, so
                // callers should check the result first.
                TraceDataCreator.CreateExpectedTraceData(this._configData, param, traceInfo, out time, out data);
            }
            catch
            {
                return false;
            }

            return true;

        }

        #endregion

        #region 定数

        /// <summary>
        /// 一般設定のエラーKey
        /// </summary>
        private static readonly List<string> GeneralSection = new List<string>( new string[] { "Temperature", "MaximumTemperatureLimit", "ValveDirectionText" } );

        /// <summary>
        /// タイムプログラムのエラーKeyの接頭辞
        /// </summary>
        private static readonly string TimeProgramSection = "__ID__TimeProgram_";

        /// <summary>
        /// オーブン温度の初期値
        /// </summary>
        private static readonly int InitOvenTemp = 40;

        /// <summary>
        /// オーブン温度の最小値
        /// </summary>
        private static readonly int MinOvenTemp = 4;

        /// <summary>
        /// オーブン温度の最大値
        /// </summary>
        private static readonly int MaxOvenTemp = 85;

        /// <summary>
        /// オーブン温度の最大値(Plusモデル)
        /// </summary>
        private static readonly int MaxOvenTemp_Plus = 90;

        /// <summary>
        /// バルブ位置の初期値
        /// </summary>
        private static readonly int InitValves = 1;

        /// <summary>
        /// バルブ位置の設定可能値
        /// </summary>
        private static readonly int[] PossibleValves = new int[] { 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// イベントの設定可能値
        /// </summary>
        private static readonly int[] PossibleValuesEvent = new int[] { 0, 1, 2, 3, 4, 12, 13, 14, 23, 24, 34, 123, 124, 134, 234, 1234 };

        /// <summary>
        /// 電源の設定可能値
        /// </summary>
        private static readonly int[] PossibleValuesPower = new int[] { 0, 1 };

        /// <summary>
        /// ポンプパージの設定可能値
        /// </summary>
        private static readonly int[] PossibleValuesPumpPurge = new int[] { 0, 1, 2, 3, 4 };

        #endregion
    }

    /// <summary>
    /// Argumentで渡された情報からProperty情報を作成するクラス
    /// </summary>
    public class OvenProperty
    {
        /// <summary>
        /// ConfigData
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configXML">コンフィグ情報XML文字列</param>
        public OvenProperty( string configXML )
        {
            // With no XML every getter below returns an empty string or false.
            if ( string.IsNullOrEmpty( configXML ) )
            {
                this._configData = null;
                return;
            }

            var sReader = new System.IO.StringReader( configXML );
            var serializer = ConfigData.Serializer;
            try
            {
                // A deserialization failure is swallowed, leaving _configData null with the same
                // empty results.
                this._configData = (ConfigData)serializer.Deserialize( sReader );
            }
            catch
            {
                // XMLコンバート失敗でも例外はじかない
            }
            finally
            {
                // The reader is closed whether or not deserialization succeeded.
                sReader.Close();
            }
        }

        /// <summary>
        /// デバイスの情報からオーブンプロパティを作成するコンストラクタ
        /// </summary>
        /// <param name="config">コンフィグ情報</param>
        public OvenProperty( ConfigData config )
        {
            this._configData = config;
        }
        /// <summary>
        /// モデル名の取得
        /// </summary>
        /// <returns>モデル</returns>
        public string GetReportID()
        {
            if ( this._configData == null )
            {
                return string.Empty;
            }
            // The configuration's Type is returned as its enum text.
            return this._configData.Type.ToString();		   // LCオーブンか、MTオーブンかを区別する。
        }

        /// <summary>
        /// モデル名の取得
        /// </summary>
        /// <returns>モデル</returns>
        public string GetModuleType()
        {
            if ( this._configData == null )
            {
                return string.Empty;
            }
            // Returns the fixed module label once a configuration exists.
            return Oven.Properties.Resources.TabLabel;
        }

        /// <summary>
        /// モデル名の取得
        /// </summary>
        /// <returns>モデル</returns>
        public string GetModelName()
        {
            if ( this._configData == null )
            {
                return string.Empty;
            }
            return this._configData.ModelName;
        }

        /// <summary>
        /// バルブモデル名の取得
        /// </summary>
        /// <returns>モデル名</returns>
        public string GetValveModelName()
        {
            if ( this._configData == null )
            {
                return string.Empty;
            }

            // The resource name is built from the enum name, for example SixPositionValve looks up
            // "Valve_Type_SixPositionValve", the same entry ValveName uses. A type with no such
            // resource gives null from ResourceManager.GetString.
            var valveName = Oven.Resources.NamedValues.ResourceManager.GetString(
                "Valve_Type_" + this._configData.Valve_Type.ToString());

            return valveName;
        }


        /// <summary>
        /// MTモデルかどうかを示す
        /// </summary>
        public bool IsMTS
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }

                // False without a configuration; otherwise the model decides.
                return DeviceType.IsMTModel(this._configData.Model);
            }
        }
    }
}
