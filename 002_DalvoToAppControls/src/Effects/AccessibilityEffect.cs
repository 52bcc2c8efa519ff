using System.Linq;
using Xamarin.Forms;

namespace DalvoTo.App.Controls.Effects
{
    /// <summary>
    /// Setting ControlType on a view adds this effect to it, so that the app's platform effect can
    /// tell screen readers the view's role.
    /// </summary>
    public class AccessibilityEffect : RoutingEffect
    {
        public static readonly BindableProperty ControlTypeProperty = BindableProperty.CreateAttached(
            "ControlType", typeof(ControlType), typeof(AccessibilityEffect), ControlType.None,
            propertyChanged: OnControlTypeChanged);

        public AccessibilityEffect() : base("DalvoTo.AccessibilityEffect")
        {
        }

        public static ControlType GetControlType(BindableObject view) => (ControlType) view.GetValue(ControlTypeProperty);

        public static void SetControlType(BindableObject view, ControlType value) => view.SetValue(ControlTypeProperty, value);

        private static void OnControlTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is View view && !view.Effects.OfType<AccessibilityEffect>().Any())
                view.Effects.Add(new AccessibilityEffect());
        }
    }

    public enum ControlType
    {
        None,
        Button
    }
}
