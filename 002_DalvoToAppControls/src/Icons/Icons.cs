// Blank placeholders: the icons' art is missing, so each icon is an empty view that takes the
// padding, size, visibility and alignment its styles give it.
using Xamarin.Forms;

namespace DalvoTo.App.Controls.Icons
{
    public class IconArrowLeftWhite : ContentView { }

    public class IconArrowLeftBlack : ContentView { }

    public class IconArrowRightWhite : ContentView { }

    public class IconArrowRightBlack : ContentView { }

    public class IconYourHealthWhite : ContentView { }

    public class IconAppointmentsWhite : ContentView { }

    public class IconPrescriptionsWhite : ContentView { }
}
