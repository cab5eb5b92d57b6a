using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace MiniCamColaPanel.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string SerialPort
        {
            get
            {
                return (string)this["SerialPort"];
            }
            set
            {
                this["SerialPort"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("192.168.1.200")]
        public string CascadeAddress
        {
            get
            {
                return (string)this["CascadeAddress"];
            }
            set
            {
                this["CascadeAddress"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        public int detail
        {
            get
            {
                return (int)this["detail"];
            }
            set
            {
                this["detail"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public decimal addressedCam
        {
            get
            {
                return (decimal)this["addressedCam"];
            }
            set
            {
                this["addressedCam"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public decimal Gain
        {
            get
            {
                return (decimal)this["Gain"];
            }
            set
            {
                this["Gain"] = (object)value;
            }
        }

        [DefaultSettingValue("500")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public int Saturation
        {
            get
            {
                return (int)this["Saturation"];
            }
            set
            {
                this["Saturation"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int Black
        {
            get
            {
                return (int)this["Black"];
            }
            set
            {
                this["Black"] = (object)value;
            }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool AutoExposeChecked
        {
            get
            {
                return (bool)this["AutoExposeChecked"];
            }
            set
            {
                this["AutoExposeChecked"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("750")]
        [DebuggerNonUserCode]
        public int Exposure
        {
            get
            {
                return (int)this["Exposure"];
            }
            set
            {
                this["Exposure"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        public int MatGR
        {
            get
            {
                return (int)this["MatGR"];
            }
            set
            {
                this["MatGR"] = (object)value;
            }
        }

        [DefaultSettingValue("500")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public int MatBR
        {
            get
            {
                return (int)this["MatBR"];
            }
            set
            {
                this["MatBR"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int MatRG
        {
            get
            {
                return (int)this["MatRG"];
            }
            set
            {
                this["MatRG"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        [DebuggerNonUserCode]
        public int MatBG
        {
            get
            {
                return (int)this["MatBG"];
            }
            set
            {
                this["MatBG"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int MatRB
        {
            get
            {
                return (int)this["MatRB"];
            }
            set
            {
                this["MatRB"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        [DebuggerNonUserCode]
        public int MatGB
        {
            get
            {
                return (int)this["MatGB"];
            }
            set
            {
                this["MatGB"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        [UserScopedSetting]
        public int GainRed
        {
            get
            {
                return (int)this["GainRed"];
            }
            set
            {
                this["GainRed"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        public int GainGreen
        {
            get
            {
                return (int)this["GainGreen"];
            }
            set
            {
                this["GainGreen"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        [DebuggerNonUserCode]
        public int GainBlue
        {
            get
            {
                return (int)this["GainBlue"];
            }
            set
            {
                this["GainBlue"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int BlackRed
        {
            get
            {
                return (int)this["BlackRed"];
            }
            set
            {
                this["BlackRed"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        public int BlackGreen
        {
            get
            {
                return (int)this["BlackGreen"];
            }
            set
            {
                this["BlackGreen"] = (object)value;
            }
        }

        [DefaultSettingValue("500")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public int BlackBlue
        {
            get
            {
                return (int)this["BlackBlue"];
            }
            set
            {
                this["BlackBlue"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Bars
        {
            get
            {
                return (bool)this["Bars"];
            }
            set
            {
                this["Bars"] = (object)value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Test
        {
            get
            {
                return (bool)this["Test"];
            }
            set
            {
                this["Test"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool K5600
        {
            get
            {
                return (bool)this["K5600"];
            }
            set
            {
                this["K5600"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        public bool AWen
        {
            get
            {
                return (bool)this["AWen"];
            }
            set
            {
                this["AWen"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool AWman
        {
            get
            {
                return (bool)this["AWman"];
            }
            set
            {
                this["AWman"] = (object)value;
            }
        }

        [DefaultSettingValue("False")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public bool HInvert
        {
            get
            {
                return (bool)this["HInvert"];
            }
            set
            {
                this["HInvert"] = (object)value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        public bool VInvert
        {
            get
            {
                return (bool)this["VInvert"];
            }
            set
            {
                this["VInvert"] = (object)value;
            }
        }

        [DefaultSettingValue("0")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public decimal SetCameraNo
        {
            get
            {
                return (decimal)this["SetCameraNo"];
            }
            set
            {
                this["SetCameraNo"] = (object)value;
            }
        }

        [DefaultSettingValue("")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public string OutPutFormat
        {
            get
            {
                return (string)this["OutPutFormat"];
            }
            set
            {
                this["OutPutFormat"] = (object)value;
            }
        }
    }
}
