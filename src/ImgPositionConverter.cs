/*
 * Converts the ImgPosition enum to and from twenty JSON strings, covering single words, compass
 * points and two-word pairs. Read matches the whole token text against each literal, and Write
 * emits the literal for the member, so every named value round-trips. Unknown text, a JSON null or
 * an undefined value throws.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class ImgPositionConverter : JsonConverter<ImgPosition>
{
    public override bool CanConvert(Type t) => t == typeof(ImgPosition);

    public override ImgPosition Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // The comparison covers the full string, is case-sensitive and does no trimming, so "Left"
        // fails, and so does "left  bottom" with two spaces.
        switch (reader.GetString())
        {
            case "attention":
                return ImgPosition.Attention;
            case "bottom":
                return ImgPosition.Bottom;
            // "center" and "centre" are separate members, and each writes back its own spelling,
            // so the converter never collapses one into the other.
            case "center":
                return ImgPosition.Center;
            case "centre":
                return ImgPosition.Centre;
            case "east":
                return ImgPosition.East;
            case "entropy":
                return ImgPosition.Entropy;
            case "left":
                return ImgPosition.Left;
            // The two-word forms contain exactly one space and put the horizontal word first;
            // "bottom left" is not accepted.
            case "left bottom":
                return ImgPosition.LeftBottom;
            case "left top":
                return ImgPosition.LeftTop;
            case "north":
                return ImgPosition.North;
            case "northeast":
                return ImgPosition.Northeast;
            case "northwest":
                return ImgPosition.Northwest;
            case "right":
                return ImgPosition.Right;
            case "right bottom":
                return ImgPosition.RightBottom;
            case "right top":
                return ImgPosition.RightTop;
            case "south":
                return ImgPosition.South;
            case "southeast":
                return ImgPosition.Southeast;
            case "southwest":
                return ImgPosition.Southwest;
            case "top":
                return ImgPosition.Top;
            case "west":
                return ImgPosition.West;
        }

        // The error text names only the type, not the string that was rejected.
        throw new Exception("Cannot unmarshal type ImgPosition");
    }

    public override void Write(
        Utf8JsonWriter writer,
        ImgPosition value,
        JsonSerializerOptions options)
    {
        // Each case's literal must equal the one Read accepts for that member; a mismatch would
        // write text that Read then rejects.
        switch (value)
        {
            case ImgPosition.Attention:
                JsonSerializer.Serialize(writer, "attention", options);
                return;
            case ImgPosition.Bottom:
                JsonSerializer.Serialize(writer, "bottom", options);
                return;
            case ImgPosition.Center:
                JsonSerializer.Serialize(writer, "center", options);
                return;
            case ImgPosition.Centre:
                JsonSerializer.Serialize(writer, "centre", options);
                return;
            case ImgPosition.East:
                JsonSerializer.Serialize(writer, "east", options);
                return;
            case ImgPosition.Entropy:
                JsonSerializer.Serialize(writer, "entropy", options);
                return;
            case ImgPosition.Left:
                JsonSerializer.Serialize(writer, "left", options);
                return;
            // LeftBottom has no space in its name but writes "left bottom" with one, the form Read
            // expects.
            case ImgPosition.LeftBottom:
                JsonSerializer.Serialize(writer, "left bottom", options);
                return;
            case ImgPosition.LeftTop:
                JsonSerializer.Serialize(writer, "left top", options);
                return;
            case ImgPosition.North:
                JsonSerializer.Serialize(writer, "north", options);
                return;
            case ImgPosition.Northeast:
                JsonSerializer.Serialize(writer, "northeast", options);
                return;
            case ImgPosition.Northwest:
                JsonSerializer.Serialize(writer, "northwest", options);
                return;
            case ImgPosition.Right:
                JsonSerializer.Serialize(writer, "right", options);
                return;
            case ImgPosition.RightBottom:
                JsonSerializer.Serialize(writer, "right bottom", options);
                return;
            case ImgPosition.RightTop:
                JsonSerializer.Serialize(writer, "right top", options);
                return;
            case ImgPosition.South:
                JsonSerializer.Serialize(writer, "south", options);
                return;
            case ImgPosition.Southeast:
                JsonSerializer.Serialize(writer, "southeast", options);
                return;
            case ImgPosition.Southwest:
                JsonSerializer.Serialize(writer, "southwest", options);
                return;
            case ImgPosition.Top:
                JsonSerializer.Serialize(writer, "top", options);
                return;
            case ImgPosition.West:
                JsonSerializer.Serialize(writer, "west", options);
                return;
        }

        // Reached only by an integer cast to ImgPosition that matches none of the twenty named
        // members.
        throw new Exception("Cannot marshal type ImgPosition");
    }

    /// <summary>
    /// Shared static instance; the converter holds no state.
    /// </summary>
    public static readonly ImgPositionConverter Singleton = new();
}
