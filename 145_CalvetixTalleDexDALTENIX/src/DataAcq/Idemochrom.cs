/*
 * Internal contract with write-only Acquire flag and BaseRate, Prepare and CleanUp calls,
 * CounterIncrement, and GetData returning a list of doubles.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def.NCBM;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    interface IDemoChrom
    {
        bool Acquire { set;}

        int BaseRate { set; }

        void CounterIncrement();

        void Prepare();

        void CleanUp();

        List<double> GetData(int dataNum);
    }
}
