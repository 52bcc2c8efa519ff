/*
 * Code-behind for a panel whose XAML lays out a captioned box. Six bindable properties carry the
 * caption's text and colours and the body's view and colours, and the XAML reads them. Because of
 * ContentProperty, a view written between the panel's tags in XAML is assigned to PanelContent
 * rather than to the panel's own Content, which InitializeComponent fills from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Panels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty(nameof(PanelContent))]
    public partial class GarradexPanelWithLabel : global::Xamarin.Forms.ContentView
    {
        public GarradexPanelWithLabel()
        {
            // Generated from the XAML, it builds the tree whose elements read the properties
            // below. XamlCompilation.Compile has the XAML compiled at build time, so markup errors
            // show in the build rather than when a panel is made.
            InitializeComponent();
        }

        /// <summary>
        /// The XAML shows LabelText in a strip of LabelTextColour on LabelBackgroundColour, above
        /// PanelContent on PanelBackgroundColour, edged in PanelHighlightColour.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty PanelContentProperty = global::Xamarin.Forms.BindableProperty.Create("PanelContent", typeof(global::Xamarin.Forms.View), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(global::Xamarin.Forms.View), global::Xamarin.Forms.BindingMode.OneWay);
        /// <summary>
        /// Every property here is made the same way: the owner is this panel and the default is the
        /// type's default, which is null for LabelText and PanelContent. BindingMode.OneWay makes a
        /// binding set on the property carry values only from its source into the panel.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty LabelTextProperty = global::Xamarin.Forms.BindableProperty.Create("LabelText", typeof(string), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(string), global::Xamarin.Forms.BindingMode.OneWay);
        public static readonly global::Xamarin.Forms.BindableProperty LabelBackgroundColourProperty = global::Xamarin.Forms.BindableProperty.Create("LabelBackgroundColour", typeof(global::Xamarin.Forms.Color), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(global::Xamarin.Forms.Color), global::Xamarin.Forms.BindingMode.OneWay);
        public static readonly global::Xamarin.Forms.BindableProperty LabelTextColourProperty = global::Xamarin.Forms.BindableProperty.Create("LabelTextColour", typeof(global::Xamarin.Forms.Color), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(global::Xamarin.Forms.Color), global::Xamarin.Forms.BindingMode.OneWay);
        public static readonly global::Xamarin.Forms.BindableProperty PanelBackgroundColourProperty = global::Xamarin.Forms.BindableProperty.Create("PanelBackgroundColour", typeof(global::Xamarin.Forms.Color), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(global::Xamarin.Forms.Color), global::Xamarin.Forms.BindingMode.OneWay);
        public static readonly global::Xamarin.Forms.BindableProperty PanelHighlightColourProperty = global::Xamarin.Forms.BindableProperty.Create("PanelHighlightColour", typeof(global::Xamarin.Forms.Color), typeof(global::DalvoTo.App.Controls.Panels.GarradexPanelWithLabel), default(global::Xamarin.Forms.Color), global::Xamarin.Forms.BindingMode.OneWay);

        /// <summary>
        /// Like the wrappers below, this one only goes through the bindable property, so a binding
        /// or a direct SetValue has the same effect as the setter.
        /// </summary>
        public string LabelText
        {
            get => (string)base.GetValue(LabelTextProperty);
            set => base.SetValue(LabelTextProperty, value);
        }

        /// <summary>
        /// Null until set; a child view written inside the panel in XAML arrives here through
        /// ContentProperty.
        /// </summary>
        public global::Xamarin.Forms.View PanelContent
        {
            get => (global::Xamarin.Forms.View)base.GetValue(PanelContentProperty);
            set => base.SetValue(PanelContentProperty, value);
        }

        /// <summary>
        /// The colour wrappers unbox the stored Color. Bindings and styles reach the property
        /// directly, not through these accessors, so extra code added to a setter would not run for
        /// them.
        /// </summary>
        public global::Xamarin.Forms.Color LabelBackgroundColour
        {
            get => (global::Xamarin.Forms.Color)base.GetValue(LabelBackgroundColourProperty);
            set => base.SetValue(LabelBackgroundColourProperty, value);
        }

        public global::Xamarin.Forms.Color LabelTextColour
        {
            get => (global::Xamarin.Forms.Color)base.GetValue(LabelTextColourProperty);
            set => base.SetValue(LabelTextColourProperty, value);
        }

        public global::Xamarin.Forms.Color PanelBackgroundColour
        {
            get => (global::Xamarin.Forms.Color)base.GetValue(PanelBackgroundColourProperty);
            set => base.SetValue(PanelBackgroundColourProperty, value);
        }

        public global::Xamarin.Forms.Color PanelHighlightColour
        {
            get => (global::Xamarin.Forms.Color)base.GetValue(PanelHighlightColourProperty);
            set => base.SetValue(PanelHighlightColourProperty, value);
        }
    }
}
