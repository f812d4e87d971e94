/*
 * Converts PdfMargin between the enum and the strings "default", "minimum" and "none", throwing on
 * anything outside those three.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class PdfMarginConverter : JsonConverter<PdfMargin>
{
    public override bool CanConvert(Type t) => t == typeof(PdfMargin);

    public override PdfMargin Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        switch (reader.GetString())
        {
            // The text "default" is also used by the ColorProfile converter, but each converter
            // handles only its own type, so the shared string causes no clash.
            case "default":
                return PdfMargin.Default;
            case "minimum":
                return PdfMargin.Minimum;
            case "none":
                return PdfMargin.None;
        }

        throw new Exception("Cannot unmarshal type PdfMargin");
    }

    public override void Write(
        Utf8JsonWriter writer,
        PdfMargin value,
        JsonSerializerOptions options)
    {
        // Write returns right after serializing, so each call writes exactly one JSON value.
        switch (value)
        {
            case PdfMargin.Default:
                JsonSerializer.Serialize(writer, "default", options);
                return;
            case PdfMargin.Minimum:
                JsonSerializer.Serialize(writer, "minimum", options);
                return;
            case PdfMargin.None:
                JsonSerializer.Serialize(writer, "none", options);
                return;
        }

        // Reached by an undefined value cast to PdfMargin.
        throw new Exception("Cannot marshal type PdfMargin");
    }

    public static readonly PdfMarginConverter Singleton = new();
}
