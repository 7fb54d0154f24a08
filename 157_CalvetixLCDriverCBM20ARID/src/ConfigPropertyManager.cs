/*
 * Stores which RID model the property descriptions belong to, and loads those descriptions from
 * the named-string and RID configuration resources.
 */
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.CBM20A.RID.ValDat;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// プロパティマネージャー
    /// </summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// Type
        /// </summary>
        private EnumRidType _model;

        /// <summary>
        /// ConfigPropertyManager
        /// </summary>
        public ConfigPropertyManager()
        {
            // Starts as RID20A, matching ConfigData's default model.
            _model = EnumRidType.RID20A;
        }

        #region Description Stuff

        /// <summary>
        /// Load Property Description
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Named strings are loaded first, then the general RID descriptions from the RidConfig
            // resources.
            ResourceManager namedStringManager = Resources.NamedStrings.ResourceManager;
            ResourceManager descriptionRM = RidConfig.ResourceManager;
            ResourceManager modelDescriptionRM = null;
            LoadNamedStrings(namedStringManager);
            LoadDescriptions(descriptionRM);
            if (modelDescriptionRM != null)
            {
                LoadDescriptions(modelDescriptionRM);
            }

        }

        /// <summary>
        /// Model
        /// </summary>
        /// <returns>model</returns>
        public EnumRidType Model
        {
            // Setting Model only stores it. ConfigIF follows a model change with
            // LoadPropertyDescription so that the loaded descriptions match the new model.
            get{return _model;}
            set{_model = value;}    
        }

        #endregion
    }
}
