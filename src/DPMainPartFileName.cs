/*
 * Supplies, as one file-name part, the file name of the master part shown in the first view of the
 * sheet that has a master part.
 */
using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPMainPartFileName : DocumentProperty
    {
        public DPMainPartFileName()
        {
            name = Resource.MainPartFileName;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            Part mainPart;
            // Stays empty when the sheet has no views or none of its views has a master part.
            string mainPartFileName = "";

          // get part
            foreach (DrawingView view in _drawingSheet.Views)
            {
                mainPart = view.Content.Master;
                if (mainPart != null)
                {
                  // get the setting of the document
                    bool displaysFileName = mainPart.Document.MainPartDisplaysFileName;
                    
                  // if it was false, set it true, dump the text and reset
                    if (displaysFileName == true)
                        mainPartFileName = mainPart.DisplayName;    
                    else
                    {
                        // DisplayName follows this document flag, so the flag is forced true just
                        // long enough to read the file-name form, then set back to false to leave
                        // the document as it was.
                        mainPart.Document.MainPartDisplaysFileName = true;
                        mainPartFileName = mainPart.DisplayName;
                        mainPart.Document.MainPartDisplaysFileName = false;
                    }
                    
                    // stop after the first
                    break;
                }
            }

            return mainPartFileName;
        }

    }
}
