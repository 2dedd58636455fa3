namespace AlraLio.UI.Scalable.Control.Editor
{
    /// <summary>
    /// A plain editor button; its text comes from the owner's resources.
    /// </summary>
    public class BtnEditorBlank : ScalableButton
    {
        public BtnEditorBlank()
        {
            ForeColor = System.Drawing.Color.White;
            Init();
        }
    }
}
