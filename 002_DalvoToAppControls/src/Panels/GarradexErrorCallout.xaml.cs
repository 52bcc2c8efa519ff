/*
 * A content view that loads its compiled XAML layout when constructed and exposes two bindable
 * properties, a nested view and a label string, each stored through a static BindableProperty and
 * read or written with GetValue and SetValue.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Panels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty(nameof(PanelContent))]
    public partial class GarradexErrorCallout : global::Xamarin.Forms.ContentView
    {
        public GarradexErrorCallout()
        {
            // Builds the elements declared in the XAML half of this partial class, so it has to
            // run before any of them is touched.
            InitializeComponent();
        }

        /// <summary>
        /// Registered under the name PanelContent, which must match the wrapper property; it
        /// defaults to null and binds one way. Because of the ContentProperty attribute, child
        /// elements written inside this control in XAML are assigned here.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty PanelContentProperty = global::Xamarin.Forms.BindableProperty.Create("PanelContent", typeof(global::Xamarin.Forms.View), typeof(global::DalvoTo.App.Controls.Panels.GarradexErrorCallout), default(global::Xamarin.Forms.View), global::Xamarin.Forms.BindingMode.OneWay);
        /// <summary>
        /// Same scheme for the label string, also defaulting to null.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty LabelTextProperty = global::Xamarin.Forms.BindableProperty.Create("LabelText", typeof(string), typeof(global::DalvoTo.App.Controls.Panels.GarradexErrorCallout), default(string), global::Xamarin.Forms.BindingMode.OneWay);
        
        public string LabelText
        {
            get
            {
                return (string)base.GetValue(LabelTextProperty);
            }
            set
            {
                base.SetValue(LabelTextProperty, value);
            }
        }
        
        public global::Xamarin.Forms.View PanelContent
        {
            get
            {
                return (global::Xamarin.Forms.View)base.GetValue(PanelContentProperty);
            }
            set
            {
                base.SetValue(PanelContentProperty, value);
            }
        }
    }
}
