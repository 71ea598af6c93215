using System.Collections.Generic;

namespace LocatorLogDatas.Models
{
    /// <summary>
    /// The product schema: how every field of a locator log is translated. Its property names are
    /// the keys of the schema JSON produced by LogStructure.
    /// </summary>
    public class ProductSchemaModel
    {
        /// <summary>
        /// One entry for each field the locator can name in its log field header.
        /// </summary>
        public List<SchemaModel> schema { get; set; }
    }
}
