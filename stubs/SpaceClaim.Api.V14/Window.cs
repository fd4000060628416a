// Stand-in for the CAD host's API (SpaceClaim.Api.V14), not the host itself: windows on a scene,
// the active window, and exports that write a small text file in place of the host's renderer.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SpaceClaim.Api.V14
{
    public enum WindowExportFormat { Dwg, Dxf, Bitmap, Gif, Png, Jpeg, Tiff }

    public enum DrawingSheetWindowExportFormat { PDF }

    public enum DrawingSheetBatch { ActiveDrawingSheet }

    public class Window
    {
        static readonly List<Window> openWindows = new List<Window>();

        Window(object scene, Document document)
        {
            Scene = scene;
            Document = document;
            lock (openWindows) openWindows.Add(this);
        }

        /// <summary>The window opened last and not closed yet, or null when none is open.</summary>
        public static Window ActiveWindow
        {
            get { lock (openWindows) return openWindows.Count == 0 ? null : openWindows[openWindows.Count - 1]; }
        }

        public Document Document { get; private set; }

        /// <summary>What the window shows: a DrawingSheet or a Part.</summary>
        public object Scene { get; private set; }

        public static Window Create(DrawingSheet drawingSheet)
        {
            return new Window(drawingSheet, drawingSheet.Document);
        }

        public static Window Create(Part part)
        {
            return new Window(part, part.Document);
        }

        /// <summary>Closes the window; the one opened before it is active again.</summary>
        public void Delete()
        {
            lock (openWindows) openWindows.Remove(this);
        }

        public void Export(WindowExportFormat format, string path)
        {
            WriteExport(format.ToString(), path);
        }

        public void ExportDrawingSheet(DrawingSheetWindowExportFormat format, DrawingSheetBatch batch, string path)
        {
            WriteExport(format + " " + batch, path);
        }

        void WriteExport(string format, string path)
        {
            StringBuilder text = new StringBuilder("Format: " + format + "\n");
            DrawingSheet sheet = Scene as DrawingSheet;
            if (sheet != null)
            {
                text.Append("Sheet: " + sheet.Name + "\n");
                foreach (DrawingView view in sheet.Views)
                    text.Append("View: " + (view.Content.Master == null ? "" : view.Content.Master.Name) + "\n");
            }
            else
                text.Append("Part: " + ((Part)Scene).Name + "\n");
            File.WriteAllText(path, text.ToString());
        }
    }
}
