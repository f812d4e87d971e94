/*
 * Translates the ImgFit enum to and from five lowercase strings for System.Text.Json. The JSON
 * text comes from the literals in these switches, not from the member names, so renaming a member
 * leaves the JSON form unchanged.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class ImgFitConverter : JsonConverter<ImgFit>
{
    public override bool CanConvert(Type t) => t == typeof(ImgFit);

    public override ImgFit Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Exact ordinal match: "Cover" or "cover " is not recognised and ends at the throw below.
        // A non-string token makes GetString throw before any case is tried.
        switch (reader.GetString())
        {
            case "contain":
                return ImgFit.Contain;
            case "cover":
                return ImgFit.Cover;
            case "fill":
                return ImgFit.Fill;
            case "inside":
                return ImgFit.Inside;
            case "outside":
                return ImgFit.Outside;
        }

        throw new Exception("Cannot unmarshal type ImgFit");
    }

    public override void Write(
        Utf8JsonWriter writer,
        ImgFit value,
        JsonSerializerOptions options)
    {
        switch (value)
        {
            case ImgFit.Contain:
                JsonSerializer.Serialize(writer, "contain", options);
                return;
            case ImgFit.Cover:
                JsonSerializer.Serialize(writer, "cover", options);
                return;
            case ImgFit.Fill:
                JsonSerializer.Serialize(writer, "fill", options);
                return;
            case ImgFit.Inside:
                JsonSerializer.Serialize(writer, "inside", options);
                return;
            case ImgFit.Outside:
                JsonSerializer.Serialize(writer, "outside", options);
                return;
        }

        // Only a value with no named member gets here.
        throw new Exception("Cannot marshal type ImgFit");
    }

    public static readonly ImgFitConverter Singleton = new();
}
