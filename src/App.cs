/*
 * Creates the application and sets a new MainPage as its root page.
 */
using Xamarin.Forms;

namespace App1
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
