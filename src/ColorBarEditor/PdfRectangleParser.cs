/*
 * Extracts color bar patches from raw PDF bytes in three steps. GetRectangleBlocks cuts the file
 * into objects and keeps those with a marked content section. FilterBlocksForFilledRectangles
 * finds rectangle paths inside them and pairs each with its color line. TextToRectangle turns each
 * pair into a ColorRectangle in millimetres. Each pair holds the color line, "Spot0" or "not used"
 * first, and an "x y w h re" line second; lines are matched mostly by their endings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ColorBarEditor
{
    public class PdfRectangleParser
    {
        /// <param name="references">objectoffsets</param>
        /// <param name="stream">pdffile</param>
        /// <returns>the lines of each object that contains a "/MC0 BDC" marked content section</returns>
        public virtual string[][] GetRectangleBlocks(List<long> references, Stream stream)
        {
            var blocks = new List<string[]>();
            // Sorts and extends the caller's list in place. The stream length added last ends the
            // final object; for example, offsets 500,100 read the spans 100-500 and 500-end.
            references.Sort();
            references.Add(stream.Length);
            var encoder = new ASCIIEncoding();

            for (int i = 0; i < references.Count - 1; i++)
            {
                stream.Seek(references[i], SeekOrigin.Begin);
                var length = references[i + 1] - references[i];
                var buffer = new byte[length];
                stream.Read(buffer, 0, (int)length);
                string text = encoder.GetString(buffer);
                // Text after the first endobj is dropped, and spans with no endobj are skipped.
                int endIndex = text.IndexOf("endobj");
                if (endIndex >= 0)
                {
                    text = text.Substring(0, endIndex);
                    if (text.IndexOf("/MC0 BDC") >= 0)
                        blocks.Add(text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None));
                }
            }
            return blocks.ToArray();
        }

        /// <summary>
        /// A rectangle is defined I a pdf file to color it. Find this block and chech it defines a filled
        /// rectangle
        /// </summary>
        /// <returns>
        /// returns pairs of strings: [1][0] is the color, [1][1] the rectangle
        /// color is for example defined as: "0.93725 0 1 0.21569 k"
        /// </returns>
        public virtual string[][] FilterBlocksForFilledRectangles(string[][] blocks)
        {
            var result = new List<string[]>();
            foreach (string[] block in blocks)
            {
                // The first four lines of a block are never examined. Two path forms are
                // recognised: an explicit "x y w h re" line, or a cm line followed by drawing up
                // to the closing Q.
                for (int i = 4; i < block.Length; i++)
                {
                    if (block[i].EndsWith(" re"))
                    {
                        // A re line followed by a line reading f or F becomes a colored pair; a re
                        // line followed by a line ending in m becomes a not-used pair.
                        if (block[i + 1].ToLower() == "f")
                        {
                            var colorLine = GetColorLine(block, i);
                            if (colorLine != null)
                                result.Add(new[] { colorLine, block[i] });
                        }

                        if (block[i + 1].EndsWith("m"))
                            result.Add(CreateNotUsedBlock(block[i]));
                    }
                    else
                    {
                        if (block[i].EndsWith("cm"))
                        {
                            // Scans to the first Q after the cm line; the operator just before it
                            // decides the case, and the scan stops there either way.
                            for (int j = i; j < block.Length; j++)
                            {
                                if (block[j] == "Q")
                                {

                                    if (block[j - 1].ToLower() == "f")
                                    {
                                        var colorLine = GetColorLine(block, i);
                                        // Takes the position from tokens 5 and 6 of the
                                        // eight-token cm line and the size from the first two
                                        // tokens of the line three below; other shapes are
                                        // skipped.
                                        var cParts = block[i].Split(' ');
                                        var rParts = block[i + 3].Split(' ');
                                        if (colorLine == null || cParts.Length != 8 || rParts.Length != 3)
                                            break;
                                        result.Add(new[] { colorLine, $"{cParts[5]} {cParts[6]} {rParts[0]} {rParts[1]} re" });
                                    }
                                    if (block[j - 1] == "S")
                                    {
                                        // A stroked path becomes a not-used pair whose x and y are
                                        // the cm offsets added to the x and y of the five-token re
                                        // line.
                                        var cParts = block[i].Split(' ');
                                        var rParts = block[j - 2].Split(' ');
                                        if (cParts.Length != 8 || rParts.Length != 5)
                                            break;
                                        result.Add(new[] { "not used", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} re", ParseFloat(cParts[5]) + ParseFloat(rParts[0]), ParseFloat(cParts[6]) + ParseFloat(rParts[1]), rParts[2], rParts[3]) });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result.ToArray();
        }

        private static string GetColorLine(string[] block, int index)
        {
            // The color line sits just above the path, or one line higher when a /GS0 line comes
            // between. Lines ending in k or scn are returned as they are, a bare s or f in either
            // case yields the Spot0 marker, and anything else gives null.
            int i = index - (block[index - 1].StartsWith("/GS0") ? 2 : 1);
            var line = block[i].ToLower();
            if (line.EndsWith("k") || line.EndsWith("scn"))
                return block[i];
            return line == "s" || line == "f" ? "Spot0" : null;
        }

        private static string[] CreateNotUsedBlock(string rectDefinition)
        {

            return new[] { "not used", rectDefinition };
        }

        private static float ParseFloat(string str)
        {
            return float.Parse(str, CultureInfo.InvariantCulture);
        }

        private static double ParseDouble(string str)
        {
            return double.Parse(str, CultureInfo.InvariantCulture);
        }

        public virtual ColorRectangle TextToRectangle(string[] lines)
        {
            var result = new ColorRectangle();
            var parts = lines[1].Split(' ');
            // Converts points to millimetres: there are 72 points and 25.4 mm to the inch.
            const float mmPerPoint = 0.35277778f;
            var x = ParseFloat(parts[0]);
            var w = ParseFloat(parts[2]);
            // A negative width moves the origin so the size becomes positive; for example, x=100,
            // w=-20 becomes x=80, w=20.
            if (w < 0)
            {
                x += w;
                w *= -1f;
            }
            var y = ParseFloat(parts[1]);
            var h = ParseFloat(parts[3]);
            if (h < 0)
            {
                y += h;
                h *= -1f;
            }
            // what this piece of code really wants is to remove errors caused by piece of software that generated the PDF.
            result.Rectangle = new System.Drawing.RectangleF(RoundToHundreds(x * mmPerPoint), RoundToHundreds(y * mmPerPoint), 
                RoundToHundreds(w * mmPerPoint), RoundToHundreds(h * mmPerPoint));

            if (lines[0] == "not used")
                result.NotUsed = true;
            else if (lines[0].ToLower().EndsWith("k"))
            {
                parts = lines[0].Split(' ');
                // Fractions become percentages rounded half up; for example, 0.93725 gives
                // 93.725+0.5, truncated to 94.
                result.Color["C"] = (int)(ParseFloat(parts[0]) * 100 + 0.5);
                result.Color["M"] = (int)(ParseFloat(parts[1]) * 100 + 0.5);
                result.Color["Y"] = (int)(ParseFloat(parts[2]) * 100 + 0.5);
                result.Color["K"] = (int)(ParseFloat(parts[3]) * 100 + 0.5);
            }
            else if (lines[0] == "Spot0")
            {
                result.IsSpotColorPlaceholder = true;
            }
            else
            {
                // Any other color line must have five tokens, or the patch is marked not used. The
                // first token, minus its first three characters, is the spot index, and a third
                // token other than 1 is stored as a percentage under Pct.
                parts = lines[0].Split(' ');
                if (parts.Length != 5)
                    result.NotUsed = true;
                else
                {
                    result.SpotColor = int.Parse(parts[0].Substring(3));
                    if (parts[2] != "1")
                        result.Color["Pct"] = (int)(ParseDouble(parts[2]) * 100 + 0.5);
                }
            }
            return result;
        }

        private static float RoundToHundreds(float f)
        {
            // Rounds to two decimals; for example, 1.236 gives 123.6+0.5=124.1, truncated to 124,
            // which is 1.24.
            return (int)(f * 100 + 0.5f) / 100f;
        }
    }
}
