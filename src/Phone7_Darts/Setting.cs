using System.IO.IsolatedStorage;

namespace Phone7_Darts
{
    /// <summary>
    /// A value kept in IsolatedStorageSettings.ApplicationSettings under its name, read once and
    /// then cached until ForceRefresh is called.
    /// </summary>
    public class Setting<T>
    {
        string name;
        T value;
        T defaultValue;
        bool hasValue;

        public Setting(string name, T defaultValue)
        {
            this.name = name;
            this.defaultValue = defaultValue;
        }

        public T Value
        {
            get
            {
                // read the stored value on first use, else use the default
                if (!hasValue)
                {
                    if (!IsolatedStorageSettings.ApplicationSettings.TryGetValue(name, out value))
                    {
                        value = defaultValue;
                    }
                    hasValue = true;
                }
                return value;
            }
            set
            {
                // store the value; the settings are saved when the app closes
                IsolatedStorageSettings.ApplicationSettings[name] = value;
                this.value = value;
                hasValue = true;
            }
        }

        public T DefaultValue
        {
            get { return defaultValue; }
        }

        /// <summary>
        /// Reads the stored value again on next use, for when another page writes it directly.
        /// </summary>
        public void ForceRefresh()
        {
            hasValue = false;
        }
    }
}
