namespace AlraLio.Containers
{
    /// <summary>
    /// An item that a library list shows.
    /// </summary>
    public interface ITargetColorContainer
    {
    }
}
