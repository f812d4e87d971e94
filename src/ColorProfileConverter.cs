/*
 * Converts the ColorProfile enum to and from lowercase JSON strings for System.Text.Json. Read
 * matches the current string token against seven literals, and Write emits the literal for each
 * member, so every named value round-trips unchanged. Anything outside the table throws in either
 * direction.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class ColorProfileConverter : JsonConverter<ColorProfile>
{
    public override bool CanConvert(Type t) => t == typeof(ColorProfile);

    public override ColorProfile Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A JSON null makes GetString return null, which no case matches, so it reaches the throw
        // below; a non-string token makes GetString throw before any case is tried.
        switch (reader.GetString())
        {
            case "colorspingamma24":
                return ColorProfile.Colorspingamma24;
            case "default":
                return ColorProfile.Default;
            case "dp3":
                return ColorProfile.Dp3;
            case "hdr10":
                return ColorProfile.Hdr10;
            case "rec2020":
                return ColorProfile.Rec2020;
            case "scrgblinear":
                return ColorProfile.Scrgblinear;
            case "srgb":
                return ColorProfile.Srgb;
        }

        // Matching is exact and case-sensitive, so "SRGB" or " srgb" also ends here.
        throw new Exception("Cannot unmarshal type ColorProfile");
    }

    public override void Write(
        Utf8JsonWriter writer,
        ColorProfile value,
        JsonSerializerOptions options)
    {
        switch (value)
        {
            case ColorProfile.Colorspingamma24:
                JsonSerializer.Serialize(writer, "colorspingamma24", options);
                return;
            case ColorProfile.Default:
                JsonSerializer.Serialize(writer, "default", options);
                return;
            case ColorProfile.Dp3:
                JsonSerializer.Serialize(writer, "dp3", options);
                return;
            case ColorProfile.Hdr10:
                JsonSerializer.Serialize(writer, "hdr10", options);
                return;
            case ColorProfile.Rec2020:
                JsonSerializer.Serialize(writer, "rec2020", options);
                return;
            case ColorProfile.Scrgblinear:
                JsonSerializer.Serialize(writer, "scrgblinear", options);
                return;
            case ColorProfile.Srgb:
                JsonSerializer.Serialize(writer, "srgb", options);
                return;
        }
        // Reached only by a value with no named member, such as an integer cast to ColorProfile.
        throw new Exception("Cannot marshal type ColorProfile");
    }

    /// <summary>
    /// The converter keeps no state, so this one shared instance can serve every call.
    /// </summary>
    public static readonly ColorProfileConverter Singleton = new();
}
