/*
 * Maps PdfPageSize to and from twenty-two JSON strings: eleven page sizes, each accepted in a
 * capitalised form ("A4", "Letter") and an all-lowercase form ("a4", "letter"). The two spellings
 * go to distinct enum members, and Write returns each member's own spelling. So a value read from
 * "A4" is written back as "A4", and one read from "a4" as "a4". Other casings, null and undefined
 * values throw.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class PdfPageSizeConverter : JsonConverter<PdfPageSize>
{
    public override bool CanConvert(Type t) => t == typeof(PdfPageSize);

    public override PdfPageSize Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // The string switch is ordinal and case-sensitive, which is what lets "A4" and "a4" select
        // different members; other forms such as "LETTER" match neither.
        switch (reader.GetString())
        {
            // Capitalised spellings map to the members with the PdfPageSize prefix.
            case "A0":
                return PdfPageSize.PdfPageSizeA0;
            case "A1":
                return PdfPageSize.PdfPageSizeA1;
            case "A2":
                return PdfPageSize.PdfPageSizeA2;
            case "A3":
                return PdfPageSize.PdfPageSizeA3;
            case "A4":
                return PdfPageSize.PdfPageSizeA4;
            case "A5":
                return PdfPageSize.PdfPageSizeA5;
            case "A6":
                return PdfPageSize.PdfPageSizeA6;
            case "Ledger":
                return PdfPageSize.PdfPageSizeLedger;
            case "Legal":
                return PdfPageSize.PdfPageSizeLegal;
            case "Letter":
                return PdfPageSize.PdfPageSizeLetter;
            case "Tabloid":
                return PdfPageSize.PdfPageSizeTabloid;
            // Lowercase spellings map to the unprefixed members: "a4" gives PdfPageSize.A4, while
            // "A4" gave PdfPageSize.PdfPageSizeA4.
            case "a0":
                return PdfPageSize.A0;
            case "a1":
                return PdfPageSize.A1;
            case "a2":
                return PdfPageSize.A2;
            case "a3":
                return PdfPageSize.A3;
            case "a4":
                return PdfPageSize.A4;
            case "a5":
                return PdfPageSize.A5;
            case "a6":
                return PdfPageSize.A6;
            case "ledger":
                return PdfPageSize.Ledger;
            case "legal":
                return PdfPageSize.Legal;
            case "letter":
                return PdfPageSize.Letter;
            case "tabloid":
                return PdfPageSize.Tabloid;
        }

        // Any string not among the twenty-two ends here, for example "A7" or "letter " with a
        // trailing space, and so does a JSON null.
        throw new Exception("Cannot unmarshal type PdfPageSize");
    }

    public override void Write(
        Utf8JsonWriter writer,
        PdfPageSize value,
        JsonSerializerOptions options)
    {
        // The cases mirror Read pair by pair. Code that compares page sizes must treat
        // PdfPageSizeA4 and A4 as different values, because nothing here merges them.
        switch (value)
        {
            // Prefixed members serialize to the capitalised text.
            case PdfPageSize.PdfPageSizeA0:
                JsonSerializer.Serialize(writer, "A0", options);
                return;
            case PdfPageSize.PdfPageSizeA1:
                JsonSerializer.Serialize(writer, "A1", options);
                return;
            case PdfPageSize.PdfPageSizeA2:
                JsonSerializer.Serialize(writer, "A2", options);
                return;
            case PdfPageSize.PdfPageSizeA3:
                JsonSerializer.Serialize(writer, "A3", options);
                return;
            case PdfPageSize.PdfPageSizeA4:
                JsonSerializer.Serialize(writer, "A4", options);
                return;
            case PdfPageSize.PdfPageSizeA5:
                JsonSerializer.Serialize(writer, "A5", options);
                return;
            case PdfPageSize.PdfPageSizeA6:
                JsonSerializer.Serialize(writer, "A6", options);
                return;
            case PdfPageSize.PdfPageSizeLedger:
                JsonSerializer.Serialize(writer, "Ledger", options);
                return;
            case PdfPageSize.PdfPageSizeLegal:
                JsonSerializer.Serialize(writer, "Legal", options);
                return;
            case PdfPageSize.PdfPageSizeLetter:
                JsonSerializer.Serialize(writer, "Letter", options);
                return;
            case PdfPageSize.PdfPageSizeTabloid:
                JsonSerializer.Serialize(writer, "Tabloid", options);
                return;
            // Unprefixed members serialize to the lowercase text, so the case seen on input is
            // preserved on output.
            case PdfPageSize.A0:
                JsonSerializer.Serialize(writer, "a0", options);
                return;
            case PdfPageSize.A1:
                JsonSerializer.Serialize(writer, "a1", options);
                return;
            case PdfPageSize.A2:
                JsonSerializer.Serialize(writer, "a2", options);
                return;
            case PdfPageSize.A3:
                JsonSerializer.Serialize(writer, "a3", options);
                return;
            case PdfPageSize.A4:
                JsonSerializer.Serialize(writer, "a4", options);
                return;
            case PdfPageSize.A5:
                JsonSerializer.Serialize(writer, "a5", options);
                return;
            case PdfPageSize.A6:
                JsonSerializer.Serialize(writer, "a6", options);
                return;
            case PdfPageSize.Ledger:
                JsonSerializer.Serialize(writer, "ledger", options);
                return;
            case PdfPageSize.Legal:
                JsonSerializer.Serialize(writer, "legal", options);
                return;
            case PdfPageSize.Letter:
                JsonSerializer.Serialize(writer, "letter", options);
                return;
            case PdfPageSize.Tabloid:
                JsonSerializer.Serialize(writer, "tabloid", options);
                return;
        }

        // Reached only by a value outside the twenty-two named members.
        throw new Exception("Cannot marshal type PdfPageSize");
    }

    /// <summary>
    /// Stateless, so this single instance can be reused.
    /// </summary>
    public static readonly PdfPageSizeConverter Singleton = new();
}
