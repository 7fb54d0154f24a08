/*
 * Holds the DDK vectors of two lines and works out which vector to use for a line. IsGCShared
 * compares the two vectors. GetVectorDesc branches on that comparison, and ToVector branches on
 * the line number. One instance, built once from two vectors, answers every later lookup.
 */
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    /// <summary>
    /// DDKで利用するLine毎のVector情報.
    /// </summary>
    public class DDKLineInfo {
        private readonly long _line1DDKVector;
        private readonly long _line2DDKVector;

        /// <summary>
        /// Initializes a new instance of the <see cref="DDKLineInfo"/> class.
        /// </summary>
        /// <param name="line1DDKVector">Line1のDDKVector.</param>
        /// <param name="line2DDKVector">Line2のDDKVector.</param>
        public DDKLineInfo(long line1DDKVector, long line2DDKVector) {
            _line1DDKVector = line1DDKVector;
            _line2DDKVector = line2DDKVector;
        }

        /// <summary>
        /// Line1とLine2のVectorが異なるかどうか.
        /// </summary>
        /// <returns>Line1とLine2のVectorが異なる場合にtrue、それ以外はfalse.</returns>
        public bool IsGCShared() {
            return (_line1DDKVector != _line2DDKVector);
        }

        /// <summary>
        /// DDKが探すべきVectorと日本語の名称を返す.
        /// </summary>
        /// <param name="vectors">Vector.</param>
        /// <param name="descs">名称.</param>
        public void GetVectorDesc(out long[] vectors, out string[] descs) {
            // When both vectors are equal, only one entry is returned, with the Both description,
            // so callers get one-element arrays. Otherwise both arrays have two entries,
            // index-aligned, in Line1, Line2 order.
            if (!IsGCShared()) {
                vectors = new long[1] { _line1DDKVector };
                descs = new string[1] { EnumResources.DDKMapDesc_Both };
                return;
            }
            vectors = new long[2] { _line1DDKVector, _line2DDKVector };
            descs = new string[2] { EnumResources.DDKMapDesc_Line1, EnumResources.DDKMapDesc_Line2 };
        }

        /// <summary>
        /// Lineに合わせたDDK Vector を返す.
        /// </summary>
        /// <param name="lineNo">Line番号.</param>
        /// <returns>DDKがSupplyHeaterの用途で使用するVector.</returns>
        public long ToVector(EGCModuleLine lineNo) {
            if (lineNo == EGCModuleLine.Line1) {
                return _line1DDKVector;
            } else if (lineNo == EGCModuleLine.Line2) {
                return _line2DDKVector;
            } else {
                // Any line value other than Line1 or Line2 gets the bitwise OR of both vectors.
                // For example, 0x1 and 0x2 give 0x3, while two equal vectors give that same vector
                // back.
                return _line1DDKVector | _line2DDKVector;
            }
        }
    }
}
