/*
 * A content view that exposes a bindable command and reapplies carousel visual-state breakpoints
 * through ResponsiveStates each time layout gives it a size.
 */
using System.Windows.Input;
using DalvoTo.App.Controls.Panels.Carousel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArrowLeft : ContentView
    {
        /// <summary>
        /// Registered without a default value, so Command stays null until it is bound or set.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(ArrowLeft));

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ArrowLeft()
        {
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs after the base call on every size allocation, so the breakpoints are reapplied
            // whenever the view is resized.
            ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
        }
    }
}
