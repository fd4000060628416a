// Example host for the add-in on the stand-in host API in stubs/SpaceClaim.Api.V14: it does the
// host's part and no more. It loads the add-in through its start class, opens the document that a
// document file describes, opens a window on a drawing sheet, selects the export type and
// executes one command.
//
// Usage: ExportDrawingHost.exe DOCUMENT-FILE COMMAND-NAME [EXPORT-TYPE] [SHEET-NAME]
//
// Document file format: one item a line, a keyword and its value separated by the first space;
// blank lines and lines starting with # are skipped. Each item belongs to the document before it.
//   document PATH       a document; PATH is taken from the folder of the document file
//   main NAME           the document's main part
//   core NAME VALUE     a core property (Created, Modified and LastPrinted take yyyy-MM-dd)
//   custom NAME VALUE   a custom property; a value of the form yyyy-MM-dd is a date, else text
//   component PART      a component of the main part whose template is the main part named PART
//                       of a document of the same file
//   sheet NAME          a drawing sheet
//   view PART           a view on the sheet before it of the main part named PART
// The first document is the one opened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DrawingExportAddin;
using SpaceClaim.Api.V14;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("Usage: ExportDrawingHost.exe DOCUMENT-FILE COMMAND-NAME [EXPORT-TYPE] [SHEET-NAME]");
            return 2;
        }

        ExportDrawingAddIn addIn = new ExportDrawingAddIn();
        if (!addIn.Connect())
            return 1;
        addIn.Initialize();

        Document document = ReadDocumentFile(args[0]);
        DrawingSheet sheet = args.Length > 3 ? document.DrawingSheets.First(s => s.Name == args[3]) : document.DrawingSheets.FirstOrDefault();
        Window window = sheet != null ? Window.Create(sheet) : Window.Create(document.MainPart);

        if (args.Length > 2)
        {
            // As the user picks the type from the list.
            Command typeList = Command.GetCommand("ExportDrawingExportTypeList");
            ComboBoxState state = (ComboBoxState)typeList.ControlState;
            typeList.ControlState = ComboBoxState.CreateFixed(state.Items, state.Items.IndexOf(args[2]));
        }

        Command command = Command.GetCommand(args[1]);
        if (command == null)
        {
            Console.Error.WriteLine("No command named " + args[1]);
            return 2;
        }
        command.Execute();
        window.Delete();
        return 0;
    }

    static Document ReadDocumentFile(string file)
    {
        string folder = Path.GetDirectoryName(Path.GetFullPath(file));
        List<Document> documents = new List<Document>();
        List<Action> references = new List<Action>();
        Document document = null;
        string documentPath = null;
        DrawingSheet sheet = null;

        foreach (string rawLine in File.ReadAllLines(file))
        {
            string line = rawLine.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            int space = line.IndexOf(' ');
            string keyword = space < 0 ? line : line.Substring(0, space);
            string value = space < 0 ? "" : line.Substring(space + 1).Trim();

            switch (keyword)
            {
                case "document":
                    documentPath = Path.GetFullPath(Path.Combine(folder, value));
                    break;
                case "main":
                    document = new Document(documentPath, value);
                    documents.Add(document);
                    break;
                case "core":
                    SetCoreProperty(document.CoreProperties, value.Split(new[] { ' ' }, 2));
                    break;
                case "custom":
                    string[] custom = value.Split(new[] { ' ' }, 2);
                    DateTime date;
                    object customValue = custom[1];
                    if (DateTime.TryParseExact(custom[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        customValue = date;
                    CustomProperty.Create(document, custom[0], customValue);
                    break;
                case "component":
                    Part parent = document.MainPart;
                    references.Add(() => new Component(parent, MainPartNamed(documents, value)));
                    break;
                case "sheet":
                    sheet = new DrawingSheet(document, value);
                    break;
                case "view":
                    DrawingSheet viewSheet = sheet;
                    references.Add(() => new DrawingView(viewSheet, MainPartNamed(documents, value)));
                    break;
                default:
                    throw new FormatException("Unknown item in " + file + ": " + line);
            }
        }

        // Parts may be named before their document is read.
        foreach (Action reference in references)
            reference();
        return documents[0];
    }

    static Part MainPartNamed(List<Document> documents, string name)
    {
        return documents.First(d => d.MainPart.Name == name).MainPart;
    }

    static void SetCoreProperty(CoreProperties properties, string[] nameAndValue)
    {
        System.Reflection.PropertyInfo property = typeof(CoreProperties).GetProperty(nameAndValue[0]);
        if (property.PropertyType == typeof(string))
            property.SetValue(properties, nameAndValue[1]);
        else
            property.SetValue(properties, DateTime.ParseExact(nameAndValue[1], "yyyy-MM-dd", CultureInfo.InvariantCulture));
    }
}
