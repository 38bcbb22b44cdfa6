/*
 * Checks Moadian signing, encryption, tax ids and invoice JSON by reading each output with
 * independent means. The signer's compact JWS is split, its header parsed and its signature
 * verified with the certificate's own public key. The encryptor's JWE is opened with plain
 * RSA-OAEP and AesGcm calls before the library's Decrypt is tried on it. Tax ids are compared to
 * fixed strings, and invoices are always read back from Canonical, the byte form that is signed.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using Soldalin.Moadian;
using Xunit;

namespace Soldalin.Tests.Moadian;

public class MoadianCryptoTests
{
    /// <summary>
    /// Decodes one base64url segment and reads it as UTF-8, for the JSON headers.
    /// </summary>
    private static string Text(string b64Url) => Encoding.UTF8.GetString(Jose.FromBase64Url(b64Url));

    [Fact]
    public void Signer_produces_verifiable_rs256_jws_with_sigT_and_certificate()
    {
        // A throwaway 2048-bit key and a self-signed certificate, valid from yesterday, give the
        // signer real PEM input.
        using var rsa = RSA.Create(2048);
        var req = new CertificateRequest("CN=Soldalin Test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        // The clock is passed in so sigT can be compared to a fixed string.
        using var signer = new MoadianSigner(rsa.ExportPkcs8PrivateKeyPem(), cert.ExportCertificatePem(),
            () => new DateTime(2024, 3, 5, 6, 7, 8, DateTimeKind.Utc));
        var payload = Encoding.UTF8.GetBytes("{\"sstt\":\"برنج\"}");

        var parts = signer.Sign(payload).Split('.');

        // A compact JWS has three dot-separated segments: header, payload and signature.
        Assert.Equal(3, parts.Length);
        var header = JsonNode.Parse(Text(parts[0]))!;
        Assert.Equal("RS256", (string)header["alg"]!);
        Assert.Equal("2024-03-05T06:07:08Z", (string)header["sigT"]!);
        // Under JWS, listing sigT in crit obliges a verifier that does not understand that header
        // to reject the token.
        Assert.Equal("sigT", (string)header["crit"]![0]!);
        // x5c holds the certificate's DER bytes in standard base64, not base64url.
        Assert.Equal(cert.RawData, Convert.FromBase64String((string)header["x5c"]![0]!));
        // The payload segment decodes to exactly the bytes given, not a re-serialized copy.
        Assert.Equal(payload, Jose.FromBase64Url(parts[1]));
        using var publicKey = cert.GetRSAPublicKey()!;
        // RS256 signs the ASCII of the first two segments joined by a dot, using SHA-256 with
        // PKCS#1 v1.5 padding.
        Assert.True(publicKey.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]),
            Jose.FromBase64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }

    [Fact]
    public void Encryptor_output_is_a_jwe_the_key_holder_can_open()
    {
        using var rsa = RSA.Create(2048);
        // The server key carries a key id and a base64 SubjectPublicKeyInfo; only the test holds
        // the private half.
        var key = new ServerKey("key-7", Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo()));
        const string plaintext = "{\"header\":{\"taxid\":\"A11216\"},\"body\":[{\"sstt\":\"برنج\"}]}";

        var jwe = MoadianEncryptor.Encrypt(plaintext, key);
        var parts = jwe.Split('.');

        // Compact JWE has five segments: header, wrapped key, IV, ciphertext and tag.
        Assert.Equal(5, parts.Length);
        var header = JsonNode.Parse(Text(parts[0]))!;
        Assert.Equal(("RSA-OAEP-256", "A256GCM", "key-7"),
            ((string)header["alg"]!, (string)header["enc"]!, (string)header["kid"]!));

        // Open it independently: RSA-OAEP-256 unwraps the AES key, AES-256-GCM with the header text as AAD.
        var cek = rsa.Decrypt(Jose.FromBase64Url(parts[1]), RSAEncryptionPadding.OaepSHA256);
        var iv = Jose.FromBase64Url(parts[2]);
        var ciphertext = Jose.FromBase64Url(parts[3]);
        var tag = Jose.FromBase64Url(parts[4]);
        // A 32-byte content key means AES-256, with the 12-byte nonce and 16-byte tag that GCM
        // uses.
        Assert.Equal((32, 12, 16), (cek.Length, iv.Length, tag.Length));
        var plain = new byte[ciphertext.Length];
        // The AAD is the ASCII of the encoded header segment, not the decoded JSON; any change to
        // that segment makes Decrypt throw.
        using (var gcm = new AesGcm(cek, 16))
            gcm.Decrypt(iv, ciphertext, tag, plain, Encoding.ASCII.GetBytes(parts[0]));
        Assert.Equal(plaintext, Encoding.UTF8.GetString(plain));

        // The library's own Decrypt must agree with the manual opening.
        Assert.Equal(plaintext, MoadianEncryptor.Decrypt(jwe, rsa));
        // A fresh key and nonce every call.
        var again = MoadianEncryptor.Encrypt(plaintext, key).Split('.');
        Assert.NotEqual(parts[2], again[2]);
        Assert.NotEqual(parts[3], again[3]);
    }
}

public class TaxIdTests
{
    // 2023-05-16 02:00 in Tehran is still 2023-05-15 in UTC: day 19,492 = 0x04C24.
    private static readonly DateTimeOffset Issued = new(2023, 5, 16, 2, 0, 0, TimeSpan.FromHours(3.5));

    [Fact]
    public void Layout_is_memory_id_hex_days_hex_serial_and_verhoeff_check()
    {
        // 12,345 is 0x3039, padded to ten hex digits; 6 memory id characters, 5 day digits, 10
        // serial digits and 1 check digit make 22.
        var id = TaxId.Generate("A11216", 12_345, Issued);

        // Check digit over "65" (for A) + "11216" + "019492" + "000000012345".
        Assert.Equal("A11216" + "04C24" + "0000003039" + "9", id);
        Assert.Equal(22, id.Length);
        Assert.Equal("0000003039", TaxId.SerialHex(12_345));
    }

    [Fact]
    public void Check_digit_follows_the_serial()
    {
        var a = TaxId.Generate("A11216", 12_345, Issued);
        var b = TaxId.Generate("A11216", 12_346, Issued);

        Assert.Equal("A1121604C240000003039", a[..21]);
        // 12,346 is 0x303A, so only the serial's last digit and the check digit change.
        Assert.Equal("A1121604C24000000303A" + "3", b);
        Assert.NotEqual(a[^1], b[^1]);
    }
}

public class TaxInvoiceBuilderTests
{
    private static readonly DateTimeOffset Issued = new(2024, 3, 5, 10, 0, 0, TimeSpan.FromHours(3.5)); // 1,709,620,200,000 ms

    /// <summary>
    /// The first line carries a discount; the second has a fractional quantity, a blank description
    /// and unit, and 12,000 of other tax.
    /// </summary>
    private static readonly TaxLine[] Lines =
    [
        new("2710000138624", "برنج ۱۰ کیلویی", 2, "1627", 1_500_000, 3_000_000, 300_000, 2_700_000, 10, 270_000, 0, 2_970_000),
        new("2710000138625", " ", 0.5m, "", 800_000, 400_000, 0, 400_000, 10, 40_000, 12_000, 452_000),
    ];

    /// <summary>
    /// Defaults: a legal buyer, cash settlement, a main invoice and no reference. The buyer id is
    /// the same for both id fields, the postal code is blank, and the two settlement amounts are
    /// 1,000,000 and 2,422,000.
    /// </summary>
    private static TaxInvoice Invoice(int buyerType = TaxInvoiceBuilder.BuyerLegal, int settlement = TaxSettlement.Cash,
        int subject = TaxInvoiceBuilder.SubjectMain, string referenceTaxId = "")
        => new("A1121604C240000003039" + "9", 12_345, Issued, subject, referenceTaxId, "14003778990",
            buyerType, "10101010101", "10101010101", "  ", settlement, 1_000_000, 2_422_000, Lines);

    // Through the wire form, as it is signed and sent.
    private static JsonNode Json(TaxInvoice i)
    {
        var bytes = TaxInvoiceBuilder.Canonical(TaxInvoiceBuilder.Build(i));
        return JsonNode.Parse(bytes)!;
    }

    [Fact]
    public void Taxed_buyer_header_totals_and_body()
    {
        var wire = Encoding.UTF8.GetString(TaxInvoiceBuilder.Canonical(TaxInvoiceBuilder.Build(Invoice())));
        Assert.Contains("\"sstt\":\"برنج ۱۰ کیلویی\"", wire); // unescaped UTF-8
        var json = JsonNode.Parse(wire)!;
        var h = json["header"]!.AsObject();

        // inno is the serial as ten hex digits, the same run that sits inside the tax id.
        Assert.Equal("0000003039", (string)h["inno"]!);
        // Both dates carry the issue instant in Unix milliseconds.
        Assert.Equal(1_709_620_200_000L, (long)h["indatim"]!);
        Assert.Equal(1_709_620_200_000L, (long)h["indati2m"]!);
        Assert.Equal((1, 2, 1), ((int)h["inty"]!, (int)h["tob"]!, (int)h["ins"]!));
        Assert.Equal(("10101010101", "10101010101"), ((string)h["bid"]!, (string)h["tinb"]!));
        Assert.False(h.ContainsKey("bpc"));     // blank postal code is left out
        Assert.False(h.ContainsKey("irtaxid")); // no reference for a main invoice

        // Header totals sum the lines: 3,000,000 + 400,000; discount 300,000 + 0; after discount
        // 2,700,000 + 400,000; VAT 270,000 + 40,000; bill 2,970,000 + 452,000.
        Assert.Equal(3_400_000L, (long)h["tprdis"]!);
        Assert.Equal(300_000L, (long)h["tdis"]!);
        Assert.Equal(3_100_000L, (long)h["tadis"]!);
        Assert.Equal(310_000L, (long)h["tvam"]!);
        Assert.Equal(12_000L, (long)h["todam"]!);
        Assert.Equal(3_422_000L, (long)h["tbill"]!);

        var body = json["body"]!.AsArray();
        Assert.Equal(2, body.Count);
        var (r1, r2) = (body[0]!.AsObject(), body[1]!.AsObject());
        Assert.Equal(("1627", 2m, 2_970_000L), ((string)r1["mu"]!, (decimal)r1["am"]!, (long)r1["tsstam"]!));
        Assert.False(r1.ContainsKey("odam"));   // no other tax on this line
        Assert.Equal(12_000L, (long)r2["odam"]!);
        Assert.False(r2.ContainsKey("sstt"));   // whitespace description left out
        Assert.False(r2.ContainsKey("mu"));
        // payments is written even when there is nothing in it.
        Assert.Empty(json["payments"]!.AsArray());
    }

    [Fact]
    public void Final_consumer_sends_no_buyer_identity()
    {
        var h = Json(Invoice(TaxInvoiceBuilder.BuyerFinalConsumer, subject: TaxInvoiceBuilder.SubjectCorrection,
            referenceTaxId: "A1121604C240000003038" + "1"))["header"]!.AsObject();

        // With the final-consumer buyer, inty becomes 2 instead of 1, and ins 2 comes from the
        // correction subject.
        Assert.Equal(2, (int)h["inty"]!);
        Assert.Equal(2, (int)h["ins"]!);
        Assert.Equal("A1121604C2400000030381", (string)h["irtaxid"]!);
        // None of the buyer fields written for a legal buyer appears.
        foreach (var key in new[] { "tob", "bid", "tinb", "bpc" })
            Assert.False(h.ContainsKey(key), key);
    }

    [Theory]
    [InlineData(TaxSettlement.Cash, true, false)]
    [InlineData(TaxSettlement.Credit, false, true)]
    [InlineData(TaxSettlement.Mixed, true, true)]
    [InlineData(9, false, false)]
    public void Settlement_selects_cash_and_credit_fields(int setm, bool hasCash, bool hasCredit)
    {
        var h = Json(Invoice(settlement: setm))["header"]!.AsObject();

        // setm is echoed even for the unknown 9; it only decides whether cap (1,000,000) and insp
        // (2,422,000) appear, and Mixed writes both.
        Assert.Equal(setm, (int)h["setm"]!);
        Assert.Equal(hasCash, h.ContainsKey("cap"));
        Assert.Equal(hasCredit, h.ContainsKey("insp"));
        if (hasCash) Assert.Equal(1_000_000L, (long)h["cap"]!);
        if (hasCredit) Assert.Equal(2_422_000L, (long)h["insp"]!);
    }
}
