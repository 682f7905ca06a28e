using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IXVANOR.CamPlugIn.ToolSearch.Contracts
{
    ///<summary>
    /// A text with its translations.
    ///</summary>
    [DataContract]
    public class TextElement
    {
        ///<summary>
        /// The translations of the text, one a language key.
        ///</summary>
        [DataMember]
        public List<Translation> Translations { get; set; }
    }
}
