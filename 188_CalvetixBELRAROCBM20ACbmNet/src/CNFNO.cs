/*
 * Gives each configurable unit or valve of the system a fixed integer code, from SCL at 0 up to
 * DCTORVR at 51, with UNKNOWN at -1, and adds four lookups that turn a zero-based port into the
 * code of the matching PUMP, CTO, DET or AD entry. Each lookup returns UNKNOWN instead of throwing
 * when the port is outside its range, so a caller must test for -1 before using the result.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class CNFNO
    {
        public const int SCL = 0;
        public const int PUMPA = 1;
        public const int PUMPB = 2;
        public const int PUMPC = 3;
        public const int PUMPD = 4;
        public const int DETA = 5;
        public const int DETB = 6;
        public const int AD1 = 7;
        public const int AD2 = 8;
        public const int SIL = 9;
        public const int CTOA = 10;

        public const int FRC = 11;

        public const int SUBCA = 12;
        public const int SUBCB = 13;

        public const int ASV = 14;
        public const int BSV = 15;

        public const int PSVA = 16;
        public const int PSVB = 17;
        public const int PSVC = 18;
        public const int PSVD = 19;

        public const int DSVA = 20;
        public const int DSVB = 21;

        public const int RVA = 22;
        public const int RVB = 23;
        public const int RVC = 24;
        public const int RVD = 25;

        public const int BRVA = 26;
        public const int BRVB = 27;
        public const int BRVC = 28;
        public const int BRVD = 29;

        public const int ADEGAS = 30;
        public const int BDEGAS = 31;
        public const int SILSYR = 32;
        public const int SUBSYR = 33;

        public const int PDEGASA = 34;
        public const int PDEGASB = 35;
        public const int PDEGASC = 36;
        public const int PDEGASD = 37;

        public const int COOLER = 38;

        public const int SPDMxA = 39;

        public const int RACKCHG = 40;

        public const int CTORVL = 41;
        public const int CTORVR = 42;

        /// <summary>
        /// CTOB to CTOD are 43 to 45 while CTOA is 10, so the CTO codes are not contiguous and
        /// cannot be reached as CTOA plus a port.
        /// </summary>
        public const int CTOB = 43;
        public const int CTOC = 44;
        public const int CTOD = 45;

        public const int BCTORVL = 46;
        public const int BCTORVR = 47;

        public const int CCTORVL = 48;
        public const int CCTORVR = 49;

        public const int DCTORVL = 50;
        public const int DCTORVR = 51;

        public const int UNKNOWN = -1;

        /// <summary>
        /// Ports 0 to 3 map to codes 1 to 4; for example PUMP(2) gives 3, the PUMPC code, while
        /// PUMP(4) or PUMP(-1) gives UNKNOWN.
        /// </summary>
        public static int PUMP(int port)
        {
            switch (port)
            {
                case 0: return PUMPA;
                case 1: return PUMPB;
                case 2: return PUMPC;
                case 3: return PUMPD;
                default: return UNKNOWN;
            }
        }

        /// <summary>
        /// A switch is needed here because the codes are split: CTO(0) gives 10 but CTO(1) gives
        /// 43, and any port above 3 or below 0 gives UNKNOWN.
        /// </summary>
        public static int CTO(int port)
        {
            switch (port)
            {
                case 0: return CTOA;
                case 1: return CTOB;
                case 2: return CTOC;
                case 3: return CTOD;
                default: return UNKNOWN;
            }
        }

        /// <summary>
        /// Only two detector ports exist: port 0 gives 5 (DETA), port 1 gives 6 (DETB), and every
        /// other port gives UNKNOWN.
        /// </summary>
        public static int DET(int port)
        {
            switch (port)
            {
                case 0: return DETA;
                case 1: return DETB;
                default: return UNKNOWN;
            }
        }

        /// <summary>
        /// Port 0 gives 7 and port 1 gives 8; any other port gives UNKNOWN.
        /// </summary>
        public static int AD(int port)
        {
            switch (port)
            {
                case 0: return AD1;
                case 1: return AD2;
                default: return UNKNOWN;
            }
        }
    }
}
