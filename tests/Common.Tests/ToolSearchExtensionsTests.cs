/*
 * Tests the TextElement extensions: a stream round trip with and without pretty printing, and a
 * translation lookup that ignores key case, falls back to Default, then to empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using IXVANOR.CamPlugIn.ToolSearch.Contracts;
using Xunit;

namespace IXVANOR.CamPlugIn.ToolSearch.Common.Tests
{
    public class ToolSearchExtensionsTests
    {
        /// <summary>
        /// Returns a new element each call, so one test can remove a translation without affecting
        /// another.
        /// </summary>
        private static TextElement CreateTextElement()
        {
            return new TextElement
            {
                Translations = new List<Translation>
                {
                    new Translation { Key = "Default", Value = "Drill" },
                    new Translation { Key = "de-DE", Value = "Bohrer" }
                }
            };
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SerializedTextElementIsDeserializedWithItsTranslations(bool prettyPrint)
        {
            using (var stream = new MemoryStream())
            {
                CreateTextElement().Serialize(stream, prettyPrint);

                // Pretty output is recognised by a newline plus two-space indent before a tag;
                // compact output must lack it.
                Assert.Equal(prettyPrint, Encoding.UTF8.GetString(stream.ToArray()).Contains("\n  <"));

                stream.Position = 0;
                var textElement = stream.Deserialize<TextElement>();

                Assert.Collection(textElement.Translations,
                    t => Assert.Equal(("Default", "Drill"), (t.Key, t.Value)),
                    t => Assert.Equal(("de-DE", "Bohrer"), (t.Key, t.Value)));
            }
        }

        [Fact]
        public void TranslatedTextIsFoundForKeyInAnyCaseElseDefaultElseEmpty()
        {
            var textElement = CreateTextElement();

            // DE-de finds de-DE only because keys match ignoring case; fr-FR has no entry, so the
            // Default text Drill is returned.
            Assert.Equal("Bohrer", textElement.GetTranslatedTextOrDefault("DE-de"));
            Assert.Equal("Drill", textElement.GetTranslatedTextOrDefault("fr-FR"));

            // Removing Default leaves only de-DE, so an unknown key has no fallback and gives
            // false with an empty string.
            textElement.Translations.RemoveAt(0);
            string translatedText;

            Assert.False(textElement.TryGetTranslatedText("fr-FR", out translatedText));
            Assert.Equal(string.Empty, translatedText);
            Assert.Equal(string.Empty, textElement.GetTranslatedTextOrDefault("fr-FR"));
        }
    }
}
