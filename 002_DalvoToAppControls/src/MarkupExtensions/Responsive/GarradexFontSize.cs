/*
 * Gives a XAML font size by FontSizeOption, asking ResponsiveStates.IsSmallScreen each time
 * ProvideValue runs. The size is therefore fixed when the markup is loaded.
 */
using System;
using DalvoTo.App.Controls.Panels.Carousel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.MarkupExtensions.Responsive
{
    /// <summary>
    /// Gives the font size of an option: the first of each pair on a small screen, the second
    /// otherwise.
    /// </summary>
    public class GarradexFontSize : IMarkupExtension<double>
    {
        public FontSizeOption FontSizeOption { get; set; }

        public double ProvideValue(IServiceProvider serviceProvider)
        {
            var small = ResponsiveStates.IsSmallScreen();
            switch (FontSizeOption)
            {
                case FontSizeOption.Small: return small ? 14 : 16;
                case FontSizeOption.Medium: return small ? 16 : 19;
                case FontSizeOption.MediumWide: return small ? 19 : 22;
                case FontSizeOption.Large: return small ? 22 : 26;
                // Heading2 and any value not named above land here: 24 when the screen's shorter
                // side is under 360, 32 otherwise.
                default: return small ? 24 : 32;
            }
        }

        /// <summary>
        /// The non-generic form that the XAML loader may call; it boxes the double.
        /// </summary>
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public enum FontSizeOption
    {
        Small,
        Medium,
        MediumWide,
        Large,
        Heading2
    }
}
