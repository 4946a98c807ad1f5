/*
 * Tests each SettingItem subtype on its own. A setting starts with an empty display string and
 * accepts only a Key=value line that carries its own key and a value within its type's range. It
 * then shows that same line back. A rejected line returns false and leaves the earlier value and
 * display unchanged.
 */
using BoolSettings;
using ByteSettings;
using SettingsBase;
using SettingsModel;
using ShortSettings;
using StringSettings;
using UShortSettings;
using Xunit;

public class SettingTests
{
	[Fact]
	public void EachTypeReadsItsLineAndShowsItBack()
	{
		SettingItem[] aSettings = { new BoolSetting("UseSMS"), new ByteSetting("KickSens"), new ShortSetting("BatteryVoltageCalibration"), new UShortSetting("IPServerPort"), new StringSetting("Apn", 32) };
		string[] aLines = { "UseSMS=1", "KickSens=9", "BatteryVoltageCalibration=-200", "IPServerPort=5000", "Apn=internet" };
		for (int i = 0; i < aSettings.Length; i++)
		{
			// Before any value is set, the display string is empty rather than a key with a
			// default value.
			Assert.Equal("", aSettings[i].ToDisplayString());
			Assert.True(aSettings[i].SetFromText(aLines[i]));
			Assert.Equal(aLines[i], aSettings[i].ToDisplayString());
		}
	}

	/// <summary>
	/// Bounds are probed on both sides of each type. For the byte, 0 and 255 pass while 256 and -1
	/// fail. For the short, -32768 and 32767 pass while one past either fails. For the ushort,
	/// 65535 passes while 65536 and -1 fail. A four-digit PinCode passes and a five-digit one
	/// fails.
	/// </summary>
	[Theory]
	[InlineData("UseSMS=0", true)]
	[InlineData("UseSMS=2", false)]
	[InlineData("KickSens=0", true)]
	[InlineData("KickSens=255", true)]
	[InlineData("KickSens=256", false)]
	[InlineData("KickSens=-1", false)]
	[InlineData("BatteryVoltageCalibration=-32768", true)]
	[InlineData("BatteryVoltageCalibration=32767", true)]
	[InlineData("BatteryVoltageCalibration=-32769", false)]
	[InlineData("BatteryVoltageCalibration=32768", false)]
	[InlineData("IPServerPort=65535", true)]
	[InlineData("IPServerPort=65536", false)]
	[InlineData("IPServerPort=-1", false)]
	[InlineData("CanModuleId=x", false)]
	[InlineData("PinCode=1234", true)]
	[InlineData("PinCode=12345", false)]
	public void EachTypeChecksItsRange(string sLine, bool bAccepted)
	{
		// The key is the text before the first '=', and it fetches the row from a fresh
		// SettingCollection, so every case starts unset.
		SettingItem setting = new SettingCollection().FindSetting(sLine.Substring(0, sLine.IndexOf('=')));
		Assert.Equal(bAccepted, setting.SetFromText(sLine));
		// On rejection the display stays empty because no value was set before.
		Assert.Equal(bAccepted ? sLine : "", setting.ToDisplayString());
	}

	[Fact]
	public void RejectedLineLeavesTheValueAlone()
	{
		ByteSetting setting = new ByteSetting("KickSens");
		Assert.True(setting.SetFromText("KickSens=5"));
		// A line for another key is refused even though 7 would fit.
		Assert.False(setting.SetFromText("MoveSens=7"));
		Assert.False(setting.SetFromText("KickSens=300"));
		// The value is still 5 after both refusals.
		Assert.Equal(5, setting.GetByte());
		Assert.Equal("KickSens=5", setting.ToDisplayString());
	}
}
