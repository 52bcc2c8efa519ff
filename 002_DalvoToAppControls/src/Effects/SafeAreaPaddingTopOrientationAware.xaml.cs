/*
 * Declares a ContentPage subclass with only an empty constructor and an attribute naming its XAML
 * file.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Effects
{
    [XamlFilePath("Effects\\SafeAreaPaddingTopOrientationAware.xaml")]
    public class SafeAreaPaddingEffectTopOrientationAware : ContentPage
    {
        /// <summary>
        /// Constructing the page runs only ContentPage's own constructor.
        /// </summary>
        public SafeAreaPaddingEffectTopOrientationAware()
        {
        }
    }
}
