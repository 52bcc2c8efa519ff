using Xamarin.Forms;

namespace DalvoTo.App.Controls.Elements
{
    /// <summary>
    /// A label of formatted text that leaves the accessibility tree while its panel is hidden.
    /// </summary>
    public class CarouselLabelWithFormatting : Label
    {
        public static readonly BindableProperty IsPanelVisibleProperty = BindableProperty.Create(
            nameof(IsPanelVisible), typeof(bool), typeof(CarouselLabelWithFormatting), true,
            propertyChanged: (bindable, oldValue, newValue) =>
                AutomationProperties.SetIsInAccessibleTree(bindable, (bool) newValue));

        public bool IsPanelVisible
        {
            get => (bool) GetValue(IsPanelVisibleProperty);
            set => SetValue(IsPanelVisibleProperty, value);
        }
    }
}
