/*
 * Shared enumerations and delegate types for the CBM driver: event kinds, parameter value kinds,
 * file type tags, and the callback signatures that the connection interfaces in the other files
 * use for their events.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
	public enum EnumCbmDataEvent
	{
		None,
		Start,
		Stop,
		Rate,
		Fact
	}

	public enum EnumCbmParamType
	{
		I1,
		UI1,
		I2,
		UI2,
		I4,
		UI4,
		R4
	}

	public enum EnumCbmFileType
	{
		LENV,
		LPAR,
		LTBL,
		LCNF,
		LMON,
		LGLP,
		LADC,
		LCHK,
		LELU,
		LRCK
	}

	public delegate void AcquisitionStateChangedEventHandler(bool running);
    public delegate void BufferDataReceivedEventHandler(int chNo);

    public delegate void ConnectionStateChangedEventHandler(bool connected);

    public delegate void CbmCommErrorEventHandler(int code);
    /// <summary>
    /// Error callbacks carry both the bare code and an ICbmErrorInfo record with the detail fields.
    /// </summary>
    public delegate void CbmErrorEventHandler(int code, ICbmErrorInfo error);
    public delegate void CbmKeyOperationEventHandler(LCEvent keyOp);
    public delegate void PressureUnitChangedEventHandler(EnumPressureUnit unit);

    public delegate void MonitorDataReceivedEventHandler();
    public delegate void MethodDataReceivedEventHandler();

    /// <summary>
    /// Predicate shape: takes an LCNF and answers with a bool.
    /// </summary>
    public delegate bool CheckLCCnfDelegate(LCNF lcnf);
}
