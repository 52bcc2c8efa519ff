/*
 * A resource dictionary whose styles come from its compiled XAML, loaded when the constructor
 * calls InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GarradexUkStyles : ResourceDictionary
    {
        public GarradexUkStyles()
        {
            InitializeComponent();
        }
    }
}
