using Xamarin.Forms;

namespace DalvoTo.App.Accessibility
{
    /// <summary>
    /// Moves the screen reader's focus. The app's platform project implements it and registers it
    /// with DependencyService.
    /// </summary>
    public interface IAccessibilityFocus
    {
        void SetFocus(VisualElement element);
    }
}
