/*
 * Names the three pressure units, Kpa, Bar and Psi, that pressure inputs parse.
 */
namespace Calvetix.GCDriver.Unit
{
    public enum EPressureUnit
    {
        Kpa,
        Bar,
        Psi
    }
}
