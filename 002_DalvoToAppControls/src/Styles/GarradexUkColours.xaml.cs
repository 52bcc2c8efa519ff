/*
 * Exposes colours from the compiled XAML dictionary as static properties, each reading the entry
 * whose key matches the property's own name.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GarradexUkColours : ResourceDictionary
    {
        public GarradexUkColours()
        {
            InitializeComponent();
        }

        public static Color GarradexUkBlue                 => GetColour();
        public static Color GarradexUkPrimaryLinkBlue      => GetColour();
        public static Color GarradexUkWhite                => GetColour();
        public static Color GarradexUkPrimaryText          => GetColour();
        
        /// <summary>
        /// CallerMemberName fills name with the calling property's name, so renaming a property
        /// means renaming its XAML key too; every read builds and loads a fresh dictionary.
        /// </summary>
        private static Color GetColour([CallerMemberName]string name = "") =>
            (Color) new GarradexUkColours()[name];
    }
}
