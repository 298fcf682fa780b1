using System.ServiceModel;
using RaltaLix.ZenlariaDataServices;

namespace RaltaLix.Common
{
    internal static class DataServicesHelper
    {
        public static DataServicesSoapClient GetDataServicesClient()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            return new DataServicesSoapClient(binding, new EndpointAddress(Globals.DataServicesSoapUrl));
        }

        public static AuthenticationHeader GetAuthHeader()
        {
            return new AuthenticationHeader { Username = "YOUR_SERVICE_USER", Password = "YOUR_SERVICE_PASSWORD" };
        }
    }
}
