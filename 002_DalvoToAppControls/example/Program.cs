// Lays the carousel's panels and arrows out on a WIDTH x HEIGHT screen of the stand-in platform,
// prints the state each is in, then clicks the next-page arrow and the Continue button.
using System;
using System.Globalization;
using System.Linq;
using DalvoTo.App.Controls.Elements;
using DalvoTo.App.Controls.Panels.Carousel;
using DalvoTo.App.Controls.Styles;
using Stubs.Forms;
using Xamarin.Forms;

StandInPlatform.Start(double.Parse(args[0], CultureInfo.InvariantCulture), double.Parse(args[1], CultureInfo.InvariantCulture));
var app = new Application();
app.Resources.MergedDictionaries.Add(new GarradexUkColours());
app.Resources.MergedDictionaries.Add(new GarradexUkStyles());
Application.Current = app;

var arrowRight = new ArrowRight { Command = new Command(() => Console.WriteLine("ArrowRight ran its Command: next page")) };
var panel4 = new CarouselPanel4 { LoginCommand = new Command(() => Console.WriteLine("Continue ran LoginCommand")) };
foreach (var view in new View[] { new CarouselPanel1(), new CarouselPanel3(), panel4, new ArrowLeft(), arrowRight })
{
    StandInPlatform.Show(app, view);
    var state = VisualStateManager.GetVisualStateGroups(view).Single(g => g.Name == "ResponsiveFontStates").CurrentState?.Name ?? "no state";
    var fontSizes = view.Descendants().OfType<CarouselLabel>().Where(l => l.StyleClass.Contains("ParagraphLabel")).Select(l => l.FontSize).ToList();
    Console.WriteLine($"{view.GetType().Name}: {state}" + (fontSizes.Any() ? $", paragraph FontSize {string.Join(" ", fontSizes)}" : ""));
}

StandInPlatform.Tap(arrowRight.FindByName<View>("ButtonContainer"));
StandInPlatform.Click(panel4.Descendants().OfType<ContinueButton>().Single());
