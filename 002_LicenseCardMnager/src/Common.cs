/*
 * Shared helpers for the card column layout, string encryption and the licence-key check. Encrypt
 * and Decrypt derive an AES key and an HMAC-SHA256 key from one passphrase with PBKDF2. They lay
 * the data out as IV, then ciphertext, then MAC, all in Base64. LicenseCheck decrypts a key with
 * the fixed pass. It accepts the key only if its first field equals the ID that GetMacineID builds
 * from the first non-empty, non-loopback MAC address and the given counter, and its second field
 * names a known edition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace LicenseCardMnager
{
    public static class Common
    {
        /// <summary>
        /// 免許証データの項目名。CSVの列、一覧の列、CardInfo.SubItem の並びはこの順。
        /// </summary>
        public static readonly string[] CardItem = {
            "氏名", "呼び名", "生年月日", "住所", "有効期間の末日", "交付年月日", "照会番号", "免許証の色区分",
            "免許の条件1", "免許の条件2", "免許の条件3", "免許の条件4", "公安委員会名", "免許証の番号",
            "二・小・原", "他", "二種",
            "大型", "普通", "大特", "大自二", "普自二", "小特", "原付", "け引", "大二", "普二", "大特二", "け引二",
            "中型", "中二", "準中型",
            "No", "旧氏名", "変更事項", "外字", "本籍", "本籍変更事項", "画像ファイル" };

        //ライセンス情報の認証カウンタ（AuthCount1 が異なる間はライセンス移行中）
        public static int AuthCount;
        public static int AuthCount1;

        //ライセンス情報（Settings.Auth）の暗号化パスフレーズ
        public const string pass = "LicenseCardManager.Auth";
        //デバッグログを有効にする Settings.Mode の値
        public const string debuglogkey = "DebugLog";

        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("LicenseCardMnager");

        /// <summary>
        /// AES で暗号化し、IV・暗号文・HMAC を Base64 で返す。
        /// </summary>
        public static string Encrypt(string text, string pass)
        {
            using (Aes aes = Aes.Create())
            {
                // This must run before CreateEncryptor, because DeriveKeys is what sets aes.Key.
                byte[] macKey = DeriveKeys(pass, aes);
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] body;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    // The 16-byte IV is placed in front of the ciphertext so that Decrypt can read
                    // it back with Take(16).
                    body = aes.IV.Concat(enc.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                }
                using (var hmac = new HMACSHA256(macKey))
                {
                    // The MAC covers both the IV and the ciphertext, so changing either one makes
                    // Decrypt return false.
                    return System.Convert.ToBase64String(body.Concat(hmac.ComputeHash(body)).ToArray());
                }
            }
        }

        /// <summary>
        /// Encrypt の逆。この pass で暗号化したものでなければ false を返す。
        /// </summary>
        public static bool Decrypt(string text, string pass, out string result)
        {
            result = "";
            try
            {
                byte[] data = System.Convert.FromBase64String(text ?? "");
                using (Aes aes = Aes.Create())
                using (var hmac = new HMACSHA256(DeriveKeys(pass, aes)))
                {
                    // HashSize is 256 bits, so the last 32 bytes are the MAC. A body under 32
                    // bytes cannot hold the IV plus one block. For example, a 60-byte input leaves
                    // 28 bytes and is rejected.
                    int bodyLength = data.Length - hmac.HashSize / 8;
                    if (bodyLength < 32) return false;
                    byte[] mac = hmac.ComputeHash(data, 0, bodyLength);
                    // The MAC is checked before any decryption, so a wrong pass or altered data
                    // returns false without touching the ciphertext.
                    if (!mac.SequenceEqual(data.Skip(bodyLength))) return false;
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        result = Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, bodyLength - 16));
                    }
                    return true;
                }
            }
            catch (FormatException)
            {
                // Only Base64 format errors are caught here; any other exception reaches the
                // caller.
                return false;
            }
        }

        //pass から AES の鍵を設定し、HMAC の鍵を返す
        private static byte[] DeriveKeys(string pass, Aes aes)
        {
            // Both keys come from one PBKDF2 stream with 10000 iterations: the first 32 bytes
            // become the AES-256 key and the next 32 the HMAC key. Swapping the two reads would
            // make all earlier ciphertexts fail.
            using (var kdf = new Rfc2898DeriveBytes(pass, Salt, 10000))
            {
                aes.Key = kdf.GetBytes(32);
                return kdf.GetBytes(32);
            }
        }

        /// <summary>
        /// ループバックを除くネットワークインターフェースの MAC アドレス。
        /// </summary>
        public static IList<string> GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(x => x.GetPhysicalAddress().ToString())
                .Where(x => x != "")
                .ToList();
        }

        /// <summary>
        /// MAC アドレスと認証カウンタから作る端末ID（XXXX-XXXX-XXXX）。
        /// </summary>
        public static string GetMacineID(string mac, int count)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(mac + "," + count));
                // The first 6 hash bytes become 12 uppercase hex digits, which are then split into
                // three groups of four.
                string id = BitConverter.ToString(hash, 0, 6).Replace("-", "");
                return id.Substring(0, 4) + "-" + id.Substring(4, 4) + "-" + id.Substring(8, 4);
            }
        }

        /// <summary>
        /// 発行元がこの端末ID（認証カウンタ count）に発行したライセンスキーなら、その版
        /// （Professional / Enterprise）を返す。それ以外は ""。
        /// </summary>
        public static string LicenseCheck(string key, int count)
        {
            IList<string> mac = GetMacAddress();
            // With no usable interface, or a key that fails to decrypt, the result is "".
            if (mac.Count == 0 || !Decrypt(key, pass, out string text)) return "";

            string[] items = text.Split(',');
            // Only mac[0] is compared, so the key must match the first listed interface, and the
            // key text must hold exactly one comma.
            if (items.Length != 2 || items[0] != GetMacineID(mac[0], count)) return "";
            return items[1] == "Professional" || items[1] == "Enterprise" ? items[1] : "";
        }

        /// <summary>
        /// 例外の種類、メッセージ、発生箇所。
        /// </summary>
        public static string DebugInfo(Exception ex)
        {
            return ex.GetType().FullName + ":" + ex.Message + Environment.NewLine + ex.StackTrace;
        }
    }
}
