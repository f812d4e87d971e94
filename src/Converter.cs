using System.Text.Json;

namespace CalleLix.Options.Resource;

/// <summary>
/// Options that register every option converter. Pass Settings to JsonSerializer to read and write
/// the option enums as their wire strings.
/// </summary>
public static class Converter
{
    public static readonly JsonSerializerOptions Settings = new()
    {
        Converters =
        {
            ColorProfileConverter.Singleton,
            EngineVersionConverter.Singleton,
            FormatConverter.Singleton,
            FullPageModeConverter.Singleton,
            ImgFitConverter.Singleton,
            ImgPositionConverter.Singleton,
            MediaConverter.Singleton,
            PdfMarginConverter.Singleton,
            PdfOrientationConverter.Singleton,
            PdfPageSizeConverter.Singleton,
            ResponseTypeConverter.Singleton,
            S3StorageclassConverter.Singleton,
            VideoCodecConverter.Singleton,
            VideoEaseConverter.Singleton,
            VideoMethodConverter.Singleton,
            VideoPresetConverter.Singleton,
            WaitUntilConverter.Singleton,
        },
    };
}
