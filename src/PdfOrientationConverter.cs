/*
 * Converts PdfOrientation to and from "landscape" and "portrait" for System.Text.Json, throwing on
 * anything else.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class PdfOrientationConverter : JsonConverter<PdfOrientation>
{
    public override bool CanConvert(Type t) => t == typeof(PdfOrientation);

    public override PdfOrientation Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Matching is case-sensitive: "Landscape" is rejected and, like a JSON null, reaches the
        // throw.
        switch (reader.GetString())
        {
            case "landscape":
                return PdfOrientation.Landscape;
            case "portrait":
                return PdfOrientation.Portrait;
        }

        throw new Exception("Cannot unmarshal type PdfOrientation");
    }

    public override void Write(
        Utf8JsonWriter writer,
        PdfOrientation value,
        JsonSerializerOptions options)
    {
        // Each member writes the same literal that Read accepts, so values round-trip.
        switch (value)
        {
            case PdfOrientation.Landscape:
                JsonSerializer.Serialize(writer, "landscape", options);
                return;
            case PdfOrientation.Portrait:
                JsonSerializer.Serialize(writer, "portrait", options);
                return;
        }

        // Only a value outside the two named members gets here.
        throw new Exception("Cannot marshal type PdfOrientation");
    }

    /// <summary>
    /// One shared instance is enough because no state is kept between calls.
    /// </summary>
    public static readonly PdfOrientationConverter Singleton = new();
}
