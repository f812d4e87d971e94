/*
 * Maps S3Storageclass to and from sixteen JSON strings: eight storage-class names in upper case
 * ("STANDARD_IA") and the same eight in lower case ("standard_ia"). Each spelling has its own enum
 * member, and Write returns that member's spelling, so the case of the input survives a round
 * trip. Mixed case, null and undefined values throw.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalleLix.Options.Resource;

internal class S3StorageclassConverter : JsonConverter<S3Storageclass>
{
    public override bool CanConvert(Type t) => t == typeof(S3Storageclass);

    public override S3Storageclass Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Case-sensitive ordinal matching is what separates "GLACIER" from "glacier"; "Glacier"
        // matches neither and falls through.
        switch (reader.GetString())
        {
            // Upper-case text maps to the unprefixed members.
            case "DEEP_ARCHIVE":
                return S3Storageclass.DeepArchive;
            case "GLACIER":
                return S3Storageclass.Glacier;
            case "INTELLIGENT_TIERING":
                return S3Storageclass.IntelligentTiering;
            case "ONEZONE_IA":
                return S3Storageclass.OnezoneIa;
            case "OUTPOSTS":
                return S3Storageclass.Outposts;
            case "REDUCED_REDUNDANCY":
                return S3Storageclass.ReducedRedundancy;
            case "STANDARD":
                return S3Storageclass.Standard;
            case "STANDARD_IA":
                return S3Storageclass.StandardIa;
            // Lower-case text maps to the members with the S3Storageclass prefix. This is the
            // opposite of PdfPageSize, where the prefixed members take the capitalised form.
            case "deep_archive":
                return S3Storageclass.S3StorageclassDeepArchive;
            case "glacier":
                return S3Storageclass.S3StorageclassGlacier;
            case "intelligent_tiering":
                return S3Storageclass.S3StorageclassIntelligentTiering;
            case "onezone_ia":
                return S3Storageclass.S3StorageclassOnezoneIa;
            case "outposts":
                return S3Storageclass.S3StorageclassOutposts;
            case "reduced_redundancy":
                return S3Storageclass.S3StorageclassReducedRedundancy;
            case "standard":
                return S3Storageclass.S3StorageclassStandard;
            case "standard_ia":
                return S3Storageclass.S3StorageclassStandardIa;
        }

        // Also reached for a JSON null, because GetString returns null and no case matches it; a
        // non-string token throws inside GetString instead.
        throw new Exception("Cannot unmarshal type S3Storageclass");
    }

    public override void Write(
        Utf8JsonWriter writer,
        S3Storageclass value,
        JsonSerializerOptions options)
    {
        // Each case must write the exact literal that Read maps to that member; changing only one
        // side breaks reading back what was written.
        switch (value)
        {
            // For example, DeepArchive writes "DEEP_ARCHIVE", while S3StorageclassDeepArchive
            // writes "deep_archive".
            case S3Storageclass.DeepArchive:
                JsonSerializer.Serialize(writer, "DEEP_ARCHIVE", options);
                return;
            case S3Storageclass.Glacier:
                JsonSerializer.Serialize(writer, "GLACIER", options);
                return;
            case S3Storageclass.IntelligentTiering:
                JsonSerializer.Serialize(writer, "INTELLIGENT_TIERING", options);
                return;
            case S3Storageclass.OnezoneIa:
                JsonSerializer.Serialize(writer, "ONEZONE_IA", options);
                return;
            case S3Storageclass.Outposts:
                JsonSerializer.Serialize(writer, "OUTPOSTS", options);
                return;
            case S3Storageclass.ReducedRedundancy:
                JsonSerializer.Serialize(writer, "REDUCED_REDUNDANCY", options);
                return;
            case S3Storageclass.Standard:
                JsonSerializer.Serialize(writer, "STANDARD", options);
                return;
            case S3Storageclass.StandardIa:
                JsonSerializer.Serialize(writer, "STANDARD_IA", options);
                return;
            // Prefixed members are written back in lower case, keeping the spelling they were read
            // from.
            case S3Storageclass.S3StorageclassDeepArchive:
                JsonSerializer.Serialize(writer, "deep_archive", options);
                return;
            case S3Storageclass.S3StorageclassGlacier:
                JsonSerializer.Serialize(writer, "glacier", options);
                return;
            case S3Storageclass.S3StorageclassIntelligentTiering:
                JsonSerializer.Serialize(writer, "intelligent_tiering", options);
                return;
            case S3Storageclass.S3StorageclassOnezoneIa:
                JsonSerializer.Serialize(writer, "onezone_ia", options);
                return;
            case S3Storageclass.S3StorageclassOutposts:
                JsonSerializer.Serialize(writer, "outposts", options);
                return;
            case S3Storageclass.S3StorageclassReducedRedundancy:
                JsonSerializer.Serialize(writer, "reduced_redundancy", options);
                return;
            case S3Storageclass.S3StorageclassStandard:
                JsonSerializer.Serialize(writer, "standard", options);
                return;
            case S3Storageclass.S3StorageclassStandardIa:
                JsonSerializer.Serialize(writer, "standard_ia", options);
                return;
        }

        // Only a value outside the sixteen named members, such as a cast integer, reaches this.
        throw new Exception("Cannot marshal type S3Storageclass");
    }

    /// <summary>
    /// No state is held, so one static instance serves all calls.
    /// </summary>
    public static readonly S3StorageclassConverter Singleton = new();
}
