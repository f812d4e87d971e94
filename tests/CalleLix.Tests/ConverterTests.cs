/*
 * Checks that Converter.Settings turns each option enum into its wire string and back. One theory
 * uses a fixed sample per enum. Another finds every exported enum, round-trips all its members and
 * expects exact error messages for bad input. A third rejects non-string tokens.
 */
using System.Text.Json;
using CalleLix.Options.Resource;
using Xunit;

namespace CalleLix.Tests;

public class ConverterTests
{
    /// <summary>
    /// Values are typed as object so one list can hold any enum; each sample's runtime type chooses
    /// the converter.
    /// </summary>
    public static TheoryData<string, object> Jobs => new()
    {
        { "\"srgb\"", ColorProfile.Srgb },
        { "\"lts\"", EngineVersion.Lts },
        { "\"jpg\"", Format.Jpg },
        { "\"stitch\"", FullPageMode.Stitch },
        { "\"inside\"", ImgFit.Inside },
        { "\"left bottom\"", ImgPosition.LeftBottom },
        { "\"print\"", Media.Print },
        { "\"none\"", PdfMargin.None },
        { "\"portrait\"", PdfOrientation.Portrait },
        { "\"A4\"", PdfPageSize.PdfPageSizeA4 },
        { "\"jsondebug\"", ResponseType.Jsondebug },
        { "\"standard_ia\"", S3Storageclass.S3StorageclassStandardIa },
        { "\"vp9\"", VideoCodec.Vp9 },
        { "\"linear.none\"", VideoEase.LinearNone },
        { "\"screencast\"", VideoMethod.Screencast },
        { "\"ultrafast\"", VideoPreset.Ultrafast },
        { "\"mostrequestsfinished\"", WaitUntil.Mostrequestsfinished },
    };

    [Theory]
    [MemberData(nameof(Jobs))]
    public void WireStringReadsToMemberAndWritesBack(string json, object member)
    {
        var read = JsonSerializer.Deserialize(json, member.GetType(), Converter.Settings);
        Assert.Equal(member, read);
        // Passing the member's type rather than object makes the serializer use that type's
        // registered converter, so the exact quoted string must come back.
        Assert.Equal(json, JsonSerializer.Serialize(read, member.GetType(), Converter.Settings));
    }

    /// <summary>
    /// This list holds every public enum in the assembly, so an enum added without a converter is
    /// caught here.
    /// </summary>
    public static TheoryData<Type> Enums =>
        new(typeof(Converter).Assembly.GetExportedTypes().Where(t => t.IsEnum));

    [Theory]
    [MemberData(nameof(Enums))]
    public void EveryMemberRoundTripsAndUnknownValuesThrow(Type type)
    {
        foreach (var member in Enum.GetValues(type))
        {
            var json = JsonSerializer.Serialize(member, type, Converter.Settings);
            Assert.Equal(JsonValueKind.String, JsonDocument.Parse(json).RootElement.ValueKind);
            Assert.Equal(member, JsonSerializer.Deserialize(json, type, Converter.Settings));
        }

        var read = Assert.ThrowsAny<Exception>(
            () => JsonSerializer.Deserialize("\"unknown\"", type, Converter.Settings));
        Assert.Equal("Cannot unmarshal type " + type.Name, read.Message);
        var write = Assert.ThrowsAny<Exception>(
            () => JsonSerializer.Serialize(Enum.ToObject(type, 999), type, Converter.Settings));
        Assert.Equal("Cannot marshal type " + type.Name, write.Message);
    }

    [Theory]
    [InlineData("null", typeof(PdfMargin))]
    [InlineData("1", typeof(PdfOrientation))]
    public void NonStringTokenThrows(string json, Type type)
    {
        // A null or a number must be refused, not mapped to some default member.
        Assert.ThrowsAny<Exception>(() => JsonSerializer.Deserialize(json, type, Converter.Settings));
    }
}
