// Stand-in for the Dynamics CRM server behind the SDK's DiscoveryServiceProxy and OrganizationServiceProxy.
// No CRM server runs here, and the SDK's proxies can't download its metadata under Mono. These two classes
// take the proxies' place in the form's namespace and keep the "server" in a folder: CRM_STANDIN_ROOT,
// by default stubs/crm. A server S is there when the folder holds S.txt, one organization a line; an
// organization's imported solution and its published.xml are kept in {root}/{server}/{organization}/.
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Discovery;

namespace SolutionImporter
{
    public class ServiceConfiguration
    {
        public ServiceEndpoint CurrentServiceEndpoint { get; private set; }

        public ServiceConfiguration(Type contract, Uri uri)
        {
            CurrentServiceEndpoint = new ServiceEndpoint(ContractDescription.GetContract(contract), new BasicHttpBinding(), new EndpointAddress(uri));
        }
    }

    public abstract class CrmServiceProxy : IDisposable
    {
        protected readonly Uri uri;
        private bool disposed;

        public ServiceConfiguration ServiceConfiguration { get; private set; }

        protected CrmServiceProxy(Type contract, Uri uri)
        {
            this.uri = uri;
            ServiceConfiguration = new ServiceConfiguration(contract, uri);
        }

        protected static string Root
        {
            get { return Environment.GetEnvironmentVariable("CRM_STANDIN_ROOT") ?? Path.Combine("stubs", "crm"); }
        }

        /// <summary>
        /// Closes the connection: like the SDK's proxies, this one can't be used after it
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }

        protected void CheckNotDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }
    }

    public class DiscoveryServiceProxy : CrmServiceProxy, IDiscoveryService
    {
        public DiscoveryServiceProxy(Uri uri, Uri homeRealmUri, ClientCredentials clientCredentials, ClientCredentials deviceCredentials)
            : base(typeof(IDiscoveryService), uri)
        {
        }

        /// <summary>
        /// Lists the server's organizations, each with its organization service end point
        /// </summary>
        public DiscoveryResponse Execute(DiscoveryRequest request)
        {
            CheckNotDisposed();
            string serverFile = Path.Combine(Root, uri.Host + ".txt");
            if (!File.Exists(serverFile))
            {
                throw new InvalidOperationException(string.Format("There is no CRM server at {0}", uri));
            }

            OrganizationDetailCollection details = new OrganizationDetailCollection();
            foreach (string organization in File.ReadAllLines(serverFile))
            {
                OrganizationDetail detail = new OrganizationDetail { FriendlyName = organization, UniqueName = organization };
                detail.Endpoints[EndpointType.OrganizationService] = string.Format("{0}://{1}/{2}/XRMServices/2011/Organization.svc", uri.Scheme, uri.Authority, detail.UniqueName);
                details.Add(detail);
            }
            return new RetrieveOrganizationsResponse { Details = details };
        }
    }

    public class OrganizationServiceProxy : CrmServiceProxy
    {
        public OrganizationServiceProxy(Uri uri, Uri homeRealmUri, ClientCredentials clientCredentials, ClientCredentials deviceCredentials)
            : base(typeof(IOrganizationService), uri)
        {
        }

        /// <summary>
        /// Imports a solution zip into the organization, or keeps the XML that a publish names
        /// </summary>
        public OrganizationResponse Execute(OrganizationRequest request)
        {
            CheckNotDisposed();
            string organizationFolder = Path.Combine(Root, uri.Host, Uri.UnescapeDataString(uri.Segments[1].TrimEnd('/')));
            Directory.CreateDirectory(organizationFolder);

            ImportSolutionRequest importRequest = request as ImportSolutionRequest;
            if (importRequest != null)
            {
                new FastZip().ExtractZip(new MemoryStream(importRequest.CustomizationFile), organizationFolder, FastZip.Overwrite.Always, null, null, null, false, true);
                return new ImportSolutionResponse();
            }

            File.WriteAllText(Path.Combine(organizationFolder, "published.xml"), ((PublishXmlRequest)request).ParameterXml);
            return new PublishXmlResponse();
        }
    }
}
