/*
 * Declares an empty helper class that has only a parameterless constructor.
 */
namespace ColorBarEditor
{
    public class BreakPatchRuleHelper
    {

        public BreakPatchRuleHelper()
        {
        }
    }
}
