/*
 * Drives the binding against the Java classes that Jvm runs, covering three areas: options JSON
 * round-tripped through OptionsBridge, the Orientation constants, and OverlayView peers. A peer's
 * Java object is reached through Jvm.Deref on its Handle, so a test can read the Java object's
 * public fields directly. RecordingOverlay checks that a call made by the Java side, such as
 * View.layout calling onLayout, comes back into a managed override. The one test that writes a
 * constant's angle puts the old value back in a finally block.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Android.Content;
using dalvaNor.Android;
using Java.Lang;
using Org.Json;
using Stubs;
using Xunit;
using JavaOverlayView = com.dalvanor.sdk.ui.views.OverlayView;

public class BindingTests
{
    /// <summary>
    /// Runs the JSON through FromJson and back through ToJsonForAnalytics, then reparses the Java
    /// object's toString text so the assertions can index it with System.Text.Json nodes.
    /// </summary>
    static JsonNode Analytics(string json) =>
        JsonNode.Parse(OptionsBridge.ToJsonForAnalytics(OptionsBridge.FromJson(new Context(), new JSONObject(json))).ToString());

    [Fact]
    public void FromJsonThenToJsonForAnalyticsKeepsNestingColoursAndOrientationWithoutCertificates()
    {
        var json = Analytics(@"{""orientation"": ""REVERSE_PORTRAIT"", ""timeout"": 30,
            ""ui"": {""background_color"": ""#005EB8"", ""line_color"": ""#80D5281B"", ""title"": ""Verify""},
            ""network"": {""path"": ""/liveness"", ""certificates"": [""MIIB""]},
            ""liveness_assurance"": {""capture"": {""max_yaw"": 15}}}");

        Assert.Equal("REVERSE_PORTRAIT", (string) json["orientation"]);
        Assert.Equal(30, (int) json["timeout"]);
        // A six-digit colour is expected back with full alpha ("#005EB8" becomes "#FF005EB8"),
        // while the eight-digit line colour keeps its own 80 alpha.
        Assert.Equal("#FF005EB8", (string) json["ui"]["background_color"]);
        Assert.Equal("#80D5281B", (string) json["ui"]["line_color"]);
        Assert.Equal("Verify", (string) json["ui"]["title"]);
        Assert.Equal("/liveness", (string) json["network"]["path"]);
        // The certificates array must be dropped from the analytics output, while the path beside
        // it is kept.
        Assert.False(json["network"].AsObject().ContainsKey(OptionsBridge.CertificatesKey));
        Assert.Equal(15, (int) json["liveness_assurance"]["capture"]["max_yaw"]);
    }

    [Theory]
    [InlineData(@"{""ui"": {""line_color"": ""blue""}}")]
    [InlineData(@"{""orientation"": ""UPSIDE_DOWN""}")]
    public void FromJsonRefusesABadColourOrOrientation(string json)
    {
        // Both bad inputs, a colour name and an unknown orientation, must surface as the Java
        // exception type rather than a .NET one.
        Assert.Throws<IllegalArgumentException>(() => OptionsBridge.FromJson(new Context(), new JSONObject(json)));
    }

    [Fact]
    public void FromJsonOfNullThrowsNullPointerException()
    {
        Assert.Throws<NullPointerException>(() => OptionsBridge.FromJson(new Context(), null));
    }

    [Fact]
    public void OrientationConstantsAreSharedJavaObjectsWithTheirAngles()
    {
        Assert.Same(Orientation.Portrait, Orientation.Portrait);
        // Values must keep declaration order with the angles 0, 90, 180 and 270, and IsPortrait
        // must be true only at 0 and 180.
        Assert.Equal(new[] { 0, 90, 180, 270 }, Orientation.Values().Select(o => o.AngleDegrees));
        Assert.Equal(new[] { Orientation.Portrait, Orientation.Landscape, Orientation.ReversePortrait, Orientation.ReverseLandscape }, Orientation.Values());
        Assert.Equal(new[] { true, false, true, false }, Orientation.Values().Select(o => o.IsPortrait));
        // ToString calls the Java toString, and java.lang.Enum's toString returns the constant's
        // name.
        Assert.Equal("REVERSE_LANDSCAPE", Orientation.ReverseLandscape.ToString());
    }

    [Fact]
    public void OrientationAngleWrittenIsSeenByEveryHolderAndByFindByDegrees()
    {
        var landscape = Orientation.Landscape;
        // The angle lives on the shared Java constant, so the finally block restores 90 for every
        // later test that reads LANDSCAPE.
        try
        {
            landscape.AngleDegrees = 45;
            Assert.Equal(45, Orientation.ValueOf("LANDSCAPE").AngleDegrees);
            // FindByDegrees must follow the written angle: 45 now finds landscape and 90 finds
            // nothing.
            Assert.Same(landscape, Orientation.FindByDegrees(45));
            Assert.Null(Orientation.FindByDegrees(90));
        }
        finally
        {
            landscape.AngleDegrees = 90;
        }
    }

    [Fact]
    public void FindByDegreesAndValueOfFindAConstantOrNone()
    {
        Assert.Same(Orientation.ReversePortrait, Orientation.FindByDegrees(180));
        // -90 is not treated as 270, so no constant matches and null comes back.
        Assert.Null(Orientation.FindByDegrees(-90));
        Assert.Same(Orientation.ReverseLandscape, Orientation.ValueOf("REVERSE_LANDSCAPE"));
        // Name matching is case-sensitive, and a null name must throw NullPointerException rather
        // than IllegalArgumentException.
        Assert.Throws<IllegalArgumentException>(() => Orientation.ValueOf("reverse_landscape"));
        Assert.Throws<NullPointerException>(() => Orientation.ValueOf(null));
    }

    [Fact]
    public void ValuesGivesANewArrayEachCall()
    {
        var values = Orientation.Values();
        values[0] = null;
        Assert.Same(Orientation.Portrait, Orientation.Values()[0]);
    }

    /// <summary>
    /// Reads the Java object behind a peer through its handle, so a test can inspect its public
    /// fields.
    /// </summary>
    static JavaOverlayView JavaSide(OverlayView view) => (JavaOverlayView) Jvm.Deref(view.Handle);

    [Fact]
    public void OverlayViewConstructorsMakeAJavaViewAndSettersKeepTheirValues()
    {
        var context = new Context();
        var views = new[] { new OverlayView(context), new OverlayView(context, null), new OverlayView(context, null, 0), new OverlayView(context, null, 0, 0) };
        Assert.All(views, view => Assert.IsType<JavaOverlayView>(Jvm.Deref(view.Handle)));
        // Distinct on the dereferenced objects proves that each of the four constructors made a
        // Java object of its own.
        Assert.Equal(4, views.Select(v => Jvm.Deref(v.Handle)).Distinct().Count());

        var overlay = views[0];
        // 0xFF000000 is above int.MaxValue, so unchecked turns it into the negative int with the
        // same bits.
        overlay.SetBGColor(unchecked((int) 0xFF000000));
        overlay.SetOvalVisible(true);
        overlay.SetScale(0.5f);
        Assert.Equal(unchecked((int) 0xFF000000), JavaSide(overlay).bgColor);
        Assert.True(JavaSide(overlay).ovalVisible);
        Assert.Equal(0.5f, JavaSide(overlay).scale);
    }

    class RecordingOverlay : OverlayView
    {
        public string Layouts = "";
        public int Scales;

        public RecordingOverlay(Context context) : base(context)
        {
        }

        /// <summary>
        /// Is expected to be reached through the natives that Jvm registers for a managed
        /// subclass's overrides, when View.layout calls onLayout.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            Layouts += $"{changed} {l} {t} {r} {b};";
            base.OnLayout(changed, l, t, r, b);
        }

        public override void SetScale(float scale)
        {
            Scales++;
            base.SetScale(scale);
        }
    }

    [Fact]
    public void LayoutReachesASubclassesOnLayoutWhoseBaseCallPlacesTheOval()
    {
        var overlay = new RecordingOverlay(new Context());
        overlay.SetScale(0.5f);

        // View.layout compares the new bounds with the stored ones, which start at 0, so the first
        // call reports True (right goes from 0 to 1080) and the identical second call reports
        // False.
        overlay.Layout(0, 0, 1080, 1920);
        overlay.Layout(0, 0, 1080, 1920);

        Assert.Equal("True 0 0 1080 1920;False 0 0 1080 1920;", overlay.Layouts);
        // A count of 1 shows that laying out does not call SetScale through the override.
        Assert.Equal(1, overlay.Scales);
        var oval = JavaSide(overlay).oval;
        // At scale 0.5 on a 1080 x 1920 view, the oval spans the middle half: left 1080 × 0.25 =
        // 270, right 810, top 1920 × 0.25 = 480, bottom 1440.
        Assert.Equal(new[] { 270f, 480f, 810f, 1440f }, new[] { oval.left, oval.top, oval.right, oval.bottom });
    }
}
