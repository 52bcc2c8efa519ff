/*
 * Right-arrow content view that exposes a bindable Command and reapplies its carousel breakpoint
 * visual states whenever it is given a new size.
 */
using System.Windows.Input;
using DalvoTo.App.Controls.Panels.Carousel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvoTo.App.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArrowRight : ContentView
    {
        /// <summary>
        /// Registered without a default value, so Command reads null until a binding or setter
        /// supplies one.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ArrowRight));

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ArrowRight() => InitializeComponent();

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs after the base allocation on every resize, so the breakpoints are reapplied
            // with the new size.
            ResponsiveStates.SetCarouselVisualStateBreakpoints(this);
        }
    }
}
