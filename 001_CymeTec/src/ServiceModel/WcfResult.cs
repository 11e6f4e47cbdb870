using System.Runtime.Serialization;

namespace CymeTec.ServiceModel
{
    [DataContract]
    public enum WcfResult
    {
        [EnumMember]
        OK,
        [EnumMember]
        Error,
    }

    public enum WsHttpBindAuthentication
    {
        None,
        Username,
        Windows,
    }
}
