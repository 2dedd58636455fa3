namespace ColorBarEditor
{
    /// <summary>
    /// Define an interface for a Colorbar paramater model
    /// </summary>
    public interface IColorBarParametersModel
    {
        /// <summary>
        /// Returned as decimal, the same type as StdPatchWidth on the create view.
        /// </summary>
        decimal GetStandardWidth();
       
        /// <summary>
        /// 3410, 3737: Get colorbar height
        /// </summary>
        /// <returns></returns>
        decimal GetHeight();
    }
}
