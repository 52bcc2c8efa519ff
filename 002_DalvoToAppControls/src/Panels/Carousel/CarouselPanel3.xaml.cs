/*
 * A Xamarin.Forms carousel panel that exposes a bindable visibility flag, reapplies responsive
 * carousel breakpoints each time its size is allocated, and hands accessibility focus and
 * visibility changes to its heading label.
 */
using System.ComponentModel;
using DalvoTo.App.Controls.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Panels.Carousel
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarouselPanel3 : ContentView
    {
        /// <summary>
        /// Defaults to true with a one-way binding, so the panel counts as visible until something
        /// sets it otherwise.
        /// </summary>
        public static readonly BindableProperty IsPanelVisibleProperty =
            BindableProperty.Create("IsPanelVisible", typeof(bool), typeof(CarouselPanel3), true,
                BindingMode.OneWay);

        public CarouselPanel3()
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
            // Runs after the base layout pass on every size allocation.
            ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
        }

        public void SetAccessibilityFocus() => HeadingLabelPanel3.AccessibilityFocus();

        /// <summary>
        /// Updates the panel's own flag first, then passes the same value to the heading label's
        /// ChangeTree.
        /// </summary>
        public void ChangeTree(bool visible)
        {
            IsPanelVisible = visible;
            HeadingLabelPanel3.ChangeTree(visible);
        }
    }
}
