using System.Runtime.Serialization;

namespace IXVANOR.CamPlugIn.ToolSearch.Contracts
{
    ///<summary>
    /// A tool class.
    ///</summary>
    [DataContract]
    public class Class
    {
    }
}
