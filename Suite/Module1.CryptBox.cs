using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// CryptBox's own logic: the box's key, sealed by the passphrase, and its files, stored
/// encrypted with that key (AES-256).
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>What the key file ends with once unsealed: a wrong passphrase does not give it.</summary>
    private static readonly byte[] KeyCheck = Encoding.ASCII.GetBytes("CRYPTBOX-KEY-OK!");
    private static readonly byte[] FileMagic = Encoding.ASCII.GetBytes("LSCB");

    internal static sbyte* XLS_TXT_BZN_CRYPTBOX(TLSOwner* pLSOwner) => XlsText("TXT_BZN_CRYPTBOX");

    /// <summary>CryptBox's data folder (key, settings).</summary>
    internal static string CryptBoxKeyFile() => Path.Combine(ProgramFolder("CryptBox"), "key");

    /// <summary>The box folder: the one chosen, or "Box" in the data folder.</summary>
    internal static string CryptBoxRoot()
    {
        return Directory.CreateDirectory(ProgramSetting("CryptBox", "boxfolder") ?? Path.Combine(ProgramFolder("CryptBox"), "Box")).FullName;
    }

    /// <summary>Asks for a passphrase; null when cancelled.</summary>
    internal static string AskPassphrase(string title, string prompt)
    {
        using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(360, 110), MinimizeBox = false, MaximizeBox = false })
        {
            var label = new Label { Text = prompt, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(336, 20) };
            var text = new TextBox { UseSystemPasswordChar = true, Location = new System.Drawing.Point(12, 38), Size = new System.Drawing.Size(336, 24) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(192, 74) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(273, 74) };
            form.Controls.AddRange(new Control[] { label, text, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form.ShowDialog() == DialogResult.OK && text.Text.Length > 0 ? text.Text : null;
        }
    }

    private static byte[] PassphraseKey(string passphrase, byte[] salt)
    {
        using (var derive = new Rfc2898DeriveBytes(passphrase, salt, 20000))
            return derive.GetBytes(32);
    }

    private static byte[] Transform(ICryptoTransform transform, byte[] data)
    {
        using (transform)
            return transform.TransformFinalBlock(data, 0, data.Length);
    }

    /// <summary>Seals the box's key with the passphrase into the key file.</summary>
    internal static void SealBoxKey(byte[] key, string passphrase)
    {
        using (var aes = Aes.Create())
        {
            byte[] salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            aes.Key = PassphraseKey(passphrase, salt);
            aes.GenerateIV();
            byte[] sealedKey = Transform(aes.CreateEncryptor(), key.Concat(KeyCheck).ToArray());
            File.WriteAllBytes(CryptBoxKeyFile(), salt.Concat(aes.IV).Concat(sealedKey).ToArray());
        }
    }

    /// <summary>A new box key, sealed with the first passphrase.</summary>
    internal static byte[] CreateBoxKey(string passphrase)
    {
        byte[] key = new byte[32];
        using (var random = RandomNumberGenerator.Create())
            random.GetBytes(key);
        SealBoxKey(key, passphrase);
        return key;
    }

    /// <summary>The box's key, or null when the passphrase is wrong.</summary>
    internal static byte[] OpenBoxKey(string passphrase)
    {
        byte[] file = File.ReadAllBytes(CryptBoxKeyFile());
        using (var aes = Aes.Create())
        {
            aes.Key = PassphraseKey(passphrase, file.Take(16).ToArray());
            aes.IV = file.Skip(16).Take(16).ToArray();
            try
            {
                byte[] plain = Transform(aes.CreateDecryptor(), file.Skip(32).ToArray());
                return plain.Length == 48 && plain.Skip(32).SequenceEqual(KeyCheck) ? plain.Take(32).ToArray() : null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }

    /// <summary>Writes the data encrypted with the box's key: "LSCB", the IV, the cipher text.</summary>
    internal static void WriteEncrypted(byte[] key, byte[] data, string target)
    {
        using (var aes = Aes.Create())
        {
            aes.Key = key;
            aes.GenerateIV();
            File.WriteAllBytes(target, FileMagic.Concat(aes.IV).Concat(Transform(aes.CreateEncryptor(), data)).ToArray());
        }
    }

    /// <summary>
    /// The plain size of a box file: its cipher text less the padding that its last block ends
    /// with (the block before it, or the IV, decrypts it); a foreign file's own size.
    /// </summary>
    internal static long PlainLength(byte[] key, string source)
    {
        using (var stream = File.OpenRead(source))
        {
            byte[] head = new byte[4], last = new byte[32];
            if (stream.Length < 36 || (stream.Length - 20) % 16 != 0 || stream.Read(head, 0, 4) < 4 || !head.SequenceEqual(FileMagic))
                return stream.Length;
            stream.Seek(-32, SeekOrigin.End);
            stream.Read(last, 0, 32);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = last.Take(16).ToArray();
                aes.Padding = PaddingMode.None;
                byte padding = Transform(aes.CreateDecryptor(), last.Skip(16).ToArray())[15];
                return padding >= 1 && padding <= 16 ? stream.Length - 20 - padding : stream.Length;
            }
        }
    }

    /// <summary>The plain contents of a box file.</summary>
    internal static byte[] ReadDecrypted(byte[] key, string source)
    {
        byte[] file = File.ReadAllBytes(source);
        if (file.Length < 36 || (file.Length - 20) % 16 != 0 || !file.Take(4).SequenceEqual(FileMagic))
            throw new CryptographicException(Path.GetFileName(source) + " is no file of the box.");
        using (var aes = Aes.Create())
        {
            aes.Key = key;
            aes.IV = file.Skip(4).Take(16).ToArray();
            return Transform(aes.CreateDecryptor(), file.Skip(20).ToArray());
        }
    }
}
