/*
 * Converts ResponseType to and from five lowercase JSON strings, with one switch per direction,
 * and throws a plain Exception for anything not in the table.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class ResponseTypeConverter : JsonConverter<ResponseType>
{
    public override bool CanConvert(Type t) => t == typeof(ResponseType);

    public override ResponseType Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // "json" and "jsondebug" are whole-string matches, so neither is taken as a prefix of the
        // other; "jsonDebug" with a capital matches nothing.
        switch (reader.GetString())
        {
            case "base64":
                return ResponseType.Base64;
            case "binary":
                return ResponseType.Binary;
            case "json":
                return ResponseType.Json;
            case "jsondebug":
                return ResponseType.Jsondebug;
            // "none" is an ordinary member here and differs from a JSON null, which GetString
            // turns into a null string that reaches the throw.
            case "none":
                return ResponseType.None;
        }

        throw new Exception("Cannot unmarshal type ResponseType");
    }

    public override void Write(
        Utf8JsonWriter writer,
        ResponseType value,
        JsonSerializerOptions options)
    {
        switch (value)
        {
            case ResponseType.Base64:
                JsonSerializer.Serialize(writer, "base64", options);
                return;
            case ResponseType.Binary:
                JsonSerializer.Serialize(writer, "binary", options);
                return;
            case ResponseType.Json:
                JsonSerializer.Serialize(writer, "json", options);
                return;
            case ResponseType.Jsondebug:
                JsonSerializer.Serialize(writer, "jsondebug", options);
                return;
            case ResponseType.None:
                JsonSerializer.Serialize(writer, "none", options);
                return;
        }

        // Reached only by a value with no named member.
        throw new Exception("Cannot marshal type ResponseType");
    }

    /// <summary>
    /// Shared instance; no state is kept.
    /// </summary>
    public static readonly ResponseTypeConverter Singleton = new();
}
