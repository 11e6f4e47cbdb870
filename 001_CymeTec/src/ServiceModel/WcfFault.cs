/*
 * Data contract carrying a WcfResult as WCF fault detail, exposed through the serialized Result
 * property.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
 
namespace CymeTec.ServiceModel
{
    [DataContract]
    public class WcfFault
    {
        WcfResult result;
        public WcfFault(WcfResult result)
        {
            this.result = result;
        }
        [DataMember]
        public WcfResult Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
