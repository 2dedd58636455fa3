/*
 * Virtual creation point for empty, plain patch lists.
 */
namespace ColorBar
{
    public class ColorBarSegmentFactory
    {
        public virtual ColorBarSegment Create()
        {
            return new ColorBarSegment();
        }
    }
}
