/*
 * Checks time program table rows for one module: whether a chosen command is known and whether its
 * entered value lies within the limits carried by the command's key value. ValidateValue is the
 * entry point: it lets empty commands pass and resolves the command through ValidateCommand and
 * the overridable GetCommandKeyValue. It then asks CommandIsAllowZero, and ValidateObject sends
 * the value to the int or double range check, which reads limits and step from identification
 * interfaces and formats a resource error message. The base hooks return null or false, so derived
 * classes supply module-specific behaviour. UpdateCommandCollection loads the command list from
 * Resource.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase.Resources;
using System;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public class TimeProgramCommandInformationBase
    {
        #region ===プロパティ===

        /// <summary>
        /// テーブルの選択肢用コマンド一覧。
        /// </summary>
        public IUCKeyValueCollection CommandCollection { get; set; }

        /// <summary>
        /// モジュール種別
        /// </summary>
        public EnumModule ModuleType { get; set; }

        /// <summary>
        /// モジュール名（パラメータで使われている名称、表示用）
        /// </summary>
        public string ModelName { get; set; }


        /// <summary>
        /// モジュール名（pump、uv などのスペースが含まれていない名称）
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// リソースのインスタンス を参照・更新する場合のみ使用。
        /// </summary>
        public IUCResources Resource { get; set; }

        /// <summary>
        /// 偏光デバイスの測定モード。(SPDAの測定モード)
        /// 0から5の整数値
        /// </summary>
        public int WavelengthMode { get; set; }
        #endregion

        /// <summary>
        /// resource is cast with as, so a non-IUCResources object leaves Resource null, and
        /// UpdateCommandCollection needs Resource set before it runs.
        /// </summary>
        public TimeProgramCommandInformationBase(EnumModule moduleType, string moduleName, object resource)
        {
            ModuleType = moduleType;
            // The moduleName argument becomes the display name ModelName; ModuleName starts empty
            // and must be set separately.
            ModelName = moduleName;
            // PrinterTypeの場合、ModuleNameがnullとなっている
            ModuleName = string.Empty;
            Resource = resource as IUCResources;
            // Starts at 0, the bottom of the documented 0 to 5 range.
            WavelengthMode = 0;
        }
        /// <summary>
        /// 指定したコマンドが有効かどうかチェックする
        /// </summary>
        /// <param name="command">チェックするコマンド</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>コマンドが有効かどうかの結果</returns>
        public virtual bool ValidateCommand(object command, out string message)
        {
            IUCKeyValue commandValue = null;

            // Delegates to the overload below and drops the resolved key value, keeping only the
            // verdict and message.
            return ValidateCommand(command, out message, out commandValue);
        }

        /// <summary>
        /// 指定したコマンドが有効かどうかチェックする
        /// </summary>
        /// <param name="command">チェックするコマンド</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="commandValue">コマンドに対応するプロパティ</param>
        /// <returns>コマンドが有効かどうかの結果</returns>
        protected virtual bool ValidateCommand(object command, out string message, out IUCKeyValue commandValue)
        {
            message = string.Empty;
            commandValue = null;

            bool result = true;

            // A null command is valid, with an empty message and a null commandValue.
            if (command == null)
            {
                return true;
            }

            // The base GetCommandKeyValue always returns null, so without an override every
            // non-null command is rejected with the invalid-command message.
            commandValue = GetCommandKeyValue(command);

            if (commandValue == null)
            {
                result = false;
                message = CreateInvalidCommandMessage();
            }
            else
            {
                result = true;
                message = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// 指定したコマンド に対応する値を取得する。派生クラスでオーバーライドされる前提。
        /// </summary>
        /// <param name="command">タイムプログラムテーブルについて選択したコマンド</param>
        /// <returns>指定したコマンド に対応する値。取得できない場合は、null。</returns>
        protected virtual IUCKeyValue GetCommandKeyValue(object command)
        {
            return null;
        }

        /// <summary>
        /// 指定したコマンドで、値が0を許容するかどうかを返す。派生クラスでオーバーライドされる前提。
        /// </summary>
        /// <param name="command">タイムプログラムテーブルについて選択したコマンド</param>
        /// <returns>指定したコマンドで、値が0を許容するかどうか</returns>
        protected virtual bool CommandIsAllowZero(object command)
        {
            return false;
        }

        /// <summary>
        /// 指定したコマンドで値が有効かどうかチェックする
        /// </summary>
        /// <param name="command">チェックするコマンド</param>
        /// <param name="value">  チェックするコマンドで設定した値</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>コマンドで値が有効かどうかの結果</returns>
        public virtual bool ValidateValue(object command, object value, out string message)
        {
            message = "";
            // DBNull is treated the same as null, so an unset cell never produces an error.
            if (command == null || command is DBNull)
            {
                return true;
            }

            string stringKey;
            // Only a null or empty string stops here; a non-empty string or any other command
            // object goes on to the lookup.
            if (command is string)
            {
                // コマンド名称がnull、空文字であるとUI上で対象行が削除傾向にあるため、その場合は処理を行わないと返し、エラーが返されないようにする
                stringKey = command as string;
                if (string.IsNullOrEmpty(stringKey))
                {
                    return true;
                }
            }

            IUCKeyValue commandValue = null;
            // A rejected command returns false with the invalid-command message, and the value is
            // never examined.
            if (!ValidateCommand(command, out message, out commandValue))
            {
                return false;
            }

            // Zero permission is asked per command; the base answer is false.
            var isAllowZero = CommandIsAllowZero(command);
            var result = ValidateObject(commandValue, value, isAllowZero, out message);
            return result;
        }

        /// <summary>
        /// オブジェクトの整合性をチェックする
        /// </summary>
        /// <param name="keyValue">チェック対象のkeyValue</param>
        /// <param name="valueObject">チェック対象</param>
        /// <param name="isAllowZero">値0を許可するかどうか</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>許容可能か</returns>
        protected virtual bool ValidateObject(IUCKeyValue keyValue, object valueObject, bool isAllowZero, out string message)
        {
            message = string.Empty;
            var returnValue = true;

            // 値を検証するかどうか
            if (keyValue is IUCKeyValueInt)
            {
                IUCKeyValueInt intKeyValue = (IUCKeyValueInt)keyValue;
                returnValue = ValidateIntValue(intKeyValue, valueObject, isAllowZero, out message);
            }
            else if (keyValue is IUCKeyValueDouble)
            {
                IUCKeyValueDouble doubleKeyValue = (IUCKeyValueDouble)keyValue;
                returnValue = ValidateDoubleValue(doubleKeyValue, valueObject, isAllowZero, out message);
            }

            return returnValue;
        }

        /// <summary>
        /// Interger値を検証する
        /// </summary>
        /// <param name="keyValue">指定したキーのValue</param>
        /// <param name="valueObject">指定したキーのValueObject</param>
        /// <param name="isAllowZero">値ゼロを許可するかどうか</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>許容可能か</returns>
        protected bool ValidateIntValue(IUCKeyValueInt keyValue, object valueObject, bool isAllowZero, out string message)
        {
            bool returnValue = false;

            int min = 0;
            int max = 0;
            int tryValue = 0;

            message = "";
            // Without int limits GetLimitValue returns false, and the value is then accepted
            // whatever it is.
            bool result = GetLimitValue(keyValue, out min, out max);

            // 指定した値が数値をだったか
            if (result)
            {
                // An int is used as is and a string is parsed; any other type leaves tryValue at 0
                // and is checked as zero.
                if (valueObject is int)
                {
                    tryValue = (int)valueObject;
                }
                else if ((valueObject is string) && !int.TryParse(valueObject.ToString(), out tryValue))
                {
                    result = false;
                }

                if (result)
                {
                    // When allowed, zero passes before the range check even if 0 lies outside
                    // min..max. Example: limits 1 to 100 with isAllowZero true: 0 and 50 pass,
                    // while "150" or "abc" fails.
                    if (isAllowZero && tryValue == 0)
                    {
                        returnValue = true;
                        message = string.Empty;
                    }
                    else if (min <= tryValue && tryValue <= max)
                    {
                        returnValue = true;
                        message = string.Empty;
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = true;
            }

            // 小数点の桁数を取得して文字列を作成する
            if (!returnValue)
            {
                // The format gets min, max and a fixed step of 1 (10 to the power 0); for limits 1
                // to 100 the arguments are 1, 100, 1.
                if (isAllowZero)
                {
                    message = string.Format(MessageStrings.ErrorMessage_InvalidRange_AllowZero, min, max, Math.Pow(10, 0));
                }
                else
                {
                    message = string.Format(MessageStrings.ErrorMessage_InvalidRange, min, max, Math.Pow(10, 0));
                }
            }
            else
            {
                // 元々メッセージが設定されていたものの再度チェックを行った場合はメッセージをクリアする
                message = "";
            }

            return returnValue;
        }

        /// <summary>
        /// Double値を検証する
        /// </summary>
        /// <param name="keyValue">指定したキーのValue</param>
        /// <param name="valueObject">指定したキーのValueObject</param>
        /// <param name="isAllowZero">値ゼロを許可するかどうか</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>許容可能か</returns>
        protected bool ValidateDoubleValue(IUCKeyValueDouble keyValue, object valueObject, bool isAllowZero, out string message)
        {
            bool returnValue = false;

            double min = 0.0;
            double max = 0.0;
            double steps = 0.0;
            double tryValue = 0.0;

            message = "";
            // Limits and step come from separate interfaces; when limits are absent result is
            // false and the value passes.
            bool result = GetLimitValue(keyValue, out min, out max, out steps);

            // 指定した値が数値をだったか
            if (result)
            {
                // A double is used as is and a string is parsed with double.TryParse in the
                // current culture; any other type stays 0.0 and is checked as zero.
                if (valueObject is double)
                {
                    tryValue = (double)valueObject;
                }
                else if ((valueObject is string) && !double.TryParse(valueObject.ToString(), out tryValue))
                {
                    result = false;
                }

                if (result)
                {
                    // Within DoubleEpsilon of zero counts as zero when zero is allowed.
                    if (isAllowZero && Math.Abs(tryValue) < LC_Constant.DoubleEpsilon)
                    {
                        returnValue = true;
                    }
                    else if ((min - tryValue) < LC_Constant.DoubleEpsilon &&
                            (tryValue - max) < LC_Constant.DoubleEpsilon)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = true;
            }

            // 小数点の桁数を取得して文字列を作成する
            if (!returnValue)
            {
                // Without limits any value passes, so this message only follows a failed parse or
                // an out-of-range value.
                if (isAllowZero)
                {
                    // steps is the formatting increment, or 0.0001 when the key value has none.
                    message = string.Format(MessageStrings.ErrorMessage_InvalidRange_AllowZero, min, max, steps);
                }
                else
                {
                    message = string.Format(MessageStrings.ErrorMessage_InvalidRange, min, max, steps);
                }
            }
            else
            {
                // 元々メッセージが設定されていたものの再度チェックを行った場合はメッセージをクリアする
                message = "";
            }

            return returnValue;
        }

        /// <summary>
        /// 指定したキーValueから上限下下限の値を取得する
        /// </summary>
        /// <param name="keyValue">指定したキーのValue</param>
        /// <param name="min">指定したキーの下限値</param>
        /// <param name="max">指定したキーの上限値</param>
        /// <returns>成功失敗か</returns>
        protected bool GetLimitValue(IUCKeyValue keyValue, out int min, out int max)
        {
            bool returnValue = false;

            // These full-range values are returned when the limit interface is absent;
            // ValidateIntValue then accepts the value without using them.
            min = int.MinValue;
            max = int.MaxValue;

            // Limits are read from the key value itself, which must also implement the
            // identification limit interface; a null keyValue also gives false.
            IUCKeyIdentificationLimitInt limit_int = keyValue as IUCKeyIdentificationLimitInt;
            if (limit_int != null)
            {
                min = limit_int.MinValue;
                max = limit_int.MaxValue;
                returnValue = true;
            }
            else
            {
                // Value OR Default のどちらも int 型を継承していないので、
                // falseを返します。
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// 指定したキーValueから上限下下限の値を取得する
        /// </summary>
        /// <param name="keyValue">指定したキーのValue</param>
        /// <param name="min">指定したキーの下限値</param>
        /// <param name="max">指定したキーの上限値</param>
        /// <returns>成功失敗か</returns>
        protected bool GetLimitValue(IUCKeyValue keyValue, out double min, out double max, out double steps)
        {
            bool returnValue = false;

            min = double.MinValue;
            max = double.MaxValue;
            // 0.0001 is the step reported when no formatting interface is present.
            steps = 0.0001;

            IUCKeyIdentificationLimitDouble valueLimits = keyValue as IUCKeyIdentificationLimitDouble;
            if (valueLimits != null)
            {
                min = valueLimits.MinValue;
                max = valueLimits.MaxValue;
                returnValue = true;
            }
            else
            {
                // Value OR Default のどちらも double 型を継承していないので、
                // falseを返します。
                returnValue = false;
            }

            // The step is read independently of the limits, so it is set even when the method
            // returns false.
            IUCKeyIdentificationFormattingDouble valueFormat = keyValue as IUCKeyIdentificationFormattingDouble;
            if (valueFormat != null)
            {
                steps = valueFormat.Increment;
            }

            return returnValue;
        }

        /// <summary>
        /// 指定したコマンドのキーValueから文字列を取得する
        /// </summary>
        /// <param name="keyValue">指定したキーのValue</param>
        /// <returns>コマンド文字列</returns>
        protected string GetCommandText(IUCKeyValue keyValue)
        {
            string result = string.Empty;

            // Returns an empty string when keyValue is not an identification.
            IUCKeyIdentification identification = keyValue as IUCKeyIdentification;
            if (identification != null)
            {
                result = identification.Name;
            }

            return result;
        }

        /// <summary>
        /// コレクションを更新する
        /// </summary>
        protected void UpdateCommandCollection()
        {
            // SPDAは個別にコレクションを狩りだすため、処理を無視する
            // EnumModule of this family holds none of these types, so they go by name.
            if (ModuleType.ToString() == "FlrEX" ||
                ModuleType.ToString() == "FlrIndividual" ||
                ModuleType.ToString() == "SpdaWavelengthIndividual" ||
                ModuleType.ToString() == "SpdaCorrection")
            {
                // For these module types the cached list is dropped, so the block below reloads it
                // from Resource on each call; other types keep the first list loaded.
                CommandCollection = null;
            }

            if (CommandCollection == null)
            {
                IUCKeyValue value;
                IUCResourceResult result = Resource.GetResourceProperty(MethodUIResources.ID_TIME_PROGRAM_COMMAND, out value);
                // On a non-OK result, or a property that is not a collection, CommandCollection
                // stays null and the next call tries again.
                if (result.ResourceResult == EResourceResult.OK)
                {
                    IUCKeyValueCollection resource = value as IUCKeyValueCollection;
                    if (resource != null)
                    {
                        CommandCollection = resource;
                    }
                }
            }
        }

        /// <summary>
        /// Int型の入力許可値を取得する
        /// </summary>
        /// <param name="keyValue">指定したキーのKeyValue</param>
        /// <returns>入力許可値配列</returns>
        protected int[] GetPossiblesValueInt(IUCKeyValue keyValue)
        {
            int[] values = null;

            IUCKeyIdentificationPossibleValuesInt valueList = keyValue as IUCKeyIdentificationPossibleValuesInt;
            if (valueList != null)
            {
                // A null result means keyValue lists no int possible values.
                values = valueList.PossibleValues;
            }

            return values;
        }

        /// <summary>
        /// String型の入力許可値を取得する
        /// </summary>
        /// <param name="keyValue">指定したキーのKeyValue</param>
        /// <returns>入力許可値配列</returns>
        protected IUCKeyIdentificationPossibleValuesNamedString[] GetPossiblesValueString(IUCKeyValue keyValue)
        {
            IUCKeyIdentificationPossibleValuesNamedString[] values = null;

            IUCKeyIdentificationPossibleValuesString valueList = keyValue as IUCKeyIdentificationPossibleValuesString;
            if (valueList != null)
            {
                values = valueList.PossibleValues;
            }

            return values;
        }

        /// <summary>
        /// Int型の既定値を返す
        /// </summary>
        /// <param name="keyValue">チェック対象のkeyValue</param>
        /// <returns>既定値</returns>
        protected object GetDefaultValueInt(IUCKeyValue keyValue)
        {
            object returnValue = null;

            // The typed default getters unwrap Value from this default, returning null when there
            // is no default or its type differs.
            IUCKeyValue defaults = GetDefaultValue(keyValue);
            if (defaults != null)
            {
                IUCKeyValueInt defaultInt = defaults as IUCKeyValueInt;
                if (defaultInt != null)
                {
                    returnValue = defaultInt.Value;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Double型の既定値を返す
        /// </summary>
        /// <param name="keyValue">チェック対象のkeyValue</param>
        /// <returns>既定値</returns>
        protected object GetDefaultValueDouble(IUCKeyValue keyValue)
        {
            object returnValue = null;

            IUCKeyValue defaults = GetDefaultValue(keyValue);
            if (defaults != null)
            {
                // A default of another type, such as int, gives null rather than a converted
                // value.
                IUCKeyValueDouble defaultDouble = defaults as IUCKeyValueDouble;
                if (defaultDouble != null)
                {
                    returnValue = defaultDouble.Value;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// String型の既定値を返す
        /// </summary>
        /// <param name="keyValue">チェック対象のkeyValue</param>
        /// <returns>既定値</returns>
        protected object GetDefaultValueString(IUCKeyValue keyValue)
        {
            object returnValue = null;

            IUCKeyValue defaults = GetDefaultValue(keyValue);
            if (defaults != null)
            {
                IUCKeyValueString defaultDouble = defaults as IUCKeyValueString;
                if (defaultDouble != null)
                {
                    returnValue = defaultDouble.Value;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Valueの既定値を返す
        /// </summary>
        /// <param name="keyValue">チェック対象のkeyValue</param>
        /// <returns>既定値</returns>
        protected IUCKeyValue GetDefaultValue(IUCKeyValue keyValue)
        {
            IUCKeyValue returnValue = null;

            // Only identifications that implement the default interface supply one, and
            // CreateDefaultValue is called on each request.
            IUCKeyIdentificationDefault datailDefaultValue = keyValue as IUCKeyIdentificationDefault;
            if (datailDefaultValue != null)
            {
                returnValue = datailDefaultValue.CreateDefaultValue();
            }

            return returnValue;
        }

        public virtual object CreateCommandValueListItem()
        {
            return null;
        }

        #region Public Method

        /// <summary>
        /// The base returns null for any command, meaning no initial value.
        /// </summary>
        public virtual object GetInitialValue(object commandObject)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// コマンドが不正であることを示すメッセージを作成する
        /// </summary>
        /// <returns>コマンドが不正であることを示すメッセージ</returns>
        protected string CreateInvalidCommandMessage()
        {
            // Every rejected command gets the same resource text, which ValidateCommand stores in
            // message.
            return MessageStrings.ErrorMessage_InvalidCommand;
        }
    }
}
