using System.Text.Json;
using CalleLix.Options.Resource;

// Write three option values inside an object, then read two wire strings back into members.
var options = new RequestOptions(Format.Png, PdfPageSize.PdfPageSizeA4, WaitUntil.Requestsfinished);
Console.WriteLine(JsonSerializer.Serialize(options, Converter.Settings));

Console.WriteLine(JsonSerializer.Deserialize<Format>("\"jpg\"", Converter.Settings));
Console.WriteLine(JsonSerializer.Deserialize<S3Storageclass>("\"standard_ia\"", Converter.Settings));

record RequestOptions(Format Format, PdfPageSize PageSize, WaitUntil WaitUntil);
