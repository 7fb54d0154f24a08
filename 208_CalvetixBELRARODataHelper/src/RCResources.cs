/*
 * Serves a data object's properties as named resources through the IUCResources interfaces.
 * Lookups, checks, reads, writes and actions go through the property manager, and reads and writes
 * also need the data source; when one is missing, calls report Unavailable or null. A write first
 * truncates doubles to the description's decimal places, then runs the manager's check, then the
 * optional CheckSetValueHandle, and last the SetValueHandle or the manager's SetValue. Successful
 * writes raise the resources Changed event, and assigning PropertyManager raises the descriptions
 * Changed event.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    public abstract class RCResources<TDataObject, TPropertyManager> : IUCResourceDescriptions, IUCResources, IUCResourcesChangedEvent, IUCResourceDescriptionsChangedEvent
        where TDataObject : class, ICloneable where TPropertyManager : RCPropertiyManager<TDataObject>
    {
        /// <summary>
        /// While unset, description lookups return null and every check, read, write and action
        /// reports Unavailable.
        /// </summary>
        private TPropertyManager _propManager;
        /// <summary>
        /// Needed only for reads and writes; checks, actions and description lookups work without
        /// it.
        /// </summary>
        private TDataObject _dataSource;
        /// <summary>
        /// An optional extra check that runs only after the manager's check passes; its result
        /// replaces the manager's.
        /// </summary>
        private RCResourcesCheckSetValueDelegate _checkSetValueHandle;
        /// <summary>
        /// When set, it does all the writing, and _propManager.SetValue isn't called.
        /// </summary>
        private RCResourcesSetValueDelegate _setValueHandle;

        /// <summary>
        /// Two events because the two implemented interfaces each declare Changed; the explicit
        /// implementations below route each one to its own field.
        /// </summary>
        private event ObjectChangedEventHandler _propertyChanged;
        private event ObjectChangedEventHandler _descriptionsChanged;

        private void FirePropetyChanged()
        {
            if (_propertyChanged != null)
            {
                _propertyChanged();
            }
        }

        private void FireDescriptionsChanged()
        {
            if (_descriptionsChanged != null)
            {
                _descriptionsChanged();
            }
        }

        #region IUCResourceDescriptions Members

        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            if (_propManager != null)
            {
                return _propManager.GetDescription(ID);
            }

            return null;
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            if (_propManager != null)
            {
                return _propManager.GetDescriptions(strCategory);
            }

            return null;
        }
        #endregion

        #region IUCResources Members

        /// <summary>
        /// The result has one slot per ID, in the same order, and null or empty IDs leave their
        /// slot null. Example: {"A", "", "B"} gives {description of A, null, description of B}.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            if (IDs == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            if (_propManager == null)
            {
                return null;
            }

            IUCKeyIdentification[] ret = new IUCKeyIdentification[IDs.Length];
            for (int i = 0; i < IDs.Length; i++)
            {
                if (!string.IsNullOrEmpty(IDs[i]))
                {
                    ret[i] = _propManager.GetDescription(IDs[i]);
                }
                else
                {
                    ret[i] = null;
                }
            }

            return ret;
        }

        public IUCResourceResult CheckResource(string ID)
        {
            if (string.IsNullOrEmpty(ID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            if (_propManager == null)
            {
                return RCResourceResult.Unavailable;
            }

            return _propManager.CheckResource(ID);
        }

        /// <summary>
        /// Every ID gets a result slot; an empty IDs array returns true when a manager is set and
        /// false when none is.
        /// </summary>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            if (IDs == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            bool ret = true;
            results = new IUCResourceResult[IDs.Length];

            if (_propManager == null)
            {
                for (int i = 0; i < IDs.Length; i++)
                {
                    results[i] = RCResourceResult.Unavailable;
                }
                return false;
            }

            for (int i = 0; i < IDs.Length; i++)
            {
                if (string.IsNullOrEmpty(IDs[i]))
                {
                    results[i] = RCResourceResult.Unavailable;
                    ret = false;
                }
                else
                {
                    results[i] = _propManager.CheckResource(IDs[i]);
                    // One non-OK result makes the whole call return false, but the loop still
                    // fills every slot.
                    if (results[i].ResourceResult != EResourceResult.OK)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            if (string.IsNullOrEmpty(resourceID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // Set before the Unavailable return because an out parameter must be assigned on every
            // path; the manager's call may replace it.
            outParameters = null;
            if (_propManager == null)
            {
                return RCResourceResult.Unavailable;
            }

            return _propManager.ExecuteAction(resourceID, inParameters, out outParameters);
        }

        /// <summary>
        /// values and results run parallel to IDs. Example: IDs {"A", "", "B"} give values[1] =
        /// null, results[1] = Unavailable and a false return, while A and B are read normally.
        /// </summary>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            if (IDs == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            bool ret = true;
            values = new IUCKeyValue[IDs.Length];
            results = new IUCResourceResult[IDs.Length];

            if (_propManager == null || _dataSource == null)
            {
                for (int i = 0; i < IDs.Length; i++)
                {
                    values[i] = null;
                    results[i] = RCResourceResult.Unavailable;
                }
                return false;
            }

            for (int i = 0; i < IDs.Length; i++)
            {
                if (string.IsNullOrEmpty(IDs[i]))
                {
                    values[i] = null;
                    results[i] = RCResourceResult.Unavailable;
                    ret = false;
                }
                else
                {
                    results[i] = _propManager.GetValue(_dataSource, IDs[i], out values[i]);
                    if (results[i].ResourceResult != EResourceResult.OK)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            if (string.IsNullOrEmpty(ID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            value = null;
            if (_propManager == null || _dataSource == null)
            {
                return RCResourceResult.Unavailable;
            }

            return _propManager.GetValue(_dataSource, ID, out value);
        }

        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // A null array or any null entry throws before anything is checked or written.
            if (values == null || values.Any(x => x == null))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            results = new IUCResourceResult[values.Length];
            if (_propManager == null || _dataSource == null)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    results[i] = RCResourceResult.Unavailable;
                }

                return false;
            }

            // RCの桁数オーバー分をカットしてから、設定前にすべて検査する
            for (int i = 0; i < values.Length; i++)
            {
                // The truncated value goes back into the caller's array, so afterwards the array
                // holds the values that were actually checked and set.
                values[i] = TruncateRCKeyValue(values[i], _propManager.GetDescription(values[i].ID));
            }

            IUCResourceResult[] checkSetResults;
            // All values are checked against the current data source before any of them is
            // written.
            bool ret = _propManager.CheckSetValues(_dataSource, values, out checkSetResults);
            // The module's own check of SetResourceProperty runs on every value that passed, still
            // before any is written.
            for (int i = 0; i < values.Length; i++)
            {
                if (checkSetResults[i].ResourceResult == EResourceResult.OK && _checkSetValueHandle != null)
                {
                    checkSetResults[i] = _checkSetValueHandle(values[i]);
                    ret &= checkSetResults[i].ResourceResult == EResourceResult.OK;
                }
            }

            // Example: A passes and B fails with InvalidValue. With rollback, results are {OK,
            // InvalidValue}, nothing is written and the call returns false. Without rollback, A is
            // written, B keeps InvalidValue and the call still returns false.
            if (!ret && rollbackOnUnavailableProperties)
            {
                results = checkSetResults;
                return false;
            }

            // チェック済みなので設定だけ
            for (int i = 0; i < values.Length; i++)
            {
                // A value that failed its check keeps that result and isn't written; the others go
                // through SetValue, which can still fail.
                results[i] = (checkSetResults[i].ResourceResult != EResourceResult.OK) ? checkSetResults[i] : SetValue(values[i]);
                if (results[i].ResourceResult != EResourceResult.OK)
                {
                    ret = false;
                }
            }

            return ret;
        }

        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            if (value == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            if (_propManager == null || _dataSource == null)
            {
                return RCResourceResult.Unavailable;
            }

            // RCの桁数オーバー分をカット
            value = TruncateRCKeyValue(value, _propManager.GetDescription(value.ID));

            // CheckSetValue -> CheckSetValueHandle -> SetValue の順に実行
            IUCResourceResult ret = _propManager.CheckSetValue(_dataSource, value);
            // The handle runs only when the manager's check passed, and its result decides whether
            // SetValue runs.
            if (ret.ResourceResult == EResourceResult.OK && _checkSetValueHandle != null)
            {
                ret = _checkSetValueHandle(value);
            }

            return (ret.ResourceResult == EResourceResult.OK) ? SetValue(value) : ret;
        }

        /// <summary>
        /// RC Driverのキー値が指定した桁以下切捨てしたものに変換する
        /// </summary>
        private IUCKeyValue TruncateRCKeyValue(IUCKeyValue value, IUCKeyIdentification identification)
        {
            // 対応するKeyIdentificationが無いものは処理しない
            if (identification == null)
            {
                // An ID the manager doesn't describe passes through unchanged, so the check that
                // follows decides its outcome.
                return value;
            }

            // DecimalPlaceの項目を切り捨てする
            if (identification is IUCKeyIdentificationDouble)
            {
                // If the description doesn't expose the formatting interface, TruncateWithDigit
                // returns the value unchanged.
                return TruncateWithDigit(identification as IUCKeyIdentificationFormattingDouble, value as IUCKeyValueDouble);
            }

            // Collectionも再帰的に処理する
            if (identification is IUCKeyIdentificationCollection)
            {
                IUCKeyValueCollection receivedItems = value as IUCKeyValueCollection;
                IUCKeyValue[] retentries = receivedItems.Entries;

                // Each entry is matched by ID to a member description and truncated recursively,
                // so doubles in nested collections are cut too. Example: {X = 1.239}, with X at 2
                // decimal places, becomes {X = 1.23}.
                for (var i = 0; i < retentries.Length; i++)
                {
                    var ss = (IUCKeyIdentificationCollection)identification;

                    // 受信items内のIDがeKeyIdentificationのEntriesに含まれない場合は、更新しないように戻す
                    if (ss.Entries.Count(x => x.ID == retentries[i].ID) == 0)
                    {
                        // At the first entry whose ID has no member description, the original
                        // collection object is returned and no new collection is built.
                        return value;
                    }

                    var cvs = ss.Entries.First(x => x.ID == retentries[i].ID);
                    retentries[i] = TruncateRCKeyValue(receivedItems.Entries[i], cvs);
                }

                // The rebuilt collection keeps the incoming ID and the order of the entries.
                KeyValueCollection ret = new KeyValueCollection();
                ret.ID = value.ID;
                for (int j = 0; j < retentries.Length; j++)
                {
                    ret.Add(retentries[j]);
                }
                return ret;
            }

            // 対処できるものでない場合、そのまま返す
            return value;
        }

        /// <summary>
        /// RC Driverのキー値が指定した桁以下切捨てしたものに変換する
        /// </summary>
        private IUCKeyValueDouble TruncateWithDigit(IUCKeyIdentificationFormattingDouble format, IUCKeyValueDouble value)
        {
            if (format == null)
            {
                return value;
            }

            if (value == null)
            {
                return value;
            }

            // Example with DecimalPlaces 2 and value 3.14159: truncate is 100, 314.159 cuts to
            // 314, and dividing gives 3.14. Decimal.Truncate rounds toward zero, so -1.239 becomes
            // -1.23.
            int digits = format.DecimalPlaces;
            // Convert.ToDecimal keeps at most 15 significant digits, so 0.29, stored as 0.28999…,
            // stays 0.29 rather than being cut to 0.28; NaN, infinities and values beyond the
            // decimal range throw OverflowException.
            decimal d = Convert.ToDecimal(value.Value);
            decimal truncate = Convert.ToDecimal(Math.Pow(10, digits));    //指定した桁数より切り捨てを図る数になる

            decimal result = (decimal)(Decimal.Truncate(d * truncate) / truncate);  //切り捨て後
            double ret = Convert.ToDouble(result);

            // Differing text is taken as a sign that digits were cut and is logged at Debug level;
            // the returned value is the same either way.
            if (ret.ToString() != value.Value.ToString())  //切り捨て前の値と結果の文字列比べ、異なると切り捨てした場合
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, string.Format(FormatTruncatedMessage,
                    value.ID, value.Value, ret));
            }
            // Always a new value carrying only the ID and Value, even when nothing was cut.
            return new KeyValueDouble { ID = value.ID, Value = ret };
        }

        private static readonly string FormatTruncatedMessage = "RC key value are truncated in Set resource property/properties. ID = {0}, value = {1} -> {2}";

        #endregion

        #region IUCResourcesChangedEvent Members

        /// <summary>
        /// Raised by SetValue after each successful write, so SetResourceProperties raises it once
        /// per value written.
        /// </summary>
        event ObjectChangedEventHandler IUCResourcesChangedEvent.Changed
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        #endregion

        #region IUCResourceDescriptionsChangedEvent Members

        /// <summary>
        /// Raised on every assignment of PropertyManager, including null or the same manager.
        /// </summary>
        event ObjectChangedEventHandler IUCResourceDescriptionsChangedEvent.Changed
        {
            add { _descriptionsChanged += value; }
            remove { _descriptionsChanged -= value; }
        }

        #endregion

        public TPropertyManager PropertyManager
        {
            set { _propManager = value; FireDescriptionsChanged(); }
        }

        public TDataObject DataSource
        {
            // Assigning a data source raises no event.
            set { _dataSource = value; }
        }

        public RCResourcesCheckSetValueDelegate CheckSetValueHandle
        {
            set { _checkSetValueHandle = value; }
        }


        public RCResourcesSetValueDelegate SetValueHandle
        {
            set { _setValueHandle = value; }
        }

        private IUCResourceResult SetValue(IUCKeyValue value)
        {
            //DataSourceを変更するためこのメソッド内でのPropertyManager.CheckSetValue呼び出しは行わない
            //PropertyManager.SetValueの内部でCheckSetValueをしている

            IUCResourceResult result;
            if (_setValueHandle != null)
            {
                result = _setValueHandle(value);
            }
            else
            {
                result = _propManager.SetValue(_dataSource, value);
            }

            // Subscribers of IUCResourcesChangedEvent hear of every successful write.
            if (result.ResourceResult == EResourceResult.OK) FirePropetyChanged();
            return result;
        }
    }
}
