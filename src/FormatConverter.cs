/*
 * Serializes the Format enum as one of twelve lowercase file-format strings and parses those
 * strings back. It throws on null, on a non-string token and on any unlisted text.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class FormatConverter : JsonConverter<Format>
{
    public override bool CanConvert(Type t) => t == typeof(Format);

    public override Format Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // The comparison is case-sensitive, so "PNG" is rejected even though "png" is accepted.
        switch (reader.GetString())
        {
            case "avif":
                return Format.Avif;
            case "html":
                return Format.Html;
            // "jpeg" and "jpg" map to two distinct members, and Write gives each its own spelling
            // back, so the form used on input survives a round trip instead of being folded into
            // one.
            case "jpeg":
                return Format.Jpeg;
            case "jpg":
                return Format.Jpg;
            case "md":
                return Format.Md;
            case "mhtml":
                return Format.Mhtml;
            case "mp4":
                return Format.Mp4;
            case "pdf":
                return Format.Pdf;
            case "png":
                return Format.Png;
            case "svg":
                return Format.Svg;
            case "webm":
                return Format.Webm;
            case "webp":
                return Format.Webp;
        }

        throw new Exception("Cannot unmarshal type Format");
    }

    public override void Write(
        Utf8JsonWriter writer,
        Format value,
        JsonSerializerOptions options)
    {
        // Each case serializes a string literal, so the output is always a JSON string and never
        // the enum's numeric value; the literals must stay identical to those Read accepts.
        switch (value)
        {
            case Format.Avif:
                JsonSerializer.Serialize(writer, "avif", options);
                return;
            case Format.Html:
                JsonSerializer.Serialize(writer, "html", options);
                return;
            case Format.Jpeg:
                JsonSerializer.Serialize(writer, "jpeg", options);
                return;
            case Format.Jpg:
                JsonSerializer.Serialize(writer, "jpg", options);
                return;
            case Format.Md:
                JsonSerializer.Serialize(writer, "md", options);
                return;
            case Format.Mhtml:
                JsonSerializer.Serialize(writer, "mhtml", options);
                return;
            case Format.Mp4:
                JsonSerializer.Serialize(writer, "mp4", options);
                return;
            case Format.Pdf:
                JsonSerializer.Serialize(writer, "pdf", options);
                return;
            case Format.Png:
                JsonSerializer.Serialize(writer, "png", options);
                return;
            case Format.Svg:
                JsonSerializer.Serialize(writer, "svg", options);
                return;
            case Format.Webm:
                JsonSerializer.Serialize(writer, "webm", options);
                return;
            case Format.Webp:
                JsonSerializer.Serialize(writer, "webp", options);
                return;
        }

        // Only a value outside the twelve named members, such as a cast integer, reaches this
        // throw.
        throw new Exception("Cannot marshal type Format");
    }

    /// <summary>
    /// Stateless, so the single static instance is shared by all uses.
    /// </summary>
    public static readonly FormatConverter Singleton = new();
}
