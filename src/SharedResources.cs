using Xamarin.Forms;

namespace App1
{
    public static class SharedResources
    {
        /// <summary>
        /// Color.FromHex reads a six-digit hex as fully opaque RGB.
        /// </summary>
        public static Color OpButtonBkColor = Color.FromHex("#FF8C00");
    }
}
