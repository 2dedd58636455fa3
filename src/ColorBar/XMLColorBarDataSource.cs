/*
 * Stores colour bar definitions in one XML library file and reads them back. The file is loaded
 * into a cached tree on first use, and every operation works on that tree. Reads find bar elements
 * among the root's children by their Name attribute and turn them into definitions through
 * ReadBar. Writes build or change elements, then save the whole tree back to the same path.
 * Numbers are written and parsed in the invariant culture, so a file reads the same on any locale.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using AlraLio.Utility.Application;

namespace ColorBar
{
    /// <summary>
    /// Colour bars kept in one .cbl file: an XML file holding one or more bars.
    /// <code>
    /// &lt;ColorBarLibrary&gt;
    ///   &lt;ColorBar Name="" Comments="" Type="0" StandardWidth="5" Height="5"&gt;
    ///     &lt;Patch Type="0" Width="5" Height="5" Number="0" Measure="true" Wells="1" Tints="100" /&gt;
    ///   &lt;/ColorBar&gt;
    /// &lt;/ColorBarLibrary&gt;
    /// </code>
    /// Types are the numbers of <see cref="EColorbarType"/> and <see cref="EPatchType"/>; sizes are in mm.
    /// </summary>
    public class XMLColorBarDataSource : ColorBarDataSource
    {
        public enum EFileExistsMode
        {
            /// <summary>Read the file again before storing, so that changes made since are kept.</summary>
            ECheckIfFileChanged
        }

        private const string ROOT = "ColorBarLibrary";
        private const string BAR = "ColorBar";
        private const string PATCH = "Patch";

        private readonly string m_strFileName;
        private readonly IApplicationTypeSettings m_applicationTypeSettings;
        /// <summary>
        /// Cached tree of the file; it is null until Document first reads it, and setting it back
        /// to null forces a reload.
        /// </summary>
        private XmlDocument m_document;

        public XMLColorBarDataSource(string fileName, IApplicationTypeSettings applicationTypeSettings)
        {
            m_strFileName = fileName;
            m_applicationTypeSettings = applicationTypeSettings;
        }

        public XMLColorBarDataSource()
        {
        }

        public override ArrayList ListColorBarNames()
        {
            ArrayList names = new ArrayList();
            foreach (XmlElement bar in Bars())
            {
                names.Add(bar.GetAttribute("Name"));
            }
            return names;
        }

        public override ColorBarDefinition LoadColorBarDefinition(string name)
        {
            return ReadBar(FindBar(name));
        }

        /// <summary>
        /// Tier and side play no part; the bar is found by name alone, as in the one-argument
        /// overload.
        /// </summary>
        public override ColorBarDefinition LoadColorBarDefinition(string name, EColorBarTier tier, bool isFront)
        {
            return LoadColorBarDefinition(name);
        }

        public override int StoreColorBarDefinition(ColorBarDefinition definition)
        {
            // The element is built with the cached document so it can go into that same tree. A
            // bar whose name already exists is replaced in place and keeps its position; otherwise
            // the new bar goes at the end. Name matching is exact and case-sensitive, and only the
            // first match is replaced.
            XmlElement bar = WriteBar(definition);
            XmlElement old = Bars().FirstOrDefault(b => b.GetAttribute("Name") == definition.Name);
            if (old != null)
            {
                Document.DocumentElement.ReplaceChild(bar, old);
            }
            else
            {
                Document.DocumentElement.AppendChild(bar);
            }
            Save();
            // Returns 0 when the store succeeds; load and save failures come out as exceptions.
            return 0;
        }

        public virtual int StoreColorBarDefinition(ColorBarDefinition definition, EFileExistsMode mode)
        {
            // Dropping the cache makes the next access read the file again, so bars written to it
            // since the last load are kept when the whole tree is saved.
            m_document = null;
            return StoreColorBarDefinition(definition);
        }

        public override int RenameColorBarDefinition(string currentName, string newName)
        {
            // FindBar throws if the current name is absent, so nothing is saved in that case.
            FindBar(currentName).SetAttribute("Name", newName);
            Save();
            return 0;
        }

        public override bool CanRemoveColorBarDefinition(string name)
        {
            // True exactly when a bar with this name exists, which is the case in which
            // RemoveColorBarDefinition does not throw.
            return Bars().Any(b => b.GetAttribute("Name") == name);
        }

        public override void RemoveColorBarDefinition(string name)
        {
            XmlElement bar = FindBar(name);
            bar.ParentNode.RemoveChild(bar);
            Save();
        }

        /// <summary>The file's document, read on first use; a file that does not exist yet reads as an empty library.</summary>
        private XmlDocument Document
        {
            get
            {
                if (m_document == null)
                {
                    XmlDocument document = new XmlDocument();
                    if (File.Exists(m_strFileName))
                    {
                        document.Load(m_strFileName);
                        // A file that parses as XML but has another root element is rejected, not
                        // treated as an empty library.
                        if (document.DocumentElement == null || document.DocumentElement.Name != ROOT)
                        {
                            throw new ApplicationException("[" + m_strFileName + "] is not a color bar library file");
                        }
                    }
                    else
                    {
                        // Only the in-memory tree is created here; the file itself appears when
                        // Save first runs.
                        document.AppendChild(document.CreateElement(ROOT));
                    }
                    m_document = document;
                }
                return m_document;
            }
        }

        private void Save()
        {
            Document.Save(m_strFileName);
        }

        private XmlElement[] Bars()
        {
            // Only direct children of the root named ColorBar count, in document order; the array
            // is a snapshot, so the tree can change while it is being iterated.
            return Document.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.Name == BAR).ToArray();
        }

        private XmlElement FindBar(string name)
        {
            // With duplicate names, the first bar in document order is returned.
            XmlElement bar = Bars().FirstOrDefault(b => b.GetAttribute("Name") == name);
            if (bar == null)
            {
                throw new ApplicationException("Color bar [" + name + "] not found in [" + m_strFileName + "]");
            }
            return bar;
        }

        private XmlElement WriteBar(ColorBarDefinition definition)
        {
            XmlElement bar = Document.CreateElement(BAR);
            bar.SetAttribute("Name", definition.Name);
            bar.SetAttribute("Comments", definition.Comments ?? "");
            bar.SetAttribute("Type", ((int)definition.ColorbarType).ToString(CultureInfo.InvariantCulture));
            bar.SetAttribute("StandardWidth", Number(definition.StandardWidth));
            bar.SetAttribute("Height", Number(definition.Height));
            foreach (Patch patch in definition.ColorBarSegment.Patches)
            {
                XmlElement element = Document.CreateElement(PATCH);
                element.SetAttribute("Type", ((int)patch.Type).ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Width", Number(patch.WidthMM));
                element.SetAttribute("Height", Number(patch.HeightMM));
                element.SetAttribute("Number", patch.PatchNumber.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Measure", patch.Measure ? "true" : "false");
                // Inkwells and tints are stored as space-separated integers; for example, wells
                // [1, 3] become "1 3". Null wells are written as an empty string, which ParseList
                // reads back as an empty array.
                element.SetAttribute("Wells", string.Join(" ", patch.GetInkwellsForPatch() ?? new int[0]));
                element.SetAttribute("Tints", string.Join(" ", patch.GetTintsForPatch()));
                bar.AppendChild(element);
            }
            return bar;
        }

        private static ColorBarDefinition ReadBar(XmlElement bar)
        {
            EColorbarType type = (EColorbarType)int.Parse(bar.GetAttribute("Type"), CultureInfo.InvariantCulture);
            // Solid bars get the solid segment type; every other bar type uses the plain segment.
            ColorBarSegment segment = type == EColorbarType.Solid ? new ColorBarSegmentSolidBar() : new ColorBarSegment();
            foreach (XmlElement element in bar.ChildNodes.OfType<XmlElement>().Where(e => e.Name == PATCH))
            {
                // Measure is true only for the exact text "true", which is what WriteBar writes.
                // Type and Number are parsed as invariant integers, and the enum casts take the
                // number as it is.
                segment.Patches.Add(new Patch(
                    (EPatchType)int.Parse(element.GetAttribute("Type"), CultureInfo.InvariantCulture),
                    ParseNumber(element.GetAttribute("Width")),
                    ParseNumber(element.GetAttribute("Height")),
                    element.GetAttribute("Measure") == "true",
                    int.Parse(element.GetAttribute("Number"), CultureInfo.InvariantCulture),
                    ParseList(element.GetAttribute("Wells")),
                    ParseList(element.GetAttribute("Tints"))));
            }
            // The constructor takes height before standard width, the reverse of their order in
            // the file.
            return new ColorBarDefinition(bar.GetAttribute("Name"), type, bar.GetAttribute("Comments"),
                ParseNumber(bar.GetAttribute("Height")), ParseNumber(bar.GetAttribute("StandardWidth")), segment);
        }

        private static string Number(double value)
        {
            // "R" gives a round-trip string, so parsing it returns the same double. The invariant
            // culture always writes a dot, so 5.5 becomes "5.5" even on a locale that uses commas.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double ParseNumber(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static int[] ParseList(string text)
        {
            // Empty entries are dropped, so repeated spaces do no harm: " 100  50" gives [100,
            // 50], and "" gives an empty array.
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
