namespace AlraLio.Utility.Application
{
    /// <summary>
    /// The application's settings as handed to a colour bar store.
    /// </summary>
    public interface IApplicationTypeSettings
    {
    }
}
