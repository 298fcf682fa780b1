using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using RaltaLix.ZenlariaDataServices;

namespace RaltaLix.Common
{
    internal static class DataServicesHelper
    {
        public static DataServicesSoapClient GetDataServicesClient()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            var client = new DataServicesSoapClient(binding, new EndpointAddress(Globals.DataServicesSoapUrl));
            client.Endpoint.Behaviors.Add(new WithoutSynchronizationContext());
            return client;
        }

        public static AuthenticationHeader GetAuthHeader()
        {
            return new AuthenticationHeader { Username = "YOUR_SERVICE_USER", Password = "YOUR_SERVICE_PASSWORD" };
        }

        /// <summary>
        /// Sends each call without the caller's synchronization context. Mono's WCF client waits for
        /// the asynchronous HttpWebRequest calls underneath, whose continuations can be posted to that
        /// context: on the UI thread, which is the one waiting, the call then hangs until it times out.
        /// A call that fails gets no reply to restore the context from; Mono installs it again when
        /// the thread next creates a control.
        /// </summary>
        private class WithoutSynchronizationContext : IEndpointBehavior, IClientMessageInspector
        {
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                var context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                return context;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) =>
                SynchronizationContext.SetSynchronizationContext((SynchronizationContext)correlationState);

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) =>
                clientRuntime.MessageInspectors.Add(this);

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }
        }
    }
}
