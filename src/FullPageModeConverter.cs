/*
 * Converts FullPageMode between its two JSON strings, "native" and "stitch"; any other input or
 * value throws.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class FullPageModeConverter : JsonConverter<FullPageMode>
{
    public override bool CanConvert(Type t) => t == typeof(FullPageMode);

    public override FullPageMode Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A JSON null returns null here and falls to the throw, as does any spelling not in all
        // lowercase.
        switch (reader.GetString())
        {
            case "native":
                return FullPageMode.Native;
            case "stitch":
                return FullPageMode.Stitch;
        }

        throw new Exception("Cannot unmarshal type FullPageMode");
    }

    public override void Write(
        Utf8JsonWriter writer,
        FullPageMode value,
        JsonSerializerOptions options)
    {
        // Write mirrors Read exactly, so a value written here reads back as the same member.
        switch (value)
        {
            case FullPageMode.Native:
                JsonSerializer.Serialize(writer, "native", options);
                return;
            case FullPageMode.Stitch:
                JsonSerializer.Serialize(writer, "stitch", options);
                return;
        }

        // Reached by an out-of-range value cast to FullPageMode.
        throw new Exception("Cannot marshal type FullPageMode");
    }

    public static readonly FullPageModeConverter Singleton = new();
}
