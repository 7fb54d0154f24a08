/*
 * Supplies property names and descriptions for MethodData and applies model-specific defaults when
 * values are set. Description resources are picked by the current Model, and analog descriptions
 * are added when OptionalADInstalled is true. Both are read when LoadPropertyDescriptionSimpleType
 * runs, so they must be set before then for the choice to take effect.
 */
using System.Resources;
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LC2030.SystemController.ValDat;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        #region member
        EnumIntegratedLCModel _model;
        bool _optionalADInstalled;
        #endregion member

        #region constructors
        /// <summary>
        /// Starts as a plain LC2030 without the optional AD; callers change this through Model and
        /// OptionalADInstalled.
        /// </summary>
        public MethodPropertyManager()
            : base()
        {
            this._model = EnumIntegratedLCModel.LC2030;
            this._optionalADInstalled = false;
        }
        #endregion constructors

        #region public method
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedManager = NamedStrings.ResourceManager;
            ResourceManager descriptionManager;
            switch (this._model)
            {
                // LC2030CS is the only model with its own description set; every other model,
                // LC2030 included, falls to Syscon_Method.
                case EnumIntegratedLCModel.LC2030CS:
                    descriptionManager = Syscon_Method_LC2030CS.ResourceManager;
                    break;
                default:
                    descriptionManager = Syscon_Method.ResourceManager;
                    break;
            }

            ResourceManager analogDescriptionManager = null;
            if (this.OptionalADInstalled)
            {
                analogDescriptionManager = Analog_Method.ResourceManager;
            }
            // Named strings load first, then the model's descriptions, and the analog descriptions
            // only when the optional AD is installed.
            base.LoadNamedStrings(namedManager);
            base.LoadDescriptions(descriptionManager);
            if (analogDescriptionManager != null)
            {
                base.LoadDescriptions(analogDescriptionManager);
            }
        }

        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            // Runs after the base defaults, so the manager's Model replaces whatever the base left
            // in dst.Model.
            dst.Model = this.Model;
        }

        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // TimeProgram is assigned by reference, so afterwards dst and src share one list and a
            // change to an entry through either is seen by both.
            dst.TimeProgram = src.TimeProgram;
        }

        #region public properties
        public EnumIntegratedLCModel Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public bool OptionalADInstalled
        {
            get
            {
                return this._optionalADInstalled;
            }
            set
            {
                this._optionalADInstalled = value;
            }
        }
        #endregion public properties
        #endregion public method
    }
}
