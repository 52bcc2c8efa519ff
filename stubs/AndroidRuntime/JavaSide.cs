// Stand-in for the Java side of the Android platform classes that the binding reaches: each class
// here is the Java class of its package and name, run by the stand-in Java VM (Jvm.cs).
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace java.lang
{
    public class Object
    {
        /// <summary>
        /// For an object of a managed subclass: the natives of the methods it overrides, by
        /// "name.signature".
        /// </summary>
        internal Dictionary<string, System.Delegate> natives;

        public virtual string toString () => GetType ().FullName + "@" + GetHashCode ().ToString ("x");
    }

    public abstract class Enum : Object
    {
        readonly string enumName;

        protected Enum (string name) => enumName = name;

        public string name () => enumName;

        public override string toString () => enumName;
    }
}

namespace android.content
{
    public class Context : java.lang.Object
    {
    }
}

namespace android.view
{
    public class View : java.lang.Object
    {
        public int left, top, right, bottom;

        public View (android.content.Context context, object attrs, int defStyleAttr, int defStyleRes)
        {
        }

        public void layout (int l, int t, int r, int b)
        {
            var changed = l != left || t != top || r != right || b != bottom;
            (left, top, right, bottom) = (l, t, r, b);
            Stubs.Jvm.CallVirtual (this, "onLayout.(ZIIII)V", changed, l, t, r, b);
        }

        public virtual void onLayout (bool changed, int left, int top, int right, int bottom)
        {
        }
    }

    public abstract class ViewGroup : View
    {
        protected ViewGroup (android.content.Context context, object attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public abstract override void onLayout (bool changed, int l, int t, int r, int b);
    }
}

namespace android.graphics
{
    public class RectF
    {
        public float left, top, right, bottom;
    }
}

namespace org.json
{
    public class JSONObject : java.lang.Object
    {
        internal readonly JsonObject json;

        public JSONObject (string json) => this.json = JsonNode.Parse (json).AsObject ();

        internal JSONObject (JsonObject json) => this.json = json;

        public override string toString () =>
            json.ToJsonString (new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
    }
}
