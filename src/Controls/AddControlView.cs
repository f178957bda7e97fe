// Plain stand-in for the ad banner: it only holds the banner's place in row 1 of the page.
// Showing ads belongs to platform renderers and an ad network that this project doesn't hold,
// so this view contacts no ad service.
using Xamarin.Forms;

namespace App1.Controls
{
    public class AddControlView : View
    {
    }
}
