using System.Collections;
using AlraLio.Utility.Application;

namespace ColorBar
{
    /// <summary>
    /// A colour bar: its name, comments, standard patch width and height in mm, type and patches.
    /// </summary>
    public class ColorBarDefinition
    {
        /// <summary>The header fields of a bar's patch layout.</summary>
        public struct PatchLayoutHeader
        {
            public EColorbarType ColorbarType;
        }

        protected string m_strName = "";
        protected string m_strComments = "";
        protected PatchLayoutHeader m_tPatchLayoutHeader;
        protected double m_dStandardWidth;
        protected double m_dHeight;
        protected ColorBarSegment m_Colorbar = new ColorBarSegment();

        public ColorBarDefinition()
        {
        }

        public ColorBarDefinition(string name, EColorbarType type, string comments, double height, double standardWidth, ColorBarSegment segment)
        {
            m_strName = name;
            m_tPatchLayoutHeader.ColorbarType = type;
            m_strComments = comments;
            m_dHeight = height;
            m_dStandardWidth = standardWidth;
            m_Colorbar = segment;
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public string Comments
        {
            get { return m_strComments; }
            set { m_strComments = value; }
        }

        public double StandardWidth
        {
            get { return m_dStandardWidth; }
            set { m_dStandardWidth = value; }
        }

        public double Height
        {
            get { return m_dHeight; }
            set { m_dHeight = value; }
        }

        public EColorbarType ColorbarType
        {
            get { return m_tPatchLayoutHeader.ColorbarType; }
        }

        public ColorBarSegment ColorBarSegment
        {
            get { return m_Colorbar; }
        }

        /// <summary>The number of patches, breaks and the MAGIC placeholder included.</summary>
        public int PatchCount
        {
            get { return m_Colorbar.Count; }
        }

        /// <summary>The patch at index, or null when there is none.</summary>
        public Patch GetPatch(int index)
        {
            if (index < 0 || index >= m_Colorbar.Count)
            {
                return null;
            }
            return (Patch)m_Colorbar.Patches[index];
        }

        public void InsertPatch(int index, Patch patch)
        {
            m_Colorbar.Insert(index, patch);
        }

        public void AddPatch(Patch patch)
        {
            m_Colorbar.Add(patch);
        }

        public void RemovePatch(Patch patch)
        {
            m_Colorbar.Patches.Remove(patch);
            m_Colorbar.Renumber();
        }

        public bool IsFirstPatchBreak()
        {
            Patch patch = GetPatch(0);
            return patch != null && patch.Type == EPatchType.BREAK;
        }

        /// <summary>Whether the last patch other than the MAGIC placeholder is a break.</summary>
        public bool IsLastPatchBreak()
        {
            for (int i = m_Colorbar.Count - 1; i >= 0; i--)
            {
                Patch patch = GetPatch(i);
                if (patch.Type != EPatchType.MAGIC)
                {
                    return patch.Type == EPatchType.BREAK;
                }
            }
            return false;
        }

        /// <summary>Reverses the patches in place (the "flop") and renumbers them.</summary>
        public void ReversePatches()
        {
            m_Colorbar.Patches.Reverse();
            m_Colorbar.Renumber();
        }

        /// <summary>The narrowest patch the editors allow, in mm.</summary>
        public static double GetMinimumPatchWidth(EApplicationType applicationType)
        {
            return 3.0;
        }
    }
}
