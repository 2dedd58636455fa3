using ATSIICore;
using AlraLio.Utility.Application;

namespace ColorBarEditor.Test
{
    /// <summary>The calibration space the library model test hands to the model.</summary>
    public class DefaultSystemCalSpaceTypeMock : IDefaultSystemCalSpaceType
    {
        /// <summary>
        /// Always Standard, whatever the settings.
        /// </summary>
        public ECalSpaceType GetDefaultSystemCalSpaceType()
        {
            return ECalSpaceType.Standard;
        }
    }

    /// <summary>The application settings the library model test hands to its .cbl store.</summary>
    public class ApplicationOptionsMock : IApplicationTypeSettings
    {
    }
}
