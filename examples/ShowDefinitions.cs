#:project ../src/Common/Common.csproj

using System;
using IXVANOR.CamPlugIn.ToolSearch.Common;

// Shows the tool class types of a definitions file: dotnet run examples/ShowDefinitions.cs -- [definition file] [language key]
var definitionXmlFileName = args.Length > 0 ? args[0] : string.Empty;
var translationKey = args.Length > 1 ? args[1] : "Default";

// An empty first argument reads the shipped definitions instead of a file.
var classTypes = string.IsNullOrEmpty(definitionXmlFileName)
    ? ToolSearchDefinitionReader.GetDefinitions()
    : ToolSearchDefinitionReader.GetDefinitions(definitionXmlFileName);

foreach (var classType in classTypes)
{
    // An unknown language key prints the "Default" translation, else empty text.
    Console.WriteLine(classType.Name.GetTranslatedTextOrDefault(translationKey));
}

using (var standardOutput = Console.OpenStandardOutput())
{
    classTypes.Serialize(standardOutput, prettyPrint: true);
}
