/*
 * Validates time program commands and the values entered for them against limits that come from
 * key-value objects, and supplies default values and option lists from those objects.
 * ValidateValue drives the checks: it lets empty commands through, resolves the command to a key
 * value through ValidateCommand and GetCommandKeyValue, asks CommandIsAllowZero whether zero may
 * skip the range check, and then hands off to the int or double checker. Each range checker reads
 * its bounds through a GetLimitValue overload, and a failed check yields a formatted range
 * message. UpdateCommandCollection loads the command list from Resource into CommandCollection,
 * which the derived classes share.
 */
using System;

using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// TimeProgramのコマンドに関する情報クラスです。数値のMin,Maxの検証、デフォルト値などの処理を行います。
    /// </summary>
    public class TimeProgramCommandInformationBase
    {
        #region プロパティ

        /// <summary>
        /// CommandCollection
        /// </summary>
        public IUCKeyValueCollection CommandCollection
        {
            // Cached command list, filled only by UpdateCommandCollection; it stays null until a
            // resource lookup succeeds.
            get;
            set;
        }

        /// <summary>
        /// ModuleType
        /// </summary>
        public TimeProgramConstant.EnumModule ModuleType
        {
            // UpdateCommandCollection compares the ToString name of this value against a fixed
            // list to decide whether to reload the cache on every call.
            get;
            set;
        }
        
        /// <summary>
        /// The constructor stores its moduleName argument here.
        /// </summary>
        public string ModelName
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor sets this to an empty string.
        /// </summary>
        public string ModuleName
        {
            get;
            set;
        }

        /// <summary>
        /// Resource
        /// </summary>
        public IUCResources Resource
        {
            // This is null when the constructor's resource argument does not implement
            // IUCResources, and UpdateCommandCollection calls it without a null check.
            get;
            set;
        }

        /// <summary>
        /// WavelengthMode
        /// </summary>
        public int WavelengthMode
        {
            get;
            set;
        }

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="resource">リソースのインスタンス</param>
        public TimeProgramCommandInformationBase(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
        {
            // moduleName goes into ModelName, while ModuleName is reset to empty.
            this.ModuleType = moduleType;
            this.ModelName = moduleName;
            this.ModuleName = string.Empty;
            
            // The as-cast gives null instead of throwing when the object has the wrong type.
            this.Resource = resource as IUCResources;

            this.WavelengthMode = 0;
        }

        #endregion

        #region 入力値検証

        /// <summary>
        /// コマンドの検証を行います。
        /// </summary>
        /// <param name="command">コマンド情報オブジェクト</param>
        /// <param name="message">表示用メッセージ</param>
        /// <returns>コマンドが有効な場合はtrue</returns>
        public virtual bool ValidateCommand(object command, out string message)
        {
            IUCKeyValue commandValue = null;
            // The resolved key value is discarded; callers of this overload only need the verdict
            // and the message.
            return this.ValidateCommand(command, out message, out commandValue);
        }

        /// <summary>
        /// ユーザーのコマンド入力値を検証し内部的に使用できるKeyValueObjectを返すオーバーロードメソッド。
        /// </summary>
        /// <param name="command">コマンド情報オブジェクト</param>
        /// <param name="message">表示用メッセージ</param>
        /// <param name="commandValue">コマンド情報オブジェクト。実装なし。</param>
        /// <returns>コマンドが有効な場合はtrue</returns>
        protected virtual bool ValidateCommand(object command, out string message, out IUCKeyValue commandValue)
        {
            message = string.Empty;
            commandValue = null;

            bool ret = true;
            // A null command counts as valid, with an empty message and a null commandValue.
            if (command == null)
            {
                return true;
            }

            // The base GetCommandKeyValue always returns null, so in this class every non-null
            // command fails here unless a derived class overrides the lookup.
            commandValue = this.GetCommandKeyValue(command);
            
            if (commandValue == null)
            {
                ret = false;
                message = this.CreateInvalidCommandMessage();
            }
            else
            {
                ret = true;
                message = string.Empty;
            }

            return ret;
        }

        /// <summary>
        /// コマンドに対応するキーバリューオブジェクトを取得する。
        /// </summary>
        /// <param name="command">コマンド情報オブジェクト</param>
        /// <returns>キーバリューオブジェクト</returns>
        protected virtual IUCKeyValue GetCommandKeyValue(object command)
        {
            // Derived classes override this to map a command object to its key value; the base has
            // no mapping.
            IUCKeyValue commandValue = null;
            
            return commandValue;
        }

        /// <summary>
        /// オプションパラメタが0を許容するかを調べる。
        /// </summary>
        /// <param name="command">コマンド情報オブジェクト</param>
        /// <returns>0を許容するならtrue</returns>
        protected virtual bool CommandIsAllowZero(object command)
        {
            // In the base class zero never bypasses the range check; overrides opt in per command.
            bool isAllowZero = false;
            return isAllowZero;
        }

        /// <summary>
        /// ユーザーの入力値を検証する。
        /// </summary>
        /// <param name="command">コマンド情報オブジェクト</param>
        /// <param name="value">入力値</param>
        /// <param name="message">表示用メッセージ</param>
        /// <returns>入力値が有効な場合はtrue</returns>
        public virtual bool ValidateValue(object command, object value, out string message)
        {
            // The message is set first because every return path below needs the out parameter
            // assigned.
            message = "";

            // A missing command, given as null or DBNull, makes any value acceptable, and the
            // value is not inspected.
            if (command == null || command is System.DBNull)
            {
                return true;
            }

            // An empty command string is treated the same as a missing command.
            if (command is string && string.IsNullOrEmpty(command as string))
            {
                return true;
            }

            IUCKeyValue commandValue = null;
            // On failure the message already holds the invalid-command text from ValidateCommand,
            // so it is returned unchanged.
            if (this.ValidateCommand(command, out message, out commandValue) == false)
            {
                return false;
            }

            bool isAllowZero = false;
            isAllowZero = this.CommandIsAllowZero(command);

            // The same command object drives both the key-value lookup and the zero permission, so
            // overrides of both methods must agree on its type.
            return this.ValidateObject(commandValue, value, isAllowZero, out message);
        }

        /// <summary>
        /// 入力値検証を実行する。｛コマンド入力値とキーバリューオブジェクトとの整合性をチェックします｝
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <param name="valueObject">コマンド引数としての入力値</param>
        /// <param name="message">表示用メッセージ</param>
        /// <param name="isAllowZero">入力値と0 の整合性チェック要否 </param>
        /// <returns>入力値が有効な場合はtrue</returns>
        protected virtual bool ValidateObject(IUCKeyValue keyValue, object valueObject, bool isAllowZero, out string message)
        {
            message = string.Empty;

            bool ret = true;
            // A key value that is neither int nor double, for example a string key value or null,
            // passes with an empty message.
            if (keyValue is IUCKeyValueInt)
            {
                IUCKeyValueInt intValue = (IUCKeyValueInt)keyValue;

                ret = this.ValidateIntValue(intValue, valueObject, isAllowZero, out message);
            }
            else if (keyValue is IUCKeyValueDouble)
            {
                IUCKeyValueDouble doubleValue = (IUCKeyValueDouble)keyValue;

                ret = this.ValidateDoubleValue(doubleValue, valueObject, isAllowZero, out message);
            }

            return ret;
        }

        #region 独自拡張（検証処理）

        /// <summary>
        /// Returns true when the key value has no int limits, or when the value parses and is zero
        /// with zero allowed, or lies in [min, max]; otherwise it returns false with a range
        /// message.
        /// </summary>
        protected bool ValidateIntValue(IUCKeyValueInt keyValue, object valueObject, bool isAllowZero, out string message)
        {
            bool ret = false;
            int minValue = 0;
            int maxValue = 0;
            int intValue = 0;

            message = "";

            //有効な最小値、最大値を取得できたら……
            bool isLimit = false;
            // isLimit is reused below: it first means "limits exist" and later also means "value
            // parsed".
            isLimit = this.GetLimitValue(keyValue, out minValue, out maxValue);
            
            if (isLimit)
            {
                // A value that is neither int nor string, such as a long, a double or null, leaves
                // intValue at 0, so 0 is what gets range-checked.
                if (valueObject is int)
                {
                    intValue = (int)valueObject;
                }
                else if (valueObject is string)
                {
                    // An unparsable string, such as "abc", fails validation when limits exist.
                    if (int.TryParse(valueObject.ToString(), out intValue) == false)
                    {
                        isLimit = false;
                    }
                }                

                // Example with limits 1..100: "0" with zero allowed gives true because the bounds
                // are skipped; "0" without it gives false; "100" gives true, since both bounds are
                // inclusive.
                if (isLimit)
                {
                    //有効な入力値の……
                    if (isAllowZero && intValue == 0)
                    {
                        //パラメタが0を許容するならば
                        //OR 2013.1.15 Bug Fix isAllowZero && intValue == 0 の条件を追加
                        //OK パラメータが0を許容する場合は範囲チェックを行わずに true とする
                        ret = true;
                        message = string.Empty;
                    }
                    else if (minValue <= intValue && intValue <= maxValue)
                    {
                        //{intValue ∈ Z} where {min <= intValue <= max}の入力値ならば
                        ret = true;
                        message = string.Empty;
                    }
                    else
                    {
                        //範囲外ならば
                        ret = false;
                    }
                }
                else
                { 
                    ret = false;
                }
            }
            else
            {
                // Without limit information every value passes, including unparsable strings.
                ret = true;
            }

            //int.MinValue   32 ビット符号付き整数の最小値  -2,147,483,648
            //int.MaxValue   32 ビット符号付き整数の最大値  2,147,483,647

            if (ret == false)
            {
                // When zero is allowed the message format tells the user that zero is also
                // acceptable.
                if (isAllowZero)
                {
                    // Math.Pow(10, 0) is 1.0, passed as the step argument so both message formats
                    // take the same three arguments as in the double check; with limits 1..100 the
                    // arguments are 1, 100 and 1.
                    message = string.Format(Resources.MessageStrings.ErrorMessage_InvalidRange_AllowZero, minValue, maxValue, Math.Pow(10, 0));
                }
                else
                {
                    message = string.Format(Resources.MessageStrings.ErrorMessage_InvalidRange, minValue, maxValue, Math.Pow(10, 0));
                }
            }
            else
            {
                message = "";
            }

            return ret;
        }

        /// <summary>
        /// Works like ValidateIntValue, but uses double parsing and tolerance-based comparisons,
        /// and passes the key value's increment to the message.
        /// </summary>
        protected bool ValidateDoubleValue(IUCKeyValueDouble keyValue, object valueObject, bool isAllowZero, out string message)
        {
            bool ret = false;
            double minValue = 0.0;
            double maxValue = 0.0;
            double steps = 0.0;
            double doubleValue = 0.0;

            message = "";

            //有効な最小値、最大値を取得できたら……
            bool isLimit = false;
            // steps is filled even when no limits exist, but it is only used for the failure
            // message.
            isLimit = this.GetLimitValue(keyValue, out minValue, out maxValue, out steps);

            if (isLimit)
            {
                // As in the int check, a value of another type, such as a boxed int, is left at
                // 0.0 and checked as 0.
                if (valueObject is double)
                {
                    doubleValue = (double)valueObject;
                }
                else if (valueObject is string)
                {
                    if (double.TryParse(valueObject.ToString(), out doubleValue) == false)
                    {
                        isLimit = false;
                    }
                }

                // Zero and the bounds are compared with LC_Constant.DoubleEpsilon as tolerance: a
                // value below min by less than that tolerance, or above max by less than it, still
                // passes.
                if (isLimit)
                {
                    //有効な入力値の……
                    if (isAllowZero && Math.Abs(doubleValue - 0.0) < LC_Constant.DoubleEpsilon)
                    {
                        //パラメタが0を許容するならば
                        //OK 2013.1.15 Bug Fix isAllowZero && intValue == 0 の条件を追加
                        //OK パラメータが0を許容する場合は範囲チェックを行わずに true とする
                        ret = true;
                    }
                    else if ((minValue - doubleValue) < LC_Constant.DoubleEpsilon && (doubleValue - maxValue) < LC_Constant.DoubleEpsilon)
                    {
                        //{doubleValue ∈ R} where {min <= doubleValue <= max}の入力値ならば
                        ret = true;
                    }
                    else
                    {
                        //範囲外ならば
                        ret = false;
                    }
                }
                else
                { 
                    // Reached only when the string did not parse; limits existed, so the message
                    // shows the real bounds.
                    ret = false;
                }
            }
            else
            {
                // Without limits any value passes, as in the int check.
                ret = true;
            }
            
            if (ret == false)
            {
                if (isAllowZero)
                {
                    // steps is the key value's Increment when the formatting interface is present,
                    // otherwise 0.0001.
                    message = string.Format(Resources.MessageStrings.ErrorMessage_InvalidRange_AllowZero, minValue, maxValue, steps);
                }
                else
                {
                    message = string.Format(Resources.MessageStrings.ErrorMessage_InvalidRange, minValue, maxValue, steps);
                }
            }
            else
            {
                message = "";
            }


            return ret;
        }

        /// <summary>
        /// コマンドキーバリューから設定可能な範囲の最小値を取得する。
        /// </summary>
        /// <param name="keyValue">設定コマンドのキーバリューオブジェクト</param>
        /// <param name="min">整数情報の最小値</param>
        /// <param name="max">整数情報の最大値</param>
        /// <returns>コマンドの値の制限取得に成功したらtrue</returns>
        protected bool GetLimitValue(IUCKeyValue keyValue, out int min, out int max)
        {
            // This returns false when the key value does not implement the int limit interface,
            // including when it is null.
            bool ret = false;

            // The full int range is the fallback, so the out values are defined even when no
            // limits exist.
            min = int.MinValue;
            max = int.MaxValue;

            // The as-cast gives null for a null keyValue, so no exception is thrown here.
            var limitCommand = keyValue as IUCKeyIdentificationLimitInt;
            if (limitCommand != null)
            {
                min = limitCommand.MinValue;
                max = limitCommand.MaxValue;

                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }
        
        /// <summary>
        /// コマンドキーバリューから設定可能な範囲の最小値、最大値、ステップ数を取得する。
        /// </summary>
        /// <param name="keyValue">設定コマンドのキーバリューオブジェクト</param>
        /// <param name="min">数値情報の最小値</param>
        /// <param name="max">数値情報の最大値</param>
        /// <param name="steps">数値情報のステップ数情報値(20121115 追加）</param>
        /// <returns>コマンドの値の制限取得に成功したらtrue</returns>
        protected bool GetLimitValue(IUCKeyValue keyValue, out double min, out double max, out double steps)
        {
            // The double limits and the step are looked up independently; the return value reports
            // only whether limits were found.
            bool ret = false;

            min = double.MinValue;
            max = double.MaxValue;
            // 0.0001 is the step reported when the key value has no formatting information.
            steps = 0.0001;

            IUCKeyIdentificationLimitDouble limitCommand = keyValue as IUCKeyIdentificationLimitDouble;
            if (limitCommand != null)
            {
                min = limitCommand.MinValue;
                max = limitCommand.MaxValue;

                ret = true;
            }
            else
            {
                ret = false;
            }

            //続いてステップ数を取得する（存在しなければ既定値を使用する）
            IUCKeyIdentificationFormattingDouble steppedCommand = keyValue as IUCKeyIdentificationFormattingDouble;
            // The increment is taken even when no limit interface was found.
            if (steppedCommand != null)
            {
                steps = steppedCommand.Increment;
            }

            return ret;
        }

        /// <summary>
        /// コマンドキーバリューからコマンドの表示文字列を取得する。
        /// </summary>
        /// <param name="keyValue">コマンドのキーバリューオブジェクト</param>
        /// <returns>コマンドの文字列</returns>
        protected string GetCommandText(IUCKeyValue keyValue)
        {
            // This returns an empty string, not null, when the key value carries no
            // identification.
            string name = string.Empty;
            IUCKeyIdentification iucKeyIdentification = keyValue as IUCKeyIdentification;
            if (iucKeyIdentification != null)
            {
                name = iucKeyIdentification.Name;
            }

            return name;
        }

        #endregion
        
        #endregion
        
        #region 独自拡張

        /// <summary>
        /// 各派生クラスで、CommandCollectionの更新はこちらのメソッドを呼び出す。
        /// </summary>
        protected void UpdateCommandCollection()
        {
            // For these module types the cached collection is dropped on every call and reloaded
            // from the resource. All other module types load it once and keep it until it is set
            // back to null. EnumModule of this family holds none of them, so they go by name.
            if (this.ModuleType.ToString() == "FluidMixer"   ||
                this.ModuleType.ToString() == "SetableOven"  ||
                this.ModuleType.ToString() == "RInterface"   ||
                this.ModuleType.ToString() == "LightScatter" ||
                this.ModuleType.ToString() == "RArm"         ||
                this.ModuleType.ToString() == "LowPress"      || //2014.06.09
                this.ModuleType.ToString() == "Generic"       || //20140619 Nexera
                this.ModuleType.ToString() == "OvenAccessory" || //2020.11.10 NX-UX追加
                this.ModuleType.ToString() == "SLC" )            //2020.11.17 NX-UX追加
            {
                this.CommandCollection = null;
            }

            // Whether the cache was just cleared or was never filled, the load is attempted again;
            // a failed lookup leaves it null, so the next call tries once more.
            if (this.CommandCollection == null)
            {
                IUCKeyValue commandValue;
                // Resource must be non-null here, otherwise this call throws.
                IUCResourceResult resourceResult = this.Resource.GetResourceProperty(ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND, out commandValue);

                // Any result other than OK leaves the existing collection value, which is null at
                // this point.
                if (resourceResult.ResourceResult == EResourceResult.OK)
                {
                    // A successful lookup that returns something other than a collection is
                    // ignored in the same way.
                    IUCKeyValueCollection commandCollection = commandValue as IUCKeyValueCollection;

                    if (commandCollection != null)
                    {
                        this.CommandCollection = commandCollection;
                    }
                }
            }
        }

        /// <summary>
        /// キーバリューオブジェクトから値可能な整数値を取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>値可能な整数値</returns>
        protected int[] GetPossiblesValueInt(IUCKeyValue keyValue)
        {
            int[] possiblesValueInt = null;
            
            // This returns null when the key value offers no list of allowed int values, so
            // callers must tell "no list" apart from an empty array.
            var intKeyValue = keyValue as IUCKeyIdentificationPossibleValuesInt;
            if (intKeyValue != null)
            {
                possiblesValueInt = intKeyValue.PossibleValues;
            }

            return possiblesValueInt;
        }

        /// <summary>
        /// キーバリューオブジェクトから値可能な文字列を取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>値可能な文字列</returns>
        protected IUCKeyIdentificationPossibleValuesNamedString[] GetPossiblesValueString(IUCKeyValue keyValue)
        {
            // As with the int variant, a key value without a named-string list gives null.
            IUCKeyIdentificationPossibleValuesNamedString[] possiblesValueNamedString = null;

            IUCKeyIdentificationPossibleValuesString namedStringKeyValue = keyValue as IUCKeyIdentificationPossibleValuesString;
            if (namedStringKeyValue != null)
            {
                possiblesValueNamedString = namedStringKeyValue.PossibleValues;
            }

            return possiblesValueNamedString;
        }

        /// <summary>
        /// キーバリューオブジェクトからデフォルトの値（整数）を取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>デフォルトの値（整数）</returns>
        protected object GetDefaultValueInt(IUCKeyValue keyValue)
        {
            object valueObject = null;

            // The int default is boxed; the result is null when no default exists or the default
            // is not an int key value.
            IUCKeyValue defaultKeyValue = this.GetDefaultValue(keyValue);
            if (defaultKeyValue != null)
            {
                IUCKeyValueInt intKeyValue = defaultKeyValue as IUCKeyValueInt;
                if (intKeyValue != null)
                {
                    valueObject = intKeyValue.Value;
                }
            }

            return valueObject;
        }

        /// <summary>
        /// キーバリューオブジェクトからデフォルトの値（実数）を取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>デフォルトの値（実数）</returns>
        protected object GetDefaultValueDouble(IUCKeyValue keyValue)
        {
            object valueObject = null;

            // The double default is boxed the same way, and any other type of default gives null.
            IUCKeyValue defaultKeyValue = this.GetDefaultValue(keyValue);
            if (defaultKeyValue != null)
            {
                IUCKeyValueDouble doubleKeyValue = defaultKeyValue as IUCKeyValueDouble;
                if (doubleKeyValue != null)
                {
                    valueObject = doubleKeyValue.Value;
                }
            }

            return valueObject;
        }
        
        /// <summary>
        /// キーバリューオブジェクトからデフォルトの値（文字列）を取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>デフォルトの値（文字列）</returns>
        protected object GetDefaultValueString(IUCKeyValue keyValue)
        {
            object valueObject = null;

            // The string default is returned as is, and a non-string default gives null.
            IUCKeyValue defaultKeyValue = this.GetDefaultValue(keyValue);
            if (defaultKeyValue != null)
            {
                IUCKeyValueString stringKeyValue = defaultKeyValue as IUCKeyValueString;
                if (stringKeyValue != null)
                {
                    valueObject = stringKeyValue.Value;
                }
            }

            return valueObject;
        }

        /// <summary>
        /// キーバリューオブジェクトからデフォルトのキーバリューオブジェクトを取得する。
        /// </summary>
        /// <param name="keyValue">キーバリューオブジェクト</param>
        /// <returns>デフォルトのキーバリューオブジェクト</returns>
        protected IUCKeyValue GetDefaultValue(IUCKeyValue keyValue)
        {
            IUCKeyValue defaultKeyValue = null;

            // The default object comes from CreateDefaultValue, called once for each request.
            IUCKeyIdentificationDefault defaultKeyIdentification = keyValue as IUCKeyIdentificationDefault;
            if (defaultKeyIdentification != null)
            {
                defaultKeyValue = defaultKeyIdentification.CreateDefaultValue();
            }

            return defaultKeyValue;
        }

        /// <summary>
        /// TimaProgram編集画面での行追加時に、その行に入れるべきCommandValueNameを生成する。モジュールタイプがSLCの時専用。
        /// </summary>
        /// <returns></returns>
        public virtual Object CreateCommandValueListItem()
        {
            // The base class offers no list item; the SLC-specific classes supply one by
            // overriding.
            return null;
        }

        /// <summary>
        /// TimeProgram登録時用に、受け取ったcommandObject（CommandValueName）から、次にCommandValueに入れるべきInitialValueを生成する。モジュールタイプがSLCの時専用。
        /// </summary>
        /// <returns></returns>
        public virtual Object GetInitialValue(object commandObject)
        {
            // The base class offers no initial value for any command object.
            return null;
        }

        /// <summary>
        /// コマンドが不正であるメッセージを生成する。
        /// </summary>
        /// <returns>不正コマンドメッセージ</returns>
        protected string CreateInvalidCommandMessage()
        {
            // This is the text that ValidateCommand returns when no key value is found for a
            // command.
            return Resources.MessageStrings.ErrorMessage_InvalidCommand;
        }

        #endregion
    }
}
