using Xamarin.Forms;

namespace DalvoTo.App.Controls.Elements
{
    /// <summary>
    /// A carousel panel's paragraph; the ParagraphLabel styles target it.
    /// </summary>
    public class CarouselLabel : Label
    {
    }
}
