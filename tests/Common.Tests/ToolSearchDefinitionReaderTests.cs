/*
 * Checks the reader: the parameterless GetDefinitions returns the shipped class types, and the
 * overload taking a path throws FileNotFoundException whose message contains that path.
 */
using System.IO;
using Xunit;

namespace IXVANOR.CamPlugIn.ToolSearch.Common.Tests
{
    public class ToolSearchDefinitionReaderTests
    {
        [Fact]
        public void ShippedDefinitionsAreReadBesideTheAssembly()
        {
            var classTypes = ToolSearchDefinitionReader.GetDefinitions();

            // Exactly two class types are expected, and index 1, the second, must have the de-DE
            // name checked next.
            Assert.Equal(2, classTypes.Count);
            Assert.Equal("Schaftfräser", classTypes[1].Name.GetTranslatedTextOrDefault("de-DE"));
        }

        [Fact]
        public void MissingDefinitionFileThrowsWithItsPath()
        {
            var definitionXmlFileName = Path.Combine(Path.GetTempPath(), "Missing", "ParameterFilter.xml");

            var exception = Assert.Throws<FileNotFoundException>(() => ToolSearchDefinitionReader.GetDefinitions(definitionXmlFileName));

            Assert.Contains(definitionXmlFileName, exception.Message);
        }
    }
}
