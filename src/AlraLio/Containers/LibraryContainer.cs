using System;

namespace AlraLio.Containers
{
    /// <summary>
    /// A library entry as a list shows it: its name and its PantoneLIVE and G7 status.
    /// </summary>
    public class LibraryContainer : ITargetColorContainer
    {
        public string Name { get; set; }

        public bool IsRealPantoneLive { get; set; }

        public bool IsPantoneLiveExpired { get; set; }

        public bool IsPantoneLiveDeleted { get; set; }

        public bool IsPantoneLiveDeprecated { get; set; }

        public bool IsG7Compatible { get; set; }

        public bool IsDynamicG7Compatible { get; set; }

        public DateTime? PLExpiration { get; set; }
    }
}
