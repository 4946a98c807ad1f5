/*
 * Parses, holds and writes back one text setting with a length cap, in the form "Key=text".
 * SetFromText loads a device line only if its text fits the cap. GetText and SetText act on the
 * edited copy, which ToDisplayString writes back.
 */
using System.Runtime.CompilerServices;
using BoolSettings;
using ByteSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace StringSettings
{
	internal class StringSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringSetting(string sCommand, int iMaxLength) : base(sCommand)
		{
			maxLength = iMaxLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			// Empty text passes. With maxLength 4, "1234" passes and "12345" fails.
			return sData != null && sData.Length <= maxLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToDisplayString()
		{
			return isEnabled ? command + "=" + newValue : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool SetFromText(string sMessage)
		{
			string sValue;
			if (!TryGetValue(sMessage, out sValue) || !Validate(sValue))
			{
				return false;
			}
			value = sValue;
			newValue = value;
			isEnabled = true;
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetText()
		{
			return newValue;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetText(string sText)
		{
			// No length check happens here; the cap applies only to text parsed by SetFromText.
			newValue = sText;
		}

		private string value;

		private string newValue;

		private int maxLength;
	}
}
