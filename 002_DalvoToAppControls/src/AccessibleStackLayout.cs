using Xamarin.Forms;

namespace DalvoTo.App.Controls
{
    /// <summary>
    /// A StackLayout that shows keyboard focus through the "KeyboardFocusStates" group its users
    /// give it. Forms calls ChangeVisualState whenever IsFocused changes.
    /// </summary>
    public class AccessibleStackLayout : StackLayout
    {
        protected override void ChangeVisualState()
        {
            base.ChangeVisualState();
            VisualStateManager.GoToState(this, IsFocused ? "KeyboardFocused" : "KeyboardUnfocused");
        }
    }
}
