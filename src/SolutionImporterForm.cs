using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Discovery;
using Microsoft.Xrm.Sdk.Query;
using SolutionImporter.Properties;

namespace SolutionImporter
{
    public partial class SolutionImporterForm : Form
    {
        /// <summary>
        /// This is filled on the worker thread by the ConnectToCRM task and read by the import task
        /// and the completion handler. A failed retrieval throws before assignment, so the value
        /// from the last successful retrieval remains.
        /// </summary>
        private RetrieveOrganizationsResponse organizationsCollection = null;
        /// <summary>
        /// This is shared by import and publish; ImportCRMSolution decides which of them disposes
        /// it.
        /// </summary>
        private OrganizationServiceProxy _serviceProxy = null;
        private string selectedCRMOrganization = string.Empty;
        /// <summary>
        /// The value is passed as the worker argument and echoed back as its result.
        /// </summary>
        private enum Tasks
        {
            ConnectToCRM = 0,
            ImportSolution = 1,
            PublishSolution = 2
        }
        public SolutionImporterForm()
        {
            InitializeComponent();
        }

        private void SolutionImporterForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This event is fired when the user clickson the Exit button
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //If the background process is still running, cancel the process
            bgWorkerProcess.CancelAsync();
            //releasing background worker resources
            bgWorkerProcess.Dispose();        
            Close();
        }

