// A plain stand-in of the phone's location service, ad control and settings store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        /// <summary>
        /// Neither value is range-checked here, unlike the library's GeoCoordinate, which throws
        /// ArgumentOutOfRangeException for a latitude outside -90 to 90 or a longitude outside -180
        /// to 180.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class GeoPosition<T>
    {
        public T Location { get; set; }
    }

    public class GeoPositionChangedEventArgs<T> : EventArgs
    {
        public GeoPositionChangedEventArgs(GeoPosition<T> position) { Position = position; }
        public GeoPosition<T> Position { get; private set; }
    }

    /// <summary>Start() reports the position in PHONE_POSITION ("latitude,longitude"), once; none when
    /// it is unset. Nothing is reported after that, so Stop and Dispose have nothing left to end.</summary>
    public class GeoCoordinateWatcher : IDisposable
    {
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

        public void Start()
        {
            string position = Environment.GetEnvironmentVariable("PHONE_POSITION");
            if (string.IsNullOrEmpty(position) || PositionChanged == null) return;
            string[] parts = position.Split(',');
            var location = new GeoCoordinate(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
            // The event is raised inside Start on the caller's thread, whereas the phone's watcher
            // reports later, as fixes arrive.
            PositionChanged(this, new GeoPositionChangedEventArgs<GeoCoordinate>(new GeoPosition<GeoCoordinate> { Location = location }));
        }

        public void Stop() { }

        public void Dispose() { }
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    /// <summary>An element that holds its ids, size and location, and shows no ads.</summary>
    public class AdControl : FrameworkElement
    {
        public AdControl(string applicationId, string adUnitId, bool isAutoRefreshEnabled)
        {
            ApplicationId = applicationId;
            AdUnitId = adUnitId;
            IsAutoRefreshEnabled = isAutoRefreshEnabled;
        }

        public string ApplicationId { get; set; }
        public string AdUnitId { get; set; }
        public bool IsAutoRefreshEnabled { get; set; }
        public double Latitude { get; set; } = double.NaN;
        public double Longitude { get; set; } = double.NaN;
    }
}

namespace System.IO.IsolatedStorage
{
    /// <summary>A dictionary kept in one file of the user's isolated store, read on first use,
    /// written by Save(): a line a value, its key, type and text.</summary>
    public sealed class IsolatedStorageSettings : Dictionary<string, object>
    {
        const string FileName = "ApplicationSettings.txt";
        static IsolatedStorageSettings applicationSettings;

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings ?? (applicationSettings = Load()); }
        }

        static IsolatedStorageSettings Load()
        {
            var settings = new IsolatedStorageSettings();
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (!store.FileExists(FileName)) return settings;
                using (var reader = new StreamReader(store.OpenFile(FileName, FileMode.Open)))
                {
                    for (string line; (line = reader.ReadLine()) != null; )
                    {
                        string[] fields = line.Split('\t');
                        settings[fields[0]] = Xaml.Parse(Type.GetType(fields[1]), fields[2]);
                    }
                }
            }
            return settings;
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            object found;
            bool has = base.TryGetValue(key, out found);
            value = has ? (T)found : default(T);
            return has;
        }

        public void Save()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            using (var writer = new StreamWriter(store.CreateFile(FileName)))
            {
                foreach (KeyValuePair<string, object> setting in this)
                    writer.WriteLine(setting.Key + "\t" + setting.Value.GetType().AssemblyQualifiedName + "\t" + Convert.ToString(setting.Value, CultureInfo.InvariantCulture));
            }
        }
    }
}
