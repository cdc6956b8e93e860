/*
 * Builds clients for the coding web service from the ServiceURI held by the running App. The basic
 * client targets ServiceURI plus "/basicHTTP" and the duplex client ServiceURI plus "/duplexHTTP".
 * Each uses transport security when that URL's scheme is https and none otherwise, raises buffer
 * and message size limits to int.MaxValue, applies timeouts from GlobalConstants and takes the
 * binding namespace from App.ServiceNamespace. Application.Current must be an App, or the casts
 * throw.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using CodingClient.PostCodingServiceRef;

namespace CodingClient
{
    /// <summary>
    /// Helper class to retrieve service clients
    /// </summary>
    public static class ServiceProxyFactory
    {
        public static string GetCodingServiceAddress()
        {
            return ((App)(Application.Current)).ServiceURI;
        }

        public static string GetCodingServiceEndpointAddress()
        {
            return ((App)(Application.Current)).ServiceURI + "/basicHTTP";
        }

        public static string GetCodingServiceDuplexEndpointAddress()
        {
            return ((App)(Application.Current)).ServiceURI + "/duplexHTTP";
        }

        public static PostCodingServiceClient CreateCodingServiceClient()
        {
            // Example: a ServiceURI with scheme https yields the endpoint ServiceURI +
            // "/basicHTTP" with Transport security, while scheme http yields security mode None.
            // The string must be an absolute URI, or new Uri throws UriFormatException.
            string site = GetCodingServiceEndpointAddress();
            PostCodingServiceClient client = new PostCodingServiceClient
                (
                new BasicHttpBinding ( ( new Uri(site).Scheme == "https") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None ), 
                new EndpointAddress(site)
                );

            ((BasicHttpBinding)client.Endpoint.Binding).MaxBufferSize = int.MaxValue;
            ((BasicHttpBinding)client.Endpoint.Binding).MaxReceivedMessageSize = int.MaxValue;
            // The receive timeout and the operation timeout are both WS_TIMEOUT, and the operation
            // timeout applies to each call made through this client.
            client.Endpoint.Binding.ReceiveTimeout = GlobalConstants.WS_TIMEOUT;
            client.SetOperationTimeout(GlobalConstants.WS_TIMEOUT);
            client.Endpoint.Binding.Namespace = ((App)(Application.Current)).ServiceNamespace;

            return client;
        }

        public static PostCodingServiceDuplexClient CreateCodingServiceDuplexClient()
        {
            // The duplex binding gets WS_INACTIVITY_TIMEOUT as its inactivity timeout and
            // WS_TIMEOUT as its receive timeout. Unlike the basic client, no operation timeout is
            // set.
            string site = GetCodingServiceDuplexEndpointAddress();
            PostCodingServiceDuplexClient client = new PostCodingServiceDuplexClient
                (
                new PollingDuplexHttpBinding ( ( new Uri(site).Scheme == "https") ? PollingDuplexHttpSecurityMode.Transport : PollingDuplexHttpSecurityMode.None ), 
                new EndpointAddress(site)
                );

            ((PollingDuplexHttpBinding)client.Endpoint.Binding).InactivityTimeout = GlobalConstants.WS_INACTIVITY_TIMEOUT;
            ((PollingDuplexHttpBinding)client.Endpoint.Binding).MaxBufferSize = int.MaxValue;
            ((PollingDuplexHttpBinding)client.Endpoint.Binding).MaxReceivedMessageSize = int.MaxValue;
            client.Endpoint.Binding.ReceiveTimeout = GlobalConstants.WS_TIMEOUT;
            client.Endpoint.Binding.Namespace = ((App)(Application.Current)).ServiceNamespace;

            return client;
        }
    }
}
