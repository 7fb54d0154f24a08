/*
 * Declares a contract for translating a system-check result string into a chosen culture,
 * optionally word-wrapped, and for listing and checking the supported cultures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Calvetix.SystemCheck.Translator
{
    public interface ISystemCheckResultTranslator
    {
        String Translate(String invaliantResult, CultureInfo culture, Boolean wordWrap);

        List<CultureInfo> AvailableCultures { get; }

        Boolean IsAvailableCulture(CultureInfo culture);
    }
}
