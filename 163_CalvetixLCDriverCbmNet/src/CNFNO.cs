using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Hardware configuration (CNF number)
    /// </summary>
    public class CNFNO
    {
        /// <summary>
        /// Unknown
        /// </summary>
        public const int UNKNOWN = -1;
        /// <summary>
        /// SCL
        /// </summary>
        public const int SCL = 0;
        /// <summary>
        /// Pump A
        /// </summary>
        public const int PUMPA = 1;
        /// <summary>
        /// Pump B
        /// </summary>
        public const int PUMPB = 2;
        /// <summary>
        /// Pump C
        /// </summary>
        public const int PUMPC = 3;
        /// <summary>
        /// Pump D
        /// </summary>
        public const int PUMPD = 4;
        /// <summary>
        /// Det A
        /// </summary>
        public const int DETA = 5;
        /// <summary>
        /// Det B
        /// </summary>
        public const int DETB = 6;
        /// <summary>
        /// Ad1
        /// </summary>
        public const int AD1 = 7;
        /// <summary>
        /// Ad2
        /// </summary>
        public const int AD2 = 8;
        /// <summary>
        /// Sampler
        /// </summary>
        public const int SIL = 9;
        /// <summary>
        /// CTO A
        /// </summary>
        public const int CTOA = 10;
        /// <summary>
        /// Fraction collector
        /// </summary>
        public const int FRC = 11;
        /// <summary>
        /// Sub loop control A
        /// </summary>
        public const int SUBCA = 12;
        /// <summary>
        /// Sub loop control B
        /// </summary>
        public const int SUBCB = 13;
        /// <summary>
        /// Sol.A Select Valve
        /// </summary>
        public const int ASV = 14;
        /// <summary>
        /// Sol.B Select Valve
        /// </summary>
        public const int BSV = 15;
        /// <summary>
        /// Pump A Purge Valve
        /// </summary>
        public const int PSVA = 16;
        /// <summary>
        /// Pump B Purge Valve
        /// </summary>
        public const int PSVB = 17;
        /// <summary>
        /// Pump C Purge Valve
        /// </summary>
        public const int PSVC = 18;
        /// <summary>
        /// Pump D Purge Valve
        /// </summary>
        public const int PSVD = 19;
        /// <summary>
        /// Det A Select Valve
        /// </summary>
        public const int DSVA = 20;
        /// <summary>
        /// Det B Select Valve
        /// </summary>
        public const int DSVB = 21;
        /// <summary>
        /// Rheodyne Valve A
        /// </summary>
        public const int RVA = 22;
        /// <summary>
        /// Rheodyne Valve B
        /// </summary>
        public const int RVB = 23;
        /// <summary>
        /// Rheodyne Valve C
        /// </summary>
        public const int RVC = 24;
        /// <summary>
        /// Rheodyne Valve D
        /// </summary>
        public const int RVD = 25;
        /// <summary>
        /// Back Rheodyne Valve A
        /// </summary>
        public const int BRVA = 26;
        /// <summary>
        /// Back Rheodyne Valve B
        /// </summary>
        public const int BRVB = 27;
        /// <summary>
        /// Back Rheodyne Valve C
        /// </summary>
        public const int BRVC = 28;
        /// <summary>
        /// Back Rheodyne Valve D
        /// </summary>
        public const int BRVD = 29;
        /// <summary>
        /// Ad Degassing Unit
        /// </summary>
        public const int ADEGAS = 30;
        /// <summary>
        /// Bd Degassing Unit
        /// </summary>
        public const int BDEGAS = 31;
        /// <summary>
        /// Sililar Syringe
        /// </summary>
        public const int SILSYR = 32;
        /// <summary>
        /// Sub Loop Syringe
        /// </summary>
        public const int SUBSYR = 33;
        /// <summary>
        /// Pump A Degassing Unit
        /// </summary>
        public const int PDEGASA = 34;
        /// <summary>
        /// Pump B Degassing Unit
        /// </summary>
        public const int PDEGASB = 35;
        /// <summary>
        /// Pump C Degassing Unit
        /// </summary>
        public const int PDEGASC = 36;
        /// <summary>
        /// Pump D Degassing Unit
        /// </summary>
        public const int PDEGASD = 37;
        /// <summary>
        /// Cooler
        /// </summary>
        public const int COOLER = 38;
        /// <summary>
        /// Solvent Percentage Memory A
        /// </summary>
        public const int SPDMxA = 39;
        /// <summary>
        /// Rack Change
        /// </summary>
        public const int RACKCHG = 40;
        /// <summary>
        /// Column Select A Left Valve
        /// </summary>
        public const int CTORVL = 41;
        /// <summary>
        /// Column Select A Right Valve
        /// </summary>
        public const int CTORVR = 42;
        /// <summary>
        /// CTO B
        /// </summary>
        public const int CTOB = 43;
        /// <summary>
        /// CTO C
        /// </summary>
        public const int CTOC = 44;
        /// <summary>
        /// CTO D
        /// </summary>
        public const int CTOD = 45;
        /// <summary>
        /// CTO B left Valve
        /// </summary>
        public const int BCTORVL = 46;
        /// <summary>
        /// CTO B Right Valve
        /// </summary>
        public const int BCTORVR = 47;
        /// <summary>
        /// CTO C Left Valve
        /// </summary>
        public const int CCTORVL = 48;
        /// <summary>
        /// CTO C Right Valve
        /// </summary>
        public const int CCTORVR = 49;
        /// <summary>
        /// CTO D Left Valve
        /// </summary>
        public const int DCTORVL = 50;
        /// <summary>
        /// CTO D Right Valve
        /// </summary>
        public const int DCTORVR = 51;

        /// <summary>
        /// Get a hardware constant of Pump
        /// </summary>
        /// <param name="port">Port number </param>
        /// <returns>Hardware constant</returns>
        public static int PUMP(int port)
        {
            // Ports 0 to 3 map to pumps A to D; any other port gives UNKNOWN.
            switch (port)
            {
                case 0:
                    return PUMPA;
                case 1:
                    return PUMPB;
                case 2:
                    return PUMPC;
                case 3:
                    return PUMPD;
            }
            return UNKNOWN;
        }

        /// <summary>
        /// Get the hardware constant of CTO
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Hardware constant</returns>
        public static int CTO(int port)
        {
            // CTOA, CTOB, CTOC and CTOD are not consecutive (10, 43, 44, 45), so the port cannot
            // be added to a base value.
            switch (port)
            {
                case 0:
                    return CTOA;
                case 1:
                    return CTOB;
                case 2:
                    return CTOC;
                case 3:
                    return CTOD;
            }
            return UNKNOWN;
        }

        /// <summary>
        /// Get the hardware constant of SPD
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Hardware constant</returns>
        public static int DET(int port)
        {
            // Only ports 0 and 1 exist for detectors; others give UNKNOWN.
            switch (port)
            {
                case 0:
                    return DETA;
                case 1:
                    return DETB;
            }
            return UNKNOWN;
        }

        /// <summary>
        /// Get the hardware constant of AD
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns>Hardware constant</returns>
        public static int AD(int port)
        {
            // Only ports 0 and 1 are mapped; others give UNKNOWN.
            switch (port)
            {
                case 0:
                    return AD1;
                case 1:
                    return AD2;
            }
            return UNKNOWN;
        }
    }
}
