using System.Text.Json;
using CalleLix.Options.Resource;
using Xunit;

namespace CalleLix.Tests;

public class ConverterTests
{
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
        Assert.Equal(json, JsonSerializer.Serialize(read, member.GetType(), Converter.Settings));
    }
}
