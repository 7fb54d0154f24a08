using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// Resource set for the detector's direct control: the only resource is the "Zero" command, and
    /// there are no readable or writable properties. The same ID string "Zero" must match in the
    /// description, check and execute methods.
    /// </summary>
    class DirectControlResources : IUCResources, IUCResourceDescriptions
    {
        /// <summary>
        /// Юнит
        /// </summary>
        ControlIF _control;

        #region IUCResourceDescriptions

        /// <summary>
        /// Получение описания ресурса по ID
        /// </summary>
        /// <param name="ID">ID ресурса</param>
        /// <returns>Описание ресурса</returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            switch (ID)
            {
                case "Zero":
                    //команда ДЕТ Ноль для детектора
                    return UCPropertyDescription.CreateCommand(ID, "Zero");

            }
            // Unknown IDs give null, not an exception.
            return null;
        }

        /// <summary>
        /// Получение описания ресурсов по категории
        /// </summary>
        /// <param name="strCategory">Категория ресурсов</param>
        /// <returns>Коллекция описаний ресурсов</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // The category is ignored: every category gets the same single Zero command
            // description.
            return new List<IUCKeyIdentification>()
                                {
                UCPropertyDescription.CreateCommand("Zero", "Zero")
                                }.ToArray();
        }

        /// <summary>
        /// Получение описаний ресурсов по их ID
        /// </summary>
        /// <param name="IDs">Идентификаторы ресурсов</param>
        /// <returns>Коллекция описаний ресурсов</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> descriptions = new List<IUCKeyIdentification>();
            // One entry per ID in the same order; an unknown ID adds a null entry rather than
            // being skipped.
            foreach (string s in IDs)
                descriptions.Add(GetResourceDescription(s));
            return descriptions.ToArray();
        }

        #endregion

        #region IUCResources

        /// <summary>
        /// Проверка ресурса по ID
        /// </summary>
        /// <param name="ID">ID ресурса</param>
        /// <returns>Результат проверки ресурса по ID</returns>
        public IUCResourceResult CheckResource(string ID)
        {
            switch (ID)
            {
                case "Zero":
                    return UCResourceResult.OK;

            }

            // Any ID other than "Zero", including null, is reported as UnknownID.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Совместная проверка нескольких ресурсов
        /// </summary>
        /// <param name="IDs">Идентификаторы ресурсов для проверки</param>
        /// <param name="results">Матрица результатов проверки для каждого из ресурсов</param>
        /// <returns>false в случае, если хотя бы один ресурс недоступен</returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            bool res = true;
            List<IUCResourceResult> lres = new List<IUCResourceResult>();
            // All IDs are checked even after a failure, so results always has one entry per ID.
            // Example: {"Zero", "X"} gives {OK, UnknownID} and returns false. An empty array gives
            // an empty result and true.
            foreach (string s in IDs)
            {
                IUCResourceResult res1 = CheckResource(s);
                if (res1.ResourceResult != EResourceResult.OK)
                {
                    res = false;
                }
                lres.Add(res1);
            }
            results = lres.ToArray();
            return res;
        }

        /// <summary>
        /// Выполнение операции для ресурса с ID
        /// </summary>
        /// <param name="resourceID">Идентификатор ресурса</param>
        /// <param name="inParameters">Входная структура значений</param>
        /// <param name="outParameters">Выходная структура значений</param>
        /// <returns>Результат выполнения операции</returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // Zero takes no input parameters and returns no output, so outParameters is always
            // null, on success as well as on failure.
            outParameters = null;

            switch (resourceID)
            {

                case "Zero":
                    // Checked on every call rather than once in the constructor, so a connection
                    // that is missing at this moment gives Unavailable instead of a null
                    // dereference.
                    if (_control.CbmConnection == null) return UCResourceResult.Unavailable;
                    // A false return from DetZero means the detector refused the command, which is
                    // reported as AccessDenied; the port number picks which module on the
                    // controller gets the zero.
                    if (!_control.CbmConnection.DetZero(_control.GetModulePortNumber())) { return UCResourceResult.AccessDenied; }
                    return UCResourceResult.OK;
            }

            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Получение значений для ресурсов
        /// </summary>
        /// <param name="IDs">Массив идентификаторов ресурсов</param>
        /// <param name="values">Структура, возвращающая запрашиваемые значения</param>
        /// <param name="results">Структура, возвращающая результаты обработки запроса для каждого из ресурсов</param>
        /// <returns>false, если хотя бы один из ресурсов недоступен</returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool res = true;
            List<IUCKeyValue> lValues = new List<IUCKeyValue>();
            List<IUCResourceResult> lResults = new List<IUCResourceResult>();
            foreach (string s in IDs)
            {
                IUCKeyValue value;
                IUCResourceResult res1 = GetResourceProperty(s, out value);
                if (res1.ResourceResult != EResourceResult.OK)
                {
                    res = false;
                }
                // The value is added even when null, so values and results keep the same length
                // and order as IDs.
                lValues.Add(value);
                lResults.Add(res1);
            }
            values = lValues.ToArray();
            results = lResults.ToArray();
            return res;
        }

        /// <summary>
        /// Получение свойства ресурса
        /// </summary>
        /// <param name="ID">Идентификатор ресурса</param>
        /// <param name="value">Контейнер для запрашиваемого значения</param>
        /// <returns>Резульат выполнения операции</returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {

            value = null;

            // No resource has a readable value, so every ID, "Zero" included, gives UnknownID with
            // a null value.
            return UCResourceResult.UnknownID;



        }

        /// <summary>
        /// Установка значения ресурсов
        /// </summary>
        /// <param name="values">Коллекция значений ресурсов для установки. Содержит IDs, тип необходимого значения и собственно ресурс</param>
        /// <param name="rollbackOnUnavailableProperties">Если true все изменения свойств могут откатится при недоступности одного из свойств в values</param>
        /// <param name="results">Результаты установки значений ресурсов (по одному на каждое из требуемых к установке значений)</param>
        /// <returns>false, если хотя бы один из ресурсов недоступен</returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool res = true;
            List<IUCResourceResult> lResults = new List<IUCResourceResult>();
            // Each value is handled on its own and nothing is rolled back, so
            // rollbackOnUnavailableProperties has no effect here; with no settable properties, any
            // non-empty input returns false.
            foreach (IUCKeyValue s in values)
            {
                IUCResourceResult res1 = SetResourceProperty(s);
                if (res1.ResourceResult != EResourceResult.OK)
                {
                    res = false;
                }
                lResults.Add(res1);
            }
            results = lResults.ToArray();
            return res;
        }

        /// <summary>
        /// Установка значения ресурса
        /// </summary>
        /// <param name="value">Контейнер для устанавливаемого значения</param>
        /// <returns>Результат выполнения операции</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // No resource can be written, so every value is refused with UnknownID.
            return UCResourceResult.UnknownID;
        }

        #endregion

        /// <summary>
        /// The control gives access to the controller connection and the module port used by the
        /// Zero command. It is stored here without being checked; Zero reads its connection when
        /// executed.
        /// </summary>
        public DirectControlResources(ControlIF control)
        {
            _control = control;
        }
    }
}
