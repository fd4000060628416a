// Stand-in for the CAD host's API (SpaceClaim.Api.V14): parts, their components, and drawing
// sheets with views of parts.
using System.Collections.Generic;

namespace SpaceClaim.Api.V14
{
    public class Part
    {
        public Part(Document document, string name)
        {
            Document = document;
            Name = name;
            Components = new List<Component>();
        }

        public string Name { get; private set; }
        public Document Document { get; private set; }
        public IList<Component> Components { get; private set; }

        /// <summary>The name, with the document's file extension while MainPartDisplaysFileName is on.</summary>
        public string DisplayName
        {
            get { return Document.MainPartDisplaysFileName ? Name + System.IO.Path.GetExtension(Document.Path) : Name; }
        }
    }

    public class Component
    {
        /// <summary>Adds an occurrence of template to parent.</summary>
        public Component(Part parent, Part template)
        {
            Template = template;
            parent.Components.Add(this);
        }

        public Part Template { get; private set; }
    }

    public class DrawingSheet
    {
        public DrawingSheet(Document document, string name)
        {
            Document = document;
            Name = name;
            Views = new List<DrawingView>();
            document.DrawingSheets.Add(this);
        }

        public string Name { get; private set; }
        public Document Document { get; private set; }
        public IList<DrawingView> Views { get; private set; }
    }

    public class DrawingView
    {
        /// <summary>Adds a view of master (or of nothing, when null) to the sheet.</summary>
        public DrawingView(DrawingSheet sheet, Part master)
        {
            Content = new DrawingViewContent(master);
            sheet.Views.Add(this);
        }

        public DrawingViewContent Content { get; private set; }
    }

    public class DrawingViewContent
    {
        internal DrawingViewContent(Part master)
        {
            Master = master;
        }

        public Part Master { get; private set; }
    }
}
