using DalvoTo.App.Accessibility;
using Xamarin.Forms;

namespace DalvoTo.App.Controls.Elements
{
    /// <summary>
    /// A carousel panel's heading.
    /// </summary>
    public class CarouselHeading : Label
    {
        /// <summary>
        /// Asks the platform, through the service the app registers, to move the screen reader's
        /// focus onto this heading.
        /// </summary>
        public void AccessibilityFocus()
        {
            DependencyService.Get<IAccessibilityFocus>()?.SetFocus(this);
        }

        public void ChangeTree(bool visible)
        {
            AutomationProperties.SetIsInAccessibleTree(this, visible);
        }
    }
}
