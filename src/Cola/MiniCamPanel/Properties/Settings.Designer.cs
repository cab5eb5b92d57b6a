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
                this["SerialPort"] = value;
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
                this["CascadeAddress"] = value;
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
                this["detail"] = value;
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
                this["addressedCam"] = value;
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
                this["Gain"] = value;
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
                this["Saturation"] = value;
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
                this["Black"] = value;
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
                this["AutoExposeChecked"] = value;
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
                this["Exposure"] = value;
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
                this["MatGR"] = value;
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
                this["MatBR"] = value;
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
                this["MatRG"] = value;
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
                this["MatBG"] = value;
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
                this["MatRB"] = value;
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
                this["MatGB"] = value;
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
                this["GainRed"] = value;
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
                this["GainGreen"] = value;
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
                this["GainBlue"] = value;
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
                this["BlackRed"] = value;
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
                this["BlackGreen"] = value;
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
                this["BlackBlue"] = value;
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
                this["Bars"] = value;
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
                this["Test"] = value;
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
                this["K5600"] = value;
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
                this["AWen"] = value;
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
                this["AWman"] = value;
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
                this["HInvert"] = value;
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
                this["VInvert"] = value;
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
                this["SetCameraNo"] = value;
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
                this["OutPutFormat"] = value;
            }
        }
    }
}
