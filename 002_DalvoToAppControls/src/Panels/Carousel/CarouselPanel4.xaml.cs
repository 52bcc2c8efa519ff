/*
 * Hosts one carousel panel whose login command and visibility flag are bindable. Each size change
 * reapplies breakpoint visual states to it. ChangeTree and SetAccessibilityFocus delegate to the
 * heading label.
 */
using System.ComponentModel;
using System.Windows.Input;
using DalvoTo.App.Controls.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Panels.Carousel
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarouselPanel4 : ContentView
    {
        /// <summary>
        /// Two-way with a null default, so no command exists until a binding or the setter supplies
        /// one.
        /// </summary>
        public static readonly BindableProperty LoginCommandProperty =
            BindableProperty.Create(
                nameof(LoginCommand), typeof(ICommand), typeof(CarouselPanel4), null, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to true, so the panel counts as visible before any ChangeTree call.
        /// </summary>
        public static readonly BindableProperty IsPanelVisibleProperty =
            BindableProperty.Create(
                nameof(IsPanelVisible), typeof(bool), typeof(CarouselPanel4), true, BindingMode.TwoWay);

        public CarouselPanel4()
        {
            InitializeComponent();
        }

        public ICommand LoginCommand
        {
            get => (ICommand)GetValue(LoginCommandProperty);
            set => SetValue(LoginCommandProperty, value);
        }

        public bool IsPanelVisible
        {
            get => (bool)GetValue(IsPanelVisibleProperty);
            set => SetValue(IsPanelVisibleProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs after the base layout on every size change, so breakpoint states follow the
            // newly allocated size.
            Carousel.ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
        }

        public void SetAccessibilityFocus() => HeadingLabelPanel4.AccessibilityFocus();

        /// <summary>
        /// Sets this panel's flag first, then passes the same value to the heading label.
        /// </summary>
        public void ChangeTree(bool visible)
        {
            IsPanelVisible = visible;
            HeadingLabelPanel4.ChangeTree(visible);
        }
    }
}
