/*
 * Defines an empty solid color bar for a given name. It sets the solid bar type, a standard width
 * and height of 5, and a new solid bar segment. A null name throws ArgumentNullException.
 */
using System;
using ColorBar;

namespace ColorBarEditor
{
    public class ColorBarDefinitionSolidNoPatches : ColorBarDefinition
    {
        public ColorBarDefinitionSolidNoPatches(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            m_strName = name;
            this.m_tPatchLayoutHeader.ColorbarType = EColorbarType.SOLIDCOLORBAR;
            this.m_dStandardWidth = 5;
            this.m_dHeight= 5;
            this.m_Colorbar = new ColorBarSegmentSolidBar();            
        }
    }
}
