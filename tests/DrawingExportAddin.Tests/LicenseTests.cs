/*
 * Checks the license gate. Each test deletes the license file in the add-in's common
 * application-data folder, opens a window on a sheet and connects the add-in again. It then runs
 * commands and reads the status label of each dialog shown. With no license, or a license signed
 * with a foreign key, the commands shown give the license dialog alone and write no file.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class LicenseTests : Host
    {
        const string SaveDrawing = "GALRONEX.DrawingExportAddin.SaveDrawing";

        /// <summary>
        /// The path the tests write and delete, so no license carries over between tests.
        /// </summary>
        readonly string licenseFile = DrawingExportGlobalClass.GetAddinCommonAppDataDir() + "\\license.xml";

        public LicenseTests()
        {
            File.Delete(licenseFile);
            DrawingSheet sheet;
            NewDocument("Bracket", out sheet);
            Window.Create(sheet);
            // As on a first start.
            new ExportDrawingAddIn().Connect();
        }

        public override void Dispose()
        {
            File.Delete(licenseFile);
            base.Dispose();
        }

        /// <summary>
        /// Answers each dialog by recording its lblLicenseStatus text and closing it. Field reads
        /// the label by reflection, so every form shown here must have that field.
        /// </summary>
        static string[] ExecuteAndReadLicenseStates(string command)
        {
            List<string> states = new List<string>();
            Execute(command, dialog =>
            {
                states.Add(Field<Label>(dialog, "lblLicenseStatus").Text);
                dialog.Close();
                return true;
            });
            return states.ToArray();
        }

        [Fact]
        public void WithoutALicenseEveryUseShowsTheLicenseDialogAndNothingElse()
        {
            Assert.True(DrawingExportGlobalClass.FirstTime);
            // Save runs twice to show the refusal repeats. The save-all and options commands give
            // the same single dialog, and FirstTime stays true throughout.
            foreach (string command in new[] { SaveDrawing, SaveDrawing, "GALRONEX.DrawingExportAddin.SaveAllDrawing", "GALRONEX.DrawingExportAddin.ExportDrawingAbout" })
                Assert.Equal(new[] { "No license was found." }, ExecuteAndReadLicenseStates(command));

            Assert.True(DrawingExportGlobalClass.FirstTime);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void ALicenseSignedWithAnotherKeyIsRefusedAndTheOptionsShowItInvalid()
        {
            XmlDocument license = new XmlDocument { PreserveWhitespace = true };
            license.LoadXml("<license type=\"Standard\" expiration=\"2099-01-01T00:00:00\"><name>Someone</name></license>");
            // A fresh 1024-bit RSA key, not the add-in's, signs the whole document with an
            // enveloped signature. The XML is well formed and signed but fails verification.
            using (RSACryptoServiceProvider otherKey = new RSACryptoServiceProvider(1024))
            {
                SignedXml signature = new SignedXml(license) { SigningKey = otherKey };
                Reference whole = new Reference("");
                whole.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signature.AddReference(whole);
                signature.ComputeSignature();
                license.DocumentElement.AppendChild(signature.GetXml());
            }
            license.Save(licenseFile);

            Assert.Equal(new[] { "The license is invalid." }, ExecuteAndReadLicenseStates(SaveDrawing));
            Assert.Empty(Directory.GetFiles(folder));

            // With FirstTime cleared, the options command shows its own dialog, whose
            // lblLicenseStatus label reads Invalid.
            DrawingExportGlobalClass.FirstTime = false;
            Assert.Equal(new[] { "Invalid" }, ExecuteAndReadLicenseStates("GALRONEX.DrawingExportAddin.ExportDrawingAbout"));
        }
    }
}
