using System.ServiceModel;

namespace KactusDiscovery
{
    /// <summary>
    /// Opens a channel of contract T to the application server on host and port,
    /// reached at net.tcp://host:port/{contract name without its leading I}.
    /// </summary>
    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        public ServiceWrapper(string host, string port)
        {
            // Drops the first character of the contract name, so IKNmIncadWCF is reached at
            // /KNmIncadWCF.
            string service = typeof(T).Name.Substring(1);
            var factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + host + ":" + port + "/" + service));
            Channel = factory.CreateChannel();
        }
    }
}
