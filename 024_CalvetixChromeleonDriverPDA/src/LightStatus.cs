/*
 * Unpacks two 2-bit lamp states from one status word: bits 0–1 give D2 and bits 2–3 give Vis.
 */
namespace Calvetix.ChromeleonDriver.PDA
{
    public class LightStatus
    {
        private static readonly int LampMask = 3;
        private static readonly int VisOffset = 2;

        public static SignleLampState GetD2State(int status)
        {
            return (SignleLampState)(status & LampMask);
        }

        public static SignleLampState GetVisState(int status)
        {
            // E.g. 13 (1101b): D2 1, Vis 3.
            return (SignleLampState)((status >> VisOffset) & LampMask);
        }
    }
}
