using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace AlraLio.Utility.PDF
{
    /// <summary>
    /// Reads the classic cross-reference tables of a PDF file (PDF 1.4 and earlier style).
    /// Cross-reference streams (PDF 1.5+) are not supported; such files yield no offsets.
    /// </summary>
    public class XRefReader
    {
        private const int TailLength = 4096;
        private const int TrailerLength = 4096;
        private static readonly Regex PrevRegex = new Regex(@"/Prev\s+(\d+)");

        /// <param name="stream">a seekable pdf stream; it is left open</param>
        /// <returns>the sorted, distinct offsets of all objects in use ("n" entries), over all
        /// cross-reference sections reachable from the last startxref through /Prev</returns>
        public virtual List<long> FindUniqueNonFreeOffsets(Stream stream)
        {
            var offsets = new HashSet<long>();
            var visited = new HashSet<long>();
            long xref = FindStartXRef(stream);
            while (xref >= 0 && xref < stream.Length && visited.Add(xref))
            {
                stream.Seek(xref, SeekOrigin.Begin);
                xref = ReadSection(stream, offsets);
            }
            var result = new List<long>(offsets);
            result.Sort();
            return result;
        }

        /// <returns>the offset after the last "startxref" keyword, or -1</returns>
        private static long FindStartXRef(Stream stream)
        {
            long start = Math.Max(0, stream.Length - TailLength);
            string tail = ReadText(stream, start, (int)(stream.Length - start));
            int index = tail.LastIndexOf("startxref");
            if (index < 0)
                return -1;
            string[] parts = tail.Substring(index + "startxref".Length).Split(new[] { ' ', '\t', '\r', '\n', '\f', '\0' }, 2, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 0 ? ParseNumber(parts[0]) : -1;
        }

        /// <summary>
        /// Reads one "xref" section at the current position, adding the in-use offsets.
        /// </summary>
        /// <returns>the /Prev offset of its trailer, or -1</returns>
        private static long ReadSection(Stream stream, HashSet<long> offsets)
        {
            if (ReadToken(stream) != "xref")
                return -1;
            while (true)
            {
                long position = stream.Position;
                string token = ReadToken(stream);
                if (token == null)
                    return -1;
                if (token.StartsWith("trailer"))
                    return ReadPrev(stream, position);
                long first = ParseNumber(token);
                long count = ParseNumber(ReadToken(stream));
                if (first < 0 || count < 0)
                    return -1;
                for (long i = 0; i < count; i++)
                {
                    long offset = ParseNumber(ReadToken(stream));
                    long generation = ParseNumber(ReadToken(stream));
                    string type = ReadToken(stream);
                    if (offset < 0 || generation < 0 || (type != "n" && type != "f"))
                        return -1;
                    if (type == "n" && offset > 0)
                        offsets.Add(offset);
                }
            }
        }

        /// <returns>the /Prev value of the trailer dictionary starting at position, or -1</returns>
        private static long ReadPrev(Stream stream, long position)
        {
            string trailer = ReadText(stream, position, (int)Math.Min(TrailerLength, stream.Length - position));
            int end = trailer.IndexOf("startxref");
            if (end >= 0)
                trailer = trailer.Substring(0, end);
            Match match = PrevRegex.Match(trailer);
            return match.Success ? ParseNumber(match.Groups[1].Value) : -1;
        }

        /// <returns>the next whitespace-separated token, or null at the end of the stream</returns>
        private static string ReadToken(Stream stream)
        {
            var token = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (IsWhiteSpace(b))
                {
                    if (token.Length > 0)
                        break;
                }
                else
                    token.Append((char)b);
            }
            return token.Length > 0 ? token.ToString() : null;
        }

        private static bool IsWhiteSpace(int b)
        {
            return b == ' ' || b == '\n' || b == '\r' || b == '\t' || b == '\f' || b == 0;
        }

        private static string ReadText(Stream stream, long position, int length)
        {
            var buffer = new byte[length];
            stream.Seek(position, SeekOrigin.Begin);
            int read = 0;
            int n;
            while (read < length && (n = stream.Read(buffer, read, length - read)) > 0)
                read += n;
            return new ASCIIEncoding().GetString(buffer, 0, read);
        }

        /// <returns>the non-negative integer in text, or -1</returns>
        private static long ParseNumber(string text)
        {
            long value;
            return text != null && long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : -1;
        }
    }
}
