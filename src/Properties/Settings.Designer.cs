//------------------------------------------------------------------------------
// Application settings of the data logger: the language, the demo switch, the last
// instrument resource names and the card model of each instrument's three slots.
// They are kept per user and written back with Save.
//------------------------------------------------------------------------------

namespace DAQ_Data_Logger.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Languare
        {
            get { return ((int)(this["Languare"])); }
            set { this["Languare"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DemoTest
        {
            get { return ((bool)(this["DemoTest"])); }
            set { this["DemoTest"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string Instrument1
        {
            get { return ((string)(this["Instrument1"])); }
            set { this["Instrument1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string Instrument2
        {
            get { return ((string)(this["Instrument2"])); }
            set { this["Instrument2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string Instrument3
        {
            get { return ((string)(this["Instrument3"])); }
            set { this["Instrument3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ")]
        public string Instrument4
        {
            get { return ((string)(this["Instrument4"])); }
            set { this["Instrument4"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument1Slot1CardModel
        {
            get { return ((int)(this["Instrument1Slot1CardModel"])); }
            set { this["Instrument1Slot1CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument1Slot2CardModel
        {
            get { return ((int)(this["Instrument1Slot2CardModel"])); }
            set { this["Instrument1Slot2CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument1Slot3CardModel
        {
            get { return ((int)(this["Instrument1Slot3CardModel"])); }
            set { this["Instrument1Slot3CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument2Slot1CardModel
        {
            get { return ((int)(this["Instrument2Slot1CardModel"])); }
            set { this["Instrument2Slot1CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument2Slot2CardModel
        {
            get { return ((int)(this["Instrument2Slot2CardModel"])); }
            set { this["Instrument2Slot2CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument2Slot3CardModel
        {
            get { return ((int)(this["Instrument2Slot3CardModel"])); }
            set { this["Instrument2Slot3CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument3Slot1CardModel
        {
            get { return ((int)(this["Instrument3Slot1CardModel"])); }
            set { this["Instrument3Slot1CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument3Slot2CardModel
        {
            get { return ((int)(this["Instrument3Slot2CardModel"])); }
            set { this["Instrument3Slot2CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument3Slot3CardModel
        {
            get { return ((int)(this["Instrument3Slot3CardModel"])); }
            set { this["Instrument3Slot3CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument4Slot1CardModel
        {
            get { return ((int)(this["Instrument4Slot1CardModel"])); }
            set { this["Instrument4Slot1CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument4Slot2CardModel
        {
            get { return ((int)(this["Instrument4Slot2CardModel"])); }
            set { this["Instrument4Slot2CardModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Instrument4Slot3CardModel
        {
            get { return ((int)(this["Instrument4Slot3CardModel"])); }
            set { this["Instrument4Slot3CardModel"] = value; }
        }
    }
}
