/*
 * Minimal IUCUVSpectrumTraceDataInfo holding only an EndOfData flag, false until it is set.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    class UVSpectrumTraceDataInfo : IUCUVSpectrumTraceDataInfo
    {
        public Boolean EndOfData { get; set; }
    }
}
