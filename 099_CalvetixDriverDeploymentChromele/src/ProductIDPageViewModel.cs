/*
 * Holds the product ID typed on the wizard's product ID page. When the page's action runs, it
 * passes the value to the launcher view model as the PRODUCT_ID installer argument and then
 * applies the base page behaviour.
 */
using Calvetix.DriverDeployment.Interfaces;
using System.ComponentModel;

namespace Calvetix.DriverDeployment.ChromeleonDrivers
{
    public class ProductIDPageViewModel : DefaultPageViewModel, INotifyPropertyChanged
    {
        private string _productID = "";

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string ProductID
        {    
            get 
            {
                return _productID;
            }
            set
            {
                _productID = value;
            }
        }
 
        protected override bool OnDoAction()
        {
            // The value is whatever the bound text box last wrote. It is still the empty string if
            // nothing was entered.
            _viewModel.AddArgument("PRODUCT_ID", _productID);

            return base.OnDoAction();
        }
    }
}
