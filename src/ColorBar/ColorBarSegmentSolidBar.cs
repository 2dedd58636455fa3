namespace ColorBar
{
    /// <summary>
    /// The patch list of a solid colour bar: it holds one patch, and inserting replaces it.
    /// </summary>
    public class ColorBarSegmentSolidBar : ColorBarSegment
    {
        public override void Add(Patch patch)
        {
            Insert(0, patch);
        }

        public override void Insert(int index, Patch patch)
        {
            Patches.Clear();
            base.Insert(0, patch);
        }
    }
}
