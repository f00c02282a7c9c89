namespace KactusDiscovery {
    using global::System;
    using global::System.ServiceModel;
    
    
    /// <summary>
    /// Opens the session channel to the application server's service serviceName under its base
    /// address baseAddress, such as net.tcp://localhost:8523/. The contract requires a session,
    /// which net.tcp gives.
    /// </summary>
    public class ServiceWrapper<T> {
        
        public T Channel { get; private set; }
        
        public ServiceWrapper(string baseAddress, string serviceName) {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), new EndpointAddress(new Uri(new Uri(baseAddress), serviceName)));
            this.Channel = factory.CreateChannel();
        }
    }
}
