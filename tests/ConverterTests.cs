/*
 * Checks the type converters attached to DeviceSettings properties, looked up by property name
 * through TypeDescriptor. Each test converts values in both directions and, where a pick list
 * exists, reads its standard values back as text in order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DeviceConfiguration;
using Xunit;

public class ConverterTests
{
	private static TypeConverter GetConverter(string sName)
	{
		// The descriptor collection's indexer returns null for an unknown name, so a misspelled
		// property name fails with a NullReferenceException here.
		return TypeDescriptor.GetProperties(new DeviceSettings("+79001234567"))[sName].Converter;
	}

	[Fact]
	public void FlagShowsAsYesOrNo()
	{
		TypeConverter converter = GetConverter("UseSMS");
		Assert.Equal("Да", converter.ConvertToString(true));
		Assert.Equal("Нет", converter.ConvertToString(false));
		Assert.Equal(true, converter.ConvertFromString("Да"));
		Assert.Equal(false, converter.ConvertFromString("Нет"));
		// The standard values are compared after converting them to text, so the list must hold
		// true first and false second.
		Assert.Equal(new[] { "Да", "Нет" }, converter.GetStandardValues().Cast<object>().Select(converter.ConvertToString));
	}

	[Fact]
	public void TypedUShortIsParsed()
	{
		TypeConverter converter = GetConverter("CanModuleId");
		Assert.Equal((ushort)1792, converter.ConvertFromString("1792"));
		Assert.Throws<FormatException>(() => converter.ConvertFromString("x"));
		// 65536 is one past the ushort maximum, so the converter must throw rather than wrap
		// around.
		Assert.Throws<OverflowException>(() => converter.ConvertFromString("65536"));
	}

	[Fact]
	public void CanSpeedOffersItsList()
	{
		TypeConverter converter = GetConverter("CanSpeed");
		Assert.Equal(new[] { "Авто", "500", "100" }, converter.GetStandardValues().Cast<object>().Select(converter.ConvertToString));
		// The label entry maps to 0, and each numeric entry maps to its own number.
		Assert.Equal((ushort)0, converter.ConvertFromString("Авто"));
		Assert.Equal((ushort)500, converter.ConvertFromString("500"));
	}
}
