using AlraLio.Utility.Application;

namespace ATSIICore
{
    /// <summary>
    /// The calibration space of the colour bar editor: the graphic arts standard, whatever the options and application.
    /// </summary>
    public class DefaultSystemCalSpaceType : IDefaultSystemCalSpaceType
    {
        public DefaultSystemCalSpaceType(IMeasurementOptions measurementOptions, InstrumentOptions instrumentOptions, EApplicationType applicationType)
        {
        }

        public ECalSpaceType GetDefaultSystemCalSpaceType()
        {
            return ECalSpaceType.Standard;
        }
    }
}
