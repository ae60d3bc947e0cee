using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace Setup
{
    public class LabelConfig
    {
        public string BuyLink { get; set; } = string.Empty;
        public string BuyRenew { get; set; } = string.Empty;
        public string Support { get; set; } = string.Empty;
        public string PhoneNum { get; set; } = string.Empty;
        public bool NeedsRenewal { get; set; }

        public bool ShowSplash { get; set; }
        public int Splashpopuptime { get; set; } = 12;
        public bool ForceUpdate { get; set; }
        public bool PushUpdate { get; set; }

        public DateTime? ForcePopupTime { get; set; }
        public string ForcePopupGuid { get; set; }
        public string ForcePopupImage { get; set; }
        public string ForcePopupLink { get; set; }

        public string Bannerhomepremium { get; set; } = string.Empty;
        public string Bannerhometrial { get; set; } = string.Empty;
        public string Bannerfix { get; set; } = string.Empty;
        public string Bannerhomelinkpremium { get; set; } = string.Empty;
        public string Bannerhomelinktrial { get; set; } = string.Empty;
        public string Bannerlinkfix { get; set; } = string.Empty;
        public Image HomeImage { get; set; }
        public Image AfterImage { get; set; }

        public string Model { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public string Memory { get; set; } = string.Empty;
        public string Processor { get; set; } = string.Empty;
        public string BitsCpu { get; set; } = string.Empty;
        public string NameOs { get; set; } = string.Empty;
        public string CompName { get; set; } = string.Empty;

        internal void Set(string name, string value)
        {
            PropertyInfo property = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                return;
            }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (type == typeof(string))
            {
                property.SetValue(this, value);
            }
            else if (value.Length > 0 && typeof(IConvertible).IsAssignableFrom(type))
            {
                property.SetValue(this, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
        }
    }
}
