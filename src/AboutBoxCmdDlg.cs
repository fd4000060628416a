/*
 * Runs an options dialog for the export add-in that also shows version and license state: the
 * constructor copies the global export settings into the controls, the handlers edit dialog state,
 * and only OK writes it back. One path mode keeps its folder as a DrawingExportDirectoryPath
 * custom property of the active document. The custom file name is an ordered list of
 * DocumentProperty items in a working DocumentPropertiesSettings. Each add, remove, move, clear or
 * load edits that list, then rebinds the list box and rebuilds the preview. The list, delimiters
 * and date type can be saved to or loaded from an XML file in the add-in's common data folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SpaceClaim.Api.V14;
using System.Reflection;
using Rhino.Licensing;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using System.Drawing;

namespace DrawingExportAddin
{
    /// <summary>
    /// Keeps its working state in the fields below and in the control values.
    /// DrawingExportGlobalClass, DocumentProperties and the active document are written only in
    /// cmdOK_Click, while the save button writes only the XML file.
    /// </summary>
    internal class AboutBoxCmdDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Active document captured once at construction; used to count its custom properties and
        /// to list their keys. The path helpers read Window.ActiveWindow.Document again on each
        /// call.
        /// </summary>
        private Document document;
        /// <summary>
        /// Folder for the Other path mode; filled only when the dialog opens in that mode or after
        /// a browse, and copied to DrawingExportGlobalClass.CustomPath on OK.
        /// </summary>
        private string customPath;
        /// <summary>
        /// Folder for the ActiveDocumentCustom mode; read from the document's
        /// DrawingExportDirectoryPath property and written back to it on OK.
        /// </summary>
        private string customPathOfActiveDocument;
        private bool fileNameMainPart;
        /// <summary>
        /// Last preview text without the extension, rebuilt by UpdateFileNameCustomPreview.
        /// </summary>
        private string fileNameCustom;

        /// <summary>
        /// Working copy of the file name settings; Open replaces the whole object, Clear replaces
        /// only its Properties list, and OK hands it to DocumentProperties.
        /// </summary>
        private DocumentPropertiesSettings documentPropertiesSettings;

        /// <summary>
        /// One DPCustomProperty per custom property key of the active document; stays null when the
        /// document has none, and the custom property combo box is then left unbound.
        /// </summary>
        private List<DocumentProperty> customPropertyList;

        #region Constructor, Destructor, Dispose
        /// <summary>
        /// Fills the controls from the global settings. Setting a radio button's Checked here also
        /// fires its CheckedChanged handler, because InitializeComponent has already wired them.
        /// Since radPathActiveDocument and radFileNameCustom start checked, only a change away from
        /// those defaults fires a handler.
        /// </summary>
        public AboutBoxCmdDlg()
        {
            InitializeComponent();

            document = Window.ActiveWindow.Document;
            // Each link spans the whole label text, and its LinkData string is what the click
            // handlers pass to Process.Start.
            linkGALRONEX.Links.Add(0, linkGALRONEX.Text.Length, "www.vendor.example");
            lnkBuy.Links.Add(0, lnkBuy.Text.Length, "www.vendor.example/spaceclaim-addins/drawingexport.html");
            labelVersion.Text = DrawingExportGlobalClass.GetVersion();
            // Each case checks the radio button and enables only the browse button of that mode;
            // the ActiveDocument case leaves both browse buttons disabled.
            switch (DrawingExportGlobalClass.FilePathDirectory)
            {
                case FilePathDirectory.ActiveDocument:
                    radPathActiveDocument.Checked = true;
                    cmdPathActiveDocumentCustom.Enabled = false;
                    cmdPathOther.Enabled = false;
                    break;
                case FilePathDirectory.ActiveDocumentCustom:
                    radPathActiveDocumentCustom.Checked = true;
                    cmdPathActiveDocumentCustom.Enabled = true;
                    cmdPathOther.Enabled = false;
                    // Reads the folder from the document's custom property; this is an empty
                    // string when the property is absent.
                    customPathOfActiveDocument = GetDrawingExportPathOfActiveDocument();
                    txtPathActiveDocumentCustom.Text = customPathOfActiveDocument;
                    break;
                case FilePathDirectory.Other:
                    radPathOther.Checked = true;
                    cmdPathActiveDocumentCustom.Enabled = false;
                    cmdPathOther.Enabled = true;
                    customPath = DrawingExportGlobalClass.CustomPath;
                    txtPathOther.Text = customPath;
                    break;
                default:
                    break;
            }


            // Copied before the file name branch, which reads and may create its Properties list,
            // and before PopulateCustomFileNamesComboBoxes, which selects the saved delimiters
            // from it.
            documentPropertiesSettings = CopyOfSettings(DocumentProperties.DocumentPropertiesSettings);

            // Main-part mode disables every custom name control; the Properties list is left as
            // copied, possibly null, until radFileNameCustom_CheckedChanged creates it.
            if (DrawingExportGlobalClass.FileNameMainPart)
            {
                radFileNameMainPart.Checked = true;
                cmbCustomFileNameCoreProperties.Enabled = false;
                txtCustomFileNameString.Enabled = false;
                cmdFileNameCustomAddProperty.Enabled = false;
                cmdFileNameCustomClear.Enabled = false;
                cmdUpdateSettings.Enabled = false;
                cmbPathSeparator.Enabled = false;
                cmbDateType.Enabled = false;
                cmbDateSeparator.Enabled = false;
                cmbCustomFileNameCustomProperties.Enabled = false;
                cmbCustomFileNameMisc.Enabled = false;
                cmdCustomFileNameFormatSave.Enabled = false;
                cmdCustomFileNameFormatOpen.Enabled = false;
                cmdCustomFileNameMoveItemUp.Enabled = false;
                cmdCustomFileNameMoveItemDown.Enabled = false;
                cmdCustomFileRemoveItem.Enabled = false;
            }
            else
            {
                radFileNameCustom.Checked = true;
                cmbCustomFileNameCoreProperties.Enabled = true;
                cmbCustomFileNameCustomProperties.Enabled = true;
                txtCustomFileNameString.Enabled = true;
                cmbCustomFileNameMisc.Enabled = true;
                cmdFileNameCustomClear.Enabled = true;
                cmdFileNameCustomAddProperty.Enabled = true;
                cmdUpdateSettings.Enabled = true;
                cmbPathSeparator.Enabled = true;
                cmbDateType.Enabled = true;
                cmbDateSeparator.Enabled = true;

                // UpdateCustomFileNameListBox below reads Properties.Count, so the list must exist
                // first.
                if (documentPropertiesSettings.Properties == null) { documentPropertiesSettings.Properties = new XList<DocumentProperty>(); }
                // With no custom properties in the document, the custom property add button keeps
                // its disabled start state, matching the unbound combo box.
                if (document.CustomProperties.Count > 0) cmdFileNameCustomAddCustomProperty.Enabled = true;
                cmdFileNameCustomAddMiscProperty.Enabled = true;
                cmdFileNameCustomAddString.Enabled = true;
                cmdCustomFileNameMoveItemUp.Enabled = true;
                cmdCustomFileNameMoveItemDown.Enabled = true;
                cmdCustomFileRemoveItem.Enabled = true;
                // Open is offered only when the saved settings file exists.
                if (CheckDocumentSettingsFile()) cmdCustomFileNameFormatOpen.Enabled = true; else cmdCustomFileNameFormatOpen.Enabled = false;
                cmdCustomFileNameFormatSave.Enabled = true;
                UpdateCustomFileNameListBox();
            }

            // Runs in both modes so the combo boxes are bound even when the custom controls start
            // disabled.
            PopulateCustomFileNamesComboBoxes();


            // Sets the license label and the visibility of the buy link.
            CheckLicenseStatus();
        }

        /// <summary>
        /// The dialog works on a copy of the settings, so that Cancel keeps nothing of its changes.
        /// </summary>
        private static DocumentPropertiesSettings CopyOfSettings(DocumentPropertiesSettings _settings)
        {
            DocumentPropertiesSettings copy = new DocumentPropertiesSettings();
            copy.FileNameDelimiter = _settings.FileNameDelimiter;
            copy.DateType = _settings.DateType;
            copy.DateDelimiter = _settings.DateDelimiter;
            if (_settings.Properties != null)
            {
                copy.Properties = new XList<DocumentProperty>();
                foreach (DocumentProperty property in _settings.Properties)
                    copy.Properties.Add(property);
            }
            return copy;
        }

        /// <summary>
        /// Binds the three property combo boxes and the three enum combo boxes. Setting
        /// SelectedIndex to 0 requires AllPropertiesList and MiscProperties to hold at least one
        /// item. The Format handlers supply each item's DisplayName as its shown text.
        /// </summary>
        private void PopulateCustomFileNamesComboBoxes()
        {
            BindingSource bsCoreProperties = new BindingSource();
            bsCoreProperties.DataSource = DocumentProperties.AllPropertiesList;
            cmbCustomFileNameCoreProperties.DataSource = bsCoreProperties.DataSource;
            cmbCustomFileNameCoreProperties.SelectedIndex = 0;
            cmbCustomFileNameCoreProperties.Format += new ListControlConvertEventHandler(cmbCustomFileName_Format);

            // Custom property choices are built from the keys of the document's custom properties,
            // in their enumeration order.
            if (document.CustomProperties.Count > 0)
            {
                customPropertyList = new List<DocumentProperty>();
                foreach (var pair in document.CustomProperties)
                {
                    customPropertyList.Add(new DPCustomProperty(pair.Key));
                }

                BindingSource bsCustomProperties = new BindingSource();
                bsCustomProperties.DataSource = customPropertyList;
                cmbCustomFileNameCustomProperties.DataSource = bsCustomProperties.DataSource;
                cmbCustomFileNameCustomProperties.SelectedIndex = 0;
                cmbCustomFileNameCustomProperties.Format += new ListControlConvertEventHandler(cmbCustomFileNameCustomProperties_Format);
            }

            BindingSource bsMiscProperties = new BindingSource();
            bsMiscProperties.DataSource = DocumentProperties.MiscProperties;
            cmbCustomFileNameMisc.DataSource = bsMiscProperties.DataSource;
            cmbCustomFileNameMisc.SelectedIndex = 0;
            cmbCustomFileNameMisc.Format += new ListControlConvertEventHandler(cmbCustomFileNameMisc_Format);

            // Each enum combo box lists every member of its enum. In main-part mode the first
            // member is shown, otherwise the saved value. Matching SelectedItem works because the
            // array holds the boxed enum values themselves.
            cmbPathSeparator.DataSource = Enum.GetValues(typeof(Delimiter));
            if (DrawingExportGlobalClass.FileNameMainPart) { cmbPathSeparator.SelectedIndex = 0; } else { cmbPathSeparator.SelectedItem = documentPropertiesSettings.FileNameDelimiter; }

            cmbDateType.DataSource = Enum.GetValues(typeof(DateType));
            if (DrawingExportGlobalClass.FileNameMainPart) { cmbDateType.SelectedIndex = 0; } else { cmbDateType.SelectedItem = documentPropertiesSettings.DateType; }

            cmbDateSeparator.DataSource = Enum.GetValues(typeof(Delimiter));
            if (DrawingExportGlobalClass.FileNameMainPart) { cmbDateSeparator.SelectedIndex = 0; } else { cmbDateSeparator.SelectedItem = documentPropertiesSettings.DateDelimiter; }

            // Owner drawing lets the DrawItem handler below paint alternating row colours.
            listBoxCustomFileNameSelectedItems.DrawMode = DrawMode.OwnerDrawFixed;
            listBoxCustomFileNameSelectedItems.DrawItem += new DrawItemEventHandler(listBoxCustomFileNameSelectedItems_DrawItem);
            
        }

        /// <summary>
        /// Paints one row: LightGray when selected, otherwise WhiteSmoke for even indexes and White
        /// for odd ones, so rows 0, 1 and 2 are WhiteSmoke, White and WhiteSmoke. The text comes
        /// from the item's ToString, not from the Format handler.
        /// </summary>
        private void listBoxCustomFileNameSelectedItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            int index = e.Index;

            // DrawItem can arrive with index -1, for example when the list is empty; only the
            // focus rectangle is drawn then.
            if (index >= 0 && index < listBoxCustomFileNameSelectedItems.Items.Count) 
            {
                Graphics g = e.Graphics;

                Color backgroundColor;
                if (isSelected)
                {
                    backgroundColor = Color.LightGray; // Define highlight colors
                }
                else
                {
                    if (index % 2 == 0)
                        backgroundColor = Color.WhiteSmoke; // Define alternating row color
                    else
                        backgroundColor = Color.White; // Define normal row color

                }
                // The brush is disposed right after the fill; Brushes.Black below is a shared
                // system brush and is not disposed.
                using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor)) g.FillRectangle(backgroundBrush, e.Bounds);

                g.DrawString(listBoxCustomFileNameSelectedItems.Items[e.Index].ToString(),
                    e.Font, // Get the font for the item.
                    Brushes.Black, // Get the color of the brush to use to draw the text.
                    e.Bounds, StringFormat.GenericDefault); // Specify the formatting to use.
            }
            e.DrawFocusRectangle(); // Draw a rectangle around the item that has the focus.
        } 



        /// <summary>
        /// Maps the Rhino.Licensing status to the label text, and shows the buy link for every
        /// result except an OK non-trial license. A status not listed keeps the start values from
        /// InitializeComponent: the text Evaluation and a hidden link.
        /// </summary>
        private void CheckLicenseStatus()
        {
            LicenseStatus status;
            Rhino.Licensing.LicenseType rt;
            LicenseManager.CheckLicenseStatus(out status, out rt);

            switch (status)
            {
                case LicenseStatus.Expired:
                    lblLicenseStatus.Text = "Expired";
                    lnkBuy.Visible = true;
                    break;
                case LicenseStatus.Error:
                    lblLicenseStatus.Text = "Invalid";
                    lnkBuy.Visible = true;
                    break;
                case LicenseStatus.NotFound:
                    lblLicenseStatus.Text = "Not Found";
                    lnkBuy.Visible = true;
                    break;
                case LicenseStatus.OK:
                    // An OK status still counts as evaluation when the license type is Trial.
                    if (rt == Rhino.Licensing.LicenseType.Trial)
                    {
                        lblLicenseStatus.Text = "Evaluation";
                        lnkBuy.Visible = true;
                    }
                    else
                    {
                        lblLicenseStatus.Text = "Activated";
                        lnkBuy.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the LinkData string set in the constructor with the shell's default handler.
        /// </summary>
        private void linkGALRONEX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void lnkBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Commits the dialog, path mode first and then the file name mode. In ActiveDocumentCustom
        /// mode the chosen folder is written into the active document as a custom property. In
        /// Other mode customPath is stored as it stands.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (radPathActiveDocument.Checked)
            {
                DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.ActiveDocument;
            }
            else if (radPathActiveDocumentCustom.Checked)
            {
                DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.ActiveDocumentCustom;
                SetDrawingExportPathOfActiveDocument();
            }
            else
            {
                DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.Other;
                DrawingExportGlobalClass.CustomPath = customPath;
            }
            DrawingExportGlobalClass.FileNameMainPart = radFileNameMainPart.Checked;
            // In main-part mode the working settings are dropped, so DocumentProperties keeps its
            // previous settings.
            if (!radFileNameMainPart.Checked)
            {
                DocumentProperties.DocumentPropertiesSettings = documentPropertiesSettings;
            }
            Close();
        }

        /// <summary>
        /// Closes without writing anything back; the working copy and the chosen folders are not
        /// stored anywhere.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CheckedChanged also fires on the button that loses its check, so each of these handlers
        /// acts only when its own button became checked.
        /// </summary>
        private void radPathActiveDocument_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radPathActiveDocument.Checked) 
            {
                cmdPathOther.Enabled = false;
                cmdPathActiveDocumentCustom.Enabled = false;
            }
        }

        private void radPathActiveDocumentCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radPathActiveDocumentCustom.Checked) 
            {
                cmdPathActiveDocumentCustom.Enabled = true;
                cmdPathOther.Enabled = false;
                // Re-reads the folder from the document each time this mode is chosen, so a
                // browsed folder not yet committed with OK is replaced by the stored one.
                customPathOfActiveDocument = GetDrawingExportPathOfActiveDocument();
                txtPathActiveDocumentCustom.Text = customPathOfActiveDocument;                
            }
        }

        private void radPathOther_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radPathOther.Checked)
            {
                cmdPathOther.Enabled = true;
                cmdPathActiveDocumentCustom.Enabled = false;
                // Shows the current customPath, which stays empty until a folder was loaded or
                // browsed.
                txtPathOther.Text = customPath;
            }
        }

        /// <summary>
        /// Opens the folder browser at customPath when one is set; only an OK result changes
        /// customPath and the text box. Any exception is shown in a message box and does not leave
        /// the handler.
        /// </summary>
        private void cmdPathOther_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(customPath)) { folderBrowserDialog1.SelectedPath = customPath; }
                DialogResult result = folderBrowserDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    customPath = folderBrowserDialog1.SelectedPath;
                    txtPathOther.Text = customPath;
                }
            }
            catch (System.Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        private void cmdPathActiveDocumentCustom_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts browsing from the folder stored in the document, not from an uncommitted
                // earlier choice.
                string path = GetDrawingExportPathOfActiveDocument();
                if (!string.IsNullOrEmpty(path)) { folderBrowserDialog1.SelectedPath = path; }
                DialogResult result = folderBrowserDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    customPathOfActiveDocument = folderBrowserDialog1.SelectedPath;
                    txtPathActiveDocumentCustom.Text = customPathOfActiveDocument;
                }
            }
            catch (System.Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Writes customPathOfActiveDocument under the key DrawingExportDirectoryPath: an existing
        /// property gets its Value replaced, otherwise a new property is created and added to the
        /// document's custom properties.
        /// </summary>
        private void SetDrawingExportPathOfActiveDocument()
        {
            Document doc = Window.ActiveWindow.Document;

            CustomProperty prop;
            if (doc.CustomProperties.ContainsKey("DrawingExportDirectoryPath"))
            {
                prop = doc.CustomProperties["DrawingExportDirectoryPath"];
                prop.Value = customPathOfActiveDocument;
            }
            else
            {
                prop = CustomProperty.Create(doc, "DrawingExportDirectoryPath", customPathOfActiveDocument);
                doc.CustomProperties.Values.Add(prop);
            }

        }

        /// <summary>
        /// Returns the stored folder, or an empty string when the document has no
        /// DrawingExportDirectoryPath property. The cast expects the stored Value to be a string.
        /// </summary>
        private string GetDrawingExportPathOfActiveDocument()
        {
            Document doc = Window.ActiveWindow.Document;
            if (doc.CustomProperties.ContainsKey("DrawingExportDirectoryPath"))
            {
                CustomProperty prop = doc.CustomProperties["DrawingExportDirectoryPath"];
                return (string)prop.Value;
            }
            else
                return "";
        }
               

        #endregion

        #region File Name

        /// <summary>
        /// Disables all custom name controls but keeps the working settings, so switching back to
        /// custom mode shows the same list.
        /// </summary>
        private void radFileNameMainPart_CheckedChanged(object sender, EventArgs e)
        {
            if (radFileNameMainPart.Checked)
            {
                cmbCustomFileNameCoreProperties.Enabled = false;
                cmbCustomFileNameCustomProperties.Enabled = false;
                cmbCustomFileNameMisc.Enabled = false;
                txtCustomFileNameString.Enabled = false;
                cmdFileNameCustomAddProperty.Enabled = false;
                cmdFileNameCustomClear.Enabled = false;
                cmbPathSeparator.Enabled = false;
                cmbDateType.Enabled = false;
                cmbDateSeparator.Enabled = false;
                cmdUpdateSettings.Enabled = false;
                cmdCustomFileNameFormatSave.Enabled = false;
                cmdCustomFileNameFormatOpen.Enabled = false;
                cmdFileNameCustomAddCustomProperty.Enabled = false;
                cmdFileNameCustomAddMiscProperty.Enabled = false;
                cmdFileNameCustomAddString.Enabled = false;
                cmdCustomFileNameMoveItemUp.Enabled = false;
                cmdCustomFileNameMoveItemDown.Enabled = false;
                cmdCustomFileRemoveItem.Enabled = false;
            }
        }

        /// <summary>
        /// Re-enables the custom controls, creates the Properties list if the copy had none, and
        /// rebinds the list box and preview. The custom property add button is enabled only when
        /// the document has custom properties.
        /// </summary>
        private void radFileNameCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (radFileNameCustom.Checked)
            {
                cmbCustomFileNameCoreProperties.Enabled = true;
                cmbCustomFileNameCustomProperties.Enabled = true;
                cmbCustomFileNameMisc.Enabled = true;
                txtCustomFileNameString.Enabled = true;
                cmdFileNameCustomAddProperty.Enabled = true;
                cmdFileNameCustomClear.Enabled = true;
                cmbPathSeparator.Enabled = true;
                cmbDateType.Enabled = true;
                cmbDateSeparator.Enabled = true;
                cmdUpdateSettings.Enabled = true;
                if (document.CustomProperties.Count > 0) cmdFileNameCustomAddCustomProperty.Enabled = true;
                cmdFileNameCustomAddMiscProperty.Enabled = true;
                cmdFileNameCustomAddString.Enabled = true;
                cmdCustomFileNameMoveItemUp.Enabled = true;
                cmdCustomFileNameMoveItemDown.Enabled = true;
                cmdCustomFileRemoveItem.Enabled = true;
                if (documentPropertiesSettings.Properties == null) { documentPropertiesSettings.Properties = new XList<DocumentProperty>(); }
                if (CheckDocumentSettingsFile()) cmdCustomFileNameFormatOpen.Enabled = true; else cmdCustomFileNameFormatOpen.Enabled = false;
                cmdCustomFileNameFormatSave.Enabled = true;
                UpdateCustomFileNameListBox();
            }
        }

        /// <summary>
        /// True when DocumentPropertiesSettings.xml exists in the add-in's common data folder; the
        /// save and open handlers build the same path.
        /// </summary>
        private bool CheckDocumentSettingsFile()
        {
            string addinCommonAppDataDir = DrawingExportGlobalClass.GetAddinCommonAppDataDir();

            if (File.Exists(addinCommonAppDataDir + @"\DocumentPropertiesSettings.xml"))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Appends the selected core property by reference. Adding the same one twice gives two
        /// entries, and both appear in the preview.
        /// </summary>
        private void cmdFileNameCustomAddProperty_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentProperty item = (DocumentProperty)cmbCustomFileNameCoreProperties.SelectedItem;
                documentPropertiesSettings.Properties.Add(item);
                UpdateCustomFileNameListBox();
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Setting DataSource to null first forces the list box to rebind, since assigning the same
        /// list object again would not refresh its rows. The preview is rebuilt afterwards.
        /// </summary>
        private void UpdateCustomFileNameListBox()
        {
            
            listBoxCustomFileNameSelectedItems.DataSource = null;
            listBoxCustomFileNameSelectedItems.DataSource = documentPropertiesSettings.Properties;
            UpdateFileNameCustomPreview();
        }

        /// <summary>
        /// Joins each item's DisplayName with the file name delimiter's description and appends the
        /// export extension. For items A, B, C and a delimiter whose description is _, the preview
        /// reads A_B_C followed by the extension. An empty list clears the preview, and Properties
        /// must not be null here.
        /// </summary>
        private void UpdateFileNameCustomPreview()
        {
            if (documentPropertiesSettings.Properties.Count > 0)
            {
                fileNameCustom = documentPropertiesSettings.Properties[0].DisplayName;
                for (int i = 1; i < documentPropertiesSettings.Properties.Count; i++)
                {
                    DocumentProperty item = documentPropertiesSettings.Properties[i];
                    fileNameCustom = fileNameCustom + GetEnumDescription(documentPropertiesSettings.FileNameDelimiter) + item.DisplayName;
                }
                rchTxtCustomFileName.Text = fileNameCustom + DrawingExportGlobalClass.GetExportFileExtension();
            }
            else rchTxtCustomFileName.Clear();
        }

        /// <summary>
        /// Starts an empty list; the rebind then clears the preview because the list has no items.
        /// </summary>
        private void cmdFileNameCustomClear_Click(object sender, EventArgs e)
        {
            documentPropertiesSettings.Properties = new XList<DocumentProperty>();
            UpdateCustomFileNameListBox();
            fileNameCustom = "";
        }

        /// <summary>
        /// Serialises the whole working settings object, with its list, delimiters and date type,
        /// to DocumentPropertiesSettings.xml, overwriting any earlier file. Open is then enabled
        /// because the file now exists.
        /// </summary>
        private void cmdCustomFileNameFormatSave_Click(object sender, EventArgs e)
        {
            try
            {
                string addinCommonAppDataDir = DrawingExportGlobalClass.GetAddinCommonAppDataDir();
                string documentPropertyItemListFile = addinCommonAppDataDir + @"\DocumentPropertiesSettings.xml";

                XmlSerializer serializer = new XmlSerializer(typeof(DocumentPropertiesSettings));
                TextWriter writer = new StreamWriter(documentPropertyItemListFile);
                serializer.Serialize(writer, documentPropertiesSettings);
                writer.Close();
                cmdCustomFileNameFormatOpen.Enabled = true;
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Replaces the working settings with the deserialised file contents, then rebinds the list
        /// box, the preview and the combo boxes.
        /// </summary>
        private void cmdCustomFileNameFormatOpen_Click(object sender, EventArgs e)
        {
            try
            {
                string addinCommonAppDataDir = DrawingExportGlobalClass.GetAddinCommonAppDataDir();
                string documentPropertyItemListFile = addinCommonAppDataDir + @"\DocumentPropertiesSettings.xml";

                XmlSerializer serializer = new XmlSerializer(typeof(DocumentPropertiesSettings));
                TextReader reader = new StreamReader(documentPropertyItemListFile);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // With DTD processing prohibited and no resolver set, a file containing a DOCTYPE
                // makes the reader throw and no external resource is fetched.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                object obj;
                // The reader is closed in finally whether or not deserialisation succeeds. A
                // failure reaches the outer catch and leaves the previous settings in place.
                try { obj = serializer.Deserialize(XmlReader.Create(reader, readerSettings)); }
                finally { reader.Close(); }
                documentPropertiesSettings = (DocumentPropertiesSettings)obj;
                UpdateCustomFileNameListBox();
                PopulateCustomFileNamesComboBoxes();
                // PopulateCustomFileNamesComboBoxes picks the first entries while
                // DrawingExportGlobalClass.FileNameMainPart is still true, which it can be until
                // OK. These lines show the loaded values in every case.
                cmbPathSeparator.SelectedItem = documentPropertiesSettings.FileNameDelimiter;
                cmbDateType.SelectedItem = documentPropertiesSettings.DateType;
                cmbDateSeparator.SelectedItem = documentPropertiesSettings.DateDelimiter;
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Returns the text of the DescriptionAttribute on the enum member, or the member name when
        /// it has none; a member declared with Description("-") yields "-". The value must be a
        /// single defined member, since the field lookup uses its name.
        /// </summary>
        private string GetEnumDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
     
        /// <summary>
        /// Shows each property's DisplayName; the empty catch leaves the default text for items
        /// that are not DocumentProperty objects.
        /// </summary>
        private void cmbCustomFileName_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                DocumentProperty prop = (DocumentProperty)e.ListItem;
                e.Value = prop.DisplayName;
            }
            catch { }
        }

        /// <summary>
        /// Same DisplayName conversion for the custom property combo box.
        /// </summary>
        private void cmbCustomFileNameCustomProperties_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                DocumentProperty prop = (DocumentProperty)e.ListItem;
                e.Value = prop.DisplayName;
            }
            catch { }
        }

        /// <summary>
        /// Same DisplayName conversion for the miscellaneous combo box.
        /// </summary>
        private void cmbCustomFileNameMisc_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                DocumentProperty prop = (DocumentProperty)e.ListItem;
                e.Value = prop.DisplayName;
            }
            catch { }
        }

        private void listBoxCustomFileNameSelectedItems_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                DocumentProperty prop = (DocumentProperty)e.ListItem;
                e.Value = prop.DisplayName;
            }
            catch { }
        }

        /// <summary>
        /// Shows the delimiter's description instead of its member name. Only the displayed text
        /// changes; SelectedItem stays the enum value.
        /// </summary>
        private void cmbPathSeparator_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                Delimiter delimiter = (Delimiter)e.ListItem;
                e.Value = GetEnumDescription(delimiter);
            }
            catch { }
        }
        private void cmbDateSeparator_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                Delimiter delimiter = (Delimiter)e.ListItem;
                e.Value = GetEnumDescription(delimiter);
            }
            catch { }
        }

        /// <summary>
        /// Appends the selected custom property. The button is enabled only when the document has
        /// custom properties, which is also when this combo box was bound.
        /// </summary>
        private void cmdFileNameCustomAddCustomProperty_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentProperty item = (DocumentProperty)cmbCustomFileNameCustomProperties.SelectedItem;
                documentPropertiesSettings.Properties.Add(item);
                UpdateCustomFileNameListBox();
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        private void cmdFileNameCustomAddMiscProperty_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentProperty item = (DocumentProperty)cmbCustomFileNameMisc.SelectedItem;
                documentPropertiesSettings.Properties.Add(item);
                UpdateCustomFileNameListBox();
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Wraps the typed text in a DPCustomString; an empty text box adds nothing.
        /// </summary>
        private void cmdFileNameCustomAddString_Click(object sender, EventArgs e)
        {
            try
            {
                string item = txtCustomFileNameString.Text;
                if (string.IsNullOrEmpty(item)) return;

                DPCustomString newItem = new DPCustomString(item);
                documentPropertiesSettings.Properties.Add(newItem);
                UpdateCustomFileNameListBox();
            }
            catch (Exception unhandledException)
            {
                MessageBox.Show(unhandledException.ToString());
            }
        }

        /// <summary>
        /// Direction -1 moves the item toward the start of the list, which is the front of the file
        /// name.
        /// </summary>
        private void cmdCustomFileNameMoveItemUp_Click(object sender, EventArgs e)
        {
            MoveItem(-1);
        }

        private void cmdCustomFileNameMoveItemDown_Click(object sender, EventArgs e)
        {
            MoveItem(1);
        }

        private void cmdCustomFileRemoveItem_Click(object sender, EventArgs e)
        {
            // The selected position is removed, not the first equal item. With nothing selected,
            // the index is -1; the exception from RemoveAt is swallowed and the list is redrawn
            // unchanged.
            try { documentPropertiesSettings.Properties.RemoveAt(listBoxCustomFileNameSelectedItems.SelectedIndex); }
            catch { }
            UpdateCustomFileNameListBox();
        }

        /// <summary>
        /// Moves the selected item one step and reselects it at its new index. For A, B, C with B
        /// selected, direction -1 gives B, A, C with B at index 0. Moving C down gives index 3,
        /// which equals Count, so nothing changes.
        /// </summary>
        public void MoveItem(int direction)
        {
            if (listBoxCustomFileNameSelectedItems.SelectedItem == null || listBoxCustomFileNameSelectedItems.SelectedIndex < 0)
                return; // No selected item - nothing to do

            // Calculate new index using move direction
            int newIndex = listBoxCustomFileNameSelectedItems.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= listBoxCustomFileNameSelectedItems.Items.Count)
                return; // Index out of range - nothing to do

            DocumentProperty item = (DocumentProperty)listBoxCustomFileNameSelectedItems.SelectedItem;

            // Removing removable element at its own position, not the first equal item
            documentPropertiesSettings.Properties.RemoveAt(listBoxCustomFileNameSelectedItems.SelectedIndex);
            // Insert it in new position
            documentPropertiesSettings.Properties.Insert(newIndex, item);

            // Restoring selection
            listBoxCustomFileNameSelectedItems.DataSource = null;
            listBoxCustomFileNameSelectedItems.DataSource = documentPropertiesSettings.Properties;
            UpdateFileNameCustomPreview();
            // Selection is set after the rebind because rebinding resets it.
            listBoxCustomFileNameSelectedItems.SetSelected(newIndex, true);
        }

        /// <summary>
        /// Copies the three enum combo values into the working settings and refreshes the preview;
        /// changing a combo box without this button leaves the settings unchanged.
        /// SelectedItem.ToString gives the member name, which Enum.Parse turns back into the value.
        /// </summary>
        private void cmdUpdateSettings_Click(object sender, EventArgs e)
        {
            documentPropertiesSettings.DateType = (DateType)Enum.Parse(typeof(DateType), cmbDateType.SelectedItem.ToString());
            documentPropertiesSettings.DateDelimiter = (Delimiter)Enum.Parse(typeof(Delimiter), cmbDateSeparator.SelectedItem.ToString());
            documentPropertiesSettings.FileNameDelimiter = (Delimiter)Enum.Parse(typeof(Delimiter), cmbPathSeparator.SelectedItem.ToString());
            UpdateFileNameCustomPreview();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components, which owns toolTip1; base.Dispose disposes the child controls
            // of the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The constructor relies on these
        /// start values: radPathActiveDocument and radFileNameCustom start checked, the browse
        /// buttons and most add buttons start disabled, the buy link is hidden and the license
        /// label reads Evaluation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBoxCmdDlg));
            this.label4 = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.linkGALRONEX = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLicenseStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPathActiveDocumentCustom = new System.Windows.Forms.TextBox();
            this.txtPathOther = new System.Windows.Forms.TextBox();
            this.cmdPathActiveDocumentCustom = new System.Windows.Forms.Button();
            this.cmdPathOther = new System.Windows.Forms.Button();
            this.radPathActiveDocumentCustom = new System.Windows.Forms.RadioButton();
            this.radPathOther = new System.Windows.Forms.RadioButton();
            this.radPathActiveDocument = new System.Windows.Forms.RadioButton();
            this.lnkBuy = new System.Windows.Forms.LinkLabel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBoxCustomFileNameSelectedItems = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbCustomFileNameCoreProperties = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdFileNameCustomAddProperty = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbCustomFileNameCustomProperties = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdFileNameCustomAddCustomProperty = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmbCustomFileNameMisc = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmdFileNameCustomAddMiscProperty = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtCustomFileNameString = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmdFileNameCustomAddString = new System.Windows.Forms.Button();
            this.cmdCustomFileRemoveItem = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdCustomFileNameMoveItemDown = new System.Windows.Forms.Button();
            this.cmdCustomFileNameMoveItemUp = new System.Windows.Forms.Button();
            this.cmdCustomFileNameFormatOpen = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbDateType = new System.Windows.Forms.ComboBox();
            this.cmdUpdateSettings = new System.Windows.Forms.Button();
            this.cmbDateSeparator = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbPathSeparator = new System.Windows.Forms.ComboBox();
            this.cmdCustomFileNameFormatSave = new System.Windows.Forms.Button();
            this.rchTxtCustomFileName = new System.Windows.Forms.RichTextBox();
            this.cmdFileNameCustomClear = new System.Windows.Forms.Button();
            this.radFileNameCustom = new System.Windows.Forms.RadioButton();
            this.radFileNameMainPart = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(37, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "Developed By:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(116, 99);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(25, 13);
            this.labelVersion.TabIndex = 41;
            this.labelVersion.Text = "0.2";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkGALRONEX
            // 
            this.linkGALRONEX.AutoSize = true;
            this.linkGALRONEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkGALRONEX.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkGALRONEX.Location = new System.Drawing.Point(112, 117);
            this.linkGALRONEX.Name = "linkGALRONEX";
            this.linkGALRONEX.Size = new System.Drawing.Size(69, 13);
            this.linkGALRONEX.TabIndex = 40;
            this.linkGALRONEX.TabStop = true;
            this.linkGALRONEX.Text = "Vendor LLC";
            this.linkGALRONEX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGALRONEX_LinkClicked);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(211, 78);
            this.label7.TabIndex = 38;
            this.label7.Text = resources.GetString("label7.Text");
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(15, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 23);
            this.label1.TabIndex = 39;
            this.label1.Text = "Export Drawing Addin";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(62, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Version:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseStatus.Location = new System.Drawing.Point(96, 135);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new System.Drawing.Size(67, 13);
            this.lblLicenseStatus.TabIndex = 42;
            this.lblLicenseStatus.Text = "Evaluation";
            this.lblLicenseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(53, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "License:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPathActiveDocumentCustom);
            this.groupBox1.Controls.Add(this.txtPathOther);
            this.groupBox1.Controls.Add(this.cmdPathActiveDocumentCustom);
            this.groupBox1.Controls.Add(this.cmdPathOther);
            this.groupBox1.Controls.Add(this.radPathActiveDocumentCustom);
            this.groupBox1.Controls.Add(this.radPathOther);
            this.groupBox1.Controls.Add(this.radPathActiveDocument);
            this.groupBox1.Location = new System.Drawing.Point(7, 168);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Path";
            // 
            // txtPathActiveDocumentCustom
            // 
            this.txtPathActiveDocumentCustom.Location = new System.Drawing.Point(6, 65);
            this.txtPathActiveDocumentCustom.Name = "txtPathActiveDocumentCustom";
            this.txtPathActiveDocumentCustom.ReadOnly = true;
            this.txtPathActiveDocumentCustom.Size = new System.Drawing.Size(165, 20);
            this.txtPathActiveDocumentCustom.TabIndex = 2;
            // 
            // txtPathOther
            // 
            this.txtPathOther.Location = new System.Drawing.Point(6, 121);
            this.txtPathOther.Name = "txtPathOther";
            this.txtPathOther.ReadOnly = true;
            this.txtPathOther.Size = new System.Drawing.Size(165, 20);
            this.txtPathOther.TabIndex = 2;
            // 
            // cmdPathActiveDocumentCustom
            // 
            this.cmdPathActiveDocumentCustom.Enabled = false;
            this.cmdPathActiveDocumentCustom.Image = ((System.Drawing.Image)(resources.GetObject("cmdPathActiveDocumentCustom.Image")));
            this.cmdPathActiveDocumentCustom.Location = new System.Drawing.Point(177, 62);
            this.cmdPathActiveDocumentCustom.Name = "cmdPathActiveDocumentCustom";
            this.cmdPathActiveDocumentCustom.Size = new System.Drawing.Size(24, 24);
            this.cmdPathActiveDocumentCustom.TabIndex = 1;
            this.cmdPathActiveDocumentCustom.UseVisualStyleBackColor = true;
            this.cmdPathActiveDocumentCustom.Click += new System.EventHandler(this.cmdPathActiveDocumentCustom_Click);
            // 
            // cmdPathOther
            // 
            this.cmdPathOther.Enabled = false;
            this.cmdPathOther.Image = ((System.Drawing.Image)(resources.GetObject("cmdPathOther.Image")));
            this.cmdPathOther.Location = new System.Drawing.Point(177, 118);
            this.cmdPathOther.Name = "cmdPathOther";
            this.cmdPathOther.Size = new System.Drawing.Size(24, 24);
            this.cmdPathOther.TabIndex = 1;
            this.cmdPathOther.UseVisualStyleBackColor = true;
            this.cmdPathOther.Click += new System.EventHandler(this.cmdPathOther_Click);
            // 
            // radPathActiveDocumentCustom
            // 
            this.radPathActiveDocumentCustom.AutoSize = true;
            this.radPathActiveDocumentCustom.Location = new System.Drawing.Point(7, 43);
            this.radPathActiveDocumentCustom.Name = "radPathActiveDocumentCustom";
            this.radPathActiveDocumentCustom.Size = new System.Drawing.Size(202, 17);
            this.radPathActiveDocumentCustom.TabIndex = 0;
            this.radPathActiveDocumentCustom.TabStop = true;
            this.radPathActiveDocumentCustom.Text = "Custom Directory of Active Document";
            this.toolTip1.SetToolTip(this.radPathActiveDocumentCustom, "Set File Path as Custom Directory of Active SpaceClaim Document");
            this.radPathActiveDocumentCustom.UseVisualStyleBackColor = true;
            this.radPathActiveDocumentCustom.CheckedChanged += new System.EventHandler(this.radPathActiveDocumentCustom_CheckedChanged);
            // 
            // radPathOther
            // 
            this.radPathOther.AutoSize = true;
            this.radPathOther.Location = new System.Drawing.Point(7, 99);
            this.radPathOther.Name = "radPathOther";
            this.radPathOther.Size = new System.Drawing.Size(99, 17);
            this.radPathOther.TabIndex = 0;
            this.radPathOther.TabStop = true;
            this.radPathOther.Text = "Other Directory ";
            this.toolTip1.SetToolTip(this.radPathOther, "Set File Path as a Directory Common for all Files to be Exported");
            this.radPathOther.UseVisualStyleBackColor = true;
            this.radPathOther.CheckedChanged += new System.EventHandler(this.radPathOther_CheckedChanged);
            // 
            // radPathActiveDocument
            // 
            this.radPathActiveDocument.AutoSize = true;
            this.radPathActiveDocument.Checked = true;
            this.radPathActiveDocument.Location = new System.Drawing.Point(7, 20);
            this.radPathActiveDocument.Name = "radPathActiveDocument";
            this.radPathActiveDocument.Size = new System.Drawing.Size(164, 17);
            this.radPathActiveDocument.TabIndex = 0;
            this.radPathActiveDocument.TabStop = true;
            this.radPathActiveDocument.Text = "Directory of Active Document";
            this.toolTip1.SetToolTip(this.radPathActiveDocument, "Set File Path as Directory of Active SpaceClaim Document");
            this.radPathActiveDocument.UseVisualStyleBackColor = true;
            this.radPathActiveDocument.CheckedChanged += new System.EventHandler(this.radPathActiveDocument_CheckedChanged);
            // 
            // lnkBuy
            // 
            this.lnkBuy.AutoSize = true;
            this.lnkBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkBuy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkBuy.Location = new System.Drawing.Point(88, 150);
            this.lnkBuy.Name = "lnkBuy";
            this.lnkBuy.Size = new System.Drawing.Size(35, 16);
            this.lnkBuy.TabIndex = 40;
            this.lnkBuy.TabStop = true;
            this.lnkBuy.Text = "Buy";
            this.lnkBuy.Visible = false;
            this.lnkBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBuy_LinkClicked);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(552, 323);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.toolTip1.SetToolTip(this.cmdOK, "Save Changes");
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(634, 323);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.cmdCancel, "Cancel");
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBoxCustomFileNameSelectedItems);
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Controls.Add(this.cmdCustomFileRemoveItem);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmdCustomFileNameMoveItemDown);
            this.groupBox2.Controls.Add(this.cmdCustomFileNameMoveItemUp);
            this.groupBox2.Controls.Add(this.cmdCustomFileNameFormatOpen);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.cmdCustomFileNameFormatSave);
            this.groupBox2.Controls.Add(this.rchTxtCustomFileName);
            this.groupBox2.Controls.Add(this.cmdFileNameCustomClear);
            this.groupBox2.Controls.Add(this.radFileNameCustom);
            this.groupBox2.Controls.Add(this.radFileNameMainPart);
            this.groupBox2.Location = new System.Drawing.Point(223, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(486, 311);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Name";
            // 
            // listBoxCustomFileNameSelectedItems
            // 
            this.listBoxCustomFileNameSelectedItems.FormattingEnabled = true;
            this.listBoxCustomFileNameSelectedItems.Location = new System.Drawing.Point(292, 85);
            this.listBoxCustomFileNameSelectedItems.Name = "listBoxCustomFileNameSelectedItems";
            this.listBoxCustomFileNameSelectedItems.Size = new System.Drawing.Size(154, 160);
            this.listBoxCustomFileNameSelectedItems.TabIndex = 48;
            this.toolTip1.SetToolTip(this.listBoxCustomFileNameSelectedItems, "Selected Document Properties");
            this.listBoxCustomFileNameSelectedItems.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxCustomFileNameSelectedItems_Format);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(10, 84);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(276, 83);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbCustomFileNameCoreProperties);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cmdFileNameCustomAddProperty);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(268, 57);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Core Prop.";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbCustomFileNameCoreProperties
            // 
            this.cmbCustomFileNameCoreProperties.FormattingEnabled = true;
            this.cmbCustomFileNameCoreProperties.Location = new System.Drawing.Point(16, 22);
            this.cmbCustomFileNameCoreProperties.Name = "cmbCustomFileNameCoreProperties";
            this.cmbCustomFileNameCoreProperties.Size = new System.Drawing.Size(156, 21);
            this.cmbCustomFileNameCoreProperties.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbCustomFileNameCoreProperties, "Select Core Document Property");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(13, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Select";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdFileNameCustomAddProperty
            // 
            this.cmdFileNameCustomAddProperty.Enabled = false;
            this.cmdFileNameCustomAddProperty.Image = ((System.Drawing.Image)(resources.GetObject("cmdFileNameCustomAddProperty.Image")));
            this.cmdFileNameCustomAddProperty.Location = new System.Drawing.Point(178, 19);
            this.cmdFileNameCustomAddProperty.Name = "cmdFileNameCustomAddProperty";
            this.cmdFileNameCustomAddProperty.Size = new System.Drawing.Size(24, 24);
            this.cmdFileNameCustomAddProperty.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmdFileNameCustomAddProperty, "Add Core Document Property");
            this.cmdFileNameCustomAddProperty.UseVisualStyleBackColor = true;
            this.cmdFileNameCustomAddProperty.Click += new System.EventHandler(this.cmdFileNameCustomAddProperty_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbCustomFileNameCustomProperties);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.cmdFileNameCustomAddCustomProperty);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(268, 57);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Custom Prop.";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmbCustomFileNameCustomProperties
            // 
            this.cmbCustomFileNameCustomProperties.FormattingEnabled = true;
            this.cmbCustomFileNameCustomProperties.Location = new System.Drawing.Point(16, 22);
            this.cmbCustomFileNameCustomProperties.Name = "cmbCustomFileNameCustomProperties";
            this.cmbCustomFileNameCustomProperties.Size = new System.Drawing.Size(156, 21);
            this.cmbCustomFileNameCustomProperties.TabIndex = 44;
            this.toolTip1.SetToolTip(this.cmbCustomFileNameCustomProperties, "Select Custom Document Property of Active Document");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(13, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 45;
            this.label12.Text = "Select";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdFileNameCustomAddCustomProperty
            // 
            this.cmdFileNameCustomAddCustomProperty.Enabled = false;
            this.cmdFileNameCustomAddCustomProperty.Image = ((System.Drawing.Image)(resources.GetObject("cmdFileNameCustomAddCustomProperty.Image")));
            this.cmdFileNameCustomAddCustomProperty.Location = new System.Drawing.Point(178, 19);
            this.cmdFileNameCustomAddCustomProperty.Name = "cmdFileNameCustomAddCustomProperty";
            this.cmdFileNameCustomAddCustomProperty.Size = new System.Drawing.Size(24, 24);
            this.cmdFileNameCustomAddCustomProperty.TabIndex = 43;
            this.toolTip1.SetToolTip(this.cmdFileNameCustomAddCustomProperty, "Add Custom Document Property of Active Document");
            this.cmdFileNameCustomAddCustomProperty.UseVisualStyleBackColor = true;
            this.cmdFileNameCustomAddCustomProperty.Click += new System.EventHandler(this.cmdFileNameCustomAddCustomProperty_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmbCustomFileNameMisc);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.cmdFileNameCustomAddMiscProperty);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(268, 57);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Misc.";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cmbCustomFileNameMisc
            // 
            this.cmbCustomFileNameMisc.FormattingEnabled = true;
            this.cmbCustomFileNameMisc.Location = new System.Drawing.Point(16, 22);
            this.cmbCustomFileNameMisc.Name = "cmbCustomFileNameMisc";
            this.cmbCustomFileNameMisc.Size = new System.Drawing.Size(156, 21);
            this.cmbCustomFileNameMisc.TabIndex = 47;
            this.toolTip1.SetToolTip(this.cmbCustomFileNameMisc, "Select a Miscellaneous Property");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(13, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 48;
            this.label13.Text = "Select";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdFileNameCustomAddMiscProperty
            // 
            this.cmdFileNameCustomAddMiscProperty.Enabled = false;
            this.cmdFileNameCustomAddMiscProperty.Image = ((System.Drawing.Image)(resources.GetObject("cmdFileNameCustomAddMiscProperty.Image")));
            this.cmdFileNameCustomAddMiscProperty.Location = new System.Drawing.Point(178, 19);
            this.cmdFileNameCustomAddMiscProperty.Name = "cmdFileNameCustomAddMiscProperty";
            this.cmdFileNameCustomAddMiscProperty.Size = new System.Drawing.Size(24, 24);
            this.cmdFileNameCustomAddMiscProperty.TabIndex = 46;
            this.toolTip1.SetToolTip(this.cmdFileNameCustomAddMiscProperty, "Add Miscellaneous Property");
            this.cmdFileNameCustomAddMiscProperty.UseVisualStyleBackColor = true;
            this.cmdFileNameCustomAddMiscProperty.Click += new System.EventHandler(this.cmdFileNameCustomAddMiscProperty_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtCustomFileNameString);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.cmdFileNameCustomAddString);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(268, 57);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Text";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtCustomFileNameString
            // 
            this.txtCustomFileNameString.Location = new System.Drawing.Point(16, 22);
            this.txtCustomFileNameString.Name = "txtCustomFileNameString";
            this.txtCustomFileNameString.Size = new System.Drawing.Size(156, 20);
            this.txtCustomFileNameString.TabIndex = 49;
            this.toolTip1.SetToolTip(this.txtCustomFileNameString, "Enter Text to be used as Custom String");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(13, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "Custom String";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmdFileNameCustomAddString
            // 
            this.cmdFileNameCustomAddString.Enabled = false;
            this.cmdFileNameCustomAddString.Image = ((System.Drawing.Image)(resources.GetObject("cmdFileNameCustomAddString.Image")));
            this.cmdFileNameCustomAddString.Location = new System.Drawing.Point(178, 19);
            this.cmdFileNameCustomAddString.Name = "cmdFileNameCustomAddString";
            this.cmdFileNameCustomAddString.Size = new System.Drawing.Size(24, 24);
            this.cmdFileNameCustomAddString.TabIndex = 46;
            this.toolTip1.SetToolTip(this.cmdFileNameCustomAddString, "Add Custom String");
            this.cmdFileNameCustomAddString.UseVisualStyleBackColor = true;
            this.cmdFileNameCustomAddString.Click += new System.EventHandler(this.cmdFileNameCustomAddString_Click);
            // 
            // cmdCustomFileRemoveItem
            // 
            this.cmdCustomFileRemoveItem.Enabled = false;
            this.cmdCustomFileRemoveItem.Image = ((System.Drawing.Image)(resources.GetObject("cmdCustomFileRemoveItem.Image")));
            this.cmdCustomFileRemoveItem.Location = new System.Drawing.Point(455, 145);
            this.cmdCustomFileRemoveItem.Name = "cmdCustomFileRemoveItem";
            this.cmdCustomFileRemoveItem.Size = new System.Drawing.Size(24, 24);
            this.cmdCustomFileRemoveItem.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmdCustomFileRemoveItem, "Remove Property");
            this.cmdCustomFileRemoveItem.UseVisualStyleBackColor = true;
            this.cmdCustomFileRemoveItem.Click += new System.EventHandler(this.cmdCustomFileRemoveItem_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(289, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "Select Item and Sort or Remove";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(14, 250);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "Preview File Name";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmdCustomFileNameMoveItemDown
            // 
            this.cmdCustomFileNameMoveItemDown.Enabled = false;
            this.cmdCustomFileNameMoveItemDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdCustomFileNameMoveItemDown.Image")));
            this.cmdCustomFileNameMoveItemDown.Location = new System.Drawing.Point(455, 115);
            this.cmdCustomFileNameMoveItemDown.Name = "cmdCustomFileNameMoveItemDown";
            this.cmdCustomFileNameMoveItemDown.Size = new System.Drawing.Size(24, 24);
            this.cmdCustomFileNameMoveItemDown.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmdCustomFileNameMoveItemDown, "Move Property Down");
            this.cmdCustomFileNameMoveItemDown.UseVisualStyleBackColor = true;
            this.cmdCustomFileNameMoveItemDown.Click += new System.EventHandler(this.cmdCustomFileNameMoveItemDown_Click);
            // 
            // cmdCustomFileNameMoveItemUp
            // 
            this.cmdCustomFileNameMoveItemUp.Enabled = false;
            this.cmdCustomFileNameMoveItemUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdCustomFileNameMoveItemUp.Image")));
            this.cmdCustomFileNameMoveItemUp.Location = new System.Drawing.Point(455, 85);
            this.cmdCustomFileNameMoveItemUp.Name = "cmdCustomFileNameMoveItemUp";
            this.cmdCustomFileNameMoveItemUp.Size = new System.Drawing.Size(24, 24);
            this.cmdCustomFileNameMoveItemUp.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmdCustomFileNameMoveItemUp, "Move Property Up");
            this.cmdCustomFileNameMoveItemUp.UseVisualStyleBackColor = true;
            this.cmdCustomFileNameMoveItemUp.Click += new System.EventHandler(this.cmdCustomFileNameMoveItemUp_Click);
            // 
            // cmdCustomFileNameFormatOpen
            // 
            this.cmdCustomFileNameFormatOpen.Enabled = false;
            this.cmdCustomFileNameFormatOpen.Image = ((System.Drawing.Image)(resources.GetObject("cmdCustomFileNameFormatOpen.Image")));
            this.cmdCustomFileNameFormatOpen.Location = new System.Drawing.Point(158, 39);
            this.cmdCustomFileNameFormatOpen.Name = "cmdCustomFileNameFormatOpen";
            this.cmdCustomFileNameFormatOpen.Size = new System.Drawing.Size(24, 24);
            this.cmdCustomFileNameFormatOpen.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmdCustomFileNameFormatOpen, "Load Default Settings");
            this.cmdCustomFileNameFormatOpen.UseVisualStyleBackColor = true;
            this.cmdCustomFileNameFormatOpen.Click += new System.EventHandler(this.cmdCustomFileNameFormatOpen_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.cmbDateType);
            this.groupBox3.Controls.Add(this.cmdUpdateSettings);
            this.groupBox3.Controls.Add(this.cmbDateSeparator);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.cmbPathSeparator);
            this.groupBox3.Location = new System.Drawing.Point(11, 173);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(275, 72);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Settings";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(161, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 26);
            this.label9.TabIndex = 42;
            this.label9.Text = "Date \r\nSeparator";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDateType
            // 
            this.cmbDateType.FormattingEnabled = true;
            this.cmbDateType.Location = new System.Drawing.Point(95, 42);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Size = new System.Drawing.Size(60, 21);
            this.cmbDateType.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbDateType, "Date Type");
            // 
            // cmdUpdateSettings
            // 
            this.cmdUpdateSettings.Image = ((System.Drawing.Image)(resources.GetObject("cmdUpdateSettings.Image")));
            this.cmdUpdateSettings.Location = new System.Drawing.Point(247, 39);
            this.cmdUpdateSettings.Name = "cmdUpdateSettings";
            this.cmdUpdateSettings.Size = new System.Drawing.Size(24, 24);
            this.cmdUpdateSettings.TabIndex = 1;
            this.cmdUpdateSettings.UseVisualStyleBackColor = true;
            this.cmdUpdateSettings.Click += new System.EventHandler(this.cmdUpdateSettings_Click);
            // 
            // cmbDateSeparator
            // 
            this.cmbDateSeparator.FormattingEnabled = true;
            this.cmbDateSeparator.Location = new System.Drawing.Point(161, 42);
            this.cmbDateSeparator.Name = "cmbDateSeparator";
            this.cmbDateSeparator.Size = new System.Drawing.Size(80, 21);
            this.cmbDateSeparator.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmbDateSeparator, "Date Separator/ Delimiter");
            this.cmbDateSeparator.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbDateSeparator_Format);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(92, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Date Type";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 26);
            this.label10.TabIndex = 42;
            this.label10.Text = "FileName \r\nSeparator";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPathSeparator
            // 
            this.cmbPathSeparator.FormattingEnabled = true;
            this.cmbPathSeparator.Location = new System.Drawing.Point(6, 42);
            this.cmbPathSeparator.Name = "cmbPathSeparator";
            this.cmbPathSeparator.Size = new System.Drawing.Size(80, 21);
            this.cmbPathSeparator.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbPathSeparator, "File Name Separator/Delimiter");
            this.cmbPathSeparator.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbPathSeparator_Format);
            // 
            // cmdCustomFileNameFormatSave
            // 
            this.cmdCustomFileNameFormatSave.Enabled = false;
            this.cmdCustomFileNameFormatSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdCustomFileNameFormatSave.Image")));
            this.cmdCustomFileNameFormatSave.Location = new System.Drawing.Point(188, 39);
            this.cmdCustomFileNameFormatSave.Name = "cmdCustomFileNameFormatSave";
            this.cmdCustomFileNameFormatSave.Size = new System.Drawing.Size(24, 24);
            this.cmdCustomFileNameFormatSave.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmdCustomFileNameFormatSave, "Save Custom File Name as Default Settings");
            this.cmdCustomFileNameFormatSave.UseVisualStyleBackColor = true;
            this.cmdCustomFileNameFormatSave.Click += new System.EventHandler(this.cmdCustomFileNameFormatSave_Click);
            // 
            // rchTxtCustomFileName
            // 
            this.rchTxtCustomFileName.Location = new System.Drawing.Point(10, 266);
            this.rchTxtCustomFileName.Name = "rchTxtCustomFileName";
            this.rchTxtCustomFileName.ReadOnly = true;
            this.rchTxtCustomFileName.Size = new System.Drawing.Size(458, 32);
            this.rchTxtCustomFileName.TabIndex = 44;
            this.rchTxtCustomFileName.Text = "";
            this.toolTip1.SetToolTip(this.rchTxtCustomFileName, "Preview of Custom File Name");
            // 
            // cmdFileNameCustomClear
            // 
            this.cmdFileNameCustomClear.Location = new System.Drawing.Point(218, 39);
            this.cmdFileNameCustomClear.Name = "cmdFileNameCustomClear";
            this.cmdFileNameCustomClear.Size = new System.Drawing.Size(54, 24);
            this.cmdFileNameCustomClear.TabIndex = 7;
            this.cmdFileNameCustomClear.Text = "Clear";
            this.toolTip1.SetToolTip(this.cmdFileNameCustomClear, "Clear Custom File Name and Start Over");
            this.cmdFileNameCustomClear.UseVisualStyleBackColor = true;
            this.cmdFileNameCustomClear.Click += new System.EventHandler(this.cmdFileNameCustomClear_Click);
            // 
            // radFileNameCustom
            // 
            this.radFileNameCustom.AutoSize = true;
            this.radFileNameCustom.Checked = true;
            this.radFileNameCustom.Location = new System.Drawing.Point(7, 43);
            this.radFileNameCustom.Name = "radFileNameCustom";
            this.radFileNameCustom.Size = new System.Drawing.Size(145, 17);
            this.radFileNameCustom.TabIndex = 1;
            this.radFileNameCustom.TabStop = true;
            this.radFileNameCustom.Text = "Custom File Name Format";
            this.toolTip1.SetToolTip(this.radFileNameCustom, "Set Custom File Name ");
            this.radFileNameCustom.UseVisualStyleBackColor = true;
            this.radFileNameCustom.CheckedChanged += new System.EventHandler(this.radFileNameCustom_CheckedChanged);
            // 
            // radFileNameMainPart
            // 
            this.radFileNameMainPart.AutoSize = true;
            this.radFileNameMainPart.Location = new System.Drawing.Point(7, 20);
            this.radFileNameMainPart.Name = "radFileNameMainPart";
            this.radFileNameMainPart.Size = new System.Drawing.Size(210, 17);
            this.radFileNameMainPart.TabIndex = 0;
            this.radFileNameMainPart.Text = "Name of Main Part of Active Document";
            this.toolTip1.SetToolTip(this.radFileNameMainPart, "Set File Name as Main Part Name of Active SpaceClaim Document");
            this.radFileNameMainPart.UseVisualStyleBackColor = true;
            this.radFileNameMainPart.CheckedChanged += new System.EventHandler(this.radFileNameMainPart_CheckedChanged);
            // 
            // AboutBoxCmdDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 355);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.lnkBuy);
            this.Controls.Add(this.linkGALRONEX);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxCmdDlg";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Options : Export Drawing Addin for SpaceClaim: Vendor";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.LinkLabel linkGALRONEX;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLicenseStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radPathOther;
        private System.Windows.Forms.RadioButton radPathActiveDocument;
        private System.Windows.Forms.TextBox txtPathOther;
        private System.Windows.Forms.Button cmdPathOther;
        private System.Windows.Forms.LinkLabel lnkBuy;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        /// <summary>
        /// Used by both browse buttons. Its SelectedPath carries over between uses unless a start
        /// folder is set first.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox txtPathActiveDocumentCustom;
        private System.Windows.Forms.Button cmdPathActiveDocumentCustom;
        private System.Windows.Forms.RadioButton radPathActiveDocumentCustom;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbCustomFileNameCoreProperties;
        private System.Windows.Forms.RadioButton radFileNameCustom;
        private System.Windows.Forms.RadioButton radFileNameMainPart;
        private System.Windows.Forms.Button cmdFileNameCustomAddProperty;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only preview of the custom file name, filled by UpdateFileNameCustomPreview.
        /// </summary>
        private System.Windows.Forms.RichTextBox rchTxtCustomFileName;
        private System.Windows.Forms.Button cmdFileNameCustomClear;
        private System.Windows.Forms.ComboBox cmbDateType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbDateSeparator;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbPathSeparator;
        private System.Windows.Forms.Button cmdCustomFileNameFormatOpen;
        private System.Windows.Forms.Button cmdCustomFileNameFormatSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button cmdCustomFileRemoveItem;
        private System.Windows.Forms.Button cmdCustomFileNameMoveItemDown;
        private System.Windows.Forms.Button cmdCustomFileNameMoveItemUp;
        private System.Windows.Forms.ComboBox cmbCustomFileNameCustomProperties;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button cmdFileNameCustomAddCustomProperty;
        private System.Windows.Forms.ComboBox cmbCustomFileNameMisc;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button cmdFileNameCustomAddMiscProperty;
        private System.Windows.Forms.TextBox txtCustomFileNameString;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button cmdFileNameCustomAddString;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Bound to documentPropertiesSettings.Properties and painted by
        /// listBoxCustomFileNameSelectedItems_DrawItem.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxCustomFileNameSelectedItems;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button cmdUpdateSettings;
        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Windows Form Designer generated code

    }
}
