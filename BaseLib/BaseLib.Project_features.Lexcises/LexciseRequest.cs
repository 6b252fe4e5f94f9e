using System;
using BaseLib.OS;

namespace BaseLib.Project_features.Lexcises
{
    /// <summary>
    /// A licence request (XML file "*.licr") that the user sends to the developer.
    /// </summary>
    [Serializable]
    public class LexciseRequest
    {
        public LexciseRequest()
        {
            PublicData = new LexcisePublicData();
            RequestData = new RequestInfo();
        }

        public LexcisePublicData PublicData { get; set; }

        public RequestInfo RequestData { get; set; }

        /// <summary>
        /// RequestData as XML.
        /// </summary>
        public byte[] RequestContent { get; set; }
    }

    /// <summary>
    /// The computer that a licence is requested for.
    /// </summary>
    [Serializable]
    public class RequestInfo
    {
        public string ComputerName { get; set; }
        public string MotherboardId { get; set; }
        public string CpuId { get; set; }
        public string ProductId { get; set; }
        public OSProperties OSInfo { get; set; }

        /// <summary>
        /// Why the licence is requested (number of the program's reason).
        /// </summary>
        public int Reason { get; set; }

        public DateTime GenerateDate { get; set; }
    }

    /// <summary>
    /// Signature of a licence file (XML file "Signature").
    /// </summary>
    [Serializable]
    public class Signature
    {
        public byte[] Content { get; set; }
    }
}
