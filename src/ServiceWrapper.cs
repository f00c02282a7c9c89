namespace KactusDiscovery {
    using global::System;
    using global::System.ServiceModel;
    
    
    /// <summary>
    /// Opens the session channel to the application server: valueA is its base address, such as
    /// net.tcp://localhost:8523/, and valueB the service's name under it. The contract requires a
    /// session, which net.tcp gives.
    /// </summary>
    public class ServiceWrapper<T> {
        
        public T Channel { get; private set; }
        
        public ServiceWrapper(string valueA, string valueB) {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), new EndpointAddress(new Uri(new Uri(valueA), valueB)));
            this.Channel = factory.CreateChannel();
        }
    }
}
