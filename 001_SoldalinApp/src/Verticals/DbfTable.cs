using System.Globalization;
using System.Text;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// A tiny pure-C# dBase III (.DBF) builder for the SSO monthly disk. Supports numeric ('N')
/// and character fields.
/// </summary>
public sealed class DbfTable
{
    private readonly List<byte[][]> records;
    private readonly IReadOnlyList<(string Name, char Type, int Length)> schema;

    public DbfTable(params (string Name, char Type, int Length)[] fields)
    {
        records = [];
        schema = fields;
    }

    /// <summary>Schema in declaration order.</summary>
    public IReadOnlyList<(string Name, char Type, int Length)> Fields => schema;

    /// <summary>Adds one record; values must align with <see cref="Fields"/>.</summary>
    public void Add(params object?[] values)
    {
        if (values.Length != Fields.Count)
        {
            throw new ArgumentException(Schema.StringTable.GetCachedString875());
        }

        byte[][] record = new byte[Fields.Count][];

        for (int i = 0; i < Fields.Count; i++)
        {
            (_, char type, int length) = Fields[i];
            byte[] value = new byte[length];

            if (type == 'N')
            {
                // Any numeric input is rounded by Convert.ToInt64 and written in invariant
                // culture, so a negative value includes its minus sign in the width check.
                string text = Convert.ToInt64(values[i], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                if (text.Length > length)
                {
                    throw new Soldalin.Domain.DomainException($"عدد «{text}» در ستون «{Fields[i].Name}» جا نمی‌شود.", Schema.StringTable.GetString485());
                }

                Array.Fill(value, (byte)0x20);
                // Numbers are right-aligned with leading spaces; 42 in a width-5 field becomes
                // three spaces then "42".
                Encoding.ASCII.GetBytes(text).CopyTo(value, length - text.Length); // right-aligned
            }
            else
            {
                // raw bytes are copied as they are; text is written with Latin digits
                byte[] raw = values[i] as byte[]
                    ?? Encoding.ASCII.GetBytes(PersianText.LatinDigits(Convert.ToString(values[i], CultureInfo.InvariantCulture) ?? string.Empty));
                Array.Fill(value, (byte)0x20);
                // Values longer than the field are cut silently, unlike numeric fields which
                // throw.
                Array.Copy(raw, value, Math.Min(raw.Length, length));
            }

            record[i] = value;
        }

        records.Add(record);
    }

    /// <summary>
    /// Serializes the table with the given last-update date.
    /// </summary>
    public byte[] ToBytes(DateOnly written)
    {
        // One extra byte per record holds the deletion flag written before each record.
        int recordLength = 1 + Fields.Sum(f => f.Length);
        int fieldsBlock = 32 * Fields.Count + 1; // all fixed 32-byte headers + terminator
        using var stream = new MemoryStream();

        var header = new byte[32];
        header[0] = 0x03; // dBase III without memo
        // The date is stored as years since 1900 followed by month and day.
        header[1] = (byte)(written.Year - 1900);
        header[2] = (byte)written.Month;
        header[3] = (byte)written.Day;
        BitConverter.GetBytes(records.Count).CopyTo(header, 4);
        // Header length is the 32-byte main header plus all field descriptors and the 0x0D
        // terminator; two fields give 32 + 65 = 97.
        BitConverter.GetBytes((short)(32 + fieldsBlock)).CopyTo(header, 8);
        BitConverter.GetBytes((short)recordLength).CopyTo(header, 10);
        stream.Write(header);

        foreach ((string name, char type, int length) in Fields)
        {
            var descriptor = new byte[32];
            // Field names are copied into the descriptor uncut, so a name must fit before the type
            // byte at offset 11.
            Encoding.ASCII.GetBytes(name.ToUpperInvariant()).CopyTo(descriptor, 0);
            descriptor[11] = (byte)type;
            // Length is stored in one byte, so each field must stay under 256 bytes.
            descriptor[16] = (byte)length;
            stream.Write(descriptor);
        }

        stream.WriteByte(0x0D);

        foreach (byte[][] record in records)
        {
            stream.WriteByte(0x20); // active record
            foreach (byte[] field in record)
            {
                stream.Write(field);
            }
        }

        stream.WriteByte(0x1A); // end of file marker
        return stream.ToArray();
    }
}
