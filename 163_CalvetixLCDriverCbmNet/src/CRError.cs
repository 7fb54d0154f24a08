namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// CBM関係のエラーコード定義。
    /// </summary>
    public class CRError
    {
        /// <summary>
        /// Controller errors are offsets from this base, so each code is a failure HRESULT with the
        /// high bit set.
        /// </summary>
        private const int CBMERROR   = unchecked((int)0x80040700);     //CBMエラーの基準値
        /// <summary>
        /// Warning base has the high bit clear, so a value built on it would not test as a failure.
        /// </summary>
        private const int CBMWARNING = 0x00040700;                     //CBMワーニングの基準値
        /// <summary>
        /// PDA errors sit on their own base, so their offsets cannot collide with the controller
        /// codes below.
        /// </summary>
        private const int PDAERROR   = unchecked((int)0x80045500);     //PDAエラーの基準値

        /// <summary>
        /// エラーコード定義。
        /// </summary>
        public const int NOERROR    = 0;                     //正常終了
        /// <summary>
        /// S_FALSE is 1 and counts as non-failure by the HRESULT sign rule. Check it by exact
        /// value, not by sign.
        /// </summary>
        public const int S_OK	    = 0;		                  //success
        public const int S_FALSE	= 1;		                  //failure
        public const int E_UNEXPECTED	= unchecked((int)0x8000FFFF);             //catastrophic failure
        public const int E_NOTIMPL	= unchecked((int)0x80004001);             //not supported
        public const int E_OUTOFMEMORY	= unchecked((int)0x8007000E);             //out of memory
        public const int E_INVALIDARG	= unchecked((int)0x80070057);             //invalid parameter
        public const int E_NOINTERFACE	= unchecked((int)0x80004002);             //no such interface
        public const int E_POINTER	= unchecked((int)0x80004003);             //bad pointer
        public const int E_HANDLE	= unchecked((int)0x80070006);             //bad handler
        public const int E_ABORT	= unchecked((int)0x80004004);             //operation aborted
        public const int E_FAIL	    = unchecked((int)0x80004005);             //unspecified error
        public const int E_ACCESSDENIED	= unchecked((int)0x80070005);             //general access denied error

        public const int COR_E_INVALIDOPERATION = unchecked((int)0x80131509);   //invalid operation

        /// <summary>
        /// These protocol codes are fixed literals, not offsets from CBMERROR.
        /// </summary>
        public const int PROT_E_TIMEOUT	    = unchecked((int)0x8004041D);	         //timeout
        public const int PROT_E_RETRY_EXCEEDED = unchecked((int)0x800404D5);	     //too many retry count
        public const int PROT_E_HARDWARE_ERROR = unchecked((int)0x80040039);	     //hardware error
        public const int PROT_E_BUSY	       = unchecked((int)0x800400AA);	     //busy
        public const int PROT_E_INVALID_CMD	   = unchecked((int)0x80040001);	     //invalid command
        public const int PROT_E_NO_TARGET	   = unchecked((int)0x80040072);	     //no target

        //以下、CBM COMMON.H より。
        public const int CBM_E_INVALIDSYNTAX = CBMERROR + 0x01;	/* invalid script file syntax */
        public const int CBM_E_INVALIDVALUE	= CBMERROR + 0x02;
        /* invalid value,invalid name */
        public const int CBM_E_TYPEMISMATCH	= CBMERROR + 0x04;
        /* command/response type mismatch */
        public const int CBM_E_INVALIDNAME = CBMERROR + 0x07;	/* invalid object name */

        /*  NFS SERVER_SPECIFIC */
        public const int CBM_E_FILEALREADYEXISTS = CBMERROR + 0x08;
        /* file already exists */
        public const int CBM_E_TOOMANYOPENFILES = CBMERROR + 0x09;	/* too many open files */
        public const int CBM_E_FILENOTFOUND	= CBMERROR + 0x0A;	/* parent path was not found */
        public const int CBM_E_DIRFULL = CBMERROR + 0x0B; /* maximum number of objects in directory */
        public const int CBM_E_INVALIDTOKEN = CBMERROR + 0x0D;	/* file name includes  any invalid char */
        public const int CBM_E_INVALIDOPE	= CBMERROR + 0x0F;	/* invalid file info at argument */
        public const int CBM_E_BREAK	= CBMERROR + 0x11;		/* break */
        public const int CBM_E_INSUFFICIENTMEMORY = CBMERROR + 0x12;/* file buffer full */
        public const int CBM_E_INVALIDPATH	= CBMERROR + 0x13;	/* file path error */
        public const int CBM_E_PORTNOTOPENED = CBMERROR + 0x2A;	/* port not opened */
        public const int CBM_E_NOTACCEPTED = CBMERROR + 0x2B;	/* command not accepted */
        public const int CBM_E_INVALIDFUNC	= CBMERROR + 0x2C;		/* illegal function */
        public const int CBM_E_LINK = CBMERROR + 0x2D;	/* link error */
        public const int CBM_E_TIMEOUT = CBMERROR + 0x3A;		/* time out */
        public const int CBM_E_WRITEPROTECT = CBMERROR + 0x41;	/* write protect error */
        public const int CBM_E_DRIVENOTREADY = CBMERROR + 0x43;	/* drive not ready */
        public const int CBM_E_DISKFULL	= CBMERROR + 0x4C;	/* disk full */
	    public const int CBM_E_DISKNOTINITIALIZED = CBMERROR + 0x50;	 /* disk not initialized */
        public const int CBM_E_SIZEMISMATCH = CBMERROR + 0x60;	/* object size mismatch */
        public const int CBM_E_MEMORYOVER = CBMERROR + 0xA5;	/* file not found or file memory over */
        public const int CBM_E_PRENESTTOODEEP = CBMERROR + 0xC0;/* too deep prenest */
        public const int CBM_E_PRENESTMISMATCH = CBMERROR + 0xC1;	/* prenest mismatch */
        public const int CBM_E_PREFILEEXCEEDED = CBMERROR + 0xC2;	/* prefile exceed 10 */

        //以下、PDAの戻り値エラーコード。
        public const int PDA_E_MULTIPLE_CMD_EXECUTION = PDAERROR + 0x16;     //Multiple command executions
        public const int PDA_E_CMD_STATUS_CODE = PDAERROR + 0x18;            //Command statuscode error
    }
}
