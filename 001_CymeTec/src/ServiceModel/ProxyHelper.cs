/*
 * Builds WCF bindings, endpoint addresses and client credentials for service proxies.
 * GetWsHttpBind sets up a WSHttpBinding with MTOM, the chosen security mode and large quotas. It
 * then converts that to a CustomBinding so the clock skew on the generated security elements can
 * be widened. The SecureProxy overloads set a username, service certificate or Windows delegation
 * on a ClientBase proxy. The endpoint helpers attach a DNS identity from a certificate subject or
 * a UPN identity, and SetUserRolesToThread installs a GenericPrincipal on the current thread.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using CymeTec.Security.Cryptography;
using System.Threading;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

namespace CymeTec.ServiceModel
{
    public static class ProxyHelper
    {
        /// <summary>
        /// Creates a custom WSHttp Binding that can be used for communication between our applications.
        /// </summary>
        public static CustomBinding GetWsHttpBind(WsHttpBindAuthentication wsHttpBindAuthentication)
        {
            var wBind = new WSHttpBinding();

            wBind.MessageEncoding = WSMessageEncoding.Mtom;

            if (wsHttpBindAuthentication == WsHttpBindAuthentication.Username)
            {
                wBind.Security.Mode = SecurityMode.Message;
                wBind.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                // With negotiation off, the client must already hold the service certificate, for
                // example one set by SecureProxyWithCert.
                wBind.Security.Message.NegotiateServiceCredential = false;
                wBind.Security.Message.EstablishSecurityContext = true;

            }
            else if (wsHttpBindAuthentication == WsHttpBindAuthentication.Windows)
            {
                wBind.Security.Mode = SecurityMode.Message;
                wBind.Security.Message.ClientCredentialType = MessageCredentialType.Windows;
                // Negotiation lets the client obtain the service credential during the handshake
                // instead of having it configured beforehand.
                wBind.Security.Message.NegotiateServiceCredential = true;
                wBind.Security.Message.EstablishSecurityContext = true;
            }
            else
            {
                // Any other value turns security off, so the binding has no symmetric security
                // element and the clock-skew block below is skipped.
                wBind.Security.Mode = SecurityMode.None;
                wBind.Security.Message.ClientCredentialType = MessageCredentialType.None;
                wBind.Security.Message.NegotiateServiceCredential = false;
                wBind.Security.Message.EstablishSecurityContext = false;
            }

            wBind.OpenTimeout = new TimeSpan(0, 1, 0);
            wBind.ReceiveTimeout = new TimeSpan(0, 10, 0);
            wBind.CloseTimeout = new TimeSpan(0, 1, 0);
            wBind.TransactionFlow = false;
            wBind.UseDefaultWebProxy = true;
            wBind.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            wBind.BypassProxyOnLocal = false;
            wBind.MaxBufferPoolSize = 524288;
            wBind.AllowCookies = false;

            // 8388608 bytes is 8 MiB, the same cap that MaxReceivedMessageSize sets below for
            // whole messages.
            wBind.ReaderQuotas.MaxStringContentLength = 8388608;
            wBind.ReaderQuotas.MaxArrayLength = 8388608;

            // With reliable sessions disabled, the inactivity timeout and ordering set next have
            // no effect until Enabled is true.
            wBind.ReliableSession.Enabled = false;
            wBind.ReliableSession.InactivityTimeout = new TimeSpan(0, 10, 0);
            wBind.ReliableSession.Ordered = true;
            wBind.MaxReceivedMessageSize = 8388608;
            wBind.SendTimeout = new TimeSpan(0, 10, 0);
            wBind.MaxBufferPoolSize = long.MaxValue;
            wBind.ReaderQuotas.MaxDepth = int.MaxValue;

            // A CustomBinding exposes the individual binding elements, which WSHttpBinding does
            // not let callers change directly.
            var customBinding = new CustomBinding(wBind);

            if (wsHttpBindAuthentication == WsHttpBindAuthentication.Username || wsHttpBindAuthentication == WsHttpBindAuthentication.Windows)
            {
                // Because EstablishSecurityContext is true, the protection token is a secure
                // conversation token, so the cast holds. Its bootstrap element secures the initial
                // handshake. Skew is widened on both to 30 minutes for client and service, which
                // accepts clocks up to that far apart.
                var symmetricBindingElement = customBinding.Elements.Find<SymmetricSecurityBindingElement>();
                symmetricBindingElement.LocalServiceSettings.MaxClockSkew = TimeSpan.FromMinutes(30);
                symmetricBindingElement.LocalClientSettings.MaxClockSkew = TimeSpan.FromMinutes(30);
                SecurityBindingElement sElement = ((System.ServiceModel.Security.Tokens.SecureConversationSecurityTokenParameters)(symmetricBindingElement.ProtectionTokenParameters)).
                    BootstrapSecurityBindingElement;
                sElement.LocalClientSettings.MaxClockSkew = TimeSpan.FromMinutes(30);
                sElement.LocalServiceSettings.MaxClockSkew = TimeSpan.FromMinutes(30);
            }

            return customBinding;
        }

        /// <summary>
        /// Sets the thread principal to the specified provider, username, and roles.
        /// </summary>
        public static void SetUserRolesToThread(string provider, string username, string[] roles)
        {
            var identity = new GenericIdentity(username, provider);
            var principal = new GenericPrincipal(identity, roles);
            // Role checks such as IsInRole on this thread then see the given roles; other threads
            // keep their own principal.
            Thread.CurrentPrincipal = principal;
        }

        /// <summary>
        /// Adds credentials to the state of the specified web service proxy.
        /// </summary>
        public static void SecureProxy<T>(ClientBase<T> proxy, string username, string password) where T : class
        {
            // Credentials are set only while the proxy is still in the Created state; on an opened
            // proxy the call changes nothing.
            if (proxy.State == CommunicationState.Created)
            {
                proxy.ClientCredentials.UserName.UserName = username;
                proxy.ClientCredentials.UserName.Password = password;
            }
        }

        /// <summary>
        /// Adds credentials and a default Base64 Encoded Certificate to the state of the specified web service proxy.
        /// </summary>
        public static void SecureProxyWithCert<T>(ClientBase<T> proxy, string username, string password, string encodedCertificateValue) where T : class
        {
            SecureProxy(proxy, username, password);

            // The string is turned into a certificate by CertificateHelper and then serves as the
            // service certificate for message security.
            proxy.ClientCredentials.ServiceCertificate.DefaultCertificate = CertificateHelper.ImportX509Certificate2FromString(encodedCertificateValue);
        }

        /// <summary>
        /// Adds credentials and a default X509 certificate to the state of the specified web service proxy.
        /// </summary>
        public static void SecureProxyWithCert<T>(ClientBase<T> proxy, string username, string password, X509Certificate2 certificate) where T : class
        {
            SecureProxy(proxy, username, password);

            proxy.ClientCredentials.ServiceCertificate.DefaultCertificate = certificate;
        }

        /// <summary>
        /// Adds a default X509 certificate to the state of the specified web service proxy.
        /// </summary>
        public static void SecureProxyWithCert<T>(ClientBase<T> proxy, X509Certificate2 certificate) where T : class
        {
            proxy.ClientCredentials.ServiceCertificate.DefaultCertificate = certificate;
        }

        /// <summary>
        /// Secures the windows authentication for proxy. Impersonates Server under client. Safe as long as you don't use impersonation elsewhere.
        /// </summary>
        public static void SecureProxy<T>(ClientBase<T> proxy) where T : class
        {
            // Delegation lets the service impersonate the caller and pass that identity on to
            // further servers.
            proxy.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Delegation;
        }

        public static string GetDnsFromCertificate(X509Certificate2 certificate)
        {
            // Removes every "CN=" from the subject's distinguished name. For example,
            // "CN=server01" gives "server01", while other parts such as "O=" stay in the result.
            return certificate.SubjectName.Name.Replace("CN=", "");
        }

        public static EndpointAddress GetEndPointWithDns(Uri uri, X509Certificate2 certificate)
        {
            EndpointIdentity endpointIdentity = EndpointIdentity.CreateDnsIdentity(GetDnsFromCertificate(certificate));

            return new EndpointAddress(uri, endpointIdentity);
        }

        public static EndpointAddress GetEndPointWithIdentity(Uri uri, string pmDomainUser)
        {
            // Makes the client expect the service to run under this user principal name, which
            // Windows authentication checks.
            return new EndpointAddress(uri, EndpointIdentity.CreateUpnIdentity(pmDomainUser));
        }
    }
}
