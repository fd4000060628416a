/*
 * Drives the options dialog, opened by the ExportDrawingAbout command, through its private
 * controls, which Host.Field reads by reflection. Each test checks what the buttons leave behind:
 * the static pattern and settings, the saved settings file, the folder kept in the document and
 * the next export's file. Each test starts with a deleted settings file and a document with title,
 * revision and a Material custom property. The answer delegate runs while the modal dialog is up.
 * Clicking OK or Cancel closes the dialog, and returning true stops Host from closing it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class OptionsTests : Host
    {
        const string Options = "GALRONEX.DrawingExportAddin.ExportDrawingAbout";
        const string SaveDrawing = "GALRONEX.DrawingExportAddin.SaveDrawing";

        /// <summary>
        /// Deleted before and after each test, so no saved pattern carries over and the load button
        /// starts disabled.
        /// </summary>
        readonly string settingsFile = DrawingExportGlobalClass.GetAddinCommonAppDataDir() + "\\DocumentPropertiesSettings.xml";
        readonly Document document;
        readonly DrawingSheet sheet;

        public OptionsTests()
        {
            File.Delete(settingsFile);
            document = NewDocument("Bracket", out sheet);
            document.CoreProperties.Title = "Bracket";
            document.CoreProperties.Revision = "B";
            CustomProperty.Create(document, "Material", "Steel");
            Window.Create(sheet);
        }

        public override void Dispose()
        {
            File.Delete(settingsFile);
            base.Dispose();
        }

        static void Click(Form dialog, string button)
        {
            // PerformClick runs the button's Click handlers as a user click would.
            Field<Button>(dialog, button).PerformClick();
        }

        static void Select(Form dialog, string comboBox, Func<object, bool> item)
        {
            ComboBox box = Field<ComboBox>(dialog, comboBox);
            // First throws when no item matches, so a misspelled item fails the test here.
            box.SelectedItem = box.Items.Cast<object>().First(item);
        }

        static void AddCoreProperty(Form dialog, string name)
        {
            // The combo box items are DocumentProperty objects, matched by DisplayName. The add
            // button appends the selected one to the pattern.
            Select(dialog, "cmbCustomFileNameCoreProperties", p => ((DocumentProperty)p).DisplayName == name);
            Click(dialog, "cmdFileNameCustomAddProperty");
        }

        static void AddText(Form dialog, string text)
        {
            // Switches to the fourth tab before filling the text box and clicking its add button.
            Field<TabControl>(dialog, "tabControl1").SelectedIndex = 3;
            Field<TextBox>(dialog, "txtCustomFileNameString").Text = text;
            Click(dialog, "cmdFileNameCustomAddString");
        }

        static string Preview(Form dialog)
        {
            return Field<RichTextBox>(dialog, "rchTxtCustomFileName").Text;
        }

        static string[] Pattern(Form dialog)
        {
            // Reads the pattern as the list box shows it, by each item's ToString.
            return Field<ListBox>(dialog, "listBoxCustomFileNameSelectedItems").Items.Cast<object>().Select(p => p.ToString()).ToArray();
        }

        [Fact]
        public void TheCustomPatternBuiltInTheDialogNamesTheNextExport()
        {
            string preview = null;
            Execute(Options, dialog =>
            {
                Field<RadioButton>(dialog, "radFileNameCustom").PerformClick();
                AddCoreProperty(dialog, "Title");
                AddCoreProperty(dialog, "Revision");
                // The empty string adds no part: the preview and the file name each show only one
                // text part.
                AddText(dialog, "");
                AddText(dialog, "final");
                Select(dialog, "cmbPathSeparator", d => (Delimiter)d == Delimiter.Dash);
                // Applies the dash delimiter before the preview is read. The preview shows display
                // names, not values.
                Click(dialog, "cmdUpdateSettings");
                preview = Preview(dialog);
                Click(dialog, "cmdOK");
                return true;
            });
            Execute(SaveDrawing);

            Assert.Equal("Title-Revision-final.dwg", preview);
            // The export fills in the document's values, title Bracket and revision B, with the
            // same delimiter.
            Assert.True(File.Exists(Path.Combine(folder, "Bracket-B-final.dwg")));
        }

        [Fact]
        public void ThePatternSavedIsLoadedBack()
        {
            string[] saved = null, loaded = null;
            bool loadEnabledBeforeSave = true;
            Execute(Options, dialog =>
            {
                Field<RadioButton>(dialog, "radFileNameCustom").PerformClick();
                // Read before anything is saved: with no settings file, the load button is
                // disabled.
                loadEnabledBeforeSave = Field<Button>(dialog, "cmdCustomFileNameFormatOpen").Enabled;
                AddCoreProperty(dialog, "Version");
                Field<TabControl>(dialog, "tabControl1").SelectedIndex = 1;
                // On the second tab, the add button adds the selected custom property, here
                // Material, the document's only one.
                Click(dialog, "cmdFileNameCustomAddCustomProperty");
                AddText(dialog, "final");
                Select(dialog, "cmbDateType", d => (DateType)d == DateType.ddmmyyyy);
                Click(dialog, "cmdUpdateSettings");
                // Saves after the update, so the file holds the day-first date order. The pattern
                // is read next, before clearing.
                Click(dialog, "cmdCustomFileNameFormatSave");
                saved = Pattern(dialog);
                Click(dialog, "cmdFileNameCustomClear");
                // Loading fills the list box and the static settings again, and each part keeps
                // its own derived type.
                Click(dialog, "cmdCustomFileNameFormatOpen");
                loaded = Pattern(dialog);
                Click(dialog, "cmdOK");
                return true;
            });

            Assert.False(loadEnabledBeforeSave);
            Assert.Equal(new[] { "Version", "Material", "final" }, saved);
            Assert.Equal(saved, loaded);
            Assert.Equal(DateType.ddmmyyyy, DocumentProperties.DocumentPropertiesSettings.DateType);
            Assert.Equal(new[] { typeof(DPVersion), typeof(DPCustomProperty), typeof(DPCustomString) },
                DocumentProperties.DocumentPropertiesSettings.Properties.Select(p => p.GetType()));
        }

        [Fact]
        public void SavedSettingsFollowedByOthersAreAllReadBack()
        {
            // Round-trips two settings objects in one list through XmlSerializer, each holding a
            // different part type. The check is that both derived types come back, the first one
            // included, though another element follows it.
            List<DocumentPropertiesSettings> saved = new List<DocumentPropertiesSettings> { new DocumentPropertiesSettings(), new DocumentPropertiesSettings() };
            saved[0].Properties = new XList<DocumentProperty> { new DPTitle() };
            saved[1].Properties = new XList<DocumentProperty> { new DPCustomString("final") };
            XmlSerializer serializer = new XmlSerializer(typeof(List<DocumentPropertiesSettings>));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, saved);

            List<DocumentPropertiesSettings> loaded = (List<DocumentPropertiesSettings>)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(new[] { typeof(DPTitle), typeof(DPCustomString) }, loaded.Select(settings => settings.Properties.Single().GetType()));
        }

        [Fact]
        public void TheFolderKeptInTheDocumentIsCreatedThenUpdatedAndUsedByTheExport()
        {
            // Runs twice, so the second pick must replace the property the first one set.
            foreach (string kept in new[] { "first", "second" })
            {
                string keptFolder = Directory.CreateDirectory(Path.Combine(folder, kept)).FullName;
                Execute(Options, dialog =>
                {
                    Field<RadioButton>(dialog, "radPathActiveDocumentCustom").PerformClick();
                    FolderBrowserDialog browser = Field<FolderBrowserDialog>(dialog, "folderBrowserDialog1");
                    // A nested Answer watches for the folder browser that the button opens. It
                    // sets the path on the dialog's browser component, then clicks the button read
                    // from that component's private okButton field.
                    Answer(() => Click(dialog, "cmdPathActiveDocumentCustom"), browserForm =>
                    {
                        // As the user picks the folder in the browser and clicks its OK button.
                        browser.SelectedPath = keptFolder;
                        Field<Button>(browser, "okButton").PerformClick();
                        return true;
                    });
                    Click(dialog, "cmdOK");
                    return true;
                });
                // The pick is stored in the document's DrawingExportDirectoryPath custom property.
                Assert.Equal(keptFolder, document.CustomProperties["DrawingExportDirectoryPath"].Value);
            }
            Execute(SaveDrawing);

            // The export goes into the folder picked last.
            Assert.True(File.Exists(Path.Combine(folder, "second", "Bracket.dwg")));
        }

        [Fact]
        public void CancelKeepsNothing()
        {
            Execute(Options, dialog =>
            {
                Field<RadioButton>(dialog, "radPathOther").PerformClick();
                Field<RadioButton>(dialog, "radFileNameCustom").PerformClick();
                AddCoreProperty(dialog, "Title");
                // After folder mode, name mode and pattern are changed, Cancel must leave the
                // globals as Host set them and the pattern absent.
                Click(dialog, "cmdCancel");
                return true;
            });

            Assert.Equal(FilePathDirectory.ActiveDocument, DrawingExportGlobalClass.FilePathDirectory);
            Assert.True(DrawingExportGlobalClass.FileNameMainPart);
            Assert.Null(DocumentProperties.DocumentPropertiesSettings.Properties);
        }
    }
}
