// Replacement for the dalvaNor SDK's Java side (its classes are not to be had), written from the
// binding's names and comments, run by the stand-in Java VM (Jvm.cs): Orientation, Options with
// OptionsBridge's JSON in and out, and OverlayView with its oval.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace com.dalvanor.sdk
{
    public class DalvaNor
    {
        public class Options : java.lang.Object
        {
            /// <summary>
            /// The options by key: a colour as an ARGB int, the orientation as its constant, an
            /// object's options as a dictionary of their own, any other value as its JSON.
            /// </summary>
            internal readonly Dictionary<string, object> values;

            internal Options (Dictionary<string, object> values) => this.values = values;
        }
    }
}

namespace com.dalvanor.sdk.bridge
{
    public class OptionsBridge : java.lang.Object
    {
        public static DalvaNor.Options fromJson (android.content.Context context, org.json.JSONObject json)
        {
            if (json == null)
                throw new Java.Lang.NullPointerException ("json == null");
            return new DalvaNor.Options (Read (json.json));
        }

        public static org.json.JSONObject toJsonForAnalytics (DalvaNor.Options options) =>
            new org.json.JSONObject (Write (options.values));

        static Dictionary<string, object> Read (JsonObject json) =>
            json.ToDictionary (pair => pair.Key, pair =>
                pair.Value is JsonObject inner ? Read (inner)
                : pair.Key.EndsWith ("_color") ? ParseColor (pair.Value?.ToString ())
                : pair.Key == "orientation" ? cameray.Orientation.valueOf (pair.Value?.ToString ())
                : (object) pair.Value?.DeepClone ());

        static JsonObject Write (Dictionary<string, object> values)
        {
            var json = new JsonObject ();
            foreach (var pair in values.Where (pair => pair.Key != "certificates"))
                json [pair.Key] = pair.Value switch {
                    Dictionary<string, object> inner => Write (inner),
                    int color => JsonValue.Create ("#" + color.ToString ("X8")),
                    cameray.Orientation orientation => JsonValue.Create (orientation.name ()),
                    JsonNode node => node.DeepClone (),
                    _ => null,
                };
            return json;
        }

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB" as an ARGB int; any other text is refused, as Color.parseColor does.
        /// </summary>
        static int ParseColor (string text)
        {
            if (text == null || (text.Length != 7 && text.Length != 9) || text [0] != '#'
                || !uint.TryParse (text.Substring (1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var argb))
                throw new Java.Lang.IllegalArgumentException ("Unknown color: " + text);
            return unchecked ((int) (text.Length == 7 ? argb | 0xFF000000 : argb));
        }
    }
}

namespace com.dalvanor.sdk.cameray
{
    public sealed class Orientation : java.lang.Enum
    {
        public static readonly Orientation PORTRAIT = new Orientation ("PORTRAIT", 0);
        public static readonly Orientation LANDSCAPE = new Orientation ("LANDSCAPE", 90);
        public static readonly Orientation REVERSE_PORTRAIT = new Orientation ("REVERSE_PORTRAIT", 180);
        public static readonly Orientation REVERSE_LANDSCAPE = new Orientation ("REVERSE_LANDSCAPE", 270);
        static readonly Orientation [] VALUES = { PORTRAIT, LANDSCAPE, REVERSE_PORTRAIT, REVERSE_LANDSCAPE };

        public int angleDegrees;

        Orientation (string name, int angleDegrees) : base (name) => this.angleDegrees = angleDegrees;

        public bool isPortrait () => this == PORTRAIT || this == REVERSE_PORTRAIT;

        public static Orientation findByDegrees (int degrees) => Array.Find (VALUES, o => o.angleDegrees == degrees);

        public static Orientation valueOf (string name) =>
            name == null ? throw new Java.Lang.NullPointerException ("Name is null")
            : Array.Find (VALUES, o => o.name () == name)
                ?? throw new Java.Lang.IllegalArgumentException ("No enum constant com.dalvanor.sdk.cameray.Orientation." + name);

        public static Orientation [] values () => (Orientation []) VALUES.Clone ();
    }
}

namespace com.dalvanor.sdk.ui.views
{
    public class OverlayView : android.view.ViewGroup
    {
        public int bgColor;
        public bool ovalVisible;
        public float scale;
        public android.graphics.RectF oval = new android.graphics.RectF ();

        public OverlayView (android.content.Context context) : this (context, null)
        {
        }

        public OverlayView (android.content.Context context, object attrs) : this (context, attrs, 0)
        {
        }

        public OverlayView (android.content.Context context, object attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0)
        {
        }

        public OverlayView (android.content.Context context, object attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public void setBGColor (int color) => bgColor = color;

        public void setOvalVisible (bool isOvalVisible) => ovalVisible = isOvalVisible;

        public void setScale (float scale) => this.scale = scale;

        /// <summary>
        /// Places the oval in the middle of the view, each side the view's side times the scale.
        /// </summary>
        public override void onLayout (bool changed, int l, int t, int r, int b)
        {
            float width = r - l, height = b - t;
            oval.left = (width - width * scale) / 2;
            oval.top = (height - height * scale) / 2;
            oval.right = oval.left + width * scale;
            oval.bottom = oval.top + height * scale;
        }
    }
}
