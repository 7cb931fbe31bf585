/*
 * Drives the importer form through its buttons and checks its status text, its controls and the
 * files it leaves behind. Each test gets a fresh temporary root holding a server named localhost
 * with two organizations, and CRM_STANDIN_ROOT points the service proxies at it, so imports and
 * publishes land under root/localhost/organization. Controls and the worker are read by reflection
 * from private fields, so renaming one in the form breaks these tests. Click pumps messages until
 * the background worker completes, while ClickThroughMessages closes any extra windows from a
 * timer. Dispose closes the form and deletes the root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace SolutionImporter.Tests
{
    // Mono's Windows Forms wants one UI thread: all the form's tests stay in this one class.
    public class SolutionImporterFormTests : IDisposable
    {
        /// <summary>
        /// The random name gives each test instance its own folder, which Dispose removes with
        /// everything in it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string solutionFolder;
        private readonly SolutionImporterForm form;

        public SolutionImporterFormTests()
        {
            solutionFolder = Path.Combine(root, "solution");
            Directory.CreateDirectory(solutionFolder);
            // The proxies read one organization per line, so RetrieveOrganizations("localhost")
            // must list exactly these two, in this order.
            File.WriteAllLines(Path.Combine(root, "localhost.txt"), new[] { "Contoso", "Fabrikam" });
            // The variable is process-wide, and the proxies read it on every call, so setting it
            // before the form exists is enough.
            Environment.SetEnvironmentVariable("CRM_STANDIN_ROOT", root);
            // BackgroundWorker captures the current context when it starts, so its
            // RunWorkerCompleted is posted to this thread's message loop, which Click pumps with
            // DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new SolutionImporterForm();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(root, true);
        }

        private T Field<T>(string name)
        {
            // GetField returns null for an unknown name, so a wrong name fails here with a
            // NullReferenceException.
            return (T)typeof(SolutionImporterForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Click(string button)
        {
            bool completed = false;
            // The handler is attached before the click so that a worker finishing quickly still
            // sets the flag; each call adds its own handler with its own flag.
            Field<BackgroundWorker>("bgWorkerProcess").RunWorkerCompleted += (sender, e) => completed = true;
            Field<Button>(button).PerformClick();
            // Without a completion within 30 seconds, the assertion below fails with the button's
            // name.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!completed && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(completed, button + " did not complete");
        }

        // Clicks a button that shows a message box (or the folder dialog), and closes each box it shows
        private void ClickThroughMessages(string button)
        {
            // If the click opens a modal box, PerformClick does not return until it closes; the
            // timer still ticks in that box's message loop and closes every open form except the
            // main one.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(open => open != form).ToList().ForEach(open => open.Close());
                timer.Start();
                Field<Button>(button).PerformClick();
            }
        }

        private string Status
        {
            get { return Field<TextBox>("txtOperationStatus").Text; }
        }

        private void RetrieveOrganizations(string server)
        {
            Field<TextBox>("txtCRMServer").Text = server;
            Click("btnConnectToCRM");
        }

        private void ImportSolution(string customizations)
        {
            // These three files make up the folder the form zips, and the import test expects
            // exactly them in the zip.
            File.WriteAllText(Path.Combine(solutionFolder, "[Content_Types].xml"), "<Types />");
            File.WriteAllText(Path.Combine(solutionFolder, "customizations.xml"), customizations);
            File.WriteAllText(Path.Combine(solutionFolder, "solution.xml"), "<ImportExportXml />");
            RetrieveOrganizations("localhost");
            // Fabrikam is the second organization, so the import goes to its folder, which
            // Published reads.
            Field<ComboBox>("comboCRMOrgs").SelectedItem = "Fabrikam";
            Field<TextBox>("txtSolutionFolder").Text = solutionFolder;
            Click("btnExecuteImport");
        }

        private string Published
        {
            // The organization proxy writes this file from the ParameterXml of a
            // PublishXmlRequest.
            get { return File.ReadAllText(Path.Combine(root, "localhost", "Fabrikam", "published.xml")); }
        }

        [Fact]
        public void StartShowsTheLogoAndIcon()
        {
            Assert.NotNull(Field<PictureBox>("pictureBox1").Image);
            Assert.NotNull(form.Icon);
        }

        [Fact]
        public void RetrieveOrganizationsListsTheServersOrganizations()
        {
            RetrieveOrganizations("localhost");

            Assert.Equal(new[] { "Contoso", "Fabrikam" }, (List<string>)Field<ComboBox>("comboCRMOrgs").DataSource);
            Assert.Contains("CRM Organizations retrieved successfully", Status);
        }

        [Fact]
        public void RetrieveOrganizationsFromAMissingServerFails()
        {
            RetrieveOrganizations("nosuchserver");

            Assert.Contains("Failed retrieving CRM organizatons. Please validate server name", Status);
            Assert.True(Field<Button>("btnConnectToCRM").Enabled);
        }

        [Fact]
        public void RetrieveOrganizationsWithAnEmptyPasswordCanBeRetried()
        {
            Field<TextBox>("txtCRMPassword").Text = string.Empty;

            ClickThroughMessages("btnConnectToCRM");

            Assert.True(Field<Button>("btnConnectToCRM").Enabled);
        }

        [Fact]
        public void ImportSolutionFromAMissingOrEmptyFolderUnlocksTheForm()
        {
            RetrieveOrganizations("localhost");
            // The string.Empty case covers a folder box left blank; after each case both groups
            // must be enabled again.
            foreach (string folder in new[] { Path.Combine(root, "missing"), string.Empty })
            {
                Field<TextBox>("txtSolutionFolder").Text = folder;

                ClickThroughMessages("btnExecuteImport");

                Assert.True(Field<GroupBox>("groupCRMServer").Enabled, folder);
                Assert.True(Field<GroupBox>("groupBoxSolutionDetails").Enabled, folder);
            }
        }

        [Fact]
        public void ImportSolutionZipsImportsAndPublishesTheEntities()
        {
            string olderZip = Path.Combine(solutionFolder, "Older.zip");
            // With checkDeleteCurrentSolution checked, this existing zip must be gone after the
            // import, as asserted below.
            File.WriteAllText(olderZip, string.Empty);
            Field<CheckBox>("checkDeleteCurrentSolution").Checked = true;

            ImportSolution("<ImportExportXml><Entities><Entity><Name>Account</Name></Entity><Entity><Name>New_Project</Name></Entity></Entities></ImportExportXml>");

            Assert.Contains("Solution imported and published Successfully", Status);
            Assert.False(File.Exists(olderZip));
            string zip = Assert.Single(Directory.GetFiles(solutionFolder, "Solution*.zip"));
            string[] files = { "[Content_Types].xml", "customizations.xml", "solution.xml" };
            using (ZipFile zipFile = new ZipFile(zip))
            {
                // Ordinal order puts '[' (0x5B) before the lowercase letters, which matches the
                // order of the array.
                Assert.Equal(files, zipFile.Cast<ZipEntry>().Select(entry => entry.Name).OrderBy(name => name, StringComparer.Ordinal));
            }
            Assert.All(files, file => Assert.True(File.Exists(Path.Combine(root, "localhost", "Fabrikam", file))));
            // Each entity name is lowercased and wrapped in its own entity element inside a
            // lowercased envelope.
            Assert.Equal("<importexportxml><entities><entity>account</entity><entity>new_project</entity></entities></importexportxml>", Published);
            Assert.True(Field<Button>("btnConnectToCRM").Enabled);
        }

        [Fact]
        public void ImportSolutionWithoutEntitiesPublishesTheRibbon()
        {
            ImportSolution("<ImportExportXml><RibbonDiffXml /></ImportExportXml>");

            // With no Entity elements in the customizations, the published XML names the ribbon
            // instead.
            Assert.Equal("<importexportxml><ribbons><ribbon></ribbon></ribbons></importexportxml>", Published);
        }
    }
}
