// Stand-in for the phone platform's services, part of the stand-in host: no phone platform runs
// here. It gives Xamarin.Forms what the page reaches; the rest throws NotSupportedException.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        public bool IsInvokeRequired => false;
        public void BeginInvokeOnMainThread(Action action) => action();
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        // Nothing is drawn here, so every named font size is one plain size.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public string RuntimePlatform => throw new NotSupportedException();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
