/*
 * Loads the products XML file once, in the constructor. For each product it reads the name, id,
 * version and component ids, then its stored license key. Enumeration and ToArray expose the
 * products in file order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    // The products listed in the file at Context.PathForProductsXmlFile, with their keys read.
    public class ProductList : IEnumerable
    {
        private List<ProductInfo> _products = new List<ProductInfo>();

        public ProductList()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Context.PathForProductsXmlFile);
            // Only Product elements directly under a Products root are taken; other elements are
            // ignored.
            foreach (XmlElement product in document.SelectNodes("/Products/Product"))
            {
                XmlNodeList components = product.SelectNodes("Component");
                int[] componentIds = new int[components.Count];
                for (int i = 0; i < componentIds.Length; i++)
                {
                    // GetAttribute returns an empty string for a missing attribute, so a missing
                    // or non-numeric Id makes int.Parse throw and the whole load fails.
                    componentIds[i] = int.Parse(((XmlElement)components[i]).GetAttribute("Id"));
                }
                ProductInfo pi = new ProductInfo(product.GetAttribute("Name"),
                                                 int.Parse(product.GetAttribute("Id")),
                                                 componentIds,
                                                 int.Parse(product.GetAttribute("Version")));
                pi.ReadLicenseKey();
                _products.Add(pi);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _products.GetEnumerator();
        }

        public ProductInfo[] ToArray()
        {
            return _products.ToArray();
        }
    }
}
