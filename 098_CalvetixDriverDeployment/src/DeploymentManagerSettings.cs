using System;
using System.Collections.Generic;
using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Settings.
    /// </summary>
    [Serializable]
    public class DeploymentManagerSettings : IDeploymentInformation
    {
        /// <summary>
        /// Settings version.
        /// </summary>
        private double _version = 1;

        /// <summary>
        /// Product name.
        /// </summary>
        private string _productName = "Product Name";

        /// <summary>
        /// Package list.
        /// </summary>
        private List<PackageInformation> _packageList = new List<PackageInformation>();

        /// <summary>
        /// Gets or sets Version.
        /// </summary>
        public double Version
        {
            // Defaults to 1 when the XML file is missing or gives no value.
            get
            {
                return this._version;
            }

            set
            {
                this._version = value;
            }
        }

        /// <summary>
        /// Gets or sets ProductName.
        /// </summary>
        public string ProductName
        {
            // The placeholder name stays when no settings file is loaded, and MessageCreator puts
            // it into messages.
            get
            {
                return this._productName;
            }

            set
            {
                this._productName = value;
            }
        }

        /// <summary>
        /// Gets or sets PackageList.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(typeof(PackageInformation))]
        public List<PackageInformation> PackageList
        {
            // The setter accepts null, so a loaded file can replace the default empty list with
            // null.
            get
            {
                return this._packageList;
            }

            set
            {
                this._packageList = value;
            }
        }


    }
}
