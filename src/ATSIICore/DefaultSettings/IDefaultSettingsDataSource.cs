using System.Collections.Generic;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The default settings of new colour bars and their targets.
    /// </summary>
    public interface IDefaultSettingsDataSource
    {
        /// <summary>The ink tints of the three inks of the gray balance patch of the type.</summary>
        GrayBalanceTintValues LoadDefaultGrayBalancePercents(EGrayBalanceType grayBalanceType);

        /// <summary>The tint percentages offered for tint patches.</summary>
        int[] LoadDefaultTintPercents();

        /// <summary>The default tolerances of the attribute for patches of the type.</summary>
        List<TarTolData> LoadDefaultTargetTolerance(EAttributeType attributeType, EPatchType patchType);
    }
}
