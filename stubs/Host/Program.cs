// Stand-in host: no phone platform runs here and no desktop platform package for Xamarin.Forms is
// served, so this console program does the platform's part: it loads the app, taps its keys and
// prints what the page shows.
using System;
using System.Linq;
using App1;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ContentPage page = Load(alert => Console.WriteLine(alert.Title + ": " + alert.Message));
            char? missing = Tap(page, string.Concat(args));
            if (missing != null)
            {
                Console.Error.WriteLine("No key on the page for \"" + missing + "\"");
                return 1;
            }
            foreach (string text in Shown(page))
                Console.WriteLine(text);
            return 0;
        }

        /// <summary>
        /// Starts the app as a phone platform does and hands each alert that its page shows to onAlert.
        /// </summary>
        public static ContentPage Load(Action<AlertArguments> onAlert)
        {
            var services = new PlatformServices();
            Device.PlatformServices = services;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(services);

            var page = (ContentPage)new App().MainPage;
            page.IsPlatformEnabled = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(page, Page.AlertSignalName, (sender, alert) => onAlert(alert), page);
            return page;
        }

        /// <summary>
        /// Taps the key of each character in turn, spaces skipped; gives the first character that
        /// matches no key, or null.
        /// </summary>
        public static char? Tap(ContentPage page, string keys)
        {
            foreach (char key in keys.Replace(" ", ""))
            {
                Button button = ((Grid)page.Content).Children.OfType<Button>().FirstOrDefault(b => b.Text == key.ToString());
                if (button == null)
                    return key;
                button.SendClicked();
            }
            return null;
        }

        /// <summary>
        /// The entry, the running result and the result in words, as the page shows them.
        /// </summary>
        public static string[] Shown(ContentPage page)
        {
            return new[] { "resultText", "resultTextCalculated", "resultTextWords" }
                .Select(name => page.FindByName<Label>(name).Text).ToArray();
        }
    }
}
