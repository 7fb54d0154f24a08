/*
 * Keeps a list of program rows (each a struct with rate, value and hold-time fields) together with
 * one separate initial value, and keeps that initial value tied to the value field of the first
 * row. Reads (the constructor, GetValue, GetElement) copy the initial value into row one, while
 * writes (Update, UpdateByOtherID, RemoveAll, Clear) copy row one's value back into the initial
 * value. Both sync helpers add a cleared row when the list is empty, so row one exists after they
 * run. Most metadata calls go to the inner CollectionData, and enable checks go to the
 * IOnOffCondition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// ГɃvГЌГOГЌГАГЂГXВйЃ[GCProgramDataГNГЙГX
    /// </summary>
    [IgnoreAuditEntryName]
    public class GCProgramData<T> : IIDDataCollection, IIDData, IEnumerable<IIDData>, IIDMetaDataCollection, IIDMetaData,
        IUpdatableMetaData, IGCProgramData, IMetaDataCollectionElementNullValueCheck,
        IMetaDataDependentInputValidate, IMetaDataDependentValidate, IMetaDataDependent
        where T : class, IIDDataStruct, IParameterPGMDefaultElement
    {
        /// <summary>
        /// ГfГtГHГ‹ГgоЧКfААГfБ[Г^
        /// </summary>
        private IIDData _initialValueData;
        /// <summary>
        /// ГfБ[Г^иџКm
        /// </summary>
        private CollectionData<T> _pgmData;
        /// <summary>
        /// ГoГКГfБ[Г^
        /// </summary>
        private readonly ICollectionDataValidator _validator;
        /// <summary>
        /// гXвКУsв«о№(apiгXвКУsв«о№и­{днКБїборЃ
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// ГRГУГXГgГүГNГ^
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">гvв\в≥вЉ</param>
        /// <param name="defaultEntry">ГfГtГHГ‹Гg</param>
        /// <param name="condition">гXвКУsв«о№(NULLоeтрКoТxткП»ц)</param>
        /// <param name="available">тLМшПЃ</param>
        /// <param name="isReadonly">Ги[ГhГI[ГlГЅ</param>
        /// <param name="validator">ГoГКГfБ[Г^</param>
        /// <param name="initialValueData">ГfГtГHГ‹ГgоЧКfААГfБ[Г^</param>
        /// <param name="entries">ГtГBБ[ГhГfБ[Г^</param>
        public GCProgramData(string id, string displayName, T defaultEntry,
            IOnOffCondition condition, bool available, bool isReadonly,
            ICollectionDataValidator validator, IIDData initialValueData, params IIDData[] entries)
        {
            // Both fields must be assigned before Update1stRowByInitialData runs at the end of the
            // constructor, because that method reads the initial value.
            _initialValueData = initialValueData;
            _condition = condition;
            // The same validator goes to the inner collection and into _validator, which
            // ValidateDisplayValue calls only after every row has passed.
            _pgmData = new CollectionData<T>(id, displayName, defaultEntry, available, isReadonly, validator, entries);
            //ГtГBБ[ГhГfБ[Г^ТЗЉБ
            _validator = validator;

            //ГfБ[Г^с…ВЁВиИоОМРЁГfГtГHГ‹ГgоЧКfААГfБ[Г^АяХ¬МMВ…ТFвэВ≥В№вйоrвЁвйвЊГУВ…1sв⁄рXР-
            Update1stRowByInitialData();
        }

        /// <summary>
        /// Ф—дЦоrвЁПTВиИоОМРЁГtГЕBаАГfБ[Г^кxпGв P0sв⁄ВфAоrвЁУ_ВуВйВ»оGA
        /// ГfГtГHГ‹ГgоЧКfААГfБ[Г^оGвП‘мРEВЈВйВЉПАРEХKНvткП»ц
        /// </summary>
        private void UpdateInitialDataBy1stRow()
        {
            // An empty list gets one cleared row first, so GetElement(0) below has a row to
            // return.
            if (_pgmData.Count() == 0)
            {
                var row = _pgmData.EntryMetaData;
                //tГтБ[ГfБ[Г^0sП‘мРEТжУoАBО«Пбсойеvтттддв≈сГXГg
                var newRow = row.CreateClearedData();
                _pgmData.Add(newRow);
            }

            // The first row's value must be a struct, and its value field is found by the ID the
            // row returns from GetValueID; if either is missing, or the field is not a double,
            // nothing is synced.
            var row1st = _pgmData.GetElement(0);
            var val1st = row1st.GetValue() as IValueStruct;
            if (val1st == null)
                return;
            var by1st = val1st.FirstOrDefault(one => one.GetID() == row1st.GetValueID()) as IValueDouble;

            var initValue = _initialValueData.GetValue() as IValueDouble;
            if (by1st == null || initValue == null)
                return;
            // Direction is row to initial value: if row one's value field holds 50.0 and the
            // initial value holds 40.0, the initial value is updated to 50.0 through CreateChanged
            // on its current value.
            var newInitValue = initValue.CreateChanged(by1st.GetValue());
            _initialValueData.Update(newInitValue);
        }

        /// <summary>
        /// ГfГtГHГ‹ГgоЧКfААГfБ[Г^к‡Пг у•Йz1sв⁄опON/OFФ—дрсTВиИоОМРЁГfБ[Г^учеCГSГЙ1sв⁄
        /// </summary>
        private void Update1stRowByInitialData()
        {
            // This is the same empty-list guard as in UpdateInitialDataBy1stRow, so reads on an
            // empty program also produce a cleared first row.
            if (_pgmData.Count() == 0)
            {
                var row = _pgmData.EntryMetaData;
                //tГтБ[ГfБ[Г^0sП‘мРEТжУoАBО«Пбсойеvтттддв≈сГXГg
                var newRow = row.CreateClearedData();
                _pgmData.Add(newRow);
            }

            var row1st = _pgmData.GetElement(0);
            var val1st = row1st.GetValue() as IValueStruct;
            if (val1st == null)
                return;   //КюП‘мРE
            var by1st = val1st.FirstOrDefault(one => one.GetID() == row1st.GetValueID()) as IValueDouble;

            var initValue = _initialValueData.GetValue() as IValueDouble;
            if (initValue == null || by1st == null)
                return;
            // Direction is initial value to row: with an initial value of 40.0 and row one holding
            // 50.0, a new double field of 40.0 replaces that field in a changed copy of the
            // struct, and row one is updated in place with it.
            var newByVal = by1st.CreateChanged(initValue.GetValue());
            var newStruct = val1st.CreateChanged(newByVal);
            row1st.Update(newStruct);   //eтттдтFтребдйО«УoЙоГfфАГfБ[Г^ТЗЉБ
        }

        /// <summary>
        /// ГZГbГgгушд
        /// </summary>
        /// <param name="oneEntry">ГZГbГgпГfБ[Г^</param>
        public void Add(IIDData oneEntry)
        {
            // Adding does not resync; row one and the initial value are only reconciled on the
            // next read or write that calls a sync helper.
            _pgmData.Add(oneEntry);
        }

        /// <summary>
        /// БќП€
        /// </summary>
        /// <param name="match">БќРE</param>
        public void RemoveAll(Predicate<IIDData> match)
        {
            // If the predicate removes every row, a cleared row is added, so the initial value
            // then takes that cleared row's value field.
            _pgmData.RemoveAll(match);

            if (_pgmData.Count() <= 0)  //ГfБ[Г^ВрП°юЬВ∆ВйпВрГfЙQПЌР¶
            {
                var row = _pgmData.EntryMetaData;
                //ГfБ[Г^0сБ`сПКъбsП‘мРEТжУoАB
                var newRow = row.CreateClearedData();
                _pgmData.Add(newRow);
            }

            UpdateInitialDataBy1stRow();
        }

        /// <summary>
        /// Clear leaves exactly one cleared row and then pulls its value field into the initial
        /// value, so clearing also resets the initial value.
        /// </summary>
        public void Clear()
        {
            _pgmData.Clear();
            var row = _pgmData.EntryMetaData;
            //tГтБ[ГfБ[Г^0sП‘мРEТжУoАBО«Пбсойеvтттддв≈сГXГg
            var newRow = row.CreateClearedData();
            _pgmData.Add(newRow);

            UpdateInitialDataBy1stRow();
        }

        /// <summary>
        /// Only the first row is kept. If there was none, the sync helper adds a cleared row and
        /// writes the initial value into it. A kept row is re-added as it was, and the initial
        /// value is not resynced.
        /// </summary>
        public void ClearRemain1st()
        {
            var data1st = _pgmData.FirstOrDefault();
            _pgmData.Clear();
            if (data1st == null)
            {
                Update1stRowByInitialData();
            }
            else
            {
                _pgmData.Add(data1st);
            }
        }

        /// <summary>
        /// ГfБ[Г^гXРVвкПжUВЙ …іВЉВйНЕПeвґвиxзТVВБоrвЁоуНЗВЈВйВЉПАРEОМРЁД—дМWНXИBNД—дИBПшВЧК–ГfУоУќИВ«СЕPU0
        /// </summary>
        /// <param name="initHoldTime"></param>
        public void UpdateInitialHoldTime(float initHoldTime)
        {
            // Only the first row's hold-time field changes; the method returns without effect when
            // there is no row, the row is not a T, or the field is missing or not a double.
            var data1st = _pgmData.FirstOrDefault() as T;
            if (data1st == null)
                return;  //РђФА

            var holdTime = data1st.FirstOrDefault(one => one.GetID() == data1st.GetHoldTimeID());
            if (holdTime == null)
                return;  //iapиC
            var valueStruct = holdTime.GetValue() as IValueDouble;
            if (valueStruct == null)
                return;  //iapиC

            // The float is widened to double through DoubleFloatConverter, the same converter the
            // float overload of CreateNewRow uses.
            var converter = new Calvetix.GCInfrastructureServices.DoubleFloatConverter();

            IValueDouble newInitialStruct = valueStruct.CreateChanged(converter.ToDouble(initHoldTime));

            holdTime.Update(newInitialStruct);
        }

        /// <summary>
        /// ГfБ[Г^гжУo
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            //ГfГtГHГ‹ГgоЧКfААГfБ[Г^оП‘мПИE
            Update1stRowByInitialData();
            // Because the sync runs first, the returned collection's first row always carries the
            // current initial value, even after Add or UpdateInitialHoldTime.
            return _pgmData.GetValue();
        }

        /// <summary>
        /// ГfБ[Г^О—РV
        /// </summary>
        /// <param name="value">ГtГBБ[ГhГfБ[Г^value</param>
        /// <returns>гжРVеЛ</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // The inner update's result is returned unchanged; the later copy of row one into the
            // initial value does not affect it.
            var result = _pgmData.Update(value);

            //ГfГtГHГ‹ГgоЧКfААГfБ[Г^оП‘мПИE
            UpdateInitialDataBy1stRow();
            return result;
        }

        /// <summary>
        /// ГtГBБ[ГhГfБ[Г^У_ВуВа о¬ID ГfБ[Г^АяXРV(ГRГsБ[)
        /// ГfБ[Г^ВЈВ◊ВƒСќЎ—BїУ_ВуВј«ТИIDIЎП’№ВкВЈВйВЉErRd
        /// </summary>
        /// <param name="value">РVТlikГRГпГNГVГСГfБ[Г^Ќ≈втkП»Ћ</param>
        /// <returns></returns>
        public EUpdateResult UpdateByOtherID(IValueAbstruct value)
        {
            // Anything other than a collection is rejected before any row is touched.
            var valColl = value as IValueCollection;
            if (valColl == null)
            {
                return EUpdateResult.InvalidType;
            }

            List<IValueAbstruct> newList = new List<IValueAbstruct>();
            {
                //СSИоVПCГTГCГYВ≈ПXРVВ≥ВкВForEachВ≈С¬ВЂВй
                var pgmMetaData = _pgmData.EntryMetaData;
                foreach (var oneData in valColl)
                {
                    // Each incoming element is rebuilt through the entry metadata's
                    // CreateChangedByOtherID, so rows carrying another ID are turned into rows of
                    // this program's row type before the update.
                    var cpData = pgmMetaData.CreateChangedByOtherID(oneData);
                    newList.Add(cpData.GetValue());
                }
            }

            // The rebuilt collection takes this program's ID and entry default, so the inner
            // Update sees a value of its own type.
            var collActual = new CollectionValue(_pgmData.GetID(), _pgmData.EntryMetaData.GetDefault(), newList);
            EUpdateResult result = _pgmData.Update(collActual);

            //ГfГtГHГ‹ГgоЧКfААГfБ[Г^оП‘мПИE
            UpdateInitialDataBy1stRow();

            return result;
        }

        /// <summary>
        /// ГRГsБ[гso
        /// </summary>
        /// <returns>ВUГtГBБ[ГhГIГuГWГFГNГg</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy receives its own copy of the initial value, so Update on the copy writes its
            // first row there and not into this program's initial value.
            var cp = new GCProgramData<T>(this.GetID(), this.GetDisplayName(), _pgmData.EntryMetaData, _condition,
                this.IsAvailable(), this.IsReadonly(), _validator, this._initialValueData.CreateChanged(this._initialValueData.GetValue()), _pgmData.ToArray<IIDData>());
            // Update on the copy also pulls its new first row into its own initial value.
            cp.Update(value);
            return cp;
        }

        /// <summary>
        /// IDзжУo
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return _pgmData.GetID();
        }

        /// <summary>
        /// ГfБ[Г^О\Оpцюксжуlоьжвйаї¬\Оpцю
        /// </summary>
        /// <returns>ГfБ[Г^О\Оpцю</returns>
        public string GetDisplayName()
        {
            return _pgmData.GetDisplayName();
        }

        /// <summary>
        /// ГfГtГHГ‹Гgлж
        /// </summary>
        /// <returns>vГwГbГ_</returns>
        public IValueAbstruct GetDefault()
        {
            // The default is the inner collection's default with only one row: the entry default
            // with its value field set to the initial value's default. If any of the three values
            // has an unexpected type, the plain collection default is returned.
            IValueCollection defaultUsing = _pgmData.GetDefault() as IValueCollection;
            var vInitialVal = _initialValueData.GetDefault() as IValueDouble;
            var vHeader = EntryMetaData.GetDefault() as IValueStruct;
            if (defaultUsing == null || vInitialVal == null || vHeader == null)
                return _pgmData.GetDefault();

            // Example: an entry default with value 0.0 and an initial default of 25.0 gives a
            // one-row default whose value field is 25.0.
            var vBy1 = vHeader.FirstOrDefault(one => one.GetID() == EntryMetaData.GetValueID()) as IValueDouble;
            var vBy2 = vBy1.CreateChanged(vInitialVal.GetValue());
            var vChanged = vHeader.CreateChanged(vBy2);
            var firstCand = new List<IValueAbstruct>();
            firstCand.Add(vChanged);
            var candidate = firstCand;
            return defaultUsing.CreateChanged(candidate);
        }

        #region IMetaData

        /// <summary>
        /// тLМшПїvжуУю(НлеЦХ”∞¬јС¶ИЌрTZbgВ≥В№ВйИэЌlпГvГЙГpГeГBВрЖЖВЈВй
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            // Availability and read-only state belong to the inner collection alone; SetAvailable
            // and SetReadonly below change only that collection.
            return _pgmData.IsAvailable();
        }

        /// <summary>
        /// ГXГfБ[ГgГXардД—дТ¬ВЁвIG«П…ВЁICe§Аi;П·jФI
        /// </summary>
        /// <returns></returns>
        public bool IsReadonly()
        {
            return _pgmData.IsReadonly();
        }

        /// <summary>
        /// ГфBГfБ[Г^ович±с»о
        /// </summary>
        /// <param name="value">ГоrВЌрГfБ[Г^</param>
        /// <returns>ович±ч’м(О≥НнГtГЉБ[оETtal)</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // Validation here skips the enable condition; the overload that takes related values
            // checks the condition first.
            return _pgmData.Validate(value);
        }

        /// <summary>
        /// ГЕГXГgГfБ[Г^Ћ©ЋKоrвЁr…вэгXвЉц°¬СSД…ВЌвЊвк¬ГpГ‰бЌс’ГgГO
        /// </summary>
        /// <returns></returns>
        public IValidationResult Validate()
        {
            return _pgmData.Validate();
        }

        /// <summary>
        /// €ЌрВµ…вйп≈«е§ИяТl
        /// </summary>
        /// <returns></returns>
        public string GetRangeInformation()
        {
            return _pgmData.GetRangeInformation();
        }

        /// <summary>
        /// ГCГeГЙБ[Г^
        /// </summary>
        /// <returns>ГCГeГЙБ[Г^</returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            // Enumeration goes straight over the inner rows with no sync, so row one may differ
            // from the initial value until a read method runs.
            return _pgmData.GetEnumerator();
        }

        /// <summary>
        /// ГCГeГЙБ[Г^
        /// </summary>
        /// <returns>ГCГeГЙБ[Г^</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _pgmData.GetEnumerator();
        }

        /// <summary>
        /// ГvГЙГpГeГBжуУю
        /// </summary>
        /// <returns>ГvГЙГpГeГB</returns>
        public IIDMetaData GetEntryMetaData()
        {
            return _pgmData.GetEntryMetaData();
        }

        #endregion

        /// <summary>
        /// йsVД¨пs«q
        /// </summary>
        /// <param name="rate">КјП’</param>
        /// <param name="value">ТЙlikпgTОо¬гЁпkdCBlikk»ЋфaEтkB</param>
        /// <returns></returns>
        public IIDData CreateNewRow(float rate, float value, float holdTime)
        {
            var converter = new Calvetix.GCInfrastructureServices.DoubleFloatConverter();
            // The float arguments are converted to double and passed to the double overload.
            return CreateNewRow(converter.ToDouble(rate), converter.ToDouble(value), converter.ToDouble(holdTime));
        }

        /// <summary>
        /// йsVД¨пs«q
        /// </summary>
        /// <param name="rate">КjП’</param>
        /// <param name="value">ТЙlikгЁпkGtтdCBlikk»ЋфaEтkB</param>
        /// <returns></returns>
        public IIDData CreateNewRow(double rate, double value, double holdTime)
        {
            // The new row starts from the entry default, so fields other than rate, value and hold
            // time keep their default values.
            var defaultRow = this.GetEntryMetaData().GetDefault();
            IValueStruct val = defaultRow as IValueStruct;
            if (val == null)
                return null;

            var valR = val.FirstOrDefault(one => one.GetID() == EntryMetaData.GetRateID()) as IValueDouble;
            var valV = val.FirstOrDefault(one => one.GetID() == EntryMetaData.GetValueID()) as IValueDouble;

            var valH = val.FirstOrDefault(one => one.GetID() == EntryMetaData.GetHoldTimeID()) as IValueDouble;
            // A null return means the default row is not a struct, one of the three fields is
            // missing or not a double, or a changed copy could not be made.
            if (valR == null || valV == null || valH == null)
                return null;

            IValueDouble newR = valR.CreateChanged(rate);
            IValueDouble newV = valV.CreateChanged(value);
            IValueDouble newH = valH.CreateChanged(holdTime);
            if (newR == null || newV == null || newH == null)
                return null;

            // The three changed fields replace their matching fields in one changed copy of the
            // default struct.
            IValueStruct newStrt = val.CreateChanged(newR, newV, newH);
            if (newStrt == null)
                return null;

            //ВPВ∆ЗеВќПVВ©Leд≥В…тГtГBБ[ГhГZГbГgВЉВйвЖО≈«јС¶ИЌрTZbgВ≥В№ВйИэЌlпГvГЙГpГeГBВрЖЖВЈВй
            return EntryMetaData.CreateChanged(newStrt);
        }

        /// <summary>
        /// ГpГүГББ[ГfБ[Г^ВџА кСГpГүГББ[ГfББ[Г^гXВђGХ ВЈВй
        /// (ЪУГOГЙГt«выЕвЅ—ЌИBД—ДAВ‹лпГOГЙГtТ∆виИоОo…Г’„сэВКK…гXВрКeвэйв≈ВаіИВ–пH)
        /// </summary>
        /// <param name="available"></param>
        public void SetAvailable(bool available)
        {
            // Only the inner collection's flag changes; _condition and the initial value are not
            // affected.
            _pgmData.SetAvailable(available);
        }

        /// <summary>
        /// ГpГүГББ[ГfББ[Г^мBГпБ[ГhГZГbГgТL–ПжУзGХ
        /// </summary>
        public void SetReadonly(bool isReadonly)
        {
            _pgmData.SetReadonly(isReadonly);
        }

        /// <summary>
        /// Syncing first means index 0 reflects the initial value; other indexes are returned as
        /// they are.
        /// </summary>
        public T GetElement(int index)
        {
            //ГfГtГHГ‹ГgоЧКfААГfБ[Г^оП‘мПИE
            Update1stRowByInitialData();

            return _pgmData.GetElement(index);
        }

        /// <summary>
        /// ГЕГXГgГfБ[Г^ТЗсGіЧAГRГsБ[
        /// </summary>
        /// <returns>ГvГЙГpГeГB</returns>
        public T EntryMetaData { get { return _pgmData.EntryMetaData; } }

        /// <summary>
        /// Add/UpdateвЁПеЎПЕгЙОRСнёлeКрfОIeрРV ВµВИ¬Щ»ЋД≈K§О
        /// ГfБ[Г^u»ЋИ
        /// </summary>
        /// <param name="rowNo">ТLLv†sH (1s⁄ВЌ0)</param>
        /// <param name="rowValue">ГfБ[Г^тgоп»B сPsоь jд’ч»o№вБ[</param>
        public bool IsNullValueForSetAtLast(int rowNo, IValueAbstruct rowValue)
        {
            // Row 0 is never treated as null, because it holds the initial value. Any later row
            // counts as null when it equals the entry default by AreSame.
            if (rowNo == 0)
                return false;

            var nullValue = _pgmData.EntryMetaData.GetDefault();
            return nullValue.AreSame(rowValue);
        }

        #region МwОХпГeГbГNГI[

        /// <summary>
        /// КFдЦопИФ—д
        /// </summary>
        /// <param name="candidateRelatedValues">эАлеvгЙВЂgд AgddЙOГL[ВрgдД—д</param>
        /// <param name="value">ГfБ[Г^</param>
        /// <returns>вэ å√вЙсч(О≥НнГtГЉБ[оETtal)</returns>
        public virtual IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // A disabled condition makes the value pass without any check.
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);   //П•NќЄВµВ»ВҐВ»зУ_ВуО§ВтД—дД—з
            }

            var valCollect = value as IValueCollection;
            if (valCollect == null)
            {
                return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
            }

            List<IValidationResultElement> rowResults = new List<IValidationResultElement>();
            int rowNo = 0;
            bool currentOk = true;
            string message = string.Empty;

            IIDDataStruct baseProgram = _pgmData.EntryMetaData;

            bool firstCandidate = true;
            foreach (var oneStruct in valCollect)
            {
                // Every element must have the program row's ID; one wrong ID makes the whole value
                // fail as an invalid type.
                if (oneStruct.GetID() != baseProgram.GetID())
                {
                    return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
                }

                ////StructovOTR…”eIe“вЕID“ъ¬«
                //ГfГtГHГ‹ГgeтдГwГbГ_АяИБД—д
                var strInp = baseProgram as IMetaDataInputValidate;
                ////Ы[ПrТ1s⁄П•ОMborЁБїо¬
                IValidationResult rowVal = (strInp != null && !firstCandidate) ? strInp.ValidateInputValue(oneStruct) : baseProgram.Validate(oneStruct);
                firstCandidate = false;

                // A single failing result that is not a collection is returned at once; a passing
                // one moves on to the next row.
                var rowValChk = rowVal as IValidationResultCollection;
                if (rowValChk == null)
                {
                    if (rowVal.GetResult() == false)
                    {
                        return rowVal;
                    }
                    continue;
                }
                else
                {
                    // Failures in per-row result collections do not stop the loop. The first
                    // non-empty message is kept, and each member result is tagged with its row
                    // number.
                    if (rowValChk.GetResult() == false)
                        currentOk = false;

                    if (string.IsNullOrEmpty(message))
                        message = rowValChk.GetMessage();

                    foreach (var rowRslt in rowValChk.GetMemberResults())
                    {
                        rowResults.Add(rowRslt.CreateRowChanged(rowNo));
                    }
                }

                rowNo++;
            }


            // Row failures are returned together. Only when every row passed does the
            // collection-level validator run over the whole value.
            if (!currentOk)
            {
                return new ValidationResultCollection(currentOk, message, rowResults);
            }

            //ГfБ[Г^П‘…ВЁПеЎ
            return _validator.Validate(valCollect);
        }

        /// <summary>
        /// ГfБ[Г^ович±
        /// </summary>
        /// <param name="candidateRelatedValues">ГLБ[ГЉГXГg(ВµВкВ‘и}У)</param>
        /// <param name="value">ГfБ[Г^</param>
        /// <returns></returns>
        public virtual IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When the condition disables this data, validation passes without checking the value.
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);   //П•NќЄВµВ»ВҐВ»зОЮПеЎД—з
            }

            return _pgmData.Validate(value);
        }

        /// <summary>
        /// ГLБ[ГЉГXГgвИВйВз_ВуО§
        /// </summary>
        /// <param name="candidateRelatedValues">ГLБ[ГЉГXГg</param>
        /// <returns></returns>
        public virtual bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The candidate values are the related values whose IDs GetRelatedIDs returns; the
            // condition decides from them whether this program is active.
            return _condition.IsEnabled(candidateRelatedValues);
        }

        /// <summary>
        /// Г^ГCГ~Г“ГOГ`ГFГbГN(Г^ГCГ~Г“ГOГ`ГFГbГN)
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetRelatedIDs()
        {
            // These IDs tell callers which related values to collect for IsEnabled and the
            // validation overloads above.
            return _condition.GetRelatedDataIDs();
        }

        #endregion
    }
}
