/*
 * Exercises DeviceSettings parsing of reply text made of Key=value lines, and the
 * SettingCollection store beneath it. The tests show that CRLF and LF endings are both accepted.
 * They also show that a later Parse keeps earlier values for lines it rejects, and that store
 * lookups match keys exactly.
 */
using DeviceConfiguration;
using SettingsModel;
using Xunit;

public class DeviceSettingsTests
{
	[Fact]
	public void ParseFillsTheRows()
	{
		DeviceSettings deviceSettings = new DeviceSettings("+79001234567");
		// Mixed line endings in one text must split cleanly, and the negative value must reach the
		// signed row.
		deviceSettings.Parse("Apn=internet\r\nUseSMS=1\nKickSens=7\nBatteryVoltageCalibration=-200\r\nIPServerPort=5000");
		Assert.Equal("internet", deviceSettings.Apn);
		Assert.True(deviceSettings.UseSMS);
		Assert.Equal(7, deviceSettings.KickSens);
		Assert.Equal(-200, deviceSettings.BatteryVoltageCalibration);
		Assert.Equal(5000, deviceSettings.IPServerPort);
	}

	[Fact]
	public void BadLinesChangeNothingAndTheRestStillLoads()
	{
		DeviceSettings deviceSettings = new DeviceSettings("+79001234567");
		deviceSettings.Parse("KickSens=3\nMoveSens=4");
		// The free-text line, the out-of-range 300 and the unknown key are each skipped without
		// throwing, and the later MoveSens=9 still applies.
		deviceSettings.Parse("reply of the module\nKickSens=300\nUnknown=1\nMoveSens=9");
		// KickSens keeps the 3 from the first Parse because 300 does not fit in a byte.
		Assert.Equal(3, deviceSettings.KickSens);
		Assert.Equal(9, deviceSettings.MoveSens);
	}

	[Fact]
	public void PinCodeFollowsReplyAndEdit()
	{
		DeviceSettings deviceSettings = new DeviceSettings("+79001234567");
		deviceSettings.Parse("PinCode=1234");
		Assert.Equal("1234", deviceSettings.GetPinCode());
		deviceSettings.PinCode = "4321";
		Assert.Equal("4321", deviceSettings.GetPinCode());
	}

	[Fact]
	public void StoreFindsAndRemovesByKey()
	{
		SettingCollection settings = new SettingCollection();
		Assert.StartsWith("PinCode,UsePINInMenu,UserNumber1,", settings.GetGroupName());
		Assert.Equal("UserNumber1", settings.FindSetting("UserNumber1").GetKey());
		// Lookup is case-sensitive, so the lower-case key finds nothing.
		Assert.Null(settings.FindSetting("usernumber1"));
		settings.RemoveSetting("UsePINInMenu");
		// Removing a key the store does not hold is expected to be a silent no-op.
		settings.RemoveSetting("Unknown");
		Assert.Null(settings.FindSetting("UsePINInMenu"));
		// GetGroupName joins keys with commas in store order, so the removed key leaves no gap or
		// empty entry.
		Assert.StartsWith("PinCode,UserNumber1,", settings.GetGroupName());
		Assert.EndsWith(",IPServerUser,IPServerPassword", settings.GetGroupName());
	}
}
