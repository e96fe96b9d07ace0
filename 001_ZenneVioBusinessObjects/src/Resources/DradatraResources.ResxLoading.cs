using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
        /// <summary>
        /// Reads the UI strings of DradatraResources.resx and keys each by model type name + resource name,
        /// so that every OrganisationModelType finds the full set.
        /// </summary>
        private static IDictionary<string, string> GetResourceValues()
        {
            var resourceSet = new ResourceManager(typeof(DradatraResources)).GetResourceSet(CultureInfo.InvariantCulture, true, true);
            var resourceValues = new Dictionary<string, string>();
            foreach (var modelType in Enum.GetNames(typeof(ModelTypeEnum)))
            {
                foreach (DictionaryEntry entry in resourceSet)
                {
                    resourceValues[modelType + entry.Key] = (string)entry.Value;
                }
            }
            return resourceValues;
        }
    }
}
