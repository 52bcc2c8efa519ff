// Stand-in for the Forms platform (the app's platform project and its renderers): no Forms
// platform runs on Linux. It gives Forms its platform services and a screen of a given size, serves
// the system resources and the screen reader's focus, and does the renderers' part of focus, taps
// and clicks. It draws nothing and measures every native view as empty.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DalvoTo.App.Accessibility;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Forms
{
    public static class StandInPlatform
    {
        /// <summary>
        /// Starts the platform with a width x height screen, in portrait unless it is wider than tall.
        /// </summary>
        public static void Start(double width, double height)
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new ScreenInfo(new Size(width, height));
            DependencyService.Register<SystemResourcesProvider>();
            DependencyService.Register<AccessibilityFocus>();
        }

        /// <summary>
        /// Shows the view as the app's page, with a renderer for each element, and lays it out at the
        /// screen's size.
        /// </summary>
        public static void Show(Application app, View view)
        {
            app.MainPage = new ContentPage { Content = view };
            foreach (var element in app.MainPage.Descendants().OfType<VisualElement>().Append(app.MainPage))
                element.IsPlatformEnabled = true;
            app.MainPage.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
        }

        public static void SetFocus(VisualElement element, bool focused) =>
            ((IElementController) element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);

        public static void Tap(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(view);
        }

        public static void Click(Button button) => ((IButtonController) button).SendClicked();
    }

    /// <summary>
    /// Records which element has the screen reader's focus.
    /// </summary>
    public class AccessibilityFocus : IAccessibilityFocus
    {
        public VisualElement Focused { get; private set; }

        public void SetFocus(VisualElement element) => Focused = element;
    }

    class ScreenInfo : DeviceInfo
    {
        readonly Size _size;

        public ScreenInfo(Size size)
        {
            _size = size;
            CurrentOrientation = size.Width > size.Height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => _size;
        public override Size ScaledScreenSize => _size;
        public override double ScalingFactor => 1;
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
    }
}
