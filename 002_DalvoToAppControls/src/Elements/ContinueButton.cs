using Xamarin.Forms;

namespace DalvoTo.App.Controls.Elements
{
    /// <summary>
    /// The last panel's Continue button; it leaves the accessibility tree while its panel is hidden.
    /// </summary>
    public class ContinueButton : Button
    {
        public static readonly BindableProperty IsPanelVisibleProperty = BindableProperty.Create(
            nameof(IsPanelVisible), typeof(bool), typeof(ContinueButton), true,
            propertyChanged: (bindable, oldValue, newValue) =>
                AutomationProperties.SetIsInAccessibleTree(bindable, (bool) newValue));

        public ContinueButton()
        {
            Text = "Continue";
        }

        public bool IsPanelVisible
        {
            get => (bool) GetValue(IsPanelVisibleProperty);
            set => SetValue(IsPanelVisibleProperty, value);
        }
    }
}
