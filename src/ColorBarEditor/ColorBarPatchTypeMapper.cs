/*
 * Translates colour bar patches into the editor's patch type buttons and gives the tint set behind
 * each of the three gray balance buttons. The three tint sets are fixed at construction.
 * ConvertToEColorPatchType reads them through GetGrayBalanceTintValuesFor to tell which gray
 * balance button a gray tint patch belongs to. A patch or button with no counterpart raises an
 * ApplicationException with a localized message.
 */
using System;
using ATSIICore.DefaultSettings;
using ColorBar;

namespace ColorBarEditor
{
    /// <summary>
    /// Maps between the editor's patch type buttons and the patch types of the colour bar model,
    /// and holds the tints of the three gray balance buttons.
    /// </summary>
    public class ColorBarPatchTypeMapper
    {
        private readonly GrayBalanceTintValues m_grayBalanceTintValues1;
        private readonly GrayBalanceTintValues m_grayBalanceTintValues2;
        private readonly GrayBalanceTintValues m_grayBalanceTintValues3;

        public ColorBarPatchTypeMapper(GrayBalanceTintValues grayBalanceTintValues1, GrayBalanceTintValues grayBalanceTintValues2, GrayBalanceTintValues grayBalanceTintValues3)
        {
            m_grayBalanceTintValues1 = grayBalanceTintValues1;
            m_grayBalanceTintValues2 = grayBalanceTintValues2;
            m_grayBalanceTintValues3 = grayBalanceTintValues3;
        }

        public GrayBalanceTintValues GrayBalanceTintValues1
        {
            get { return m_grayBalanceTintValues1; }
        }

        public GrayBalanceTintValues GrayBalanceTintValues2
        {
            get { return m_grayBalanceTintValues2; }
        }

        public GrayBalanceTintValues GrayBalanceTintValues3
        {
            get { return m_grayBalanceTintValues3; }
        }

        /// <summary>
        /// Only the three gray balance buttons have tint sets; any other button throws, with its
        /// name formatted into the message.
        /// </summary>
        public GrayBalanceTintValues GetGrayBalanceTintValuesFor(EColorBarPatchType patchType)
        {
            switch (patchType)
            {
                case EColorBarPatchType.GRAY_BALANCE_1:
                    return m_grayBalanceTintValues1;
                case EColorBarPatchType.GRAY_BALANCE_2:
                    return m_grayBalanceTintValues2;
                case EColorBarPatchType.GRAY_BALANCE_3:
                    return m_grayBalanceTintValues3;
                default:
                    throw new ApplicationException(string.Format(
                        ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Invalid Color Bar Patch Type [{0}]"), patchType));
            }
        }

        /// <summary>The type button that stands for the patch.</summary>
        public EColorBarPatchType ConvertToEColorPatchType(Patch patch)
        {
            switch (patch.Type)
            {
                // Solid and MAGIC patches both show as the solid button, so the button alone
                // cannot tell them apart.
                case EPatchType.SOLID:
                case EPatchType.MAGIC:
                    return EColorBarPatchType.SOLID;
                case EPatchType.TINT:
                    return EColorBarPatchType.TINT;
                case EPatchType.OVERPRINT:
                    return EColorBarPatchType.OVERPRINT;
                // A model GRAY_BALANCE_1 patch shows as the three colour overprint button, not as
                // a gray balance button.
                case EPatchType.GRAY_BALANCE_1:
                    return EColorBarPatchType.THREE_COLOR_OVERPRINT;
                case EPatchType.GRAY_TINT:
                    // A gray tint patch is matched by its first three tints against sets 1, 2 and
                    // 3 in that order, and the first equal set wins. For example, tints [50, 40,
                    // 40] that equal set 2 but not set 1 give GRAY_BALANCE_2.
                    int[] tints = patch.GetTintsForPatch();
                    foreach (EColorBarPatchType grayBalance in new[] { EColorBarPatchType.GRAY_BALANCE_1, EColorBarPatchType.GRAY_BALANCE_2, EColorBarPatchType.GRAY_BALANCE_3 })
                    {
                        GrayBalanceTintValues values = GetGrayBalanceTintValuesFor(grayBalance);
                        if (tints[0] == values.ITintPercentage1 && tints[1] == values.ITintPercentage2 && tints[2] == values.ITintPercentage3)
                        {
                            return grayBalance;
                        }
                    }
                    // With no matching set, control leaves the switch and reaches the exception
                    // below, as it does for any type without a case.
                    break;
                case EPatchType.PAPER:
                    return EColorBarPatchType.PAPER;
                case EPatchType.NOTUSED:
                    return EColorBarPatchType.NOT_USED;
                case EPatchType.BREAK:
                    return EColorBarPatchType.BREAK;
            }
            throw new ApplicationException(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Invalid patch type"));
        }
    }
}
