using System.Collections.Generic;
using System.Linq;

namespace LocatorLogDatas
{
    public partial class LogStructure
    {
        /// <summary>
        /// The names of the utility owners; the raw utility owner value is the index of its name.
        /// </summary>
        private readonly string[] utilityOwnerSettingNames;

        /// <summary>
        /// Prepares the schema for the given utility owner names.
        /// </summary>
        /// <param name="utilityOwnerSettingNames">The utility owner names, in the order of their values.</param>
        public LogStructure(IEnumerable<string> utilityOwnerSettingNames)
        {
            this.utilityOwnerSettingNames = utilityOwnerSettingNames.ToArray();
        }
    }
}
