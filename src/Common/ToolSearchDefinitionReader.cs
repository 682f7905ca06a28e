using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IXVANOR.CamPlugIn.ToolSearch.Common.Properties;
using IXVANOR.CamPlugIn.ToolSearch.Contracts;

namespace IXVANOR.CamPlugIn.ToolSearch.Common
{
    public static class ToolSearchDefinitionReader
    {
        ///<summary>
        /// Read the class list from a definition XML file.
        ///</summary>
        ///<returns>A list of class types read from the definition xml file.</returns>
        public static List<ClassType> GetDefinitions()
        {
            // Location can be empty when the assembly has no file on disk, so the directory may be
            // null or empty.
            var directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (string.IsNullOrEmpty(directoryName))
            {
                throw new DirectoryNotFoundException(Resources.ApplicationExecutionDirectoryNotFound);
            }

            // ParameterFilter.xml is expected next to this assembly, not in the current working
            // directory.
            return GetDefinitions(Path.Combine(directoryName, "ParameterFilter.xml"));
        }

        ///<summary>
        /// Read the class list from a definition XML file.
        ///</summary>
        ///<param name="definitionXmlFileName">The complete filepath to a definition xml file.</param>
        ///<returns>A list of class types read from the definition xml file.</returns>
        public static List<ClassType> GetDefinitions(string definitionXmlFileName)
        {
            if (!File.Exists(definitionXmlFileName))
            {
                throw new FileNotFoundException(string.Format(Resources.DefinitionXmlFileNotFound, definitionXmlFileName));
            }

            // FileShare.Read lets other readers open the file while it is being read. The stream
            // is disposed even when deserialization throws.
            using (var xmlReadStream = new FileStream(definitionXmlFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return xmlReadStream.Deserialize<List<ClassType>>();                
            }
        }
    }
}
