using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
{
    /// <summary>
    /// The binder of the binary data files (survey, configuration, option, logging and calibration
    /// data): it lets the formatter make only the types those files are written with, Common's own
    /// data classes and lists of them or of strings. A file that names any other type is refused
    /// with a SerializationException before that type is made.
    /// </summary>
    public sealed class DataFileSerializationBinder : SerializationBinder
    {
        private static readonly string commonNamespace = typeof(DataFileSerializationBinder).Namespace.Substring(0, typeof(DataFileSerializationBinder).Namespace.LastIndexOf('.'));

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsDataFileType(type))
            {
                throw new SerializationException(string.Format("A data file may not hold a {0} ({1}).", typeName, assemblyName));
            }
            return type;
        }

        private static bool IsDataFileType(Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return type.GetGenericArguments().All(itemType => itemType == typeof(string) || IsDataFileType(itemType));
            }
            return type.Assembly == typeof(DataFileSerializationBinder).Assembly && type.Namespace != null &&
                   (type.Namespace == commonNamespace || type.Namespace.StartsWith(commonNamespace + ".", StringComparison.Ordinal));
        }
    }
}
