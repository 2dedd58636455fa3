/*
 * Virtual creation of colour bar definitions, so a subclass can return its own definition objects.
 */
namespace ColorBar
{
    public class ColorBarDefinitionFactory
    {
        public virtual ColorBarDefinition CreateColorBarDefinition(string name, EColorbarType type, string comments, double height, double standardWidth, ColorBarSegment segment)
        {
            return new ColorBarDefinition(name, type, comments, height, standardWidth, segment);
        }
    }
}
