/*
 * Supplies the list of product functions. The list is read once from the embedded
 * ProductFunctions.xml resource, and one extra "Edit" function is added for each optional database
 * data item in the solution file. After that it is cached for the lifetime of the instance. The
 * lookups by id, the default flag and the defaults dictionary all go through
 * GetAvailableProductFunctionsAsExtendedList, which triggers that first load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Appccelerate.IO.Resources;
using Melrotra.Localization;
using Melrotra.Localization.Engine;

namespace Melrotra.Solution.UserManagementContainer
{
    public class ProductFunctionLoader : IProductFunctionLoader
    {
        private const string ProductFunctionsFilename = "ProductFunctions.xml";
        private const string DatabasePrefix = "18.";
        private readonly IResourceLoader resourceLoader;
        private readonly ISolutionFile solutionFile;
        private readonly ILocalizationDictionary localizationDictionary;
        private readonly IMultisegmentStringResolver multisegmentStringResolver;
        /// <summary>
        /// This stays null until the first lookup. After that it holds the same list for the
        /// lifetime of the instance.
        /// </summary>
        private IList<ProductFunction> productFunctions;

        public ProductFunctionLoader(IResourceLoader resourceLoader, ISolutionFile solutionFile, ILocalizationDictionary localizationDictionary, IMultisegmentStringResolver multisegmentStringResolver)
        {
            this.resourceLoader = resourceLoader;
            this.solutionFile = solutionFile;
            this.localizationDictionary = localizationDictionary;
            this.multisegmentStringResolver = multisegmentStringResolver;
        }

        public IList<ProductFunction> GetAvailableProductFunctionsAsExtendedList()
        {
            if (productFunctions == null) Initialize();
            return productFunctions;
        }

        /// <summary>
        /// The lookup compares against Id and returns the first match's OldId. An id that matches
        /// nothing throws ArgumentOutOfRangeException.
        /// </summary>
        public string ResolveProductFunctionIdToOldId(string productFunctionId)
        {
            var productFunctionList = GetAvailableProductFunctionsAsExtendedList();

            string returnValue;
            foreach (var productFunction in productFunctionList.Where(productFunction => productFunction.Id == productFunctionId))
            {
                returnValue = productFunction.OldId;
                return returnValue;
            }
            throw new System.ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Here the parameter is compared with Id, not with a name field. An unknown value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool HasDefaultTrue(string productFunctionName)
        {
            var productFunctionList = GetAvailableProductFunctionsAsExtendedList();

            bool returnValue;
            foreach (var productFunction in productFunctionList.Where(productFunction => productFunction.Id == productFunctionName))
            {
                returnValue = productFunction.Default;
                return returnValue;
            }
            throw new System.ArgumentOutOfRangeException();
        }

        public IDictionary<string, string> GetDefaultProductFunctions()
        {
            var productFunctions = GetAvailableProductFunctionsAsExtendedList();
            // The result is keyed by Id with Label as the value. Duplicate Ids among the defaults
            // make ToDictionary throw.
            return productFunctions.Where(productF => productF.Default).ToDictionary(productFunction => productFunction.Id, productFunction => productFunction.Label);
        }

        /// <summary>
        /// The resource list is loaded first and the solution-specific functions are appended after
        /// it.
        /// </summary>
        private void Initialize()
        {
            productFunctions = LoadProductFunctions();
            AddSolutionSpecificDatabaseFunctionsToProductFunctionList();
        }

        private void AddSolutionSpecificDatabaseFunctionsToProductFunctionList()
        {
            if (solutionFile.File.Root != null)
                foreach (var dataItem in solutionFile.File.Root.Elements("DataItem"))
                {
                    AddSolutionSpecificDatabaseFunction(dataItem);
                }
        }

        private void AddSolutionSpecificDatabaseFunction(XElement dataItem)
        {
            // Only data items with required="false" and a Type Name of "OawDatabase" qualify. A
            // data item without the required attribute, the Type element or its Name attribute
            // throws NullReferenceException.
            if (dataItem.Attribute("required").Value == "false" && dataItem.Element("Type").Attribute("Name").Value == "OawDatabase")
            {
                // Id and OldId are both the prefix plus the uid. For example, uid "7" gives
                // "18.7". Default is false, so these functions never appear in
                // GetDefaultProductFunctions.
                productFunctions.Add(new ProductFunction
                                         {
                                             Default = false, 
                                             Label = ComposeAndTranslateDataEditLabel(dataItem), 
                                             OldId = DatabasePrefix + dataItem.Attribute("uid").Value, 
                                             Id = DatabasePrefix + dataItem.Attribute("uid").Value,
                                             ParentGroupName = "<translate qualifiedKey=\"ProductFunctionGroup.Data\" key=\"Data\" default=\"Data\" />"
                                         });
            }
        }

        private string ComposeAndTranslateDataEditLabel(XElement dataItem)
        {
            // The localized template has its <Data/> placeholder replaced by the resolved data
            // item label. For example, the label "Orders" gives "Edit Orders" with the default
            // template.
            return
                localizationDictionary.GetLocalizedObject<string>("ProductFunction.Edit<Data/>", "Edit<Data/>", "Edit <Data/>").Replace("<Data/>", multisegmentStringResolver.Resolve(dataItem.Element("Label").Value));
        }

        private IList<ProductFunction> LoadProductFunctions()
        {
            // The XML is read as a resource stored alongside this type.
            var productFunctionsDoc = XDocument.Load(resourceLoader.LoadResourceAsStream(typeof(ProductFunctionLoader), ProductFunctionsFilename));

            // Each ProductFunction element needs all five children, because a missing one throws
            // NullReferenceException. Text values are trimmed. Default goes through
            // Convert.ToBoolean, which accepts "true" or "false" in any case and throws
            // FormatException on other text.
            return productFunctionsDoc.Root.Elements("ProductFunctions").Elements("ProductFunction")
                .Select(productFunctionXElement => new ProductFunction
                                                       {
                                                           OldId = productFunctionXElement.Element("OldId").Value.Trim(), 
                                                           Id = productFunctionXElement.Element("Id").Value.Trim(), 
                                                           Label = productFunctionXElement.Element("Label").Value.Trim(), 
                                                           ParentGroupName = productFunctionXElement.Element("ParentGroupName").Value.Trim(), 
                                                           Default = System.Convert.ToBoolean(productFunctionXElement.Element("Default").Value)
                                                       }).ToList();
        }
    }

    /// <summary>
    /// One product function entry. OldId is the id that callers of IUserRightsHandler use, and Id
    /// is the key stored in group dictionaries.
    /// </summary>
    public class ProductFunction
    {
        public ProductFunction()
        {
            OldId = string.Empty;
            Id = string.Empty;
            Label = string.Empty;
            ParentGroupName = string.Empty;
            Default = false;
        }

        public string OldId { get; set; }
        public string Id { get; set; }
        public string Label { get; set; }
        public bool Default { get; set; }
        public string ParentGroupName { get; set; }
    }
}
