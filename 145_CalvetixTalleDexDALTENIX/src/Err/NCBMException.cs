/*
 * Exception that carries either an ordinary message or a CRError, and its ToString prints the
 * CRError only when built from one.
 */
using System;
using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX.Err {
    public class NCBMException : ApplicationException {

        /// <summary>
        /// Set only by the CRError constructor, and ToString uses it to choose its format.
        /// </summary>
        bool _isCRError = false;
        CRError _crError;
        public CRError CRError {
            get { return _crError; }
        }

        public NCBMException() { }
        public NCBMException(string message) : base(message) { }
        public NCBMException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Internal, so only this assembly builds the CRError form, and it leaves the base message
        /// at its default.
        /// </summary>
        internal NCBMException(CRError crError) {
            this._crError = crError;
            this._isCRError = true;
        }

        public override string ToString() {
            if (this._isCRError)
                return string.Format("CRError : {0}", this._crError.ToString());
            return base.ToString();
        }
    }
}
