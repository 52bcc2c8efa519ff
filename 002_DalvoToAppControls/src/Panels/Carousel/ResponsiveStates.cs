using System;
using Xamarin.Forms;

namespace DalvoTo.App.Controls.Panels.Carousel
{
    public static class ResponsiveStates
    {
        public static bool IsSmallScreen() => ShorterScreenSide() < 360;

        /// <summary>
        /// Picks the "ResponsiveFontStates" state for the screen and the element's shape. An element
        /// without the picked state keeps the one it has.
        /// </summary>
        public static void SetCarouselVisualStateBreakpoints(VisualElement element)
        {
            if (element.Width <= 0 || element.Height <= 0)
                return;

            if (ShorterScreenSide() >= 600)
                VisualStateManager.GoToState(element, "LargeDisplay");
            else if (element.Width > element.Height)
                VisualStateManager.GoToState(element, IsSmallScreen() ? "SmallLandscapeDisplay" : "MediumLandscapeDisplay");
            else
                VisualStateManager.GoToState(element, IsSmallScreen() ? "SmallDisplay" : "MediumDisplay");
        }

        private static double ShorterScreenSide()
        {
            var size = Device.Info.ScaledScreenSize;
            return Math.Min(size.Width, size.Height);
        }
    }
}
