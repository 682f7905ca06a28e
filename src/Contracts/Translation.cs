using System.Runtime.Serialization;

namespace IXVANOR.CamPlugIn.ToolSearch.Contracts
{
    ///<summary>
    /// A text in one language.
    ///</summary>
    [DataContract]
    public class Translation
    {
        ///<summary>
        /// The localization key of the language.
        ///</summary>
        [DataMember]
        public string Key { get; set; }

        ///<summary>
        /// The text in that language.
        ///</summary>
        [DataMember]
        public string Value { get; set; }
    }
}
