/*
 * Imports a color bar from a PDF file. It locates the object offsets and extracts the patches
 * while the file stream is open. It then either reports that nothing was found or asks for a sheet
 * size and builds one definition. A null result means no definition, either because there were no
 * rectangles or because the sheet size dialog was declined.
 */
using System.Collections.Generic;
using System.IO;
using ColorBar;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.Utility.PDF;

namespace ColorBarEditor
{
    public class PdfColorbarReader : IColorbarReader
    {
        private readonly XRefReader m_xRefReader;
        private readonly PdfColorbarBuilder m_pdfColorbarBuilder;
        private readonly StreamFactory m_streamFactory;
        private readonly Shower m_messageboxShower;
        private readonly ISheetSizeShower m_sheetSizeShower;

        public PdfColorbarReader(XRefReader xRefReader, PdfColorbarBuilder pdfColorbarBuilder, StreamFactory streamFactory, Shower messageboxShower, ISheetSizeShower sheetSizeShower)
        {
            m_xRefReader = xRefReader;
            m_pdfColorbarBuilder = pdfColorbarBuilder;
            m_streamFactory = streamFactory;
            m_messageboxShower = messageboxShower;
            m_sheetSizeShower = sheetSizeShower;
        }
        public ColorBarDefinition[] FromFile(string file)
        {
            ColorRectangle[] rects;
            // Both reads share this stream, so the patches are extracted before it is disposed.
            using (Stream s = m_streamFactory.CreateFileStream(file, FileMode.Open))
            {
                List<long> references = m_xRefReader.FindUniqueNonFreeOffsets(s);
                rects = m_pdfColorbarBuilder.GetColorRectangles(references, s);
            }
            if (rects.Length == 0)
            {
                string msg = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(
                    "The PDF file does not contain any rectangle definitions to build a colorbar from");
                string title = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Import PDF Color bar");
                m_messageboxShower.PopupMessageBoxWithTitle(msg, title);
                return null;
            }

            // Show returns whether the user confirmed; only then is SheetSize read and passed on.
            if (m_sheetSizeShower.Show())
            {
                return new[] { m_pdfColorbarBuilder.CreateColorbarDefinition(rects, file, m_sheetSizeShower.SheetSize) };
            }
            
            else return null;
        }
    }
}
