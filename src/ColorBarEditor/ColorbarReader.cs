/*
 * Routes a color bar file to one of two injected readers by its extension and returns that
 * reader's result; a null path is rejected first.
 */
using System;
using System.IO;
namespace ColorBarEditor
{
    public class ColorbarReader : IColorbarReader
    {
        readonly IColorbarReader m_cblReader;
        readonly IColorbarReader m_pdfReader;

        public ColorbarReader(IColorbarReader cblReader, IColorbarReader pdfReader)
        {
            m_cblReader = cblReader;
            m_pdfReader = pdfReader;
        }
        public ColorBar.ColorBarDefinition[] FromFile(string file)
        {
            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            // The extension is lowered, so "bar.PDF" also goes to the PDF reader, and any other or
            // missing extension falls to the other reader.
            if (Path.GetExtension(file).ToLower() == ".pdf")
            {
                return m_pdfReader.FromFile(file);
            }
            return m_cblReader.FromFile(file);
        }
    }
}
