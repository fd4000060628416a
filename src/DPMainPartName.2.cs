using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPMainPartName : DocumentProperty
    {
        public DPMainPartName()
        {
            name = Resource.MainPartName;
        }

        /// <summary>
        /// Uses the master of the first view that has one, reading Name and leaving the document's
        /// display setting alone; no such view gives an empty string.
        /// </summary>
        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            Part mainPart;
            string mainPartName = "";

      // get part
            foreach (DrawingView view in _drawingSheet.Views)
            {
                mainPart = view.Content.Master;
                if (mainPart != null)
                {
                    mainPartName = mainPart.Name;

                    // stop after the first
                    break;
                }
            }

            return mainPartName;
        }
    }
}
