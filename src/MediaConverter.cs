/*
 * Maps Media to the JSON strings "print" and "screen" and back; null, other text or an undefined
 * value throws.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class MediaConverter : JsonConverter<Media>
{
    public override bool CanConvert(Type t) => t == typeof(Media);

    public override Media Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // GetString returns null for a JSON null, which matches neither case; numbers or objects
        // make GetString itself throw.
        switch (reader.GetString())
        {
            case "print":
                return Media.Print;
            case "screen":
                return Media.Screen;
        }

        throw new Exception("Cannot unmarshal type Media");
    }

    public override void Write(
        Utf8JsonWriter writer,
        Media value,
        JsonSerializerOptions options)
    {
        // Both switches use the same two literals, so output always reads back to the same member.
        switch (value)
        {
            case Media.Print:
                JsonSerializer.Serialize(writer, "print", options);
                return;
            case Media.Screen:
                JsonSerializer.Serialize(writer, "screen", options);
                return;
        }

        throw new Exception("Cannot marshal type Media");
    }

    public static readonly MediaConverter Singleton = new();
}
