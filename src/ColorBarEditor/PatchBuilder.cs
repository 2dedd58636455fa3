/*
 * Turns a ColorRectangle into a Patch by asking the PatchFactory for the matching patch kind.
 * Build checks the rectangle in order: a not-used area, then a spot color, and otherwise its CMYK
 * percentages, sorted into full (100) and partial inks. The number of each kind picks paper,
 * solid, tint, overprint, grey solid or grey tint. WellNameToNumber maps ink names to well
 * numbers, and any combination or name it cannot handle becomes a not-used patch.
 */
namespace ColorBarEditor
{
    using System;
    using System.Collections.Generic;
    using ColorBar;

    /// <summary>
    /// The Patch Builder class.
    /// </summary>
    public class PatchBuilder
    {
        /// <summary>
        /// Creates every patch; it stays null when the protected constructor is used, so the base
        /// Build needs the public constructor.
        /// </summary>
        private readonly PatchFactory m_factory;

        /// <summary>Initializes a new instance of the <see cref="PatchBuilder"/> class.</summary>
        /// <param name="factory">Factory to use to create patches.</param>
        public PatchBuilder(PatchFactory factory)
        {
            m_factory = factory;
        }

        /// <summary>The patch builder.</summary>
        protected PatchBuilder()
        {
        }

        /// <summary>Build a patch.</summary>
        /// <param name="rectangle">The source rectangle information.</param>
        /// <param name="patchNumber">The patch number for the patch.</param>
        /// <returns>The built patch.</returns>
        public virtual Patch Build(ColorRectangle rectangle, int patchNumber)
        {
            Patch currentPatch = null;

            // The NotUsed flag wins over any color data the rectangle holds.
            if (rectangle.NotUsed)
            {
                // NotUsed Area
                currentPatch = m_factory.CreateNotUsed(rectangle.Rectangle.Width, rectangle.Rectangle.Height, patchNumber);
            }
            else if (rectangle.IsSpotColor)
            {
                // Create a Spot Color
                if (rectangle.Color.ContainsKey("Pct"))
                {
                    // The spot index is shifted by 5 before use as the well, so spot 1 becomes
                    // well 6, beyond the CMYK wells 1 to 4 that WellNameToNumber returns; a "Pct"
                    // entry makes a tint at that percentage, otherwise a solid.
                    currentPatch = m_factory.CreateTint(rectangle.SpotColor + 5, rectangle.Color["Pct"], rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                }
                else
                {
                    currentPatch = m_factory.CreateSolid(rectangle.SpotColor + 5, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                }
            }
            else
            {
                // Look for standard CMYK Color
                var colorsFull = new List<KeyValuePair<string, int>>();
                // Both lists keep the dictionary's enumeration order, which sets which ink becomes
                // well1, well2 and well3 below.
                var colorsPartial = new List<KeyValuePair<string, int>>();
                foreach (var pair in rectangle.Color)
                {
                    // Values of 0 or below are dropped, and any value other than exactly 100
                    // counts as partial, so 120 is treated as a tint.
                    if (pair.Value == 100)
                    {
                        colorsFull.Add(pair);
                    }
                    else if (pair.Value > 0)
                    {
                        colorsPartial.Add(pair);
                    }
                }

                // Any ApplicationException raised in this block, including an unknown ink name
                // from WellNameToNumber, turns the patch into a not-used one.
                try
                {
                    // With no ink above 0, for example C=0, M=0, the patch is bare paper.
                    if (colorsFull.Count == 0 && colorsPartial.Count == 0)
                    {
                        // Substrate
                        currentPatch = m_factory.CreatePaper(rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else if (colorsFull.Count == 1 && colorsPartial.Count == 0)
                    {
                        // Solid
                        var well = WellNameToNumber(colorsFull[0]);
                        currentPatch = m_factory.CreateSolid(well, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else if (colorsPartial.Count == 1 && colorsFull.Count == 0)
                    {
                        // Tint
                        var well = WellNameToNumber(colorsPartial[0]);
                        currentPatch = m_factory.CreateTint(well, colorsPartial[0].Value, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else if (colorsFull.Count == 2 && colorsPartial.Count == 0)
                    {
                        // Overprint
                        var well1 = WellNameToNumber(colorsFull[0]);
                        var well2 = WellNameToNumber(colorsFull[1]);
                        // For example C=100, M=100 gives an overprint of wells 2 and 3.
                        currentPatch = m_factory.CreateOverPrint(well1, well2, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else if (colorsFull.Count == 3 && colorsPartial.Count == 0)
                    {
                        // Gray Solid
                        var well1 = WellNameToNumber(colorsFull[0]);
                        var well2 = WellNameToNumber(colorsFull[1]);
                        var well3 = WellNameToNumber(colorsFull[2]);
                        currentPatch = m_factory.CreateGreySolid(well1, well2, well3, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else if (colorsFull.Count + colorsPartial.Count == 3)
                    {
                        // Gray Tint
                        var complete = new List<KeyValuePair<string, int>>(colorsFull);
                        // Full inks come first, then partial, so C=100, M=40, Y=40 gives wells 2,
                        // 3, 4 with percentages 100, 40, 40.
                        complete.AddRange(colorsPartial);
                        var well1 = WellNameToNumber(complete[0]);
                        var well2 = WellNameToNumber(complete[1]);
                        var well3 = WellNameToNumber(complete[2]);
                        // Each well is paired with its own percentage by matching index in the
                        // combined list.
                        currentPatch = m_factory.CreateGreyTint(well1, well2, well3, complete[0].Value, complete[1].Value, complete[2].Value, rectangle.Rectangle.Width, rectangle.Rectangle.Height, true, patchNumber);
                    }
                    else
                    {
                        // Not Used - Not sure what this is so mark it as not used
                        currentPatch = m_factory.CreateNotUsed(rectangle.Rectangle.Width, rectangle.Rectangle.Height, patchNumber);
                    }
                }
                catch (ApplicationException)
                {
                    // Other mixes fall back to not-used in the else branch above, for example one
                    // full and one partial ink such as C=100, M=50, or four inks.
                    currentPatch = m_factory.CreateNotUsed(rectangle.Rectangle.Width, rectangle.Rectangle.Height, patchNumber);
                }
            }

            return currentPatch;
        }

        private static int WellNameToNumber(KeyValuePair<string, int> color)
        {
            // The key is upper-cased first, so "c" and "C" both map to well 2.
            switch (color.Key.ToUpper())
            {
                case "C":
                    return 2;
                case "M":
                    return 3;
                case "Y":
                    return 4;
                case "K":
                    return 1;
                default:
                    // Build catches this and marks the patch not used, so a stray key such as
                    // "Pct" on a non-spot rectangle with a value above 0 produces a not-used
                    // patch.
                    throw new ApplicationException("Unknown Well Name: " + color.Key);
            }
        }
    }
}
