/*
 * Wraps a ProductInfoRepository to read product information and update its serial number. It also
 * checks candidate serial numbers against an optional NG regular expression.
 * SetProductinformationRepository must be called before the repository-based methods, and
 * SetSNRule sets the pattern that ValidateSerialNo applies.
 */
using System.Text.RegularExpressions;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.ApplicationLayer
{
    public class ProductInfoApplication
    {
        private ProductInfoRepository _productInformationRepository;
        private Regex _snNGRuleInRegEx;

        public void SetProductinformationRepository(ProductInfoRepository repository)
        {
            _productInformationRepository = repository;
        }

        public bool IsEditable()
        {
            return _productInformationRepository.Get().IsUseSerialNo();
        }

        public void SetSNRule(string ngRuleInRegEx)
        {
            if (string.IsNullOrEmpty(ngRuleInRegEx))
            {
                _snNGRuleInRegEx = null;
                return;
            }

            // The Regex constructor throws ArgumentException for an invalid pattern, leaving the
            // previous rule in place.
            _snNGRuleInRegEx = new Regex(ngRuleInRegEx);
        }

        public bool ValidateSerialNo(string serialNo)
        {
            if (string.IsNullOrEmpty(serialNo))
            {
                return false;
            }
            if (_snNGRuleInRegEx == null)
            {
                return true;
            }

            // Match searches the whole string, so the serial number is rejected if the pattern
            // matches anywhere in it, unless the pattern itself is anchored.
            if (_snNGRuleInRegEx.Match(serialNo).Success == true)
            {
                return false;
            }
            return true;
        }

        public void UpdateSerialNo(string serialNo, ElevatedLauncher writer)
        {
            if (_productInformationRepository == null)
            {
                throw new ErrorException(MessageResources.ErrorMsg_FatalError);
            }

            ProductInfo productInfo = _productInformationRepository.Get();
            // Only ProductNumber is changed; Store passes it to the writer and does nothing when
            // the writer is null.
            productInfo.ProductNumber = serialNo;

            _productInformationRepository.Store(productInfo, writer);
        }

        public ProductInfo GetProductInfo()
        {
            return _productInformationRepository.Get();
        }
    }
}
