using System.Runtime.Serialization;

namespace IXVANOR.CamPlugIn.ToolSearch.Contracts
{
    ///<summary>
    /// A tool class type read from the definition xml file.
    ///</summary>
    [DataContract]
    public class ClassType
    {
        ///<summary>
        /// The name of the class type in each language.
        ///</summary>
        [DataMember]
        public TextElement Name { get; set; }
    }
}
