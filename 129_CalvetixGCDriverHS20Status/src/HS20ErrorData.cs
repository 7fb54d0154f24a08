/*
 * Holds one HS20 error report as a GUID string and three integer codes, plus a countdown that
 * decides how long the report counts as current. The constructor builds the fields with empty or
 * zero defaults and takes the starting countdown from HS20OptionalSettings. Callers fill the
 * fields, call DecrimentTTL and check IsAlive to drop expired entries. Create turns the stored
 * codes into an ExtErrorData by asking HS20HwErrorResourceProvider for the detail text and whether
 * the code is a warning.
 */
using System;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20Status
{
    /// <summary>
    /// HS20ErrorData
    /// </summary>
    public class HS20ErrorData : StructDataBase<HS20ErrorData>, IHS20ErrorData
    {
        #region Properties

        /// <summary>
        /// ErrorGUID
        /// </summary>
        public StringData ErrorGUID { get; private set; }

        /// <summary>
        /// MessageID
        /// </summary>
        public IntData MessageID { get; private set; }

        /// <summary>
        /// ErrorInfo1ID
        /// </summary>
        public IntData ErrorInfo1ID { get; private set; }

        /// <summary>
        /// ErrorInfo2ID
        /// </summary>
        public IntData ErrorInfo2ID { get; private set; }

        #endregion // Properties

        #region Private members
        
        /// <summary>
        /// The literal 10 only matters until Initialize runs, which overwrites it with the
        /// configured ErrorTTL, so changing it here has no effect after construction.
        /// </summary>
        private int _errorTTL = 10;     // Error保持時間

        #endregion // Private members

        #region Constructor

        /// <summary>
        /// Default Constructor.
		/// </summary>
        public HS20ErrorData()
            : base("HS20Error", StatusResource.HS20Error, true, true)
        {
            // All four data properties stay null until Initialize has created them, so it must run
            // before anything reads them.
            Initialize();
        }

        #endregion // Constructor
        
        #region Methods
        
        private void Initialize()
        {
            HS20OptionalSettings hs20OptionalSettings = new HS20OptionalSettings();
            // If the configured value is 0 or less, IsAlive is false from the start and
            // DecrimentTTL never changes the counter.
            _errorTTL = hs20OptionalSettings.ErrorTTL;

            ErrorGUID = new GCGenericData.StringData(
                "ErrorGUID",
                StatusResource.ErrorGUID,
                string.Empty, true, true);
            // The integer fields accept the whole Int32 range. Create later passes these values
            // through Convert.ToUInt16/ToUInt32, which throw OverflowException for negative values
            // or values too large for the unsigned type.
            MessageID = new GCGenericData.IntData(
                "ErrorMessageID",
                StatusResource.MessageID,
                0,
                string.Empty, Int32.MinValue, Int32.MaxValue, 1, true, true);
            ErrorInfo1ID = new GCGenericData.IntData(
                "ErrorInfo1ID",
                StatusResource.ErrorInfo1ID,
                0,
                string.Empty, Int32.MinValue, Int32.MaxValue, 1, true, true);
            ErrorInfo2ID = new GCGenericData.IntData(
                "ErrorInfo2ID",
                StatusResource.ErrorInfo2ID,
                0,
                string.Empty, Int32.MinValue, Int32.MaxValue, 1, true, true);
        }

        /// <summary>
        /// Decriment TTL.
        /// </summary>
        public void DecrimentTTL()
        {

            // TTLが0以下なら減らさない
            if (_errorTTL <= 0)
            {
                // The floor at zero stops the counter from going negative, so extra calls after
                // expiry leave IsAlive false.
                return;
            }

            // Starting from 10, the tenth call brings the counter to 0, and from then on IsAlive
            // returns false.
            _errorTTL--;
        }

        /// <summary>
        /// 現在有効なエラーかどうかを返す.
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // The test is strictly greater than zero, so a counter of exactly 0 means expired.
            return (0 < _errorTTL);
        }

        /// <summary>
        /// エラーリソースでのメッセージID
        /// </summary>
        /// <returns></returns>
        private string CreateErrorMessageID()
        {
            // The ID is the decimal text of the stored code, so 1203 becomes "1203".
            return MessageID.GetIntValue().ToString();
        }

        /// <summary>
        /// ErrorDataのインスタンス作成
        /// </summary>
        /// <returns></returns>
        public ExtErrorData Create()
        {
            HS20HwErrorResourceProvider resProvider = new HS20HwErrorResourceProvider(false);
            int messageId = MessageID.GetIntValue();
            // The message code selects the text, and the two info codes are passed as parameters
            // in the order Info1, Info2. A message code outside 0–65535 makes Convert.ToUInt16
            // throw.
            string strErrorDetail = resProvider.Get(Convert.ToUInt16(messageId),
                new uint[] {
                Convert.ToUInt32(ErrorInfo1ID.GetIntValue()),
                Convert.ToUInt32(ErrorInfo2ID.GetIntValue()) });

            // A warning code gets the warning category text and Warning type; every other code is
            // treated as an error.
            string cameraSystem = (resProvider.IsWarning(Convert.ToUInt16(messageId)))
                ? StatusResource.HS20Warning
                : StatusResource.HS20Error;
            ExtErrorData.ExtErrorType type = (resProvider.IsWarning(Convert.ToUInt16(messageId)))
                ? ExtErrorData.ExtErrorType.Warning
                : ExtErrorData.ExtErrorType.Error;
            // The message code is passed twice: once as the int and once as its string form from
            // CreateErrorMessageID.
            return new ExtErrorData(EDllID.HS20, ErrorGUID.GetStringValue(), type, cameraSystem,
                true, messageId, strErrorDetail, CreateErrorMessageID());
        }

        #endregion // Methods
    }
}
