/*
 * Checks the app's Forms controls on StandInPlatform: the arrows, the carousel panels, the error
 * callout and the shared styles. Each test first calls Start, which replaces
 * Device.PlatformServices, Device.Info, the DependencyService registrations and
 * Application.Current. This static state is shared by every test, which is why the assembly
 * attribute turns off parallel runs. Show puts a view on the page, enables the platform on each
 * element and lays it out at the screen size. Tests that read visual states call Show first. Tap,
 * Click and SetFocus do what a renderer would do.
 */
using System.Linq;
using DalvoTo.App.Accessibility;
using DalvoTo.App.Controls;
using DalvoTo.App.Controls.Effects;
using DalvoTo.App.Controls.MarkupExtensions.Responsive;
using DalvoTo.App.Controls.Elements;
using DalvoTo.App.Controls.Panels;
using DalvoTo.App.Controls.Panels.Carousel;
using DalvoTo.App.Controls.Styles;
using Stubs.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Windows.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControlsTests
{
    /// <summary>
    /// These are the expected focus and error colours, compared by value with what the styles
    /// produce.
    /// </summary>
    static readonly Color Yellow = Color.FromHex("#FFEB3B");
    static readonly Color Red = Color.FromHex("#D5281B");

    // The app's start: the platform, then an Application holding the library's colours and styles.
    static Application Start(double width, double height)
    {
        StandInPlatform.Start(width, height);
        var app = new Application();
        app.Resources.MergedDictionaries.Add(new GarradexUkColours());
        app.Resources.MergedDictionaries.Add(new GarradexUkStyles());
        // Replaces the previous test's app, so lookups through Application.Current reach this
        // test's dictionaries.
        Application.Current = app;
        return app;
    }

    /// <summary>
    /// Gives null when the group has no current state. Single throws unless the view has exactly
    /// one group of that name.
    /// </summary>
    static string FontState(VisualElement view) =>
        VisualStateManager.GetVisualStateGroups(view).Single(g => g.Name == "ResponsiveFontStates").CurrentState?.Name;

    /// <summary>
    /// The cast gives both branches the type ContentView, so one theory covers both arrows.
    /// </summary>
    static ContentView Arrow(bool right, ICommand command) =>
        right ? new ArrowRight { Command = command } : (ContentView) new ArrowLeft { Command = command };

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ArrowTapRunsItsCommandAndTellsScreenReadersItIsAButton(bool right)
    {
        var app = Start(400, 800);
        var taps = 0;
        var arrow = Arrow(right, new Command(() => taps++));
        StandInPlatform.Show(app, arrow);
        // The tap gesture, the accessibility effect and the focus visuals are all expected on the
        // inner ButtonContainer, not on the arrow itself.
        var container = arrow.FindByName<AccessibleStackLayout>("ButtonContainer");

        // Tap fires every TapGestureRecognizer on the view, so a second recognizer would make taps
        // 2.
        StandInPlatform.Tap(container);

        Assert.Equal(1, taps);
        Assert.Equal(ControlType.Button, AccessibilityEffect.GetControlType(container));
        // Single fails if the effect had been attached more than once.
        Assert.Single(container.Effects.OfType<AccessibilityEffect>());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ArrowKeyboardFocusShowsYellowBackgroundAndBlackIcon(bool right)
    {
        var app = Start(400, 800);
        var arrow = Arrow(right, null);
        StandInPlatform.Show(app, arrow);
        var container = arrow.FindByName<AccessibleStackLayout>("ButtonContainer");
        var black = arrow.FindByName<View>("FocusedIcon");
        var white = arrow.FindByName<View>("UnfocusedIcon");

        // Sets IsFocused through the read-only property key, as a renderer would, and this should
        // swap the background and the icons.
        StandInPlatform.SetFocus(container, true);
        Assert.Equal(Yellow, container.BackgroundColor);
        Assert.True(black.IsVisible);
        Assert.False(white.IsVisible);

        StandInPlatform.SetFocus(container, false);
        // On unfocus only "not yellow" is checked, so any other background passes.
        Assert.NotEqual(Yellow, container.BackgroundColor);
        Assert.False(black.IsVisible);
        Assert.True(white.IsVisible);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ArrowIconsAre30HighOnALargeDisplayAnd18Otherwise(bool right)
    {
        // An 800 x 1280 screen is expected to count as LargeDisplay, with 30-high icons, while 400
        // x 800 gives 18.
        var app = Start(800, 1280);
        var arrow = Arrow(right, null);
        StandInPlatform.Show(app, arrow);
        Assert.Equal("LargeDisplay", FontState(arrow));
        Assert.Equal(30, arrow.FindByName<View>("FocusedIcon").HeightRequest);
        Assert.Equal(30, arrow.FindByName<View>("UnfocusedIcon").HeightRequest);

        // Calling Start again replaces the screen info and the app, so the second arrow is laid
        // out on the smaller screen.
        app = Start(400, 800);
        arrow = Arrow(right, null);
        StandInPlatform.Show(app, arrow);
        Assert.Equal(18, arrow.FindByName<View>("UnfocusedIcon").HeightRequest);
    }

    [Fact]
    public void ArrowWithoutLandscapeStatesKeepsItsStateOnRotation()
    {
        var app = Start(400, 800);
        var arrow = new ArrowLeft();
        StandInPlatform.Show(app, arrow);
        Assert.Equal("MediumDisplay", FontState(arrow));

        // Laying out at 800 x 400 acts as a rotation. The arrow has no landscape states, so it
        // must stay in MediumDisplay.
        arrow.Layout(new Rectangle(0, 0, 800, 400));
        Assert.Equal("MediumDisplay", FontState(arrow));
    }

    // The panels' style dictionary is loaded once a process, so the paragraphs' font sizes are
    // checked through the style each state gives them.
    [Theory]
    [InlineData(320, 568, "SmallDisplay", "ParagraphLabelSmall")]
    [InlineData(568, 320, "SmallLandscapeDisplay", "ParagraphLabelSmall")]
    [InlineData(400, 800, "MediumDisplay", null)]
    [InlineData(800, 400, "MediumLandscapeDisplay", null)]
    [InlineData(800, 1280, "LargeDisplay", "ParagraphLabelWide")]
    [InlineData(1280, 800, "LargeDisplay", "ParagraphLabelWide")]
    public void PanelsTakeTheirStateAndParagraphStyleFromScreenAndShape(double width, double height, string state, string paragraphStyle)
    {
        // The width and height pick the state: 568 x 320 is the small landscape case, while 1280 x
        // 800 stays LargeDisplay because the large size has no landscape variant.
        var app = Start(width, height);
        foreach (var panel in new ContentView[] { new CarouselPanel1(), new CarouselPanel3(), new CarouselPanel4() })
        {
            // All three panels share one app, and each Show replaces MainPage with the next panel.
            StandInPlatform.Show(app, panel);
            Assert.Equal(state, FontState(panel));
            var paragraphs = panel.Descendants().OfType<CarouselLabel>().ToList();
            Assert.NotEmpty(paragraphs);
            object style = null;
            // With a null paragraphStyle the lookup is skipped and style stays null, so every
            // label must have no style. Otherwise the panel must hold the named style, and every
            // label must use that same object.
            Assert.True(paragraphStyle == null || panel.Resources.TryGetValue(paragraphStyle, out style));
            Assert.All(paragraphs, label => Assert.Same(style, label.Style));
        }
    }

    [Theory]
    [InlineData(320, 568, 14, 19, 22)]
    [InlineData(400, 800, 16, 22, 26)]
    public void ParagraphStylesGiveFontSizesByScreen(double width, double height, double small, double mediumWide, double large)
    {
        Start(width, height);
        // ProvideValue gets no service provider, so the sizes depend only on the screen Start set.
        // At 320 x 568 the three options give 14, 19 and 22.
        var sizes = new[] { FontSizeOption.Small, FontSizeOption.MediumWide, FontSizeOption.Large }
            .Select(option => new GarradexFontSize { FontSizeOption = option }.ProvideValue(null));
        Assert.Equal(new[] { small, mediumWide, large }, sizes);
    }

    [Fact]
    public void PanelWithoutASizeTakesNoState()
    {
        Start(400, 800);
        var panel = new CarouselPanel1();
        // The panel was never shown or laid out, so setting breakpoints must leave it with no
        // state.
        ResponsiveStates.SetCarouselVisualStateBreakpoints(panel);
        Assert.Null(FontState(panel));
    }

    [Fact]
    public void ChangeTreeTakesPanel1OutOfTheAccessibilityTreeAndBack()
    {
        Start(400, 800);
        var panel = new CarouselPanel1();
        var heading = panel.FindByName<CarouselHeading>("HeadingLabelPanel1");
        var paragraph = panel.FindByName<CarouselLabel>("ParagraphLabel");

        // The flag works both ways: false hides the heading and the paragraph from screen readers,
        // and true brings them back.
        panel.ChangeTree(false);
        Assert.False(AutomationProperties.GetIsInAccessibleTree(heading));
        Assert.False(AutomationProperties.GetIsInAccessibleTree(paragraph));

        panel.ChangeTree(true);
        Assert.True(AutomationProperties.GetIsInAccessibleTree(heading));
        Assert.True(AutomationProperties.GetIsInAccessibleTree(paragraph));
    }

    [Fact]
    public void ChangeTreeTakesPanel4sFormattedTextAndContinueButtonOut()
    {
        Start(400, 800);
        var panel = new CarouselPanel4();
        // Panel 4 also hides its formatted label, its continue button and every CarouselLabel, not
        // just one named label.
        panel.ChangeTree(false);

        Assert.False(AutomationProperties.GetIsInAccessibleTree(panel.FindByName<CarouselHeading>("HeadingLabelPanel4")));
        Assert.False(AutomationProperties.GetIsInAccessibleTree(panel.Descendants().OfType<CarouselLabelWithFormatting>().Single()));
        Assert.False(AutomationProperties.GetIsInAccessibleTree(panel.Descendants().OfType<ContinueButton>().Single()));
        Assert.All(panel.Descendants().OfType<CarouselLabel>(), l => Assert.False(AutomationProperties.GetIsInAccessibleTree(l)));
    }

    [Fact]
    public void SetAccessibilityFocusMovesTheScreenReaderToTheHeading()
    {
        Start(400, 800);
        // Start registered AccessibilityFocus, so the cast holds and Focused shows where the
        // panels sent the screen reader.
        var focus = (AccessibilityFocus) DependencyService.Get<IAccessibilityFocus>();
        var panel1 = new CarouselPanel1();
        var panel3 = new CarouselPanel3();

        panel1.SetAccessibilityFocus();
        Assert.Same(panel1.FindByName<CarouselHeading>("HeadingLabelPanel1"), focus.Focused);
        // AccessibilityFocus keeps only the last element it was given, so the second call replaces
        // the first heading.
        panel3.SetAccessibilityFocus();
        Assert.Same(panel3.FindByName<CarouselHeading>("HeadingLabelPanel3"), focus.Focused);
    }

    [Fact]
    public void ContinueRunsTheLoginCommand()
    {
        var app = Start(400, 800);
        var logins = 0;
        var panel = new CarouselPanel4 { LoginCommand = new Command(() => logins++) };
        StandInPlatform.Show(app, panel);
        var button = panel.Descendants().OfType<ContinueButton>().Single();

        // Click sends Clicked as a renderer would, and that must run LoginCommand once.
        StandInPlatform.Click(button);

        Assert.Equal("Continue", button.Text);
        Assert.Equal(1, logins);
    }

    [Theory]
    [InlineData(320, 568, DeviceOrientation.Portrait, 30, 0, 32)]
    [InlineData(568, 320, DeviceOrientation.Landscape, 25, 10, 32)]
    [InlineData(400, 800, DeviceOrientation.PortraitUp, 70, 20, 44)]
    [InlineData(800, 400, DeviceOrientation.Other, 35, 10, 44)]
    public void CarouselBaseHeadingMarginAndIconSizeFollowOrientationAndScreen(double width, double height, DeviceOrientation orientation, double top, double bottom, double iconSize)
    {
        Start(width, height);
        // Set after Start, so CurrentOrientation can take values Start never picks, such as
        // PortraitUp and Other. CarouselBase is built after this line, so it sees both the
        // orientation and the screen, with icon size 32 on the small screen and 44 on the medium
        // one.
        Device.Info.CurrentOrientation = orientation;
        var carousel = new CarouselBase();

        Assert.Equal(new Thickness(0, top, 0, bottom), carousel.CarouselHeadingMargin);
        Assert.Equal(iconSize, carousel.IconSize);
    }

    [Fact]
    public void ErrorCalloutShowsLabelTextAndContentInRed()
    {
        Start(400, 800);
        var content = new Label { Text = "Something went wrong" };
        var callout = new GarradexErrorCallout { LabelText = "Error", PanelContent = content };
        // The callout's content is a panel with a label, and its named parts carry the label text,
        // the colours and the given content.
        var panel = (GarradexPanelWithLabel) callout.Content;
        var label = panel.FindByName<Label>("PanelLabel");
        var frame = panel.FindByName<Frame>("PanelFrame");

        Assert.Equal("Error", label.Text);
        Assert.Equal(Red, label.BackgroundColor);
        Assert.Equal(Color.White, label.TextColor);
        Assert.Equal(Red, frame.BorderColor);
        Assert.Equal(Color.White, frame.BackgroundColor);
        // Same checks that the given content object itself is placed in the panel.
        Assert.Same(content, panel.FindByName<ContentView>("PanelContentView").Content);
    }

    [Theory]
    [InlineData(320, 568, 16, 24)]
    [InlineData(400, 800, 19, 32)]
    public void StylesGiveColoursAndLabelFontSizesByScreen(double width, double height, double labelSize, double heading2Size)
    {
        var app = Start(width, height);
        var label = new Label();
        // The "Heading2" style class and the plain label must get different sizes by screen: 16
        // and 24 at 320 x 568, 19 and 32 at 400 x 800.
        var heading = new Label { StyleClass = new[] { "Heading2" } };
        StandInPlatform.Show(app, new StackLayout { Children = { label, heading } });

        Assert.Equal(labelSize, label.FontSize);
        Assert.Equal(heading2Size, heading.FontSize);
        Assert.Equal(Color.FromHex("#212B32"), label.TextColor);
        // The colour constants are checked directly as static members, apart from any style.
        Assert.Equal(Color.FromHex("#005EB8"), GarradexUkColours.GarradexUkBlue);
        Assert.Equal(Color.White, GarradexUkColours.GarradexUkWhite);
        Assert.Equal(Color.FromHex("#212B32"), GarradexUkColours.GarradexUkPrimaryText);
    }
}
