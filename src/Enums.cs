/*
 * Maps option values between C# enums and the lowercase text used in JSON. Each of the first five
 * enums has a converter beside it, and each converter is exposed through a static Singleton. Read
 * switches on the current token's string and returns the matching member, throwing
 * System.Exception on anything else. Write switches on the member and serializes the matching
 * string through JsonSerializer, passing along the caller's options. The remaining enums only
 * declare members here, so their integer values come from declaration order.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

/// <summary>
/// Integer values follow declaration order from zero (H264 = 0, Vp8 = 1, Vp9 = 2). The converter
/// below writes text, so the JSON output does not depend on that order.
/// </summary>
public enum VideoCodec
{
    H264,
    Vp8,
    Vp9
};

/// <summary>
/// Holds a one-to-one table between the three members and their lowercase names. Read and Write
/// must stay in step: a member added to the enum without a case in Write reaches the throw when it
/// is serialized.
/// </summary>
internal class VideoCodecConverter : JsonConverter<VideoCodec>
{
    /// <summary>
    /// The converter has no instance state, so this one shared instance can serve every call.
    /// </summary>
    public static readonly VideoCodecConverter Singleton = new();
    /// <summary>
    /// Accepts only the exact enum type, so it is never chosen for another enum.
    /// </summary>
    public override bool CanConvert(Type t) => t == typeof(VideoCodec);

    /// <summary>
    /// GetString returns null for a JSON null, which matches no case and reaches the throw. A
    /// number token makes GetString throw before the switch runs.
    /// </summary>
    public override VideoCodec Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // String switches compare ordinally and are case-sensitive, so "H264" or "VP8" is
        // rejected.
        switch (reader.GetString())
        {
            case "h264":
                return VideoCodec.H264;
            case "vp8":
                return VideoCodec.Vp8;
            case "vp9":
                return VideoCodec.Vp9;
        }
        // Any unlisted codec name, such as "av1", ends here.
        throw new System.Exception("Cannot unmarshal type VideoCodec");
    }

    public override void Write(Utf8JsonWriter writer, VideoCodec value, JsonSerializerOptions options)
    {
        // A cast value outside the declared members, such as (VideoCodec)3, matches no case and
        // falls through to the throw below.
        switch (value)
        {
            case VideoCodec.H264:
                // Serializing a string writes a quoted JSON string token, so VideoCodec.H264
                // becomes "h264" in the output.
                JsonSerializer.Serialize(writer, "h264", options);
                return;
            case VideoCodec.Vp8:
                JsonSerializer.Serialize(writer, "vp8", options);
                return;
            case VideoCodec.Vp9:
                JsonSerializer.Serialize(writer, "vp9", options);
                return;
        }
        throw new System.Exception("Cannot marshal type VideoCodec");
    }
}

/// <summary>
/// Has 31 members: ten curve families with In, Inout and Out variants each, plus LinearNone, which
/// has no direction. They are ordered alphabetically by wire name, so LinearNone = 18 sits between
/// the exponential and quadratic groups.
/// </summary>
public enum VideoEase
{
    BackIn,
    BackInout,
    BackOut,
    BounceIn,
    BounceInout,
    BounceOut,
    CircularIn,
    CircularInout,
    CircularOut,
    CubicIn,
    CubicInout,
    CubicOut,
    ElasticIn,
    ElasticInout,
    ElasticOut,
    ExponentialIn,
    ExponentialInout,
    ExponentialOut,
    LinearNone,
    QuadraticIn,
    QuadraticInout,
    QuadraticOut,
    QuarticIn,
    QuarticInout,
    QuarticOut,
    QuinticIn,
    QuinticInout,
    QuinticOut,
    SinusoidalIn,
    SinusoidalInout,
    SinusoidalOut
};

/// <summary>
/// Wire names follow the pattern family.direction in lowercase, with Inout written as "inout". For
/// example, QuarticInout round-trips as "quartic.inout".
/// </summary>
internal class VideoEaseConverter : JsonConverter<VideoEase>
{
    public static readonly VideoEaseConverter Singleton = new();
    public override bool CanConvert(Type t) => t == typeof(VideoEase);

    public override VideoEase Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Matching is exact, so "Cubic.In", "cubic-in" and "cubic.in-out" are all rejected by the
        // throw below.
        switch (reader.GetString())
        {
            case "back.in":
                return VideoEase.BackIn;
            case "back.inout":
                return VideoEase.BackInout;
            case "back.out":
                return VideoEase.BackOut;
            case "bounce.in":
                return VideoEase.BounceIn;
            case "bounce.inout":
                return VideoEase.BounceInout;
            case "bounce.out":
                return VideoEase.BounceOut;
            case "circular.in":
                return VideoEase.CircularIn;
            case "circular.inout":
                return VideoEase.CircularInout;
            case "circular.out":
                return VideoEase.CircularOut;
            case "cubic.in":
                return VideoEase.CubicIn;
            case "cubic.inout":
                return VideoEase.CubicInout;
            case "cubic.out":
                return VideoEase.CubicOut;
            case "elastic.in":
                return VideoEase.ElasticIn;
            case "elastic.inout":
                return VideoEase.ElasticInout;
            case "elastic.out":
                return VideoEase.ElasticOut;
            case "exponential.in":
                return VideoEase.ExponentialIn;
            case "exponential.inout":
                return VideoEase.ExponentialInout;
            case "exponential.out":
                return VideoEase.ExponentialOut;
            // The one case without in/inout/out: linear has only the "none" direction.
            case "linear.none":
                return VideoEase.LinearNone;
            case "quadratic.in":
                return VideoEase.QuadraticIn;
            case "quadratic.inout":
                return VideoEase.QuadraticInout;
            case "quadratic.out":
                return VideoEase.QuadraticOut;
            case "quartic.in":
                return VideoEase.QuarticIn;
            case "quartic.inout":
                return VideoEase.QuarticInout;
            case "quartic.out":
                return VideoEase.QuarticOut;
            case "quintic.in":
                return VideoEase.QuinticIn;
            case "quintic.inout":
                return VideoEase.QuinticInout;
            case "quintic.out":
                return VideoEase.QuinticOut;
            case "sinusoidal.in":
                return VideoEase.SinusoidalIn;
            case "sinusoidal.inout":
                return VideoEase.SinusoidalInout;
            case "sinusoidal.out":
                return VideoEase.SinusoidalOut;
        }
        // Reached for any unlisted name, including a JSON null.
        throw new System.Exception("Cannot unmarshal type VideoEase");
    }

    public override void Write(Utf8JsonWriter writer, VideoEase value, JsonSerializerOptions options)
    {
        // Every declared member has a case here, so only undeclared numeric values reach the final
        // throw.
        switch (value)
        {
            case VideoEase.BackIn:
                JsonSerializer.Serialize(writer, "back.in", options);
                return;
            case VideoEase.BackInout:
                JsonSerializer.Serialize(writer, "back.inout", options);
                return;
            case VideoEase.BackOut:
                JsonSerializer.Serialize(writer, "back.out", options);
                return;
            case VideoEase.BounceIn:
                JsonSerializer.Serialize(writer, "bounce.in", options);
                return;
            case VideoEase.BounceInout:
                JsonSerializer.Serialize(writer, "bounce.inout", options);
                return;
            case VideoEase.BounceOut:
                JsonSerializer.Serialize(writer, "bounce.out", options);
                return;
            case VideoEase.CircularIn:
                JsonSerializer.Serialize(writer, "circular.in", options);
                return;
            case VideoEase.CircularInout:
                JsonSerializer.Serialize(writer, "circular.inout", options);
                return;
            case VideoEase.CircularOut:
                JsonSerializer.Serialize(writer, "circular.out", options);
                return;
            case VideoEase.CubicIn:
                JsonSerializer.Serialize(writer, "cubic.in", options);
                return;
            case VideoEase.CubicInout:
                JsonSerializer.Serialize(writer, "cubic.inout", options);
                return;
            case VideoEase.CubicOut:
                JsonSerializer.Serialize(writer, "cubic.out", options);
                return;
            case VideoEase.ElasticIn:
                JsonSerializer.Serialize(writer, "elastic.in", options);
                return;
            case VideoEase.ElasticInout:
                JsonSerializer.Serialize(writer, "elastic.inout", options);
                return;
            case VideoEase.ElasticOut:
                JsonSerializer.Serialize(writer, "elastic.out", options);
                return;
            case VideoEase.ExponentialIn:
                JsonSerializer.Serialize(writer, "exponential.in", options);
                return;
            case VideoEase.ExponentialInout:
                JsonSerializer.Serialize(writer, "exponential.inout", options);
                return;
            case VideoEase.ExponentialOut:
                JsonSerializer.Serialize(writer, "exponential.out", options);
                return;
            case VideoEase.LinearNone:
                JsonSerializer.Serialize(writer, "linear.none", options);
                return;
            case VideoEase.QuadraticIn:
                JsonSerializer.Serialize(writer, "quadratic.in", options);
                return;
            case VideoEase.QuadraticInout:
                JsonSerializer.Serialize(writer, "quadratic.inout", options);
                return;
            case VideoEase.QuadraticOut:
                JsonSerializer.Serialize(writer, "quadratic.out", options);
                return;
            case VideoEase.QuarticIn:
                JsonSerializer.Serialize(writer, "quartic.in", options);
                return;
            case VideoEase.QuarticInout:
                JsonSerializer.Serialize(writer, "quartic.inout", options);
                return;
            case VideoEase.QuarticOut:
                JsonSerializer.Serialize(writer, "quartic.out", options);
                return;
            case VideoEase.QuinticIn:
                JsonSerializer.Serialize(writer, "quintic.in", options);
                return;
            case VideoEase.QuinticInout:
                JsonSerializer.Serialize(writer, "quintic.inout", options);
                return;
            case VideoEase.QuinticOut:
                JsonSerializer.Serialize(writer, "quintic.out", options);
                return;
            case VideoEase.SinusoidalIn:
                JsonSerializer.Serialize(writer, "sinusoidal.in", options);
                return;
            case VideoEase.SinusoidalInout:
                JsonSerializer.Serialize(writer, "sinusoidal.inout", options);
                return;
            case VideoEase.SinusoidalOut:
                JsonSerializer.Serialize(writer, "sinusoidal.out", options);
                return;
        }
        throw new System.Exception("Cannot marshal type VideoEase");
    }
}

/// <summary>
/// Extension = 0, Psr = 1, Screencast = 2. On the wire, each is its lowercase name.
/// </summary>
public enum VideoMethod
{
    Extension,
    Psr,
    Screencast
};

internal class VideoMethodConverter : JsonConverter<VideoMethod>
{
    public static readonly VideoMethodConverter Singleton = new();
    public override bool CanConvert(Type t) => t == typeof(VideoMethod);

    public override VideoMethod Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Same rules as the other Read methods: exact lowercase match, and null or unknown text
        // throws.
        switch (reader.GetString())
        {
            case "extension":
                return VideoMethod.Extension;
            case "psr":
                return VideoMethod.Psr;
            case "screencast":
                return VideoMethod.Screencast;
        }
        throw new System.Exception("Cannot unmarshal type VideoMethod");
    }

    public override void Write(Utf8JsonWriter writer, VideoMethod value, JsonSerializerOptions options)
    {
        switch (value)
        {
            case VideoMethod.Extension:
                JsonSerializer.Serialize(writer, "extension", options);
                return;
            case VideoMethod.Psr:
                JsonSerializer.Serialize(writer, "psr", options);
                return;
            case VideoMethod.Screencast:
                JsonSerializer.Serialize(writer, "screencast", options);
                return;
        }
        throw new System.Exception("Cannot marshal type VideoMethod");
    }
}

/// <summary>
/// Members are alphabetical, not ordered by speed: Fast = 0, Medium = 2, Ultrafast = 6, Veryslow =
/// 8. Comparing the integer values therefore says nothing about which preset is faster.
/// </summary>
public enum VideoPreset
{
    Fast,
    Faster,
    Medium,
    Slow,
    Slower,
    Superfast,
    Ultrafast,
    Veryfast,
    Veryslow
};

/// <summary>
/// Wire names are the member names in lowercase, such as Veryfast and "veryfast".
/// </summary>
internal class VideoPresetConverter : JsonConverter<VideoPreset>
{
    public static readonly VideoPresetConverter Singleton = new();
    public override bool CanConvert(Type t) => t == typeof(VideoPreset);

    public override VideoPreset Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Only the nine listed lowercase words are accepted, and anything else reaches the throw.
        switch (reader.GetString())
        {
            case "fast":
                return VideoPreset.Fast;
            case "faster":
                return VideoPreset.Faster;
            case "medium":
                return VideoPreset.Medium;
            case "slow":
                return VideoPreset.Slow;
            case "slower":
                return VideoPreset.Slower;
            case "superfast":
                return VideoPreset.Superfast;
            case "ultrafast":
                return VideoPreset.Ultrafast;
            case "veryfast":
                return VideoPreset.Veryfast;
            case "veryslow":
                return VideoPreset.Veryslow;
        }
        throw new System.Exception("Cannot unmarshal type VideoPreset");
    }

    /// <summary>
    /// Each case writes one JSON string and returns at once, so the throw after the switch runs
    /// only for undeclared values.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, VideoPreset value, JsonSerializerOptions options)
    {
        switch (value)
        {
            case VideoPreset.Fast:
                JsonSerializer.Serialize(writer, "fast", options);
                return;
            case VideoPreset.Faster:
                JsonSerializer.Serialize(writer, "faster", options);
                return;
            case VideoPreset.Medium:
                JsonSerializer.Serialize(writer, "medium", options);
                return;
            case VideoPreset.Slow:
                JsonSerializer.Serialize(writer, "slow", options);
                return;
            case VideoPreset.Slower:
                JsonSerializer.Serialize(writer, "slower", options);
                return;
            case VideoPreset.Superfast:
                JsonSerializer.Serialize(writer, "superfast", options);
                return;
            case VideoPreset.Ultrafast:
                JsonSerializer.Serialize(writer, "ultrafast", options);
                return;
            case VideoPreset.Veryfast:
                JsonSerializer.Serialize(writer, "veryfast", options);
                return;
            case VideoPreset.Veryslow:
                JsonSerializer.Serialize(writer, "veryslow", options);
                return;
        }
        throw new System.Exception("Cannot marshal type VideoPreset");
    }
}

/// <summary>
/// Domloaded = 0, Loaded = 1, Mostrequestsfinished = 2, Requestsfinished = 3, so default(WaitUntil)
/// is Domloaded.
/// </summary>
public enum WaitUntil
{
    Domloaded,
    Loaded,
    Mostrequestsfinished,
    Requestsfinished
}

internal class WaitUntilConverter : JsonConverter<WaitUntil>
{
    public static readonly WaitUntilConverter Singleton = new();
    public override bool CanConvert(Type t) => t == typeof(WaitUntil);

    public override WaitUntil Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // The multi-word states are single lowercase words with no separators, for example
        // "mostrequestsfinished".
        switch (reader.GetString())
        {
            case "domloaded":
                return WaitUntil.Domloaded;
            case "loaded":
                return WaitUntil.Loaded;
            case "mostrequestsfinished":
                return WaitUntil.Mostrequestsfinished;
            case "requestsfinished":
                return WaitUntil.Requestsfinished;
        }
        // Text such as "most-requests-finished" or "Loaded" is rejected here.
        throw new System.Exception("Cannot unmarshal type WaitUntil");
    }

    public override void Write(Utf8JsonWriter writer, WaitUntil value, JsonSerializerOptions options)
    {
        // Write mirrors Read exactly, so any value read back writes out the same text.
        switch (value)
        {
            case WaitUntil.Domloaded:
                JsonSerializer.Serialize(writer, "domloaded", options);
                return;
            case WaitUntil.Loaded:
                JsonSerializer.Serialize(writer, "loaded", options);
                return;
            case WaitUntil.Mostrequestsfinished:
                JsonSerializer.Serialize(writer, "mostrequestsfinished", options);
                return;
            case WaitUntil.Requestsfinished:
                JsonSerializer.Serialize(writer, "requestsfinished", options);
                return;
        }
        throw new System.Exception("Cannot marshal type WaitUntil");
    }
}

/// <summary>
/// Wire strings are in ColorProfileConverter.cs.
/// </summary>
public enum ColorProfile
{
    /// <summary>
    /// Colorspingamma24 is 0, so default(ColorProfile) and an unassigned field hold
    /// Colorspingamma24, not the member named Default, which is 1.
    /// </summary>
    Colorspingamma24,
    Default,
    Dp3,
    Hdr10,
    Rec2020,
    Scrgblinear,
    Srgb
};

/// <summary>
/// Wire strings are in EngineVersionConverter.cs.
/// </summary>
public enum EngineVersion
{
    /// <summary>
    /// Latest is 0 and is therefore the default value of this enum.
    /// </summary>
    Latest,
    Lts,
    Stable
};

/// <summary>
/// Wire strings are in FormatConverter.cs. Jpeg and Jpg are separate members.
/// </summary>
public enum Format
{
    /// <summary>
    /// Avif is 0 and is therefore the default value of Format.
    /// </summary>
    Avif,
    Html,
    /// <summary>
    /// Jpeg = 2 and Jpg = 3, so an equality check treats them as different formats.
    /// </summary>
    Jpeg,
    Jpg,
    Md,
    Mhtml,
    Mp4,
    Pdf,
    Png,
    Svg,
    Webm,
    Webp
};

/// <summary>
/// Wire strings are in FullPageModeConverter.cs.
/// </summary>
public enum FullPageMode
{
    /// <summary>
    /// Native = 0 and Stitch = 1.
    /// </summary>
    Native,
    Stitch
};

/// <summary>
/// Wire strings are in ImgFitConverter.cs.
/// </summary>
public enum ImgFit
{
    /// <summary>
    /// Contain is 0, so an unassigned ImgFit is Contain.
    /// </summary>
    Contain,
    Cover,
    Fill,
    Inside,
    Outside
};

/// <summary>
/// Wire strings are in ImgPositionConverter.cs. Center and Centre are separate members.
/// </summary>
public enum ImgPosition
{
    Attention,
    Bottom,
    /// <summary>
    /// Center = 3 and Centre = 4, so Center == Centre is false.
    /// </summary>
    Center,
    Centre,
    East,
    Entropy,
    Left,
    LeftBottom,
    LeftTop,
    North,
    Northeast,
    Northwest,
    Right,
    RightBottom,
    RightTop,
    South,
    Southeast,
    Southwest,
    Top,
    West
};

/// <summary>
/// Wire strings are in MediaConverter.cs.
/// </summary>
public enum Media
{
    /// <summary>
    /// Print is 0, so an unassigned Media is Print, not Screen.
    /// </summary>
    Print,
    Screen
};

/// <summary>
/// Wire strings are in PdfMarginConverter.cs. None is the text "none", not a JSON null.
/// </summary>
public enum PdfMargin
{
    /// <summary>
    /// Default is 0, so default(PdfMargin) equals PdfMargin.Default.
    /// </summary>
    Default,
    Minimum,
    None
};

/// <summary>
/// Wire strings are in PdfOrientationConverter.cs.
/// </summary>
public enum PdfOrientation
{
    /// <summary>
    /// Landscape is 0, so an unassigned PdfOrientation is Landscape.
    /// </summary>
    Landscape,
    Portrait
};

/// <summary>
/// Wire strings are in PdfPageSizeConverter.cs. The prefixed members are the capitalised strings,
/// the unprefixed ones the lowercase strings.
/// </summary>
public enum PdfPageSize
{
    /// <summary>
    /// The prefixed group takes values 0 to 10 and the unprefixed group 11 to 21, so PdfPageSizeA4
    /// is 4 while A4 is 15, and the two never compare equal.
    /// </summary>
    PdfPageSizeA0,
    PdfPageSizeA1,
    PdfPageSizeA2,
    PdfPageSizeA3,
    PdfPageSizeA4,
    PdfPageSizeA5,
    PdfPageSizeA6,
    PdfPageSizeLedger,
    PdfPageSizeLegal,
    PdfPageSizeLetter,
    PdfPageSizeTabloid,
    A0,
    A1,
    A2,
    A3,
    A4,
    A5,
    A6,
    Ledger,
    Legal,
    Letter,
    Tabloid
};

/// <summary>
/// Wire strings are in ResponseTypeConverter.cs. None is the text "none", not a JSON null.
/// </summary>
public enum ResponseType
{
    /// <summary>
    /// Base64 is 0 and None is 4, so an unassigned ResponseType is Base64 rather than None.
    /// </summary>
    Base64,
    Binary,
    Json,
    Jsondebug,
    None
};

/// <summary>
/// Wire strings are in S3StorageclassConverter.cs. The unprefixed members are the upper-case
/// strings, the prefixed ones the lower-case strings.
/// </summary>
public enum S3Storageclass
{
    /// <summary>
    /// The unprefixed group takes values 0 to 7 and the prefixed group 8 to 15, so each prefixed
    /// member is its counterpart plus 8. For example, StandardIa is 7 and S3StorageclassStandardIa
    /// is 15.
    /// </summary>
    DeepArchive,
    Glacier,
    IntelligentTiering,
    OnezoneIa,
    Outposts,
    ReducedRedundancy,
    Standard,
    StandardIa,
    S3StorageclassDeepArchive,
    S3StorageclassGlacier,
    S3StorageclassIntelligentTiering,
    S3StorageclassOnezoneIa,
    S3StorageclassOutposts,
    S3StorageclassReducedRedundancy,
    S3StorageclassStandard,
    S3StorageclassStandardIa
};
