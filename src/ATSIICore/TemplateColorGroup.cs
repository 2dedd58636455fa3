using System;

namespace ATSIICore
{
    /// <summary>
    /// A named group of colours shown in a library list, here a colour bar of the library.
    /// Colour bars are never PantoneLIVE or G7 groups, so those properties keep their plain values.
    /// </summary>
    public class TemplateColorGroup
    {
        /// <summary>The PantoneLIVE state of a group.</summary>
        public enum PLStatus_t
        {
            PLStatusActive,
            PLStatusRemoved,
            PLStatusDeprecated
        }

        public string Name { get; set; }

        /// <summary>When a PantoneLIVE group expires; null for a group that is not from PantoneLIVE.</summary>
        public DateTime? PLExpiration
        {
            get { return null; }
        }

        public PLStatus_t PLStatus
        {
            get { return PLStatus_t.PLStatusActive; }
        }

        public bool G7Compatible
        {
            get { return false; }
        }

        public bool DynamicG7Compatible
        {
            get { return false; }
        }
    }
}
