/*
 * Presents the device's configuration as typed properties that a property grid can edit, backed by
 * one SettingCollection. Parse feeds a device reply into the collection line by line. Each
 * property getter and setter looks up its setting by key and casts it to the matching typed class.
 * The three nested converters control how bool and ushort values are shown and entered in a grid.
 * Only settings that Parse has loaded become enabled. An edit to a setting that never appeared in
 * a reply is therefore kept but not emitted by that setting's ToDisplayString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DeviceConfiguration;
using BoolSettings;
using ByteSettings;
using StringSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using System.Runtime.CompilerServices;

namespace DeviceConfiguration
{
    internal class DeviceSettings
    {
        /// <summary>
        /// Every key starts unset: text is null, numbers are 0 and flags are false until Parse
        /// loads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceSettings(string sNum)
        {
            settings = new SettingCollection();
        }

        /// <summary>
        /// For example, the reply "PinCode=1234\r\nUseSMS=1\r\n" sets PinCode to "1234" and UseSMS
        /// to true, and leaves every other setting unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(string sReply)
        {
            // Accepts CR, LF or CRLF line ends; RemoveEmptyEntries drops the empty pieces between
            // CR and LF.
            foreach (string sLine in sReply.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first '=' separates key from value, so a value that itself contains '='
                // stays whole. Lines without any '=' are skipped.
                int nIndex = sLine.IndexOf('=');
                if (nIndex < 0)
                {
                    continue;
                }
                // Keys are matched exactly and case-sensitively. A line whose key is not in the
                // collection is ignored.
                SettingItem setting = settings.FindSetting(sLine.Substring(0, nIndex));
                if (setting != null)
                {
                    // Passes the whole line, because SetFromText checks the "Key=" prefix itself.
                    // A value that fails validation returns false and leaves the setting as it
                    // was.
                    setting.SetFromText(sLine);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPinCode()
        {
            // Returns the same edited text as the PinCode getter.
            return PinCode;
        }

        /// <summary>
        /// Shared store behind every property below; each accessor goes through FindSetting with
        /// its own key string.
        /// </summary>
        private SettingCollection settings;

        /// <summary>
        /// Category, DisplayName and Description supply the group, label and help text that a
        /// property grid shows. The texts are in Russian: this one is a 4-digit GSM module PIN
        /// under access settings.
        /// </summary>
        [Description("PIN-код GSM-модуля: 4 цифры")]
        [DisplayName("PIN-код")]
        [Category("Настройки доступа")]
        public string PinCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast assumes the key exists as a StringSetting; a missing key or another
                // type would throw here. Returns null until a PinCode line has been parsed or the
                // property has been set.
                return ((StringSetting)settings.FindSetting("PinCode")).GetText();
            }
            // Stores the edited text without a length check; the 4-character limit applies only
            // when device text is parsed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("PinCode")).SetText(value);
            }
        }

        /// <summary>
        /// BoolValueConverter makes the grid show and accept "Да"/"Нет" (yes/no) instead of
        /// True/False.
        /// </summary>
        [Description("Вводить PIN-код при входе в меню Блокировка и Настройки")]
        [DisplayName("Использовать PIN-код в меню")]
        [Category("Настройки доступа")]
        [TypeConverter(typeof(DeviceSettings.BoolValueConverter))]
        public bool UsePINInMenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the edited flag, which is false until a "UsePINInMenu=1" line is parsed
                // or the property is set.
                return ((BoolSetting)settings.FindSetting("UsePINInMenu")).GetFlag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((BoolSetting)settings.FindSetting("UsePINInMenu")).SetFlag(value);
            }
        }

        /// <summary>
        /// Backed by a 32-character StringSetting. During Parse a longer number is rejected and the
        /// previous text is kept.
        /// </summary>
        [Category("Настройки доступа")]
        [Description("Телефон первого абонента. Первый абонент является основным в системе: он может регистрировать других абонентов")]
        [DisplayName("Абонент 1")]
        public string UserNumber1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("UserNumber1")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("UserNumber1")).SetText(value);
            }
        }

        /// <summary>
        /// Follows the same pattern as UserNumber1 under its own key, which must match the key
        /// string in SettingCollection exactly.
        /// </summary>
        [Description("Телефон второго абонента")]
        [Category("Настройки доступа")]
        [DisplayName("Абонент 2")]
        public string UserNumber2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("UserNumber2")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("UserNumber2")).SetText(value);
            }
        }

        /// <summary>
        /// Keys are compared case-sensitively, so a reply line "usernumber3=..." would not load
        /// this property.
        /// </summary>
        [Category("Настройки доступа")]
        [DisplayName("Абонент 3")]
        [Description("Телефон третьего абонента")]
        public string UserNumber3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("UserNumber3")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("UserNumber3")).SetText(value);
            }
        }

        /// <summary>
        /// Only the length is validated, not the content, so any text of up to 32 characters
        /// parses, digits or not.
        /// </summary>
        [Description("Телефон четвертого абонента")]
        [DisplayName("Абонент 4")]
        [Category("Настройки доступа")]
        public string UserNumber4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("UserNumber4")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("UserNumber4")).SetText(value);
            }
        }

        /// <summary>
        /// Travels as "UseSMS=1" or "UseSMS=0" in device text and appears as "Да"/"Нет" in the grid
        /// through BoolValueConverter.
        /// </summary>
        [Description("Использовать SMS для отправки тревожних оповещений")]
        [DisplayName("Использовать SMS для оповещения")]
        [TypeConverter(typeof(DeviceSettings.BoolValueConverter))]
        [Category("Опции SMS-оповещения")]
        public bool UseSMS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((BoolSetting)settings.FindSetting("UseSMS")).GetFlag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((BoolSetting)settings.FindSetting("UseSMS")).SetFlag(value);
            }
        }

        /// <summary>
        /// Only a "1" or "0" from the device changes this flag; any other value leaves it as it
        /// was.
        /// </summary>
        [TypeConverter(typeof(DeviceSettings.BoolValueConverter))]
        [Category("Опции SMS-оповещения")]
        [Description("Пересылать принятые SMS на телефон Абонент 1")]
        [DisplayName("Пересылать принятые SMS")]
        public bool SMSRedirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((BoolSetting)settings.FindSetting("SMSRedirection")).GetFlag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((BoolSetting)settings.FindSetting("SMSRedirection")).SetFlag(value);
            }
        }

        /// <summary>
        /// UShortListConverter limits grid input to a drop-down of 0, 500 and 100, with 0 shown as
        /// "Авто" (auto). Device text, by contrast, may load any value from 0 to 65535.
        /// </summary>
        [DisplayName("Скорость CAN")]
        [Description("Скорость CAN-шины автомобиля: Авто, 500, 100")]
        [TypeConverter(typeof(DeviceSettings.UShortListConverter))]
        [Category("Настройки подключения")]
        public ushort CanSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A value parsed from the device that is not in the drop-down list is still
                // returned unchanged.
                return ((UShortSetting)settings.FindSetting("CanSpeed")).GetUShort();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((UShortSetting)settings.FindSetting("CanSpeed")).SetUShort(value);
            }
        }

        /// <summary>
        /// UShortConverter parses typed text with ushort.Parse, so non-numeric or out-of-range
        /// input throws instead of being stored.
        /// </summary>
        [Category("Настройки подключения")]
        [Description("Идентификатор GSM-модуля в CAN-шине автомобиля")]
        [TypeConverter(typeof(DeviceSettings.UShortConverter))]
        [DisplayName("Идентификатор CAN")]
        public ushort CanModuleId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((UShortSetting)settings.FindSetting("CanModuleId")).GetUShort();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((UShortSetting)settings.FindSetting("CanModuleId")).SetUShort(value);
            }
        }

        /// <summary>
        /// The description gives 0 (off) to 9 (maximum), but ByteSetting accepts any value from 0
        /// to 255 from the device, and the setter stores any byte.
        /// </summary>
        [Description("Чувствительность датчика удара:\n 0 - датчик выключен,\n 1 - минимальная,\n 9 - максимальная")]
        [Category("Настройки охраны")]
        [DisplayName("Чувствительность: удар")]
        public byte KickSens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((ByteSetting)settings.FindSetting("KickSens")).GetByte();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((ByteSetting)settings.FindSetting("KickSens")).SetByte(value);
            }
        }

        /// <summary>
        /// There is no converter attribute, so the grid uses the standard ByteConverter for this
        /// value.
        /// </summary>
        [Category("Настройки охраны")]
        [DisplayName("Чувствительность: перемещение")]
        [Description("Чувствительность датчика перемещения:\n 0 - датчик выключен,\n 1 - минимальная,\n 9 - максимальная")]
        public byte MoveSens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((ByteSetting)settings.FindSetting("MoveSens")).GetByte();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((ByteSetting)settings.FindSetting("MoveSens")).SetByte(value);
            }
        }

        /// <summary>
        /// Shares the 0–255 storage and the 0-means-off convention of the other two sensitivity
        /// settings.
        /// </summary>
        [Category("Настройки охраны")]
        [Description("Чувствительность датчика подъема:\n 0 - датчик выключен,\n 1 - минимальная,\n 9 - максимальная")]
        [DisplayName("Чувствительность: подъем")]
        public byte SlopeSens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((ByteSetting)settings.FindSetting("SlopeSens")).GetByte();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((ByteSetting)settings.FindSetting("SlopeSens")).SetByte(value);
            }
        }

        /// <summary>
        /// Like the other flags, it is written back as "ImmoStatus=1" or "ImmoStatus=0" only after
        /// Parse has loaded it once.
        /// </summary>
        [Description("В GSM-модуле включена блокировка двигателя")]
        [TypeConverter(typeof(DeviceSettings.BoolValueConverter))]
        [DisplayName("Блокировка включена")]
        [Category("Настройки охраны")]
        public bool ImmoStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((BoolSetting)settings.FindSetting("ImmoStatus")).GetFlag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((BoolSetting)settings.FindSetting("ImmoStatus")).SetFlag(value);
            }
        }

        /// <summary>
        /// Millivolts held as a ushort, so the range is 0 to 65535 mV; for example,
        /// "BatteryLowVoltage=11500" loads 11500.
        /// </summary>
        [TypeConverter(typeof(DeviceSettings.UShortConverter))]
        [Category("Другие настройки")]
        [DisplayName("Напряжение низкого заряда батареи, мв")]
        [Description("Напряжение низкого заряда батареи в милливольтах")]
        public ushort BatteryLowVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((UShortSetting)settings.FindSetting("BatteryLowVoltage")).GetUShort();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((UShortSetting)settings.FindSetting("BatteryLowVoltage")).SetUShort(value);
            }
        }

        /// <summary>
        /// Signed because it is a difference. With a real battery at 12600 mV and the module
        /// showing 12450 mV the value is 150, and a module reading above the real voltage gives a
        /// negative value. The default Int16Converter applies.
        /// </summary>
        [Category("Другие настройки")]
        [DisplayName("Калибровка напряжения батареи, мв")]
        [Description("Напряжение калибровки батареи в милливольтах. Расчитывается как разница между реальным напряжением на аккумуляторе и напряжением, отображаемым модулем")]
        public short BatteryVoltageCalibration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((ShortSetting)settings.FindSetting("BatteryVoltageCalibration")).GetShort();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((ShortSetting)settings.FindSetting("BatteryVoltageCalibration")).SetShort(value);
            }
        }

        /// <summary>
        /// USSD request text, capped at 32 characters when parsed from the device.
        /// </summary>
        [Category("Настройки доступа")]
        [DisplayName("Команда запроса баланса")]
        [Description("Команда USSD, передаваемая мобильному оператору для запроса баланса")]
        public string Balans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("Balans")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("Balans")).SetText(value);
            }
        }

        /// <summary>
        /// Stored exactly as parsed, including any spaces after '=', because TryGetValue keeps
        /// everything after "Apn=".
        /// </summary>
        [Description("APN оператора мобильной связи (оператор - обычное значение):\rMegafon - internet")]
        [Category("Настройки сети")]
        [DisplayName("APN")]
        public string Apn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("Apn")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("Apn")).SetText(value);
            }
        }

        /// <summary>
        /// An empty value such as "APNUser=" is valid and loads empty text, replacing the earlier
        /// value.
        /// </summary>
        [Category("Настройки сети")]
        [DisplayName("APN пользователь")]
        [Description("Имя пользователя APN оператора мобильной связи (оператор - обычное значение):\rMegafon - пустой")]
        public string APNUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("APNUser")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("APNUser")).SetText(value);
            }
        }

        /// <summary>
        /// The getter returns the edited text, not the last parsed one, so grid edits show
        /// immediately.
        /// </summary>
        [Category("Настройки сети")]
        [DisplayName("APN пароль")]
        [Description("Пароль пользователя APN оператора мобильной связи (оператор - обычное значение):\rMegafon - пустой")]
        public string APNPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("APNPassword")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("APNPassword")).SetText(value);
            }
        }

        /// <summary>
        /// Kept as text. Nothing here checks that it is an IP address; only the 32-character cap
        /// applies.
        /// </summary>
        [Category("Настройки сети")]
        [DisplayName("DNS 1")]
        [Description("Основной сервер DNS (обычно 8.8.8.8)")]
        public string PrimaryDNS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("PrimaryDNS")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("PrimaryDNS")).SetText(value);
            }
        }

        /// <summary>
        /// Same text handling as PrimaryDNS under its own key.
        /// </summary>
        [Category("Настройки сети")]
        [DisplayName("DNS 2")]
        [Description("Запасной сервер DNS (обычно 8.8.4.4)")]
        public string SecondaryDNS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("SecondaryDNS")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("SecondaryDNS")).SetText(value);
            }
        }

        /// <summary>
        /// Device text "IPUseSSL=1" loads true and "IPUseSSL=0" loads false.
        /// </summary>
        [Description("Использовать SSL при обмене по GPRS")]
        [DisplayName("Использовать шифрование")]
        [Category("Настройки сети")]
        [TypeConverter(typeof(DeviceSettings.BoolValueConverter))]
        public bool IPUseSSL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((BoolSetting)settings.FindSetting("IPUseSSL")).GetFlag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((BoolSetting)settings.FindSetting("IPUseSSL")).SetFlag(value);
            }
        }

        /// <summary>
        /// Either an address or a name, stored as up to 32 characters of text; nothing here
        /// resolves or checks it.
        /// </summary>
        [Category("Настройки сети")]
        [Description("Адрес или имя сервера")]
        [DisplayName("Адрес сервера")]
        public string IPServerAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("IPServerAddress")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("IPServerAddress")).SetText(value);
            }
        }

        /// <summary>
        /// A ushort matches the port range 0–65535. Typing "70000" in the grid makes ushort.Parse
        /// throw OverflowException.
        /// </summary>
        [Category("Настройки сети")]
        [TypeConverter(typeof(DeviceSettings.UShortConverter))]
        [DisplayName("Порт сервера")]
        [Description("Номер порта сервера")]
        public ushort IPServerPort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((UShortSetting)settings.FindSetting("IPServerPort")).GetUShort();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((UShortSetting)settings.FindSetting("IPServerPort")).SetUShort(value);
            }
        }

        /// <summary>
        /// Text of up to 32 characters, loaded under the key "IPServerUser".
        /// </summary>
        [Description("Имя пользователя на сервере")]
        [Category("Настройки сети")]
        [DisplayName("Имя пользователя")]
        public string IPServerUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("IPServerUser")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("IPServerUser")).SetText(value);
            }
        }

        /// <summary>
        /// Text of up to 32 characters, loaded under the key "IPServerPassword" like any other
        /// StringSetting.
        /// </summary>
        [Category("Настройки сети")]
        [DisplayName("Пароль пользователя")]
        [Description("Пароль пользователя на сервере")]
        public string IPServerPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((StringSetting)settings.FindSetting("IPServerPassword")).GetText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((StringSetting)settings.FindSetting("IPServerPassword")).SetText(value);
            }
        }

        /// <summary>
        /// Extends BooleanConverter so the grid shows true as "Да" and false as "Нет".
        /// </summary>
        private class BoolValueConverter : BooleanConverter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                // Only the bool-to-string direction is replaced; other target types fall back to
                // BooleanConverter.
                if (destinationType == typeof(string) && value is bool)
                {
                    return (bool)value ? "Да" : "Нет";
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Exact, case-sensitive match. Any other input, such as "True", goes to
                // BooleanConverter's own parsing.
                if ((value as string) == "Да")
                {
                    return true;
                }
                if ((value as string) == "Нет")
                {
                    return false;
                }
                return base.ConvertFrom(context, culture, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BoolValueConverter()
            {
            }
        }

        /// <summary>
        /// Replaces UInt16Converter's string parsing with a direct ushort.Parse.
        /// </summary>
        private class UShortConverter : UInt16Converter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string)
                {
                    // Uses the current thread culture, not the culture argument. "abc" throws
                    // FormatException and "65536" throws OverflowException.
                    return ushort.Parse((string)value);
                }
                return base.ConvertFrom(context, culture, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public UShortConverter()
            {
            }
        }

        /// <summary>
        /// Turns a ushort property into a fixed drop-down. Because the standard values are both
        /// supported and exclusive, only the listed values can be chosen in the grid.
        /// </summary>
        private class UShortListConverter : UInt16Converter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // This order is the drop-down order: Авто (0), then 500, then 100.
                return new TypeConverter.StandardValuesCollection(new ushort[] { 0, 500, 100 });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                // Only 0 gets a label; 500 and 100 become plain decimal text through
                // UInt16Converter.
                if (destinationType == typeof(string) && value is ushort && (ushort)value == 0)
                {
                    return "Авто";
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Reverses ConvertTo: choosing "Авто" yields (ushort)0, while "500" is parsed by
                // the base converter.
                if ((value as string) == "Авто")
                {
                    return (ushort)0;
                }
                return base.ConvertFrom(context, culture, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public UShortListConverter()
            {
            }
        }
    }
}
