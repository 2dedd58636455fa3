using ColorBar;

namespace ColorBarEditor
{
    /// <summary>
    /// A new, empty normal colour bar.
    /// </summary>
    public class ColorBarDefinitionNoPatches : ColorBarDefinition
    {
        /// <summary>
        /// The base constructor takes height before standard width, the reverse of this
        /// constructor's parameter order.
        /// </summary>
        public ColorBarDefinitionNoPatches(string name, double standardWidth, double height)
            : base(name, EColorbarType.Normal, "", height, standardWidth, new ColorBarSegment())
        {
        }
    }
}
