// On the stand-in Android runtime: prints the analytics JSON of OPTIONS.json's options, the
// Orientation found for DEGREES, and an OverlayView's state after its setters and a layout.
using System;
using System.Globalization;
using System.IO;
using Android.Content;
using dalvaNor.Android;
using Org.Json;

void Run (Action action)
{
    try {
        action ();
    } catch (Java.Lang.Throwable e) {
        Console.WriteLine ($"error: {e.GetType ().Name}: {e.Message}");
    }
}

// One context is shared by the Options parsing and the OverlayView below.
var context = new Context ();
// args[0] is the path of a JSON file; its text is parsed into a JSONObject, read into Options and
// written back as analytics JSON, so a Java throwable from any of these steps is printed by Run.
Run (() => Console.WriteLine ("ToJsonForAnalytics: " + OptionsBridge.ToJsonForAnalytics (OptionsBridge.FromJson (context, new JSONObject (File.ReadAllText (args [0]))))));

Run (() => {
    // int.Parse throws FormatException, which is not a Java.Lang.Throwable, so a non-numeric
    // args[1] escapes Run and ends the program.
    var orientation = Orientation.FindByDegrees (int.Parse (args [1], CultureInfo.InvariantCulture));
    Console.WriteLine (orientation == null
        ? $"FindByDegrees({args [1]}): no orientation"
        : $"FindByDegrees({args [1]}): {orientation}, AngleDegrees {orientation.AngleDegrees}, IsPortrait {orientation.IsPortrait}");
});

Run (() => {
    var view = new OverlayView (context);
    // 0xCC005EB8 is larger than int.MaxValue, so unchecked wraps it to a negative int; printed
    // with X8 it reads back as CC005EB8.
    view.SetBGColor (unchecked ((int) 0xCC005EB8));
    view.SetOvalVisible (true);
    view.SetScale (float.Parse (args [2], CultureInfo.InvariantCulture));
    // Layout makes the Java side run onLayout; with scale 0.5 the oval comes out as (270, 480,
    // 810, 1440) in this 1080 by 1920 box.
    view.Layout (0, 0, 1080, 1920);
    var java = (com.dalvanor.sdk.ui.views.OverlayView) Stubs.Jvm.Deref (view.Handle);
    // Invariant formatting keeps the float coordinates printed with a dot whatever the machine's
    // culture.
    Console.WriteLine ($"OverlayView: background #{java.bgColor:X8}, oval visible {java.ovalVisible}, scale {java.scale.ToString (CultureInfo.InvariantCulture)}, " +
        FormattableString.Invariant ($"oval ({java.oval.left}, {java.oval.top}, {java.oval.right}, {java.oval.bottom})"));
});
