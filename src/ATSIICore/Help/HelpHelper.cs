using System;
using System.Windows.Forms;
using AlraLio.Help.UI;

namespace ATSIICore.Help
{
    public static class HelpHelper
    {
        /// <summary>The help of a screen: the page shown over its owner.</summary>
        /// <param name="type">The screen's type.</param>
        /// <param name="page">The page's path below the Help folder.</param>
        public static HelpEvent CreateHelpEvent(Type type, IWin32Window owner, string page)
        {
            return new HelpEvent(owner, page);
        }
    }
}
