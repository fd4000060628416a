using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpaceClaim.Api.V14;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrawingExportAddin.Tests
{
    /// <summary>
    /// Does the host's part for the tests: starts the add-in through its start class, makes
    /// documents, executes commands and answers the dialogs they show.
    /// </summary>
    public abstract class Host : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "DrawingExportTests", Guid.NewGuid().ToString("N"));

        protected Host()
        {
            Directory.CreateDirectory(folder);
            ExportDrawingAddIn addIn = new ExportDrawingAddIn();
            addIn.Connect();
            addIn.Initialize();
            // Tests begin behind the license check, with the options of a first start.
            DrawingExportGlobalClass.FirstTime = false;
            DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.ActiveDocument;
            DrawingExportGlobalClass.FileNameMainPart = true;
            DrawingExportGlobalClass.CustomPath = null;
        }

        public virtual void Dispose()
        {
            while (Window.ActiveWindow != null)
                Window.ActiveWindow.Delete();
            Directory.Delete(folder, true);
        }

        /// <summary>A document in the test folder whose main part has one sheet with a view of it.</summary>
        protected Document NewDocument(string mainPartName, out DrawingSheet sheet)
        {
            Document document = new Document(Path.Combine(folder, mainPartName + ".scdoc"), mainPartName);
            sheet = new DrawingSheet(document, "Sheet1");
            new DrawingView(sheet, document.MainPart);
            return document;
        }

        protected static void SelectExportType(string type)
        {
            Command typeList = Command.GetCommand("ExportDrawingExportTypeList");
            ComboBoxState state = (ComboBoxState)typeList.ControlState;
            typeList.ControlState = ComboBoxState.CreateFixed(state.Items, state.Items.IndexOf(type));
        }

        /// <summary>Executes the command and closes what it shows; returns the texts shown.</summary>
        protected static List<string> Execute(string commandName, Func<Form, bool> answer = null)
        {
            return Answer(() => Command.GetCommand(commandName).Execute(), answer);
        }

        /// <summary>
        /// Runs action while a timer on this thread hands each modal form that opens to answer
        /// until it returns true (by default it closes the form). Returns each form's text, and a
        /// message box's message.
        /// </summary>
        protected static List<string> Answer(Action action, Func<Form, bool> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> open = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> seen = new HashSet<Form>();
            HashSet<Form> answered = new HashSet<Form>();
            Stopwatch watch = Stopwatch.StartNew();
            bool busy = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // An answer may show a dialog of its own, which runs this timer again.
                    if (busy)
                        return;
                    busy = true;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || open.Contains(form) || answered.Contains(form))
                            continue;
                        if (seen.Add(form))
                            shown.Add(Describe(form));
                        // A form left open for a minute is a test that went wrong.
                        if (answer == null || watch.Elapsed.TotalSeconds > 60 ? Close(form) : answer(form))
                            answered.Add(form);
                    }
                    busy = false;
                };
                timer.Start();
                action();
            }
            return shown;
        }

        static bool Close(Form form)
        {
            form.Close();
            return true;
        }

        static string Describe(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return message != null ? (string)message.GetValue(form) : form.Text;
        }

        /// <summary>A private field of the add-in's forms, such as one of their controls.</summary>
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