        /// <summary>
        /// Handles the Import Solution button click.
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void btnExecuteImport_Click(object sender, EventArgs e)
        {
            //clearing status
            txtOperationStatus.Clear();
            //disabling form controls
            groupCRMServer.Enabled = false;
            // Both groups are disabled before validation. Each rejection path below re-enables
            // them, and a started import leaves that to the completion handler.
            groupBoxSolutionDetails.Enabled = false;
            
            txtOperationStatus.BackColor = Color.White;

            // A cancelled dialog leaves SelectedPath unchanged, which is empty on first use, so
            // ValidateForm then rejects the form and re-enables the groups.
            if (txtSolutionFolder.Text == string.Empty)
            {
                folderBrowserDialog.ShowDialog();
                txtSolutionFolder.Text = folderBrowserDialog.SelectedPath;
            }

            if (ValidateForm())
            {
                if (Directory.Exists(txtSolutionFolder.Text))
                {
                    if (checkDeleteCurrentSolution.Checked)
                    {
                        //delting previous ZIP files created
                        txtOperationStatus.Text += "Deleting previous ZIP Files...\r\n";
                        // Deletion runs before the worker starts, so it only removes ZIP files
                        // left from earlier runs and never the one this import creates.
                        DeleteZIPFiles(txtSolutionFolder.Text);
                    }

                    // RunWorkerAsync throws if the worker is already running, so a second request
                    // is reported instead of started.
                    if (!bgWorkerProcess.IsBusy)
                    {
                        //executing import process in background
                        txtOperationStatus.Text += "Importing Solution to CRM Server...\r\n";
                        bgWorkerProcess.RunWorkerAsync(Tasks.ImportSolution);
                        //disable client buttons
                        btnConnectToCRM.Enabled = false;  
                        btnExecuteImport.Enabled = false;
                    }
                    else
                    {
                        //notify about background worker thread busy status
                        txtOperationStatus.Text += "Please wait while previous request is being processed\r\n";
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Solution folder can not be located at {0}",txtSolutionFolder.Text));
                    groupCRMServer.Enabled = true;
                    groupBoxSolutionDetails.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Validates the Import operation
        /// </summary>
        /// <returns>true when form is valid and false when at least one control value is invalid</returns>
        private bool ValidateForm()
        {
            bool isValid = false;

            // This only checks for a non-empty path; the caller checks that the directory exists.
            if (txtSolutionFolder.Text != string.Empty)
            {
                isValid = true;
            }
            else
            {
                MessageBox.Show("Please type solution folder");
                txtSolutionFolder.Focus();
                groupCRMServer.Enabled = true;
                groupBoxSolutionDetails.Enabled = true;
            }

            return isValid;
        }

        /// <summary>
        /// Deletes all ZIP files fonud in the given directory
        /// </summary>
        /// <param name="directoryPath">the directory that holds the zip file(s)</param>
        private void DeleteZIPFiles(string directoryPath)
        {
            if (Directory.Exists(directoryPath))
            {
                string[] ZIPFiles = Directory.GetFiles(directoryPath, "*.zip");

                foreach (string ZIPFile in ZIPFiles)
                {
                    try
                    {
                        File.Delete(ZIPFile);
                    }
                    catch (Exception exceptionMessage)
                    {
                        MessageBox.Show(string.Format("Failed deleting ZIP file(s) at {0}, make sure you have enough privileges to delete the specified files. Error message: {1}",directoryPath,exceptionMessage.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Zips the CRM solution files (customizations.xml, solution.xml and [Content_Types].xml) to ZIP file
        /// </summary>
        /// <param name="directoryPath">the folder that hold the CRM files</param>
        /// <returns>the path to the ZIP file</returns>
        private string ZIPSolutionFiles(string directoryPath)
        {
            string ZIPFilePath = string.Empty;
            if (Directory.Exists(directoryPath))
            {
                //ZIP solution files to folder
                try
                {
                    // Colons are replaced because they are not allowed in Windows file names, so a
                    // long time of "14:05:09" gives "Solution14-05-09.zip". The time format
                    // follows the current culture, so the name may also contain spaces or an AM/PM
                    // marker.
                    using (ICSharpCode.SharpZipLib.Zip.ZipFile zipper = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(string.Format("{0}\\Solution{1}.zip", directoryPath, DateTime.Now.ToLongTimeString().Replace(':', '-'))))
                    {
                        // Entries are written only when CommitUpdate runs. Each file gets an
                        // explicit entry name so it sits at the archive root rather than under the
                        // folder path. A missing file throws, and that error is rewrapped below.
                        zipper.BeginUpdate();
                        zipper.Add(directoryPath + "\\[Content_Types].xml", "[Content_Types].xml");
                        zipper.Add(directoryPath + "\\customizations.xml", "customizations.xml");
                        zipper.Add(directoryPath + "\\solution.xml", "solution.xml");
                        zipper.CommitUpdate();
                        ZIPFilePath = zipper.Name;
                    }
                }
                catch (Exception exceptionMessage)
                {
                    throw new Exception(string.Format("Failed creatring ZIP file(s) at {0}, make sure you have enough privileges to perform the this operation. Error message: {1}\r\n", directoryPath,exceptionMessage.Message));
                }
            }

            // This is empty when the folder does not exist.
            return ZIPFilePath;
        }

        /// <summary>
        /// Retrieves all CRM organizations
        /// </summary>
        /// <param name="serverName">the CRM server name</param>
        /// <param name="userName">the CRM user name</param>
        /// <param name="password">the CRM user password</param>
        /// <returns>collection of the organizations</returns>
        private RetrieveOrganizationsResponse GetCRMOrganizations(string serverName, string userName, string password)
        {
            RetrieveOrganizationsResponse returnedValue = null;
            Uri serverUrl = null;

            //authentication
            ClientCredentials credentials = new ClientCredentials();
            ClientCredentials deviceCredentials = null;

            // Get the user credentials
            credentials.UserName.UserName = userName;
            credentials.UserName.Password = password;

            // Connect
            DiscoveryServiceProxy discoveryProxy = null;

            try
            {
                // Any server name containing "dynamics.com" takes the online path, which uses
                // https and device credentials. Every other name is reached over plain http
                // without device credentials.
                if (serverName.IndexOf("dynamics.com") > -1)
                {                   
                    // Get the device credentials.
                    deviceCredentials = DeviceIdManager.LoadDeviceCredentials(serverUrl);
                    // Create the discovery service URL to the organization web service.
                    serverUrl = new Uri(string.Format("https://{0}/XRMServices/2011/Discovery.svc", serverName));
                    // Create the web service proxy instance.
                    discoveryProxy = new DiscoveryServiceProxy(
                        serverUrl, null, credentials, deviceCredentials);
                }
                else
                {
                    serverUrl = new Uri(string.Format("http://{0}/XRMServices/2011/Discovery.svc", serverName));                    
                    // Create the web service proxy instance.
                    discoveryProxy = new DiscoveryServiceProxy(serverUrl, null, credentials, null);                    
                }
                
                // The discovery proxy is disposed after its single request.
                using (discoveryProxy)
                {
                    // This statement is required to enable early-bound type support.
                    discoveryProxy.ServiceConfiguration.CurrentServiceEndpoint.Behaviors.Add(
                        new ProxyTypesBehavior());

                    RetrieveOrganizationsRequest discoveryRequest = new RetrieveOrganizationsRequest
                                                                        {
                                                                            AccessType =
                                                                                EndpointAccessType.Default,
                                                                            Release =
                                                                                OrganizationRelease.Current
                                                                        };

                    returnedValue = (RetrieveOrganizationsResponse)discoveryProxy.Execute(discoveryRequest);
                }

            }
            catch (InvalidOperationException invalidOperation)
            {
                // Only InvalidOperationException and service faults are rewrapped here. Any other
                // exception reaches RunWorkerCompleted unchanged through e.Error.
                throw new Exception(string.Format("Failed retrieving CRM organizatons. Please validate server name, user name and passowrd\r\nError message: {0}\r\n", invalidOperation.Message),invalidOperation);
            }
            catch (FaultException<OrganizationServiceFault> faultException)
            {
                throw new Exception(string.Format("Failed retrieving CRM organizatons. Error message: {0}\r\n", faultException.Detail.Message));
            }
            return returnedValue;
        }

        /// <summary>
        /// Binds the organization to the combo box
        /// </summary>
        /// <param name="organizationsCollection">organizations collection</param>
        private void BindOrganizations(RetrieveOrganizationsResponse organizationsCollection)
        {
            comboCRMOrgs.Enabled = true;
            List<string> organizations = new List<string>();

            foreach (OrganizationDetail organizationDetail in organizationsCollection.Details)
            {
                organizations.Add(organizationDetail.FriendlyName);
            }

            comboCRMOrgs.DataSource = organizations;
        }

        /// <summary>
        /// Retrieves the organization end point by its name
        /// </summary>
        /// <param name="organizationsCollection">The organization collection</param>
        /// <param name="OrganizationName">the organization name</param>
        /// <returns>end point URI</returns>
        private string GetOrganizationEndPoint(RetrieveOrganizationsResponse organizationsCollection, string OrganizationName)
        {
            string organizationEndPoint = string.Empty;

            foreach (OrganizationDetail organizationDetail in organizationsCollection.Details)
            {
                // Friendly names are matched exactly and the first match wins, so two
                // organizations sharing a friendly name always resolve to the first one.
                if (organizationDetail.FriendlyName == OrganizationName)
                {
                    organizationEndPoint = organizationDetail.Endpoints[EndpointType.OrganizationService];
                    break;
                }
            }
            // This is empty when no organization matches, and DoWork turns that into an error.
            return organizationEndPoint;
        }

        /// <summary>
        /// Imports CRM solution to the server
        /// </summary>
        /// <param name="orgnizationEndPoint">the CRM organization end point</param>
        /// <param name="solutionFilePath">the CRM solution file path</param>
        private void ImportCRMSolution(string orgnizationEndPoint, string solutionFilePath)
        {
            //authentication 
            ClientCredentials credentials = new ClientCredentials();
            credentials.UserName.UserName = txtCRMUserName.Text;
            credentials.UserName.Password = txtCRMPassword.Text;

            Uri organizationEndpoint = new Uri(orgnizationEndPoint);
            // Device credentials are loaded for every endpoint here, on-premises ones included.
            ClientCredentials deviceCredentials = DeviceIdManager.LoadDeviceCredentials(organizationEndpoint);
            
            // The proxy is kept in a field so PublishCRMSCustomization can reuse it. A using on
            // null disposes nothing, so when publishing is checked the proxy stays open here and
            // the using in PublishCRMSCustomization disposes it; otherwise it is disposed as soon
            // as the import call returns.
            try
            {
                // Instantiate an organization service proxy.
                _serviceProxy = new OrganizationServiceProxy(organizationEndpoint, null, credentials, deviceCredentials);
                //when the customizations are published next, the publish reuses the proxy and disposes it
                using (checkPublishIndication.Checked ? null : _serviceProxy)
                {
                    _serviceProxy.ServiceConfiguration.CurrentServiceEndpoint.Behaviors.Add(
                        new ProxyTypesBehavior());

                    // Unmanaged customizations already on the server for the imported components
                    // are overwritten.
                    ImportSolutionRequest impSolReq = new ImportSolutionRequest()
                    {
                        CustomizationFile = File.ReadAllBytes(solutionFilePath), //this is the zip file
                        OverwriteUnmanagedCustomizations = true
                    };

                    _serviceProxy.Execute(impSolReq);
                
                }
            }
            catch (FaultException<OrganizationServiceFault> faultException)
            {
                throw new Exception(string.Format("Failed importing solution. Error message: {0}\r\n", faultException.Detail.Message));
            }

        }

        /// <summary>
        /// Publishes CRM customizations after import
        /// </summary>
        /// <param name="publishIndication">controls if customizations should be published or not</param>
        private void PublishCRMSCustomization(bool publishIndication)
        {
            //publish XML
            string publishXML;
            //publish rquest
            PublishXmlRequest req;

            // When this is false nothing is sent and the proxy is not disposed here.
            if (publishIndication)
            {
                //we only update customization for specific entities
                publishXML = RetrieveCustomizedElements(txtSolutionFolder.Text);
                //the connection is already part of the import process, client reuse

                using (_serviceProxy)
                {
                    req = new PublishXmlRequest
                                   {
                                       ParameterXml = publishXML
                                   };

                    try
                    {
                        _serviceProxy.Execute(req);
                    }
                    catch (FaultException<OrganizationServiceFault> faultException)
                    {
                        throw new Exception(string.Format("Failed publishing customizations. Error message: {0}\r\n", faultException.Detail.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Locates the customized elements (entities)
        /// </summary>
        /// <param name="customizationFilePath">the customization file path</param>
        /// <returns>a list of modified entities</returns>
        private string RetrieveCustomizedElements(string customizationFilePath)
        {
            // Returns an empty string when the folder or customizations.xml is missing. Otherwise
            // each Entity/Name at any depth becomes a lower-cased entity element, so names
            // "Account" and "Contact" give
            // "<importexportxml><entities><entity>account</entity><entity>contact</entity></entities></importexportxml>".
            string strReturnedValue = string.Empty;

            if (Directory.Exists(customizationFilePath))
            {
                if (File.Exists(customizationFilePath + "\\customizations.xml"))
                {
                    //the final xml to be returned
                    strReturnedValue = "<importexportxml><entities>{0}</entities></importexportxml>";

                    StringBuilder children = new StringBuilder();

                    XmlDocument xmlDocument = new XmlDocument();

                    //load the customizations file
                    xmlDocument.Load(customizationFilePath + "\\customizations.xml");

                    //filter out the entity names
                    XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Entity/Name");

                    //loop over the entities and restructur as appropriate
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        children.Append("<entity>");
                        children.Append(xmlNode.InnerText.ToLower());
                        children.Append("</entity>");
                    }

                    //check if there were children
                    if (children.ToString() != string.Empty)
                    {
                        //plug the children to the returned value
                        strReturnedValue = string.Format(strReturnedValue, children.ToString());
                    }
                    else //no entity name retrieved, this means there were a ribbon edit - publish ribbons only
                    {
                        //set the returned value to ribbon publish
                        strReturnedValue = "<importexportxml><ribbons><ribbon></ribbon></ribbons></importexportxml>";

                    }
                }
            }
            return strReturnedValue;
        }

        /// <summary>
        /// Connect to CRM to retrieve organizations
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void btnConnectToCRM_Click(object sender, EventArgs e)
        {
            if (IsFormValid())
            {
                // The button is disabled before the busy check. If the worker is busy it stays
                // disabled until the running task's completion handler re-enables it.
                btnConnectToCRM.Enabled = false;

                if (!bgWorkerProcess.IsBusy)
                {
                    //start background process to retrieve CRM organizations
                    txtOperationStatus.Clear();
                    txtOperationStatus.BackColor = Color.White;
                    txtOperationStatus.Text += "Retrieveing CRM Orgaznizations...\r\n";
                    bgWorkerProcess.RunWorkerAsync(Tasks.ConnectToCRM);
                }
            }
        }

        /// <summary>
        /// Validates the CRM server details form
        /// </summary>
        /// <returns>true when form is valid, otherwise false</returns>
        private bool IsFormValid()
        {
            // Fields are checked in order, and only the first empty one is reported and focused.
            bool isValid = true;

            if (txtCRMServer.Text == string.Empty)
            {
                MessageBox.Show("Please fill in CRM server name");
                txtCRMServer.Focus();
                isValid = false;
            }
            else if (txtCRMUserName.Text == string.Empty)
            {
                MessageBox.Show("Please fill in user name");
                txtCRMUserName.Focus();
                isValid = false;
            }
            else if (txtCRMPassword.Text == string.Empty)
            {
                MessageBox.Show("Please fill in password");
                txtCRMPassword.Focus();
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// This event is fired when the user clicks the Author link label
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void linkLabelAuthor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://blog.example/author/");
        }

        /// <summary>
        /// Does the background job
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The task is echoed into Result so RunWorkerCompleted can tell which operation
            // finished. Result is only read there when Error is null, because reading it after an
            // exception throws.
            e.Result = e.Argument;
            switch ((Tasks)e.Result)
            {
                case Tasks.ConnectToCRM:
                    organizationsCollection = GetCRMOrganizations(txtCRMServer.Text, txtCRMUserName.Text, txtCRMPassword.Text);
                    break;

                case Tasks.ImportSolution:
                    //get CRM end point
                    string organizationEndPoint = GetOrganizationEndPoint(organizationsCollection, selectedCRMOrganization);
                    //ZIP solution files
                    string solutionFilePath = ZIPSolutionFiles(txtSolutionFolder.Text);
                    // The ZIP file has already been written at this point, so it stays in the
                    // folder even when the organization is not found.
                    if (organizationEndPoint != string.Empty)
                    {
                        //call import the CRM solution
                        ImportCRMSolution(organizationEndPoint, solutionFilePath);
                    }
                    else
                    {
                        throw new Exception(string.Format("Could not find CRM organization {0}\r\n", selectedCRMOrganization));
                    }

                    // This must stay the same condition as the using in ImportCRMSolution, because
                    // the proxy is left open for publishing only when this box is checked.
                    if (checkPublishIndication.Checked)
                    {
                        //publish CRM solutions
                        PublishCRMSCustomization(checkPublishIndication.Checked);
                    }
                    break;
            }

        }

        /// <summary>
        /// Handles the background process progress changed event
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void backgroundWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Handles background process completion
        /// </summary>
        /// <param name="sender">event sender object reference</param>
        /// <param name="e">the event arguments</param>
        private void backgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            //check if error occured
            if (e.Error == null)
            {
                switch ((Tasks)e.Result)
                {
                    case Tasks.ConnectToCRM:
                        // An empty organization list counts as failure: the solution group stays
                        // disabled and the break skips the success message.
                        if (organizationsCollection.Details.Count > 0)
                        {
                            //bind organization names to combo box
                            BindOrganizations(organizationsCollection);
                            groupBoxSolutionDetails.Enabled = true;
                        }
                        else
                        {
                            HandleOperationFailure(string.Format("Coule not find available CRM organizations\r\n"));
                            groupBoxSolutionDetails.Enabled = false;
                            break;
                        }
                        HandleOperationSuccess(string.Format("CRM Organizations retrieved successfully\r\n")); 
                        break;

                    case Tasks.ImportSolution:
                        HandleOperationSuccess("Solution imported and published Successfully\r\n\r\n");
                        break;
                }
            }
            else
            {
                HandleOperationFailure(e.Error.Message);
                // HandleOperationFailure never enables the import controls. They are restored here
                // only when organizations were retrieved earlier, so the user can retry the
                // import.
                if (organizationsCollection != null)
                {
                    groupBoxSolutionDetails.Enabled = true;
                    btnExecuteImport.Enabled = true;
                }
            }

        }


        /// <summary>
        /// Sets the form properties so that it indicates operation success
        /// </summary>
        /// <param name="message">the operation message to show</param>
        private void HandleOperationSuccess(string message)
        {
            txtOperationStatus.BackColor = Color.YellowGreen;
            txtOperationStatus.Text += message;
            btnConnectToCRM.Enabled = true;
            groupCRMServer.Enabled = true;
            groupBoxSolutionDetails.Enabled = true;
            btnExecuteImport.Enabled = true;
            // Play returns at once and plays on another thread, so the UI is not held up.
            SoundPlayer sound = new SoundPlayer(Resources.notify);
            sound.Play();

        }

        /// <summary>
        /// Sets the form properties so that it indicates operation failure
        /// </summary>
        /// <param name="message">the operation message to show</param>
        private void HandleOperationFailure(string message)
        {
            // Only the server controls are re-enabled here; the caller decides whether the import
            // controls come back.
            txtOperationStatus.BackColor = Color.Orange;
            txtOperationStatus.Text += message;
            btnConnectToCRM.Enabled = true;
            groupCRMServer.Enabled = true;
            SoundPlayer sound = new SoundPlayer(Resources.Windows_Critical_Stop);
            sound.Play();

        }

        private void comboCRMOrgs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting DataSource in BindOrganizations selects the first item and raises this
            // event. After a successful retrieval this already holds the first organization's
            // friendly name, even if the user never touches the combo.
            selectedCRMOrganization = comboCRMOrgs.Text;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }
    }
}
