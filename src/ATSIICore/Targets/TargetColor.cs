namespace ATSIICore.Targets
{
    /// <summary>
    /// A named colour of a colour library group.
    /// </summary>
    public class TargetColor
    {
        public TargetColor(string name, TemplateColorGroup group, ColorData color)
        {
            Name = name;
            Group = group;
            Color = color;
        }

        public string Name { get; private set; }

        public TemplateColorGroup Group { get; private set; }

        public ColorData Color { get; private set; }
    }
}
