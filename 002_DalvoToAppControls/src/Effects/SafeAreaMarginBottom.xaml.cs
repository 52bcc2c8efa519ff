/*
 * Declares a ContentPage subclass whose only member is an empty parameterless constructor.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Effects
{
    /// <summary>
    /// Associates the class with its XAML file path.
    /// </summary>
    [XamlFilePath("Effects\\SafeAreaMarginBottom.xaml")]
    public class SafeAreaMarginEffectBottom : ContentPage
    {
        public SafeAreaMarginEffectBottom()
        {
        }
    }
}
