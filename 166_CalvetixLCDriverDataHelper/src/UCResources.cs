/*
 * Serves the resource interfaces for one data object. Descriptions come from the assigned property
 * manager, and values are read from and written to the assigned data source through that manager.
 * Two optional supplier delegates can add a check before writes and can replace the write itself.
 * Until PropertyManager is set, and for value access also DataSource, calls report Unavailable or
 * return null instead of touching data, while null arguments still throw. Writes run in a fixed
 * order: cut doubles to their declared decimal places, run the manager check, run the supplier
 * check, then write. Only a successful write raises the resources Changed event.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.DataHelper
{
    public abstract class UCResources<TDataObject, TPropertyManager> : IUCResourceDescriptions
                                                                      , IUCResources
                                                                      , IUCResourcesChangedEvent
                                                                      , IUCResourceDescriptionsChangedEvent
        where TDataObject : class, ICloneable
        where TPropertyManager : UCPropertiyManager<TDataObject>
    {
        private TPropertyManager _propManager;
        /// <summary>
        /// Replaced through the write-only DataSource property; unlike PropertyManager, assigning
        /// it raises no event.
        /// </summary>
        private TDataObject _dataSource;

        /// <summary>
        /// Optional supplier check that runs after the manager's own check; when it is null that
        /// step is skipped.
        /// </summary>
        private UCResourcesCheckSetValueDelegate _checkSetValueHandle;
        /// <summary>
        /// Optional replacement for the write: when it is set, the manager's SetValue is not called
        /// at all.
        /// </summary>
        private UCResourcesSetValueDelegate _setValueHandle;

        #region IUCResourcesChangedEvent, IUCResourceDescriptionsChangedEvent

        /// <summary>
        /// Both implemented interfaces declare an event named Changed, so each is implemented
        /// explicitly and routed to its own private event. Subscribers reach an event only through
        /// a reference typed as that interface.
        /// </summary>
        event ObjectChangedEventHandler IUCResourcesChangedEvent.Changed
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        private event ObjectChangedEventHandler _propertyChanged;

        private void FirePropetyChanged()
        {
            // Handlers are invoked with no arguments, so subscribers learn only that some value
            // changed and must read back whatever they need.
            if (this._propertyChanged != null) _propertyChanged();
        }

        event ObjectChangedEventHandler IUCResourceDescriptionsChangedEvent.Changed
        {
            add
            {
                _descriptionsChanged += value;
            }
            remove
            {
                _descriptionsChanged -= value;
            }
        }

        private event ObjectChangedEventHandler _descriptionsChanged;

        private void FireDescriptionsChanged()
        {
            if (this._descriptionsChanged != null) _descriptionsChanged();
        }

        #endregion

        public TPropertyManager PropertyManager
        {
            // Assigning a manager, null included, notifies description subscribers, since every
            // description is served from it.
            set { _propManager = value; FireDescriptionsChanged(); }
        }

        public TDataObject DataSource
        {
            set { _dataSource = value; }
        }

        public UCResourcesCheckSetValueDelegate CheckSetValueHandle
        {
            set { _checkSetValueHandle = value; }
        }

        public UCResourcesSetValueDelegate SetValueHandle
        {
            set { _setValueHandle = value; }
        }

        #region IUCResourceDescriptions members

        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            return _propManager != null ? _propManager.GetDescription(ID) : null;
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            return _propManager != null ? _propManager.GetDescriptions(strCategory) : null;
        }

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

            // The result has one slot per requested ID in the same order. A null or empty ID
            // leaves its slot null instead of failing the call, so {"A", ""} gives {description of
            // A, null}.
            IUCKeyIdentification[] descriptions = new IUCKeyIdentification[IDs.Length];
            for (int i = 0; i < IDs.Length; i++)
            {
                if (!String.IsNullOrEmpty(IDs[i]))
                {
                    descriptions[i] = _propManager.GetDescription(IDs[i]);
                }
                else
                {
                    descriptions[i] = null;
                }
            }

            return descriptions;
        }

        #endregion

        #region IUCResources members
        public IUCResourceResult CheckResource(string ID)
        {
            // A null or empty ID throws before the manager is examined, so argument errors surface
            // even while the resource is unavailable.
            if (String.IsNullOrEmpty(ID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            if (_propManager == null)
            {
                return UCResourceResult.Unavailable;
            }

            return _propManager.CheckResource(ID);
        }

        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            if (IDs == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            
            bool ret = true;
            // results gets one entry per ID even when the manager is missing, so callers can index
            // it alongside IDs.
            results = new IUCResourceResult[IDs.Length];

            if (_propManager == null)
            {
                for (int i = 0; i < IDs.Length; i++)
                {
                    results[i] = UCResourceResult.Unavailable;
                }
                return false;
            }

            // Every ID is checked even after a failure, and the call returns true only if all of
            // them came back OK. For {"A", "", "B"}, slot 1 is Unavailable and the call returns
            // false whatever A and B give.
            for (int i = 0; i < IDs.Length; i++)
            {
                if (String.IsNullOrEmpty(IDs[i]))
                {
                    results[i] = UCResourceResult.Unavailable;
                    ret = false;
                }
                else
                {
                    results[i] = _propManager.CheckResource(IDs[i]);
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
            if (String.IsNullOrEmpty(resourceID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // Assigned before the manager test so that the out parameter is set on the Unavailable
            // path too, as C# requires.
            outParameters = null;

            if (_propManager == null)
            {
                return UCResourceResult.Unavailable;
            }

            return _propManager.ExecuteAction(resourceID, inParameters, out outParameters);
        }

        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            if (IDs == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            bool ret = true;
            values = new IUCKeyValue[IDs.Length];
            results = new IUCResourceResult[IDs.Length];

            // Reading needs both the manager and a data source; without either, every slot is
            // Unavailable with a null value.
            if (_propManager == null || _dataSource == null)
            {
                for (int i = 0; i < IDs.Length; i++)
                {
                    values[i] = null;
                    results[i] = UCResourceResult.Unavailable;
                }

                return false;
            }

            for (int i = 0; i < IDs.Length; i++)
            {
                if (String.IsNullOrEmpty(IDs[i]))
                {
                    values[i] = null;
                    results[i] = UCResourceResult.Unavailable;
                    ret = false;
                }
                else
                {
                    // The manager writes each value straight into its slot of the out array, one
                    // ID at a time, and a failure does not stop the remaining reads.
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
            if (String.IsNullOrEmpty(ID))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            
            value = null;
            if (_propManager == null || _dataSource == null)
            {
                return UCResourceResult.Unavailable;
            }

            return _propManager.GetValue(_dataSource, ID, out value);
        }

        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Every argument is validated first: a null array or any null element throws, so no
            // value is checked or written.
            if (values == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            foreach (var value in values)
            {
                if (value == null)
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }
            }

            // データソースかマネージャが存在しなかったら失敗
            if (_propManager == null || _dataSource == null)
            {
                results = new IUCResourceResult[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    results[i] = UCResourceResult.Unavailable;
                }

                return false;
            }
            
            // CheckSetValue()からSetValue()の間にUCDataObjectがクリアされる可能性があるため、
            // 先にすべて検査する
            for (int i = 0; i < values.Length; i++)
            {
                // Each entry of the caller's array is replaced by its cut form, so the caller sees
                // the trimmed values after the call. Values whose ID has no description pass
                // through unchanged.
                var value = values[i];
                var truncatedValue = TruncateRCKeyValue(value, _propManager.GetDescription(value.ID));
                values[i] = truncatedValue;
            }
            IUCResourceResult[] checkSetResults;
            // The manager checks the whole batch against the data source and returns one result
            // per value, in the same order, that the loops below index by i.
            bool ret = _propManager.CheckSetValues(_dataSource, values, out checkSetResults);
            // The supplier check of SetResourceProperty runs on every value that passed, still
            // before any is written.
            for (int i = 0; i < values.Length; i++)
            {
                if (checkSetResults[i].ResourceResult == EResourceResult.OK && this._checkSetValueHandle != null)
                {
                    checkSetResults[i] = this._checkSetValueHandle(values[i]);
                    ret &= checkSetResults[i].ResourceResult == EResourceResult.OK;
                }
            }
            
            // With rollback requested, any failed check returns the check results and writes none
            // of the values. Without it, the values that passed are still written.
            if (!ret && rollbackOnUnavailableProperties)
            {
                results = checkSetResults;
                return false;
            }

            // ret keeps the check result, so a value refused by the check makes the call return
            // false as well as a failed write (true only if every value was set).
            results = new IUCResourceResult[values.Length];
            // チェック済みなので設定だけ
            for (int i = 0; i < values.Length; i++)
            {
                // A value that failed a check keeps its check result and is skipped. Only values
                // that passed reach SetValue, and each successful write raises the Changed event.
                if (checkSetResults[i].ResourceResult != EResourceResult.OK)
                {
                    results[i] = checkSetResults[i];
                    continue;
                }
                results[i] = this.SetValue(values[i]);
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
                return UCResourceResult.Unavailable;
            }

            // RCの桁数オーバー分をカット
            value = TruncateRCKeyValue(value, _propManager.GetDescription(value.ID));

            // CheckSetValue -> CheckSetValueHandle -> SetValue の順に実行
            IUCResourceResult ret;
            // １．共通ライブラリ側でのチェック
            ret = (IUCResourceResult)_propManager.CheckSetValue(_dataSource, value);
            // The first step that fails has its result returned and nothing is written, so the
            // supplier check and the write only ever see values the manager accepted.
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            // ２．サプライヤ側でのチェック
            if (this._checkSetValueHandle != null)
            {
                ret = this._checkSetValueHandle(value);
                if (ret.ResourceResult != EResourceResult.OK)
                {
                    return ret;
                }
            }

            return SetValue(value);
        }
        #endregion IUCResources members

        #region private/protected methods

        private IUCResourceResult SetValue(IUCKeyValue value)
        {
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

        // Truncate key value digits on RC value if necessary
        static readonly string FormatTruncatedMessage = "UC key value are truncated in Set resource property/properties. ID = {0}, value = {1} -> {2}";
        /// <summary>
        /// カットされたKeyValueを作成して返す
        /// この内部でログ出力が行われる
        /// </summary>
        /// <param name="value">有効桁数チェック対象のKeyValue</param>
        /// <param name="identification">チェック対象情報</param>
        /// <returns></returns>
        private IUCKeyValue TruncateRCKeyValue(IUCKeyValue value, IUCKeyIdentification identification)
        {
            // With no description for the ID there is nothing to cut against, so the value is
            // passed on as it came.
            if (identification == null)
            {
                return value;
            }

            // A double value is cut only when its description is a double description. The as-cast
            // to the formatting interface may still yield null, and TruncateWithDigit then returns
            // the value unchanged.
            if (identification is IUCKeyIdentificationDouble && value is IUCKeyValueDouble)
            {
                return TruncateWithDigit(identification as IUCKeyIdentificationFormattingDouble, value as IUCKeyValueDouble);
            }
            else if (identification is IUCKeyIdentificationCollection)
            {
                // A collection description paired with a value that is not a collection is passed
                // through.
                var keyvalueCollection = value as IUCKeyValueCollection;
                if (keyvalueCollection == null)
                {
                    return value;
                }

                var entries = keyvalueCollection.Entries;
                // Each entry is matched to the sub-description with the same ID and cut
                // recursively, so nested collections are handled at any depth. If an entry's ID
                // has no sub-description, value itself is returned instead of a rebuilt
                // collection.
                for (int i = 0; i < entries.Length; i++)
                {
                    var identificationCollection = identification as IUCKeyIdentificationCollection;
                    // For safety, confirm the number of definitions equal to entries value
                    if (identificationCollection.Entries.Count(x => x.ID == entries[i].ID) == 0)
                    {
                        return value;
                    }

                    var subidentification = identificationCollection.Entries.First(x => x.ID == entries[i].ID);
                    entries[i] = TruncateRCKeyValue(keyvalueCollection.Entries[i], subidentification);
                }
                // A new KeyValueCollection with the input's ID and the processed entries, in their
                // original order, is returned in place of the input.
                KeyValueCollection retval = new KeyValueCollection();
                retval.ID = value.ID;
                for (int i = 0; i < entries.Length; i++)
                {
                    retval.Add(entries[i]);
                }
                return retval;
            }
            return value;
        }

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

            // Worked example with DecimalPlaces 2: 1.239 becomes 1.239m × 100 = 123.9,
            // Math.Truncate gives 123, and 123 / 100 = 1.23. Truncation goes toward zero, so
            // -1.239 becomes -1.23, and DecimalPlaces 0 gives m = 1, which drops the whole
            // fraction.
            int digit = format.DecimalPlaces;
            // compute in decimal to avoid the binary representation error of double
            decimal t = Convert.ToDecimal(value.Value);
            decimal m = Convert.ToDecimal(Math.Pow(10, digit));

            double newValue = Convert.ToDouble(Math.Truncate(t * m)/ m);
            // The warning compares the default string forms, so it is logged only when the cut
            // number prints differently; 1.5 with two places stays 1.5 and logs nothing.
            if (newValue.ToString() != value.Value.ToString())    // display only truncated
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, String.Format(FormatTruncatedMessage, value.ID, value.Value, newValue));
            }
            // This point always returns a new key value, even when the number did not change, so
            // the object passed in is not modified here.
            return new KeyValueDouble { ID = value.ID, Value = newValue };
        }
        #endregion
    }
}
