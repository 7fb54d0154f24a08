/*
 * Pairs an error message with the line number it refers to.
 */
using System;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LCBase
{
    public class ErrorInfo
    {
        public int Line { get; set; }
        public String Message { get; set; }
    }
}
