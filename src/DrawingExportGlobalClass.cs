/*
 * Keeps the add-in's shared state in static fields: the export location choice, whether the main
 * part names the file, a custom folder and a first-run flag. It also supplies fixed values used
 * for licensing and storage. It maps the format chosen in the export combo box to both a file
 * extension and a WindowExportFormat. GetAddinCommonAppDataDir gives the folder where the license
 * checks look for their file, creating it if needed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FolderSelect;
using Microsoft.Win32;

using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;

using Rhino.Licensing;




namespace DrawingExportAddin
{
    internal class DrawingExportGlobalClass
    {

    #region Properties
        static FilePathDirectory filePathDirectory = FilePathDirectory.ActiveDocument;
        internal static FilePathDirectory FilePathDirectory
        {
            get { return filePathDirectory; }
            set { filePathDirectory = value; }
        }

        static bool fileNameMainPart = true;
        internal static bool FileNameMainPart
        {
            get { return fileNameMainPart; }
            set { fileNameMainPart = value; }
        }


        static string customPath;
        internal static string CustomPath
        {
            get { return customPath; }
            set { customPath = value; }
        }

    // for first time startup for auto launching AboutDlg

        static bool firstTime;
        /// <summary>
        /// Read by the Options command: while true, the about dialog opens only after a passing
        /// license check, which also clears this flag.
        /// </summary>
        internal static bool FirstTime
        {
            get { return firstTime; }
            set { firstTime = value; }
        }
    #endregion




        internal static string GetAddinCommonAppDataDir()
        {
			// Builds the common application data folder plus \SpaceClaim\Addins\DrawingExportAddin
			// and creates it when missing, so calling this has a side effect on disk.
			string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string addinAppDataDir = appDataDir + "\\SpaceClaim\\Addins\\" + DrawingExportGlobalClass.GetProductName();
            if (!Directory.Exists(addinAppDataDir))
            {
                Directory.CreateDirectory(addinAppDataDir);
            }
            return addinAppDataDir;
        }


        internal static string GetDrawingExportPathOfActiveDocument()
        {
            // Reads the folder stored on the active window's document under the
            // DrawingExportDirectoryPath custom property; a document without that property gives
            // an empty string.
            Document document = Window.ActiveWindow.Document;
            if ((document.CustomProperties).ContainsKey("DrawingExportDirectoryPath"))
            {
                CustomProperty directoryPath = document.CustomProperties["DrawingExportDirectoryPath"];
                return ((string)directoryPath.Value);
            }
            else
                return "";
        }



        internal static string GetProductName()
        {
            // This string is also used as a folder name in GetAddinCommonAppDataDir.
            return "DrawingExportAddin";   // no space
        }

        internal static string GetVersion()
        {
            return "1.0";
        }

        internal static string GetPublicKey()
        {
            // Fixed key XML handed to LicenseValidator by both license checks.
            return (@"<RSAKeyValue><Modulus>11fe42ndE7e/tyqN+GyZXmwQzzgeHd4htzKrmhSYmpeT/Jan3wM4Di0Rdn074Oy+BxI1rqC3bnOl8ODrkmEv/IazRpfROby19yRpsfYBXSZpoZP35LooDjGD0hYX7wmtmzsmzp1G4gzIya/Gc/koPrGI6FOGnVAImS6lZCi8f80=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
        }


        internal static string GetExportFileExtension()
        {
            // Uses the combo box's current text, so the result follows the user's latest choice.
            string exportFormat = ExportFormatComboBox.Value;

            string fileExtension = "";

            // JPEG and TIFF map to the three-letter extensions .jpg and .tif; text outside these
            // cases gives an empty extension.
            switch (exportFormat)
            {
                case "DWG": fileExtension = ".dwg";
                    break;

                case "DXF": fileExtension = ".dxf";
                    break;

                case "PDF": fileExtension = ".pdf";
                    break;

                case "BMP": fileExtension = ".bmp";
                    break;

                case "GIF": fileExtension = ".gif";
                    break;

                case "PNG": fileExtension = ".png";
                    break;

                case "JPEG": fileExtension = ".jpg";
                    break;

                case "TIFF": fileExtension = ".tif";
                    break;
            }

            return fileExtension;
        }


        internal static WindowExportFormat GetExportFormat()
        {
            string exportFormat = ExportFormatComboBox.Value;

            // Dwg is the starting value and is returned for any text that no case below matches.
            WindowExportFormat windowExportFormat = WindowExportFormat.Dwg;

            switch (exportFormat)
            {
                case "DWG": windowExportFormat = WindowExportFormat.Dwg;
                    break;

                case "DXF": windowExportFormat = WindowExportFormat.Dxf;
                    break;

                // BMP maps to the Bitmap member rather than to a member named after the text.
                case "BMP": windowExportFormat = WindowExportFormat.Bitmap;
                    break;

                case "GIF": windowExportFormat = WindowExportFormat.Gif;
                    break;

                case "PNG": windowExportFormat = WindowExportFormat.Png;
                    break;

                case "JPEG": windowExportFormat = WindowExportFormat.Jpeg;
                    break;

                case "TIFF": windowExportFormat = WindowExportFormat.Tiff;
                    break;
            }

            return windowExportFormat;    
        }


    }
}
