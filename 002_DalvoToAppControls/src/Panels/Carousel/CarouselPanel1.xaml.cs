/*
 * A carousel panel view that publishes its visibility outward through a bindable property,
 * reapplies responsive visual-state breakpoints on every size allocation, and passes accessibility
 * focus and visibility changes on to its heading label.
 */
using System.ComponentModel;
using DalvoTo.App.Accessibility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Panels.Carousel
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    // ReSharper disable once RedundantExtendsListEntry
    public partial class CarouselPanel1 : ContentView
    {
        /// <summary>
        /// OneWayToSource means values set on the panel flow to the bound source, not from it; the
        /// default is true.
        /// </summary>
        public static readonly BindableProperty IsPanelVisibleProperty = BindableProperty.Create(
            "IsPanelVisible",
            typeof(bool),
            typeof(CarouselPanel1),
            true,
            BindingMode.OneWayToSource);

        public CarouselPanel1()
        {
            InitializeComponent();
        }

        public bool IsPanelVisible
        {
            get => (bool) GetValue(IsPanelVisibleProperty);
            set => SetValue(IsPanelVisibleProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Runs after the base layout on each size allocation, so breakpoints follow the
            // current size.
            ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
        }

        public void SetAccessibilityFocus()
        {
            HeadingLabelPanel1.AccessibilityFocus();
        }

        public void ChangeTree(bool visible)
        {
            IsPanelVisible = visible;
            // The panel's property is set first, then the heading label gets the same visibility.
            HeadingLabelPanel1.ChangeTree(visible);
        }
    }
}
