/*
 * Contract describing a rack by its name, the tray numbers it allows and its highest vial number.
 */
using System;
using System.Collections.Generic;
namespace Calvetix.LCDriver.LCBase
{
    public interface IRackSettings
    {
        List<Int32> GetPossibleTrayNumber();
        Int32 GetMaxVialNumber();
        String RackName { get; }
    }
}
