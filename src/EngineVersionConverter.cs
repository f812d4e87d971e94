/*
 * Maps EngineVersion to the JSON strings "latest", "lts" and "stable" and back, throwing on
 * unknown input in both directions like the other enum converters here.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class EngineVersionConverter : JsonConverter<EngineVersion>
{
    public override bool CanConvert(Type t) => t == typeof(EngineVersion);

    public override EngineVersion Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Read and Write must list the same three literals. A member added to only one switch
        // would either be written but fail to read back, or be read but fail to be written.
        switch (reader.GetString())
        {
            case "latest":
                return EngineVersion.Latest;
            case "lts":
                return EngineVersion.Lts;
            case "stable":
                return EngineVersion.Stable;
        }

        throw new Exception("Cannot unmarshal type EngineVersion");
    }

    public override void Write(
        Utf8JsonWriter writer,
        EngineVersion value,
        JsonSerializerOptions options)
    {
        switch (value)
        {
            case EngineVersion.Latest:
                JsonSerializer.Serialize(writer, "latest", options);
                return;
            case EngineVersion.Lts:
                JsonSerializer.Serialize(writer, "lts", options);
                return;
            case EngineVersion.Stable:
                JsonSerializer.Serialize(writer, "stable", options);
                return;
        }
        // An undefined numeric value cast to EngineVersion lands here.
        throw new Exception("Cannot marshal type EngineVersion");
    }

    public static readonly EngineVersionConverter Singleton = new();
}
