/*
 * Holds a time-ordered list of 9-byte steps and serializes it as a 2-byte step count followed by
 * each step's bytes. AddStep and Merge both insert so that times stay ascending, with a new step
 * placed after existing steps of equal time. Merge also collapses all stop steps into one at the
 * latest stop time, and IsOverStopTime and GetTimeOfLastStep read the final step, so they depend
 * on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
    public class LPRG {
        /// <summary>
        /// Func value that marks a stop step; Merge keeps at most one such step.
        /// </summary>
        public static byte StopCode { get { return 97; } }
        public int Count { get { return _steps.Count; } }
        private List<LprgStep> _steps;

        public LPRG() {
            _steps = new List<LprgStep>();
        }

        public byte[] ToByteArray() {
            // Count as a ushort in host byte order via BitConverter, then 9 bytes per step; e.g. 3
            // steps give a 29-byte buffer with steps at offsets 2, 11 and 20.
            byte[] buffer = new byte[2 + 9 * _steps.Count];
            Array.Copy(BitConverter.GetBytes((ushort)_steps.Count), 0, buffer, 0, 2);
            int index = 2;
            foreach (LprgStep step in _steps) {
                step.ToByteArray(buffer, index);
                index += 9;
            }

            return buffer;
        }

        public void AddStep(LprgStep step) {
            // 時間の昇順になっていない場合は、必要な位置に挿入する
            int index = _steps.Count;
            // Scans back for the last step whose time is not greater than the new one, so equal
            // times keep insertion order and appending in time order costs one comparison.
            for (; index > 0; index--) {
                if (_steps[index - 1].Time <= step.Time) { break; }
            }
            _steps.Insert(index, step);
        }

        public void Merge(LPRG program) {
            int index = 0;
            foreach (LprgStep step in program._steps) {
                // index never moves back, so each insert lands after existing steps with equal or
                // earlier time; this relies on program's list being sorted as well.
                for (; (index < _steps.Count) && (_steps[index].Time <= step.Time); index++) ;
                _steps.Insert(index, step);
            }

            // The list is sorted, so the last stop step has the largest stop time; all stops are
            // removed and one is re-added there with value 0.
            if (_steps.Exists(x => x.Func == LPRG.StopCode)) {
                uint time = _steps.Last(x => x.Func == LPRG.StopCode).Time;
                _steps.RemoveAll(x => x.Func == LPRG.StopCode);
                AddStep(new LprgStep(time, LPRG.StopCode, 0));
            }
        }
        public bool IsOverStopTime() {
            if (_steps.Count == 0) { return false; }
            return _steps.Last().Func != StopCode;
        }

        public int GetTimeOfLastStep() {
            if (_steps.Count == 0) { return 0; }

            return (int)_steps.Last().Time;
        }
    }

    public class LprgStep {
        private byte[] _baData;
        /// <summary>
        /// Step layout: Time in bytes 0–3, Func in byte 4 and Value as a float in bytes 5–8, all in
        /// host byte order.
        /// </summary>
        public uint Time {
            get { return BitConverter.ToUInt32(_baData, 0); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, 0, 4); }
        }

        public byte Func {
            get { return _baData[4]; }
            set { _baData[4] = value; }
        }

        public float Value {
            get { return BitConverter.ToSingle(_baData, 5); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, 5, 4); }
        }

        public LprgStep() {
            _baData = new byte[9];
        }

        public LprgStep(uint time, byte func, float value) : this() {
            Time = time;
            Func = func;
            Value = value;
        }

        public void ToByteArray(byte[] dst, int index = 0) {
            Array.Copy(_baData, 0, dst, index, 9);
        }

    }
}
