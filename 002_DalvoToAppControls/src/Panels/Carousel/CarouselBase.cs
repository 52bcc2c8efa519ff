/*
 * Supplies a carousel view's size-dependent layout values: a heading margin chosen by orientation
 * and screen size, an icon width chosen by screen size, and a bindable visibility flag. The
 * computed properties raise no change notice when read; each size allocation updates the visual
 * state breakpoints and then tells bindings to re-read both.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DalvoTo.App.Controls.Panels.Carousel
{
    public class CarouselBase : ContentView
    {
        private readonly int _mediumPortraitTopMargin = 70;
        private readonly int _mediumLandscapeTopMargin = 35;
        private readonly int _smallPortraitTopMargin = 30;
        private readonly int _smallLandscapeTopMargin = 25;
        /// <summary>
        /// No small-portrait bottom margin exists, so that case gets a bottom margin of zero.
        /// </summary>
        private readonly int _mediumPortraitBottomMargin = 20;
        private readonly int _mediumLandscapeBottomMargin = 10;
        private readonly int _smallLandscapeBottomMargin = 10;
        
        private readonly double _smallScreenIconWidth = 32;
        private readonly double _mediumScreenIconWidth = 44;

        public Thickness CarouselHeadingMargin
        {
            get
            {
                var orientation = Device.Info.CurrentOrientation;
                // Any orientation not in these three portrait values, including unknown ones,
                // falls to the landscape branch.
                var isPortrait = orientation == DeviceOrientation.Portrait ||
                                 orientation == DeviceOrientation.PortraitDown || 
                                 orientation == DeviceOrientation.PortraitUp;

                return isPortrait
                    ? ResponsiveStates.IsSmallScreen()
                        ? new Thickness(0d, _smallPortraitTopMargin, 0d, 0d)
                        : new Thickness(0d, _mediumPortraitTopMargin, 0d, _mediumPortraitBottomMargin)
                    : ResponsiveStates.IsSmallScreen()
                        ? new Thickness(0d, _smallLandscapeTopMargin, 0d, _smallLandscapeBottomMargin)
                        : new Thickness(0d, _mediumLandscapeTopMargin, 0d, _mediumLandscapeBottomMargin);
            }
        }

        public bool IsPanelVisible
        {
            get => (bool) GetValue(IsPanelVisibleProperty);
            set => SetValue(IsPanelVisibleProperty, value);
        }

        /// <summary>
        /// Binds two-way by default and starts true, so the panel shows until a binding or setter
        /// says otherwise.
        /// </summary>
        public static readonly BindableProperty IsPanelVisibleProperty =
            BindableProperty.Create(
                nameof(IsPanelVisible),
                typeof(bool),
                typeof(CarouselBase),
                propertyChanged: null,
                defaultBindingMode: BindingMode.TwoWay,
                defaultValue: true);

        public double IconSize => ResponsiveStates.IsSmallScreen() ? _smallScreenIconWidth : _mediumScreenIconWidth;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
            // Raised after base layout and breakpoint update, so bindings read values for the new
            // size.
            OnPropertyChanged(nameof(CarouselHeadingMargin));
            OnPropertyChanged(nameof(IconSize));
        }
    }
}
