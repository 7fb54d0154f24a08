/*
 * Collects injections together with their method XML and runs them through the control's
 * sequence-validation interface as one sequence. Add builds entries numbered from zero in arrival
 * order. Validate sends the sequence and each entry's method settings, starts validation, and
 * joins the returned error reasons. End clears the entries and ends validation. When the control
 * does not implement IUCProcessIFValidateSequence, Add and End do nothing for the control and
 * Validate reports success with an empty message.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.SequenceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// IUCProcessIFValidateSequenceのラッパークラス。CM専用
    /// </summary>
    public class CMSequenceValidator
        : ICMSequenceValidator
    {
        /// <summary>
        /// コントロールが公開してるバリデーションインターフェース
        /// </summary>
        private IUCProcessIFValidateSequence _sequenceValidator;
        /// <summary>
        /// Maps each sequence entry to its method XML; only End clears it, so entries stay across
        /// Validate calls until End runs.
        /// </summary>
        private Dictionary<IUCSequenceEntry, string> _sequenceTable = new Dictionary<IUCSequenceEntry, string>();

        public CMSequenceValidator(UniversalControl.ProcessInterfaces.IUCProcessIFMethod processIF)
        {
            _sequenceValidator = processIF as IUCProcessIFValidateSequence;
        }

        public void Add(CMDataHelper.UCImplementation.UCInjectionInfo injectionInfo, string methodXML)
        {
            if (_sequenceValidator == null)
            {
                return;
            }

            int count = _sequenceTable.Count();
            // The current count is used for both numeric arguments, so the first entry gets 0 and
            // 0 and the third gets 2 and 2.
            CMDataHelper.UCImplementation.UCSequenceEntry sequenceEntry = new CMDataHelper.UCImplementation.UCSequenceEntry(injectionInfo, count, count);

            _sequenceTable.Add(sequenceEntry, methodXML);
        }

        /// <summary>
        /// バリデーションして結果を返す
        /// バリデーションの流れは下記。この流れから離れないように作る
        ///①コレクションにバリデーション対象データを格納
        ///②Setter Property
        ///③AddMethodSettings
        ///④ValidateSequence
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool Validate(out string message)
        {
            if (_sequenceValidator == null)
            {
                message = String.Empty;
                return true;
            }

            // A fresh GUID names the sequence on every Validate call.
            _sequenceValidator.SetSequence(new CMDataHelper.UCImplementation.UCSequence(Guid.NewGuid().ToString(), _sequenceTable.Keys.ToList()));

            foreach (var entry in _sequenceTable)
            {
                // Method XML is registered under each entry's MethodId after SetSequence and
                // before StartSequenceValidation.
                _sequenceValidator.AddMethodSettings(entry.Key.MethodId, entry.Value);
            }
            _sequenceValidator.StartSequenceValidation();
            
            IUCSequenceErrors validateResult;
            var result = _sequenceValidator.ValidateSequence(out validateResult);
            var validateErrors = new System.Text.StringBuilder();
            // Assumes validateResult is non-null even on success; errors are only reported when
            // the result is not Success.
            foreach (var rs in validateResult.Errors)
            {
                validateErrors.AppendLine(rs.Reason);
            }
            // Reasons are joined one per line, but the message is returned only when the result is
            // not Success; a successful result returns an empty message even if errors were
            // listed.
            bool retVal = result == ESequenceValidationResult.Success;
            message = retVal ? String.Empty : validateErrors.ToString();
            return retVal;
        }

        /// <summary>
        /// バーション終了。 
        /// 次回のために独自に管理しているサンプルシーケンス情報をクリア
        ///
        /// </summary>
        public void End()
        {
            // The table is cleared before the null check, so End resets local state even when
            // there is no validator.
            _sequenceTable.Clear();
            if (_sequenceValidator == null)
            {
                return;
            }

            _sequenceValidator.EndSequenceValidation();
        }
    }
}
