using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using IXVANOR.CamPlugIn.ToolSearch.Contracts;

namespace IXVANOR.CamPlugIn.ToolSearch.Common
{
    public static class ToolSearchExtensions
    {
        private static readonly List<Type> _knownTypes = new List<Type>();
        private static readonly XmlWriterSettings _xmlWriterSettings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "  "
        };

        static ToolSearchExtensions()
        {
            var contractType = typeof(Class);

            var contractsAssembly = contractType.Assembly;

            // Only [DataContract] types from the assembly that defines Class become known types.
            // Contracts from other assemblies cannot be serialized through these extensions.
            _knownTypes.AddRange(contractsAssembly.GetTypes().Where(t=>t.IsDefined(typeof(DataContractAttribute))));
        }

        private static IEnumerable<Type> GetKnownTypes()
        {
            var listTypeDefinition = typeof(List<>);

            foreach (var knownType in _knownTypes)
            {
                yield return knownType;
                
                // Each contract is also paired with its list type. For example, ClassType yields
                // ClassType, then List<ClassType>.
                yield return listTypeDefinition.MakeGenericType(knownType);
            }
        }

        ///<summary>
        /// Serialize the graph to the stream.
        ///</summary>
        ///<param name="graph">The graph to be serialized.</param>
        ///<param name="stream">The stream to write the graph.</param>
        ///<param name="prettyPrint">Serialized graph will be pretty printed (indended).</param>
        public static void Serialize<TGraph>(this TGraph graph, Stream stream, bool prettyPrint = false)
        {
            // The root type is the runtime type of graph, not TGraph, so a null graph throws here.
            var dataContractSerializer = new DataContractSerializer(graph.GetType(), GetKnownTypes());

            if (!prettyPrint)
            {
                dataContractSerializer.WriteObject(stream, graph);
            }
            else
            {
                // Disposing the writer flushes the indented output but leaves the caller's stream
                // open.
                using (var xmlWriter = XmlWriter.Create(stream, _xmlWriterSettings))
                {
                    dataContractSerializer.WriteObject(xmlWriter, graph);
                }
            }
        }

        ///<summary>
        /// Deserialize a graph from the stream.
        ///</summary>
        ///<param name="stream">The stream to read the graph from.</param>
        ///<returns>Desirialized graph</returns>
        public static TGraph Deserialize<TGraph>(this Stream stream)
        {
            // The first known type assignable to TGraph becomes the root. For List<ClassType>,
            // only List<ClassType> matches. For a base type, enumeration order decides. If nothing
            // matches, this throws InvalidOperationException.
            var graphType = GetKnownTypes().First(t => typeof(TGraph).IsAssignableFrom(t));

            var dataContractDeserializer = new DataContractSerializer(graphType, GetKnownTypes());

            // The stream is left open, and its owner disposes it.
            return (TGraph)dataContractDeserializer.ReadObject(stream);
        }

        ///<summary>
        /// Attempt to get a translated string for a textElement.
        ///</summary>
        ///<param name="textElement">The text element instance that has translations.</param>
        ///<param name="translationKey">The localization key for the known language.</param>
        ///<param name="translatedText">The translated text found for matching translationKey.</param>
        ///<returns>True if found any match for the requested key.</returns>
        public static bool TryGetTranslatedText(this TextElement textElement, string translationKey, out string translatedText)
        {
            // Keys are compared invariantly and ignoring case. With duplicate keys, the first one
            // wins.
            var matchingTranslation = textElement.Translations.FirstOrDefault(t => t.Key.Equals(translationKey, StringComparison.InvariantCultureIgnoreCase));

            if (matchingTranslation != null)
            {
                translatedText = matchingTranslation.Value;
                return true;
            }

            // On a miss the out value is empty, never null.
            translatedText = string.Empty;
            return false;
        }

        ///<summary>
        /// Get a translated string for a textElement.
        ///</summary>
        ///<param name="textElement">The text element instance that has translations.</param>
        ///<param name="translationKey">The localization key for the known language.</param>
        ///<returns>Translated text for matching translationKey. if not found then the default text will be returned</returns>
        public static string GetTranslatedTextOrDefault(this TextElement textElement, string translationKey)
        {
            string translatedText;

            if (!textElement.TryGetTranslatedText(translationKey, out translatedText))
            {
                // When the requested key is missing, the "Default" key is used, then an empty
                // string.
                var defaultTranslation = textElement.Translations.FirstOrDefault(t => t.Key.Equals("Default", StringComparison.InvariantCultureIgnoreCase));

                if (defaultTranslation != null)
                {
                    translatedText = defaultTranslation.Value;
                }
                else
                {
                    translatedText = string.Empty;
                }
            }

            return translatedText;
        }
    }
}
