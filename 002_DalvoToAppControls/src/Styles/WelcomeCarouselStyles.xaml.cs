/*
 * Code-behind for a XAML-compiled resource dictionary of styles.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomeCarouselStyles : ResourceDictionary
    {
        public WelcomeCarouselStyles()
        {
            // Loads the XAML-declared resources into this dictionary; without it, the dictionary
            // stays empty.
            InitializeComponent ();
        }
    }
}
