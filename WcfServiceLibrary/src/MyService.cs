/*
 * Exposes a WCF service whose operations double an integer through the Multiply helper and return
 * a serialisable SomeClass holding a fixed string.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace WcfServiceLibrary
{
    [ServiceContract]
    public class MyService
    {
        [OperationContract]
        public int MultiplyByTwo(int i)
        {
            return Multiply(i, 2);
        }

        [OperationContract]
        public SomeClass GetSomeClass()
        {
            var s = new SomeClass();
            s.SomeString = "hello";
            return s;
        }

        /// <summary>
        /// Without [OperationContract], clients can't call this remotely; unchecked int overflow
        /// wraps, so int.MaxValue * 2 gives -2.
        /// </summary>
        public int Multiply(int i, int j)
        {
            return i * j;
        }
    }

    [DataContract]
    public class SomeClass
    {
        [DataMember]
        public string SomeString { get; set; }
    }
}
