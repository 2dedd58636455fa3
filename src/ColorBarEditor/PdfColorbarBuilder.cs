/*
 * Builds a color bar definition from a PDF in two calls. GetColorRectangles reads the objects at
 * the given offsets, keeps rectangle paths, converts them to patches and drops those far from the
 * most common height. CreateColorbarDefinition then names the bar after the file and passes the
 * height, the most common width and the segments to the factory. All of the work is delegated to
 * the four injected collaborators.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ATSIICore.Utilities.SheetHelpers;
using ColorBar;

namespace ColorBarEditor
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Highly dependent class")]
    public class PdfColorbarBuilder
    {
        private readonly ColorBarDefinitionFactory m_factory;
        private readonly PdfRectangleParser m_parser;
        private readonly RectangleFilter m_filter;
        private readonly ColorbarSegmentBuilder m_segmentBuilder;

        public PdfColorbarBuilder(ColorBarDefinitionFactory factory, PdfRectangleParser parser, RectangleFilter filter, ColorbarSegmentBuilder segmentBuilder)
        {
            m_factory = factory;
            m_parser = parser;
            m_filter = filter;
            m_segmentBuilder = segmentBuilder;
        }

        /// <summary>
        /// Leaves every collaborator null, so an instance made this way can only run overrides of
        /// the virtual methods.
        /// </summary>
        protected PdfColorbarBuilder()
        {
        }

        public virtual ColorRectangle[] GetColorRectangles(List<long> references, Stream stream)
        {
            var blocks = m_parser.GetRectangleBlocks(references, stream);
            var coloredBlocks = m_parser.FilterBlocksForFilledRectangles(blocks);
            var rectangles = new List<ColorRectangle>();
            foreach (string[] cb in coloredBlocks)
            {
                rectangles.Add(m_parser.TextToRectangle(cb));
            }
            float commonHeight = m_filter.CommonHeight(rectangles);
            return m_filter.KeepRectanglesNearHeight(rectangles, commonHeight);
        }

        public virtual ColorBarDefinition CreateColorbarDefinition(ColorRectangle[] rects, string filename, double sheetSize)
        {
            if (rects.Length < 1)
                return null;

            string name = Path.GetFileNameWithoutExtension(filename);
            string comment = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Created from colorbar PDF file: ") + filename;
            // After KeepRectanglesNearHeight every patch has the common height, so the first one
            // stands for all of them.
            double height = rects[0].Rectangle.Height;
            double width = m_filter.CommonWidth(rects);
            var segment = m_segmentBuilder.Build(rects, sheetSize);
            return m_factory.CreateColorBarDefinition(name, EColorbarType.eIncreasingOneColor, comment, height, width, segment);
        }
    }
}
