// Stand-in for the NFC card reader library (NfcReader) and a PaSoRi-type reader: only what
// FormMain calls. Every answer is computed from a card file.
//
// The reader holds a card while the file named by the environment variable NFCREADER_CARD
// exists: copy a card file to that name to place the card, delete it to take the card away.
// Initialize reads NFCREADER_CARD once.
// Paths in the card file are relative to it, so NFCREADER_CARD is best put in the folder of
// the card files (stubs/cards).
//
// A card file is UTF-8 text, one name=value a line; empty lines and lines starting with #
// are skipped:
//   Card=License | MyNumber | FeliCa     the card's kind
//   PIN1=, PIN2=                         a licence card's PINs
//   LicensePIN=, MyNumberPIN=            a My Number card's licence PIN and My Number PIN
//   本籍=                                 the domicile (licence card, after PIN2)
//   変更事項=, 本籍変更事項=                 the changes and the domicile changes, entries separated by ';'
//   Photo=photo.jp2                      the photo (JPEG 2000)
//   Gaiji=g1.tif;g2.tif                  the gaiji images; in the text, gaiji n is U+E000 + n - 1
//   4情報:氏名=, 4情報:住所=, 4情報:生年月日=, 4情報:性別=
//                                        the My Number card's four items
//   any other name                       an item of the licence, under its column name (氏名, 住所, ...)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NfcReader
{
    public enum ReaderState
    {
        Idle,
        Initialized,
        WaitReader,
        ReaderConnected,
        WaitCard,
        CardConnected,
        WaitCardRemoval,
        ReaderRemoved,
    }

    public class GaijiData
    {
        public Stream Tiff { get; set; }
    }

    public class NFCReader
    {
        private const uint OK = 0, NotAuthenticated = 0x6982, Blocked = 0x6983, NotFound = 0x6A82, WrongPin = 0x63C0;
        private static readonly string[] MetaKeys = { "Card", "PIN1", "PIN2", "LicensePIN", "MyNumberPIN", "本籍", "変更事項", "本籍変更事項", "Photo", "Gaiji" };
        private const string FourInfo = "4情報:";

        private readonly BlockingCollection<Action> steps = new BlockingCollection<Action>();
        private readonly object sync = new object();
        private Dictionary<string, string> card = new Dictionary<string, string>();
        private readonly Dictionary<string, int> triesLeft = new Dictionary<string, int>();
        private readonly HashSet<string> accepted = new HashSet<string>();
        private string cardFolder = "";

        public int RetryTimer { get; set; } = 1000;
        public ReaderState State { get; private set; }
        public string[] ReaderName { get; private set; } = new string[0];

        public event EventHandler ReaderOpen;
        public event EventHandler StateChange;
        public event EventHandler CardConnected;

        private string cardPath = "";

        public uint Initialize(string key)
        {
            cardPath = Environment.GetEnvironmentVariable("NFCREADER_CARD") ?? "";
            var worker = new Thread(Run) { IsBackground = true, Name = "NFCReader" };
            worker.Start();
            steps.Add(() => SetState(ReaderState.Initialized));
            return OK;
        }

        public uint Open()
        {
            ReaderName = new[] { "Stand-in PaSoRi (NFCREADER_CARD)" };
            steps.Add(() =>
            {
                SetState(ReaderState.ReaderConnected);
                ReaderOpen?.Invoke(this, EventArgs.Empty);
            });
            return OK;
        }

        public uint Connect(int index)
        {
            steps.Add(() => SetState(ReaderState.WaitCard));
            return OK;
        }

        public uint Disconnect()
        {
            steps.Add(() => SetState(ReaderState.WaitCardRemoval));
            return OK;
        }

        //状態の変化とイベントは、実機と同じく別スレッドから
        private void Run()
        {
            while (true)
            {
                if (steps.TryTake(out Action step, RetryTimer)) step();
                bool present = File.Exists(cardPath);
                if (State == ReaderState.WaitCard && present)
                {
                    Load(cardPath);
                    SetState(ReaderState.CardConnected);
                    CardConnected?.Invoke(this, EventArgs.Empty);
                }
                else if (State == ReaderState.WaitCardRemoval && !present)
                {
                    SetState(ReaderState.WaitCard);
                }
            }
        }

        private void SetState(ReaderState state)
        {
            State = state;
            StateChange?.Invoke(this, EventArgs.Empty);
        }

        private void Load(string path)
        {
            var items = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0) continue;
                items[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            lock (sync)
            {
                card = items;
                cardFolder = Path.GetDirectoryName(Path.GetFullPath(path));
                accepted.Clear();
                foreach (string pin in new[] { "PIN1", "PIN2", "LicensePIN", "MyNumberPIN" }) triesLeft[pin] = 3;
            }
        }

        private string Item(string name) => card.TryGetValue(name, out string value) ? value : "";
        private bool Is(string kind) => Item("Card") == kind;

        public uint GetCardName(out string name)
        {
            name = Is("FeliCa") ? "FeliCa Standard" : "ISO/IEC 14443 Type B";
            return OK;
        }

        public uint MFSlect() => Is("License") ? OK : NotFound;
        public uint MynaAPselect() => Is("MyNumber") ? OK : NotFound;

        public uint Auth(byte slot, string pin) => Verify("PIN" + slot, pin);
        public uint MynaLicenseAuth(string pin) => Verify("LicensePIN", pin);
        public uint MyNumberAuth(string pin) => Verify("MyNumberPIN", pin);

        //暗証番号の照合：3回まで、カードが乗っている間数える
        private uint Verify(string name, string pin)
        {
            lock (sync)
            {
                if (!card.ContainsKey(name)) return NotFound;
                if (triesLeft[name] == 0) return Blocked;
                if (Item(name) == pin)
                {
                    triesLeft[name] = 3;
                    accepted.Add(name);
                    return OK;
                }
                triesLeft[name]--;
                return WrongPin + (uint)triesLeft[name];
            }
        }

        private Dictionary<string, string> LicenseItems()
        {
            return card.Where(x => !MetaKeys.Contains(x.Key) && !x.Key.StartsWith(FourInfo)).ToDictionary(x => x.Key, x => x.Value);
        }

        private List<string> Entries(string name) => Item(name) == "" ? new List<string>() : Item(name).Split(';').ToList();

        private byte[] ReadFile(string name) => File.ReadAllBytes(Path.Combine(cardFolder, name));

        public uint GetLicenseCardInfo(out Dictionary<string, string> info)
        {
            info = null;
            if (!accepted.Contains("PIN1")) return NotAuthenticated;
            info = LicenseItems();
            info["result"] = "9000";
            return OK;
        }

        public uint GetHenkouData(out List<string> henkou, bool honseki)
        {
            henkou = null;
            if (!accepted.Contains(honseki ? "PIN2" : "PIN1")) return NotAuthenticated;
            henkou = Entries(honseki ? "本籍変更事項" : "変更事項");
            return OK;
        }

        public uint GetGaijiData(out List<GaijiData> gaiji)
        {
            gaiji = null;
            if (!accepted.Contains("PIN1")) return NotAuthenticated;
            gaiji = Entries("Gaiji").Select(x => new GaijiData { Tiff = new MemoryStream(ReadFile(x)) }).ToList();
            return OK;
        }

        public uint GetHonseki(out string honseki)
        {
            honseki = null;
            if (!accepted.Contains("PIN2")) return NotAuthenticated;
            honseki = Item("本籍");
            return OK;
        }

        public uint GetPicture(out byte[] picture)
        {
            picture = null;
            if (!accepted.Contains("PIN2")) return NotAuthenticated;
            picture = ReadFile(Item("Photo"));
            return OK;
        }

        public uint GetMynaCardInfo(out Dictionary<string, string> info, out byte[] picture)
        {
            info = null;
            picture = null;
            if (!accepted.Contains("LicensePIN")) return NotAuthenticated;
            info = LicenseItems();
            info["変更事項"] = Item("変更事項");
            info["result"] = "9000";
            picture = ReadFile(Item("Photo"));
            return OK;
        }

        public uint GetMyNumber4Info(out Dictionary<string, string> info)
        {
            info = null;
            if (!accepted.Contains("MyNumberPIN")) return NotAuthenticated;
            info = card.Where(x => x.Key.StartsWith(FourInfo)).ToDictionary(x => x.Key.Substring(FourInfo.Length), x => x.Value);
            return OK;
        }

        public string GeErrorMessage(uint code)
        {
            string message;
            if (code >= WrongPin && code <= WrongPin + 9)
                message = string.Format("暗証番号が違います。残り{0}回です。", code - WrongPin);
            else if (code == Blocked)
                message = "暗証番号がロックされています。";
            else if (code == NotAuthenticated)
                message = "暗証番号の照合が済んでいません。";
            else if (code == NotFound)
                message = "ファイルが見つかりません。";
            else
                message = "エラーが発生しました。";
            return string.Format("{0:X4}:{1}", code, message);
        }
    }
}
