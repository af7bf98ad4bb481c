/*
 * Reads driving licence data from an NFC reader, keeps the records in CardData and in a Shift-JIS
 * CSV file, and shows the selected record on a card-shaped panel and in a list. Reader events only
 * set Cmd and start CommandTimer. Each tick takes and clears Cmd, runs one reader step and usually
 * queues the next, so connect, card name, PIN entries and disconnect run one after another on the
 * UI thread. _CardInfo gathers fields across the PIN steps until AddCardInfo stores them. Images
 * are written with a "temp_" prefix and renamed on save, and replaced files are kept as .bk1/.bk2
 * until a save or a restore. The license tier decides which panels, menus and steps are available.
 */
using NfcReader;
using Jpeg2000;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Passed to nfc.Initialize in Form1_Shown; any nonzero result there ends reader setup and
        /// puts the reader's error text in the status bar.
        /// </summary>
        private const string key = "YOUR_NFC_READER_KEY";

        /// <summary>
        /// Prefix for image names that have not been saved yet. RenameImage strips it from every
        /// record whose image name starts with it. Files still carrying it when the form closes
        /// match TempImageDelete's "temp*.*" pattern and are deleted.
        /// </summary>
        private const string TempFileName = "temp_";
        /// <summary>
        /// Suffix joined to an image name to form the photo file name, e.g. image name "temp_ABC"
        /// gives "temp_ABC_写真.jpg" in BasePath. ImageDelete's "_*.jpg" pattern matches these files.
        /// </summary>
        private const string picjpg = "_写真.jpg";
        /// <summary>
        /// Fixed photo path under BasePath, used by the My Number card flow before the record's
        /// image name is known; later steps copy it to the final name.
        /// </summary>
        private const string TempFile = "\\temp_写真.jpg";

        /// <summary>
        /// Created in Form1_Load with its three events attached; Form1_Shown initializes and opens
        /// it.
        /// </summary>
        private NFCReader nfc;
        /// <summary>
        /// One-shot step driver. Every place that queues a step sets Cmd first and then calls
        /// Start, and the tick calls Stop before doing anything. Each Start therefore runs exactly
        /// one step 250 ms later.
        /// </summary>
        private Timer CommandTimer;
        /// <summary>
        /// Next reader step. The tick copies it and resets it to None before acting, so a step that
        /// wants a follow-up must set it again and restart the timer.
        /// </summary>
        private EnmCommand Cmd;
        /// <summary>
        /// Index into nfc.ReaderName chosen in ReaderOpen and passed to nfc.Connect.
        /// </summary>
        private int ReaderIndex;
        /// <summary>
        /// Default CSV path. A field initializer may use the static BasePath because static fields
        /// are initialized before any instance exists. Form1_Load replaces this value with the
        /// saved setting when that file still exists.
        /// </summary>
        private string DataFile = BasePath + "\\LicenseCardManager.csv";
        /// <summary>
        /// All loaded and read records. The list view shows a filtered copy built by ListSelect,
        /// and SaveDataFile writes all of them.
        /// </summary>
        private List<CardInfo> CardData = new List<CardInfo>();
        /// <summary>
        /// Fourteen class picture boxes built in Form1_Load, one for each of the SubItem columns 17
        /// to 30. The last box also reflects column 31.
        /// </summary>
        private PictureBox[] PicImg = new PictureBox[14];
        /// <summary>
        /// Holds the per-box tooltips for PicImg. DispCardInfo and DispClear reset it with
        /// RemoveAll.
        /// </summary>
        private ToolTip ImgToolTip;
        /// <summary>
        /// Log window. LogWrite appends to it, and BtnLogDisp toggles its visibility.
        /// </summary>
        private FormLog LogForm;
        /// <summary>
        /// Filter window. ListSelect reads its KigenCheck and SyubetuCheck, and AllSelect is called
        /// after CardData changes.
        /// </summary>
        private FormSelect SelectForm;
        /// <summary>
        /// Folder for the CSV file, photos, gaiji PNGs and backups. It starts under the user's
        /// Personal folder and follows DataFile whenever a file is loaded, opened or saved under a
        /// new name.
        /// </summary>
        private static string BasePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\LicenseCardManager";
        /// <summary>
        /// Overlay label centred on PicImage. It is visible whenever no photo is loaded.
        /// </summary>
        private Label lblNoImage;
        /// <summary>
        /// Field map of the card being read, keyed by item name. The first PIN step fills it and
        /// later steps add keys. "result" holds a four-character status code followed by message
        /// text.
        /// </summary>
        private Dictionary<string, string> _CardInfo;
        private Image _Picture;
        /// <summary>
        /// Gaiji images of the shown or just-read record. The three gaiji labels and the gaiji and
        /// change dialogs share this array, and only GaijiDispose releases it.
        /// </summary>
        private Image[] _Gaiji;
        /// <summary>
        /// Filled, together with _Honseki_henkou, only by ReadCardData2, which clears both first.
        /// </summary>
        private string _Honseki = "";
        /// <summary>
        /// Replaced by the first PIN step of a licence card, or by the second step of a My Number
        /// card when "変更事項" is present.
        /// </summary>
        private List<string> _Henkou = new List<string>();
        private List<string> _Honseki_henkou = new List<string>();
        /// <summary>
        /// Set when AddCardInfo adds to CardData or ListDelete removes from it. It is checked at
        /// close and before opening, and it is cleared by a save.
        /// </summary>
        private bool IsChange;

        /// <summary>
        /// Chosen in InputPassword by whichever application select succeeds. None forces that
        /// detection to run again.
        /// </summary>
        private enum EnmCardType
        {
            None=0,
            LicenseCard=1,
            MyNumberCard=2,
        }
        /// <summary>
        /// Values of Cmd. CommandTimer_Tick handles Connect, DisConnect, CardName and the three PIN
        /// steps.
        /// </summary>
        private enum EnmCommand
        {
            None,
            Init,
            Open,
            Connect,
            CardName,
            Pasword1,
            Pasword2,
            MynaPasword,
            DisConnect
        }
        /// <summary>
        /// Order matters: Free is 0, and the value is passed as an int to FormLicense.
        /// </summary>
        internal enum EnmLicense
        {
            Free = 0,
            Professional,
            Enterprise,
        }

        /// <summary>
        /// Used with Invoke so reader event handlers run their body on the UI thread.
        /// </summary>
        private delegate void MainThread();

        /// <summary>
        /// Set once by LicenseAuth at load. Menus, reading steps and the panel layout branch on it.
        /// </summary>
        private EnmLicense License;
        /// <summary>
        /// Shown by the license dialog. It is set only when the stored license carries a valid
        /// period that contains the current time.
        /// </summary>
        private EnmCardType CardType;
        private string Kingen = "";

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The license is read first because later steps branch on it.
        /// SelectForm must exist before ReadDataFile, because that method calls
        /// SelectForm.AllSelect and ListSelect reads SelectForm's filters.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                License = LicenseAuth();

                LogForm = new FormLog
                {
                    Icon = this.Icon
                };

                SelectForm = new FormSelect
                {
                    MainForm = this,
                    Image_List = imageList1,
                    Icon = this.Icon,
                };

                // 免許の種類の画像を作成
                this.SuspendLayout();
                // Lays the boxes out in two rows of seven, each overlapping its neighbour by one
                // pixel so borders share a line. With PicImgBase 27x44 at (240,149): box 1 is at
                // Left 266 and box 6 at 396, and boxes 7 to 13 reuse the Left of box i-7 with Top
                // 149+44-1 = 192.
                for (int i = 0; i < PicImg.Length; i++)
                {
                    PicImg[i] = new PictureBox();
                    if (i == 0)
                    {
                        PicImg[i].Location = PicImgBase.Location;
                    }
                    else
                    {
                        PicImg[i].Left = i < 7 ? PicImg[i - 1].Left : PicImg[i - 7].Left;
                        if (i < 7)
                        {
                            PicImg[i].Left += PicImg[0].Width;
                            PicImg[i].Left -= 1;
                        }

                        PicImg[i].Top = i < 7 ? PicImg[0].Top : PicImg[0].Top + PicImg[0].Height - 1;
                    }
                    PicImg[i].BorderStyle = BorderStyle.FixedSingle;
                    PicImg[i].Size = PicImgBase.Size;
                    PicImg[i].Name = "PicImg" + i.ToString();
                    PicImg[i].Image = imageList1.Images[0];
                    PicImg[i].BringToFront();
                    PicImg[i].Visible = true;
                    CardInfoPanel.Controls.Add(PicImg[i]);

                    // Starting view shows every class image (imageList1 index i+1), the same state
                    // DispClear returns to.
                    PicImg[i].Image = imageList1.Images[i + 1];
                }

                // Built in code and placed inside PicImage so it draws over the photo area.
                lblNoImage = new Label
                {
                    BackColor = Color.Transparent,
                    Text = "No Image",
                    Font = new Font(Font, FontStyle.Bold | FontStyle.Italic),
                    Width = 66,
                    Height = 13,
                    Name = "lblNoImage"
                };
                // Centres the label: (128-66)/2 = 31 across and (157-13)/2 = 72 down.
                lblNoImage.Left = (PicImage.Width - lblNoImage.Width) / 2;
                lblNoImage.Top = (PicImage.Height - lblNoImage.Height) / 2;
                PicImage.Controls.Add(lblNoImage);

                this.ResumeLayout(false);

                // Fits the kind label to the left edge of the grid: Top 149, Height 44*2-1 = 87,
                // Left 240-31+1 = 210, overlapping the first box by one pixel.
                lblKind.Top = PicImg[0].Top;
                lblKind.Height = PicImg[0].Height * 2 - 1;
                lblKind.Left = PicImg[0].Left - lblKind.Width + 1;

                // 表示リストのカラムを作成
                for (int i = 0; i < Common.CardItem.Length; i++)
                {
                    // The column order from Common.CardItem is the SubItem index that every fixed
                    // index in this class relies on, e.g. 12, 17 to 31 and 38.
                    ListView2.Columns.Add(Common.CardItem[i], 110);
                }
                nfc = new NFCReader
                {
                    RetryTimer = 1000,
                };
                // The handlers only switch to the UI thread and queue a step; the reader work
                // happens in CommandTimer_Tick.
                nfc.ReaderOpen += new EventHandler(ReaderOpen);
                nfc.StateChange += new EventHandler(StateChange);
                nfc.CardConnected += new EventHandler(CardConnected);

                CommandTimer = new Timer
                {
                    Interval = 250,
                };
                CommandTimer.Tick += new EventHandler(CommandTimer_Tick);
                ImgToolTip = new ToolTip(components);

                // The same Mode test gates DebugLogWrite and RecvDataLog, so debug logging and the
                // log button appear together.
                if (Properties.Settings.Default.Mode == Common.debuglogkey)
                {
                    BtnLogDisp.Visible = true;
                }

                chkAddList.Checked = Properties.Settings.Default.AddList;
                ChkSpeech.Checked = Properties.Settings.Default.Speech;
                MenuRireki.Checked = Properties.Settings.Default.Rireki;
                MenuPass2.Checked = Properties.Settings.Default.Pass2;
                MenuAutoSave.Checked = Properties.Settings.Default.AutoSave;

                // An empty or missing saved path falls back to the default DataFile and is stored.
                // Otherwise the saved path is used, and BasePath then follows it.
                if (Properties.Settings.Default.Path == "" || !File.Exists(Properties.Settings.Default.Path))
                {
                    Properties.Settings.Default.Path = DataFile;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    DataFile = Properties.Settings.Default.Path;
                }
                BasePath = Path.GetDirectoryName(DataFile);
                MenuDataFile.Text = DataFile;

                // Hides HonsekiPanel and closes the gap by its height minus 4. With a height of 35
                // the shift is 31: roundRectPanel3 shrinks from 281 to 250, OptionPanel moves from
                // 360 to 329, and ListView2 moves from 396 to 365 while growing from 174 to 205.
                if (License == EnmLicense.Free || License == EnmLicense.Professional)
                {
                    HonsekiPanel.Visible = false;
                    CardInfoPanel.Top = HonsekiPanel.Top + 1;
                    roundRectPanel3.Height -= HonsekiPanel.Height - 4;
                    OptionPanel.Top -= HonsekiPanel.Height - 4;
                    ListView2.Top -= HonsekiPanel.Height - 4;
                    ListView2.Height += HonsekiPanel.Height - 4;
                }

                // The folder must exist before images or backups are written into it.
                if (!Directory.Exists(BasePath))
                {
                    Directory.CreateDirectory(BasePath);
                }

                // The Free tier also unchecks the three options. Form1_FormClosed saves menu
                // states, so they are stored as off. The data file is not read.
                if (License == EnmLicense.Free)
                {
                    BtnCopy.Enabled = false;
                    BtnGaiji.Enabled = false;
                    BtnHenkou.Enabled = false;
                    BtnSelect.Enabled = false;
                    MenuFile.Enabled = false;
                    MenuEdit.Enabled = false;
                    MenuSetting.Enabled = false;
                    MenuRireki.Checked = false;
                    MenuAutoSave.Checked = false;
                    MenuPass2.Checked = false;
                }
                else
                {
                    ReadDataFile(DataFile);
                }

                switch (License)
                {
                    // Professional forces the Pass2 option off and locks it.
                    case EnmLicense.Professional:
                        Text += " Professional";
                        MenuPass2.Checked = false;
                        MenuPass2.Enabled = false;
                        break;
                    case EnmLicense.Enterprise:
                        Text += " Enterprise";
                        break;
                }

            }
            catch (Exception ex)
            {
                // An exception leaves the rest of setup undone. The message goes to the status bar
                // and the log.
                ErrLogWrite("Form1_Load:" + ex.Message);
            }
        }

        /// <summary>
        /// Starts the reader only after the window is visible. A later ReaderOpen event queues the
        /// connect step. Any nonzero return counts as failure.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                DebugLogWrite("NFC:Initialize");
                uint ret = nfc.Initialize(key);
                if (ret != 0)
                {
                    StatusLabel1.Text = nfc.GeErrorMessage(ret);
                    return;
                }

                //** Open
                DebugLogWrite("NFC:Open");
                ret = nfc.Open();
                if (ret != 0)
                {
                    StatusLabel1.Text = "NFCリーダーが接続されていません。";
                }
            }
            catch (Exception ex)
            {
                ErrLogWrite("Form1_Shown:" + ex.Message);
            }
        }

        /// <summary>
        /// Saves when there are changes and either autosave is on or the user answers Yes.
        /// Otherwise RestoreImage puts back files backed up by ImageDelete, so the folder matches
        /// the unsaved CSV. Either way TempImageDelete then removes unsaved temp images and any
        /// backups left over.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (License != EnmLicense.Free)
            {
                if (IsChange && (MenuAutoSave.Checked || MessageBox.Show("保存しますか？", "運転免許管理くん", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    SaveDataFile(DataFile);
                }
                else
                {
                    RestoreImage();
                }
            }

            TempImageDelete();

            Properties.Settings.Default.AddList = chkAddList.Checked;
            Properties.Settings.Default.Speech = ChkSpeech.Checked;
            Properties.Settings.Default.Rireki = MenuRireki.Checked;
            Properties.Settings.Default.Pass2 = MenuPass2.Checked;
            Properties.Settings.Default.AutoSave = MenuAutoSave.Checked;
            Properties.Settings.Default.Save();

            LogForm.Visible = false;
            LogForm.Close();
            LogForm.Dispose();

            for (int i = 0; i < PicImg.Length; i++)
            {
                if (PicImg[i].Image != null)
                {
                    PicImg[i].Image.Dispose();
                }
            }
            ImgToolTip.Dispose();
            if (PicImage.Image != null)
            {
                PicImage.Image.Dispose();
            }
            GaijiDispose();
        }

        /// <summary>
        /// Deletes leftovers in BasePath: the "temp*" files (temp.jp2, the fixed photo and
        /// unrenamed images) and all "*.bk*" backups. The folder itself is removed when nothing is
        /// left. Errors are ignored.
        /// </summary>
        private void TempImageDelete()
        {
            try
            {
                foreach (var file in Directory.EnumerateFiles(BasePath, "temp*.*"))
                {
                    File.Delete(file);
                }
                foreach (var file in Directory.EnumerateFiles(BasePath, "*.bk*"))
                {
                    File.Delete(file);
                }
                if (Directory.GetFileSystemEntries(BasePath).Count() == 0)
                {
                    Directory.Delete(BasePath);
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs one queued step per timer start. Only the CardName and PIN steps can queue a
        /// further step.
        /// </summary>
        private void CommandTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                CommandTimer.Stop();
                uint ret = 0;
                // Cmd is cleared before the step runs, so a step that fails without setting Cmd
                // ends the sequence.
                EnmCommand cmd = Cmd;
                Cmd = EnmCommand.None;

                switch (cmd)
                {
                    case EnmCommand.Connect:
                        DebugLogWrite("NFC:Connect");
                        ret = nfc.Connect(ReaderIndex);
                        if (ret != 0)
                        {
                            StatusLabel1.Text = nfc.GeErrorMessage(ret);
                        }
                        break;
                    case EnmCommand.DisConnect:
                        DebugLogWrite("NFC:Disconnect");
                        nfc.Disconnect();
                        break;
                    case EnmCommand.CardName:
                        DebugLogWrite("NFC:GetCardName");
                        string cardname = "";
                        ret = nfc.GetCardName(out cardname);
                        // A card whose name contains the tested text is rejected and disconnected.
                        // If GetCardName fails, the reading still goes on to the first PIN step.
                        if (ret == 0 && cardname.ToLower().IndexOf("felica") >= 0)
                        {
                            StatusLabel1.Text = "免許証ではありません。" + cardname;
                            nfc.Disconnect();
                        }
                        else
                        {
                            // Resetting CardType makes InputPassword detect the card type again
                            // for this card.
                            CardType = EnmCardType.None;
                            Cmd = EnmCommand.Pasword1;
                            CommandTimer.Start();
                        }
                        break;
                    case EnmCommand.Pasword1:
                        InputPassword(cmd);
                        break;
                    case EnmCommand.Pasword2:
                        InputPassword(cmd);
                        break;
                    case EnmCommand.MynaPasword:
                        InputPassword(cmd);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrLogWrite("CommandTimer_Tick:" + ex.Message);
            }
        }

        /// <summary>
        /// Handles one PIN step. It detects the card type if needed, asks for the PIN and
        /// authenticates. On success it hands over to ReadLicenseCard or ReadMynaCard, which queue
        /// the next step. Cancellation and errors queue either a retry or a disconnect.
        /// </summary>
        private void InputPassword(EnmCommand _cmd)
        {
            try
            {
                uint ret = 0;
                DebugLogWrite("InputPassword");

                if (CardType == EnmCardType.None)
                {
                    // Tries the licence application first and the My Number application second. If
                    // both fail, the user is told and the card is disconnected.
                    ret = nfc.MFSlect();
                    if (ret == 0)
                    {
                        CardType = EnmCardType.LicenseCard;
                    }
                    else
                    {
                        ret = nfc.MynaAPselect();
                        if (ret == 0)
                        {
                            CardType = EnmCardType.MyNumberCard;
                        }
                        else
                        {
                            StatusLabel1.Text = nfc.GeErrorMessage(ret);
                            MessageShow("マイナ免許証が登録されていません。");
                            Cmd = EnmCommand.DisConnect;
                            CommandTimer.Start();
                            return;
                        }
                    }
                }

                // Pasword1 gives "暗証番号１を入力してください。", and the other steps give "２". The My Number
                // step then replaces the whole text.
                string inputmsg = "暗証番号";
                inputmsg += _cmd == EnmCommand.Pasword1 ? "１" : "２";
                inputmsg += "を入力してください。";
                if (_cmd == EnmCommand.MynaPasword)
                {
                    inputmsg = "マイナンバーの暗証番号を入力してください。";
                }

                FormMsgDialog inputDlg = new FormMsgDialog
                {
                    DialogMode = FormMsgDialog.EnmDialogMode.Password,
                    StartPosition = FormStartPosition.Manual,
                    Message = inputmsg,
                    IsSpeech = ChkSpeech.Checked,
                    Icon = this.Icon
                };
                // Centres the dialog over the main form. The same arithmetic is used by the other
                // dialogs.
                inputDlg.Top = Top + (Height - inputDlg.Height) / 2;
                inputDlg.Left = Left + (Width - inputDlg.Width) / 2;
                DialogResult res = inputDlg.ShowDialog();

                // An empty PIN is treated the same as Cancel.
                if (res == DialogResult.OK && inputDlg.InputString.Length == 0)
                {
                    res = DialogResult.Cancel;
                }
                if (res != DialogResult.OK)
                {
                    // On an Enterprise second PIN, the first step's data is already complete and
                    // is stored.
                    if (License == EnmLicense.Enterprise && _cmd == EnmCommand.Pasword2)
                    {
                        // キャンセルしたとしても1枚目の読み込みは完了しているので登録する
                        AddCardInfo(_CardInfo, true);
                        StatusLabel1.Text = "読み取り完了しました。";
                    }
                    else if (_cmd == EnmCommand.Pasword1)
                    {
                        // Nothing has been read yet, so nothing is stored.
                        StatusLabel1.Text = "キャンセルしました。";
                    }
                    else if (_cmd == EnmCommand.MynaPasword)
                    {
                        // 写真のファイル名を再生成する
                        string ImageName = TempFileName + GetDictionaryData("免許証の番号");
                        // Cancelling the My Number PIN still stores the card: the photo already
                        // sits at the fixed temp path and is copied to "temp_" plus the licence
                        // number plus the photo suffix.
                        _CardInfo.Add("画像ファイル", ImageName);
                        File.Copy(BasePath + TempFile, Path.Combine(BasePath, ImageName + picjpg), true);

                        AddCardInfo(_CardInfo, true);
                        StatusLabel1.Text = "読み取り完了しました。";
                    }

                    // Every cancel path ends the session.
                    Cmd = EnmCommand.DisConnect;
                    CommandTimer.Start();
                    return;
                }
                DebugLogWrite("NFC:GetLicenseCardInfo");
                ret = 0;
                if (CardType == EnmCardType.LicenseCard)
                {
                    // Licence cards take PIN slot 1 or 2 from the step. On a My Number card the
                    // first step authenticates the licence part and the other step authenticates
                    // the My Number part.
                    int pin = _cmd == EnmCommand.Pasword1 ? 1 : 2;
                    ret = nfc.Auth((byte)pin, inputDlg.InputString);
                }
                else
                {
                    if (_cmd == EnmCommand.Pasword1)
                    {
                        ret = nfc.MynaLicenseAuth(inputDlg.InputString);
                    }
                    else
                    {
                        ret = nfc.MyNumberAuth(inputDlg.InputString);
                    }
                }
                if (ret != 0)
                {
                    StatusLabel1.Text = nfc.GeErrorMessage(ret);

                    // 暗証番号エラー時
                    switch (ret)
                    {
                        case 0x6283:
                        case 0x6300:
                            string str = StatusLabel1.Text.Length >= 5 ? StatusLabel1.Text.Substring(5) : "";
                            MessageShow(str.Replace("。", "。\r\n"));
                            break;
                        default:
                            if (ret >= 0x63C0 && ret <= 0x63C9)
                            {
                                string str1 = StatusLabel1.Text.Length >= 5 ? StatusLabel1.Text.Substring(5) : "";
                                MessageShow(str1.Replace("。", "。\r\n"));
                            }
                            else if (ret == 0x6a82)
                            {
                                MessageShow("マイナ免許証が登録されていません。");
                            }
                            break;
                    }
                    // 再入力できる時
                    if (ret == 0x6300 || ret >= 0x63C1 && ret <= 0x63C9)
                    {
                        Cmd = _cmd;
                    }
                    else
                    {
                        Cmd = EnmCommand.DisConnect;
                    }
                    CommandTimer.Start();
                    return;
                }

                // Reaching here means authentication succeeded for this step.
                if (CardType == EnmCardType.LicenseCard)
                {
                    ReadLicenseCard(_cmd);
                }
                else
                {
                    ReadMynaCard(_cmd);
                }
            }
            catch (Exception ex)
            {
                ErrLogWrite("InputPassword:" + ex.Message);

                string msg = Common.DebugInfo(ex);
                LogWrite(msg);
            }
        }

        /// <summary>
        /// After the first PIN, Free and Professional stop, and so does a Pass2skip case, which has
        /// already stored the record. Enterprise otherwise queues the second PIN. After the second
        /// PIN, the card is disconnected whether or not ReadCardData2 succeeded.
        /// </summary>
        private void ReadLicenseCard(EnmCommand _cmd)
        {
            if (_cmd == EnmCommand.Pasword1)
            {
                bool Pass2skip;
                if (ReadCardData1(out Pass2skip))
                {
                    if (License == EnmLicense.Free || License == EnmLicense.Professional || Pass2skip)
                    {
                        StatusLabel1.Text = "読み取り完了しました。";
                        Cmd = EnmCommand.DisConnect;
                        CommandTimer.Start();
                    }
                    else
                    {
                        Cmd = EnmCommand.Pasword2;
                        CommandTimer.Start();
                    }
                }
                else
                {
                    Cmd = EnmCommand.DisConnect;
                    CommandTimer.Start();
                }
            }
            else
            {
                if (ReadCardData2())
                {
                    StatusLabel1.Text = "読み取り完了しました。";
                }
                Cmd = EnmCommand.DisConnect;
                CommandTimer.Start();
            }
        }
        /// <summary>
        /// For a My Number card, the first step saves the text fields and converts the photo to the
        /// fixed temp path, then asks for the My Number PIN. The second step merges its fields,
        /// names and copies the photo, and stores the record. Any nonzero reader result shows the
        /// error and disconnects.
        /// </summary>
        private void ReadMynaCard(EnmCommand _cmd)
        {
            uint ret = 0;
            if (_cmd == EnmCommand.Pasword1)
            {
                Dictionary<string, string> txtdata;
                byte[] picdata;
                ret = nfc.GetMynaCardInfo(out txtdata, out picdata);
                if (ret == 0)
                {
                    _CardInfo = txtdata;
                    SavePicture(picdata, BasePath + TempFile);
                    Cmd = EnmCommand.MynaPasword;
                    CommandTimer.Start();
                }
            }
            else
            {
                Dictionary<string, string> txtdata;
                ret = nfc.GetMyNumber4Info(out txtdata);
                if (ret == 0)
                {
                    foreach (var item in txtdata)
                    {
                        // Existing keys from the first step win; only new keys are added.
                        if (!_CardInfo.ContainsKey(item.Key))
                        {
                            _CardInfo.Add(item.Key, item.Value);
                        }
                    }
                    // The image name comes from "氏名" here, whereas licence cards use "呼び名".
                    string FileName = GetImageName("氏名");
                    _CardInfo.Add("画像ファイル", FileName);
                    File.Copy(BasePath + TempFile, Path.Combine(BasePath, FileName + picjpg), true);

                    var henkou = GetDictionaryData("変更事項");
                    if (henkou != "")
                    {
                        // Splits the stored ";" text back into lines for _Henkou.
                        _Henkou = henkou.Split(';').ToList();
                    }
                    AddCardInfo(_CardInfo, true);
                    StatusLabel1.Text = "読み取り完了しました。";
                    Cmd = EnmCommand.DisConnect;
                    CommandTimer.Start();
                }
            }
            if (ret != 0)
            {
                StatusLabel1.Text = nfc.GeErrorMessage(ret);
                Cmd = EnmCommand.DisConnect;
                CommandTimer.Start();
            }
        }

        /// <summary>
        /// First read of a licence card. It loads the text fields and, when not Free, sets the
        /// image name and reads change data and gaiji. The return value tells ReadLicenseCard
        /// whether to go on. Pass2skip reports that the record was already stored here.
        /// </summary>
        private bool ReadCardData1(out bool Pass2skip)
        {
            Pass2skip = false;

            // Clears the previous card's state before reading, so failed reads do not mix with
            // older data.
            _CardInfo?.Clear();
            _Henkou?.Clear();

            GaijiDispose();

            uint ret;
            Dictionary<string, string> txtdata;
            ret = nfc.GetLicenseCardInfo(out txtdata);
            if (ret != 0)
            {
                StatusLabel1.Text = nfc.GeErrorMessage(ret);
                return false;
            }
            _CardInfo = txtdata;

            string Name = GetDictionaryData("氏名");
            // Splits a name that carries a bracketed part, e.g. "AAA［BBB］": the "］" is removed,
            // splitting on "［" gives "AAA" and "BBB", "氏名" becomes "AAA" and "旧氏名" becomes "BBB".
            if (Name.IndexOf("［") >= 0)
            {
                Name = Name.Replace("］", "");
                var split = Name.Split(new string[] { "［" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length >= 1)
                {
                    _CardInfo["氏名"] = split[0];
                }
                if (split.Length >= 2)
                {
                    _CardInfo.Add("旧氏名", split[1]);
                }
            }

            if (License != EnmLicense.Free)
            {
                // reserved項目に保存先を追加する。 
                string FileName = GetImageName("呼び名");
                _CardInfo.Add("画像ファイル", FileName);

                // 変更事項取得
                List<string> accessHenkou;
                ret = nfc.GetHenkouData(out accessHenkou, false);
                if (ret != 0)
                {
                    StatusLabel1.Text = nfc.GeErrorMessage(ret);
                    return false;
                }
                _CardInfo.Add("変更事項", List2String(accessHenkou));
                _Henkou = accessHenkou;

                // 外字取得
                List<GaijiData> accessGaiji;
                ret = nfc.GetGaijiData(out accessGaiji);
                if (ret != 0)
                {
                    StatusLabel1.Text = nfc.GeErrorMessage(ret);
                    return false;
                }
                // Each non-null gaiji is saved as "<image>_外字n.png" with n counting from 1. Null
                // entries are skipped but keep their number, so images 1 and 3 give "外字1;外字3".
                _Gaiji = ReadGaiji(accessGaiji);
                string Gaiji = "";
                for (int i = 0; i < _Gaiji.Length; i++)
                {
                    if (_Gaiji[i] == null) continue;
                    using (FileStream fs = new FileStream(string.Format("{0}\\{1}_外字{2}.png",BasePath, GetDictionaryData("画像ファイル"), i + 1), FileMode.Create)) _Gaiji[i].Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                    if (Gaiji != "")
                    {
                        Gaiji += ";";
                    }
                    Gaiji += string.Format("外字{0}", i + 1);
                }
                _CardInfo.Add("外字", Gaiji);
            }

            // Free and Professional have no second PIN, so the record is stored now.
            if (License == EnmLicense.Free || License == EnmLicense.Professional)
            {
                return AddCardInfo(_CardInfo);
            }
            else if (License == EnmLicense.Enterprise && MenuPass2.Checked)
            {
                // 公安照会している場合は本籍の取得をスキップ
                if (CardData.Count(x => (x.GetItem("免許証の番号") == GetDictionaryData("免許証の番号")) && (x.GetItem("公安委員会名").IndexOf("公安") >= 0)) > 0)
                {
                    Pass2skip = true;
                    return AddCardInfo(_CardInfo, true);
                }

                // Enterprise otherwise returns true without storing; ReadCardData2 stores the
                // record after the second PIN.
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a unique image name. Records with the same value in ItemName but a different
        /// licence number are counted, and n others give the suffix "(n+1)". Full-width spaces are
        /// removed and "temp_" is prepended. Example: one other "ABC" gives "temp_ABC(2)".
        /// </summary>
        private string GetImageName(string ItemName)
        {
            int cntFname = CardData.Count(x => (x.GetItem(ItemName) == GetDictionaryData(ItemName)) && (x.GetItem("免許証の番号") != GetDictionaryData("免許証の番号")));
            string FileName = GetDictionaryData(ItemName).Replace("　", "");
            if (cntFname > 0)
            {
                FileName += string.Format("({0})", cntFname + 1);
            }
            return TempFileName + FileName;
        }
        /// <summary>
        /// Joins the items with ";", adding the separator only before a non-empty item that follows
        /// some text: ["a","","b"] gives "a;b" and ["","a"] gives "a".
        /// </summary>
        private string List2String(List<string> list)
        {
            string retstr = "";
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != "" && retstr != "")
                {
                    retstr += ";";
                }
                retstr += list[i];
            }
            return retstr;
        }
        /// <summary>
        /// Returns "" for a missing key, so callers can compare and concatenate without null
        /// checks.
        /// </summary>
        private string GetDictionaryData(string key)
        {
            string ret = "";
            if (_CardInfo.ContainsKey(key))
            {
                _CardInfo.TryGetValue(key, out ret);
            }
            return ret;
        }

        /// <summary>
        /// Second licence read: it adds "本籍", "本籍変更事項" and the photo to _CardInfo, then stores the
        /// record. A failed call returns false before AddCardInfo, so nothing from this card is
        /// stored.
        /// </summary>
        private bool ReadCardData2()
        {
            _Honseki = "";
            _Honseki_henkou.Clear();
            _Picture?.Dispose();
            _Picture = null;
            uint ret;
            // 本籍取得
            string honseki;
            ret = nfc.GetHonseki(out honseki);
            if (ret != 0)
            {
                StatusLabel1.Text = nfc.GeErrorMessage(ret);
                return false;
            }
            _CardInfo.Add("本籍", honseki);
            _Honseki = honseki;

            // 本籍変更事項取得
            List<string> accessHonsekiHenkou;
            ret = nfc.GetHenkouData(out accessHonsekiHenkou, true);
            if (ret != 0)
            {
                StatusLabel1.Text = nfc.GeErrorMessage(ret);
                return false;
            }
            _CardInfo.Add("本籍変更事項", List2String(accessHonsekiHenkou));
            _Honseki_henkou = accessHonsekiHenkou;
            // 写真取得
            byte[] picjp2;
            ret = nfc.GetPicture(out picjp2);
            if (ret != 0)
            {
                StatusLabel1.Text = nfc.GeErrorMessage(ret);
                return false;
            }
            // The photo goes straight to the record's final "temp_" image name chosen in
            // ReadCardData1.
            SavePicture(picjp2, BasePath + "\\" + GetDictionaryData("画像ファイル") + picjpg);

            return AddCardInfo(_CardInfo);
        }

        /// <summary>
        /// The JPEG 2000 bytes are written to temp.jp2 in BasePath and converted to a JPEG at
        /// jpeg_path. temp.jp2 matches TempImageDelete's pattern. Errors appear in a message box
        /// and are not returned to the caller.
        /// </summary>
        private void SavePicture(byte[] picjp2, string jpeg_path)
        {
            try
            {
                // jp2で保存する。 
                string file_path = BasePath + "\\temp.jp2";
                {
                    using (BinaryWriter writer = new BinaryWriter(new FileStream(file_path, FileMode.Create)))
                    {
                        writer.Write(picjp2);
                        writer.Close();
                    }
                }
                Jpeg2000.Convert.ToJpeg(file_path, jpeg_path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clears the old photo and shows "No Image" first, so a missing or unreadable file leaves
        /// the placeholder visible.
        /// </summary>
        private void LoadPicture(string fname)
        {
            // 画像ファイルがあった場合はロードして表示する
            try
            {
                if (PicImage.Image != null)
                {
                    PicImage.Image.Dispose();
                }
                PicImage.Image = null;
                lblNoImage.Visible = true;
                if (File.Exists(fname))
                {
                    using (FileStream fs = new FileStream(fname, FileMode.Open))
                    {
                        PicImage.Image = Image.FromStream(fs);
                    }
                    lblNoImage.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Detaches the images from the three labels before disposing them, so no label keeps a
        /// disposed image. A null array returns at once.
        /// </summary>
        private void GaijiDispose()
        {
            if (_Gaiji == null) return;

            lblName.GaijiImg = null;
            lblAddress.GaijiImg = null;
            lblHonseki.GaijiImg = null;

            for (int i = 0; i < _Gaiji.Length; i++)
            {
                _Gaiji[i]?.Dispose();
            }
            _Gaiji = null;
        }

        /// <summary>
        /// Decodes each TIFF stream and trims it with ConvertSize. A missing stream or a failed
        /// decode leaves null at that index, which keeps indexes in step with the "外字n" numbering.
        /// </summary>
        private Image[] ReadGaiji(List<GaijiData> gaiji)
        {
            GaijiDispose();
            Image[] gaiji_img = new Image[gaiji.Count];
            for (int i = 0; i < gaiji.Count; i++)
            {
                gaiji_img[i] = null;
                if (gaiji[i].Tiff != null)
                {
                    try
                    {
                        gaiji_img[i] = ConvertSize(Image.FromStream(gaiji[i].Tiff));
                        gaiji[i].Tiff.Dispose();
                    }
                    catch
                    {
                        gaiji_img[i] = null;
                    }
                }
            }
            return gaiji_img;
        }

        /// <summary>
        /// Loads gaiji from disk using the stored list, e.g. "外字1;外字3" reads
        /// "&lt;FileName&gt;_外字1.png" and "&lt;FileName&gt;_外字3.png" into a two-entry array. An
        /// empty list returns null and a missing file gives a null entry.
        /// </summary>
        private Image[] ReadGaiji(string FileName, string gaiji)
        {
            GaijiDispose();
            if (gaiji == "") return null;

            var names = gaiji.Split(';');
            Image[] gaiji_img = new Image[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                string gaijiname = string.Format("{0}\\{1}_{2}.png", BasePath, FileName, names[i]) ;
                gaiji_img[i] = null;
                if (File.Exists(gaijiname))
                {
                    try
                    {
                        using (FileStream fs = new FileStream(gaijiname, FileMode.Open))
                        {
                            gaiji_img[i] = ConvertSize(Image.FromStream(fs));
                        }
                    }
                    catch
                    {
                        gaiji_img[i] = null;
                    }
                }
            }
            return gaiji_img;
        }

        /// <summary>
        /// Once a reader is found, reader 0 is used by default. Non-Free tiers prefer the first
        /// reader whose lowercased name contains the searched text. The chosen name is shown and
        /// the connect step is queued.
        /// </summary>
        private void ReaderOpen(object sender, EventArgs e)
        {
            this.Invoke(new MainThread(() =>
            {
                // *** ReaderOpened
                DebugLogWrite("Event:ReaderOpen");
                if (nfc.ReaderName.Length >= 1)
                {
                    StatusLabel1.Text = "NFCリーダーを検出しました。免許証を乗せて下さい。";

                    ReaderIndex = 0;
                    if (License != EnmLicense.Free)
                    {
                        for (int i = 0; i < nfc.ReaderName.Length; i++)
                        {
                            if (nfc.ReaderName[i].ToLower().IndexOf("pasori") >= 0)
                            {
                                ReaderIndex = i;
                                break;
                            }
                        }
                    }
                    StatusLabel2.Text = nfc.ReaderName[ReaderIndex];
                    Cmd = EnmCommand.Connect;
                    CommandTimer.Start();
                }
            }));
        }

        /// <summary>
        /// Queues the card-name check, which starts the PIN sequence.
        /// </summary>
        private void CardConnected(object sender, EventArgs e)
        {
            this.Invoke(new MainThread(() =>
            {
                DebugLogWrite("Event:CardConnected");

                StatusLabel1.Text = "カードを検出しました。";
                Cmd = EnmCommand.CardName;
                CommandTimer.Start();
            }));
        }

        /// <summary>
        /// Maps the reader state to text by index. Only states 2, 3, 4, 5 and 7 change the status
        /// bar, and state 7 also clears the reader name. The debug log adds the text only for
        /// indexes inside the table.
        /// </summary>
        private void StateChange(object sender, EventArgs e)
        {
            this.Invoke(new MainThread(() =>
            {
                string[] stateString = { "アイドル中", "初期化完了しました。", "NFCリーダー接続待ちです。",
                    "NFCリーダーに接続しました。", "カード検出待ちです。", "カード接続しました。", "カード未検出待ちです。", "NFCリーダーが外されました。"};

                int state = (int)nfc.State;
                switch (state)
                {
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 7:
                        StatusLabel1.Text = stateString[state];
                        break;
                }
                if (state == 7)
                {
                    StatusLabel2.Text = "";
                }

                string msg = "StateChange:" + state.ToString();
                if (state >= 0 && state < stateString.Length)
                {
                    msg += "," + stateString[state];
                }
                DebugLogWrite(msg);
            }));
        }

        /// <summary>
        /// Checks the card's status and builds a CardInfo. When not Free it backs up or copies
        /// images of an older record with the same licence number, then either stores the record or
        /// only displays it. Every caller passes _CardInfo, which is why the status is read from
        /// it. Exceptions return false.
        /// </summary>
        private bool AddCardInfo(Dictionary<string, string> Info, bool Pass2skip = false)
        {
            try
            {
                // The status text after the four-character code goes to the status bar, e.g.
                // "9000XYZ" shows "XYZ".
                StatusLabel1.Text = _CardInfo["result"].Length > 4 ? _CardInfo["result"].Substring(4) : "";

                // Only a code of "9000" continues. A result shorter than four characters compares
                // as "" and is rejected.
                if ((_CardInfo["result"].Length >= 4 ? _CardInfo["result"].Substring(0, 4) : "") != "9000")
                    return false;

                RecvDataLog(Info);
                CardInfo Card = new CardInfo(Info);

                if (License == EnmLicense.Free)
                {
                    Card.ConvGaiji();
                }
                else
                {
                    // 既存データと比較
                    var card = CardData.Find(x => (x.GetItem("免許証の番号") == GetDictionaryData("免許証の番号")));
                    // The old record is matched by licence number. Its files are backed up while
                    // it is still in CardData, because ImageDelete acts only when exactly one
                    // record uses the name.
                    if (card != null)
                    {
                        // card=既存データ,Card=取込−データ
                        if (Pass2skip)
                        {
                            // Pass2スキップ（公安照会済み and 本籍再取得OFFの場合はPass2までに取得した情報を引継ぐ）
                            if (MenuPass2.Checked && Card.SubItem[12].IndexOf("公安") > 0)
                            {
                                // Columns 36 and 37 and the photo are carried over from the stored
                                // record. The photo copy is skipped when the stored record's
                                // column 12 contains "マイナ".
                                Card.SubItem[36] = card.SubItem[36];
                                Card.SubItem[37] = card.SubItem[37];
                                if (card.SubItem[12].IndexOf("マイナ") == -1)
                                {
                                    ImageTempCopy(card.SubItem[38], Card.SubItem[38]);
                                }
                            }
                            else if (Card.SubItem[38] == card.SubItem[38])
                            {
                                // Same image name: only the photo is backed up, and gaiji PNGs
                                // stay (gaiji false).
                                ImageDelete(card.SubItem[38],false);
                            }
                        }

                        // Column 38 holds the image name. When it changed, the old record's photo
                        // and gaiji files are backed up.
                        if (Card.SubItem[38] != card.SubItem[38])
                        {
                            ImageDelete(card.SubItem[38]);
                        }
                    }
                }

                ListViewItem Item = new ListViewItem(Card.SubItem);

                // With add-to-list on, any record with the same licence number is replaced, the
                // filter list is refreshed and the new row is selected by its "No". With it off,
                // the card is only displayed, and CardData and IsChange stay untouched.
                if (chkAddList.Checked)
                {
                    CardData.RemoveAll(x => (x.GetItem("免許証の番号") == GetDictionaryData("免許証の番号")));
                    CardData.Add(Card);
                    SelectForm.AllSelect();

                    ListSelect(Card.GetItem("No"));
                    IsChange = true;
                }
                else
                {
                    DispCardInfo(Item);
                }

                // History is written in both cases when the option is on.
                RirekiSave(Card);
                return true;
            }
            catch (Exception ex)
            {
                ErrLogWrite("AddCardInfo:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Modal message in the app's own dialog, centred over the main form.
        /// </summary>
        private void MessageShow(string msg)
        {
            FormMsgDialog dlg = new FormMsgDialog
            {
                DialogMode = FormMsgDialog.EnmDialogMode.MessageBox,
                Message = msg,
                StartPosition = FormStartPosition.Manual,
                Icon = this.Icon
            };
            dlg.Top = Top + (Height - dlg.Height) / 2;
            dlg.Left = Left + (Width - dlg.Width) / 2;
            dlg.ShowDialog();

        }

        /// <summary>
        /// Fills the card panel from a list row by column index. Gaiji images are loaded first
        /// because the three gaiji labels draw with GaijiImg.
        /// </summary>
        private bool DispCardInfo(ListViewItem item)
        {
            try
            {
                _Gaiji = ReadGaiji(GetSubItem(item, "画像ファイル"), GetSubItem(item, "外字"));

                lblName.GaijiImg = _Gaiji;
                lblAddress.GaijiImg = _Gaiji;
                lblHonseki.GaijiImg = _Gaiji;

                lblBarthday.Text = item.SubItems[2].Text;
                if (lblBarthday.Text!="")
                {
                    lblBarthday.Text += "生";
                }
                GaijiLabelSet(ref lblName, item.Text, label1.Top + label1.Height / 2);
                LabelSet(ref lblKana, item.SubItems[1].Text, label1.Top + label1.Height / 2);
                GaijiLabelSet(ref lblAddress, item.SubItems[3].Text, label2.Top + label2.Height / 2);

                DateTime dt;
                // For expiry text T longer than five characters that parses as a date, the label
                // reads T's year, "年(", T's first five characters, ")", the rest of T, then
                // "まで有効". Other text is shown as it is.
                if (item.SubItems[4].Text.Length > 5 && DateTime.TryParse(item.SubItems[4].Text, out dt))
                {
                    lblKigen.Text = dt.Year.ToString() + "年(" + item.SubItems[4].Text.Substring(0, 5) + ")" + item.SubItems[4].Text.Substring(5);
                }
                else
                {
                    lblKigen.Text = item.SubItems[4].Text;
                }
                lblKigen.Text += "まで有効";

                lblKoufu.Text = item.SubItems[5].Text;
                lblSyoukaiNo.Text = item.SubItems[6].Text;
                PanelYuryou.Visible = false;

                // NUL characters are removed before matching. "優良" uses RGB 176,151,113 and shows
                // PanelYuryou, "新規" uses 0,255,102, and any other kind uses 51,204,255.
                string kind = item.SubItems[7].Text.Replace("\0", "");
                switch (kind)
                {
                    case "優良":
                        lblKigen.BackColor = Color.FromArgb(176, 151, 113);
                        PanelYuryou.Visible = true;
                        break;
                    case "新規":
                        lblKigen.BackColor = Color.FromArgb(0, 255, 102);
                        break;
                    default:
                        lblKigen.BackColor = Color.FromArgb(51, 204, 255);
                        break;

                }

                // Columns 8 to 11 become four lines; lblJyouken_Click turns the line breaks back
                // into ";".
                lblJyouken.Text = item.SubItems[8].Text + "\r\n";
                lblJyouken.Text += item.SubItems[9].Text+"\r\n";
                lblJyouken.Text += item.SubItems[10].Text + "\r\n";
                lblJyouken.Text += item.SubItems[11].Text;
                lblKouan.Text = item.SubItems[12].Text;
                lblBangou.Text = item.SubItems[13].Text;

                // Empty dates show the same placeholder as DispClear.
                lblDateJi2.Text = item.SubItems[14].Text == "" ? "令和00年00月00日" : item.SubItems[14].Text;
                lblDateHoka.Text = item.SubItems[15].Text == "" ? "令和00年00月00日" : item.SubItems[15].Text;
                lblDateNisyu.Text = item.SubItems[16].Text == "" ? "令和00年00月00日" : item.SubItems[16].Text;

                GaijiLabelSet(ref lblHonseki, GetSubItem(item, "本籍"), label15.Top + label15.Height / 2);

                ImgToolTip.RemoveAll();

                for (int i = 0; i < PicImg.Length; i++)
                {
                    if (PicImg[i].Image != null)
                    {
                        PicImg[i].Image.Dispose();
                    }

                    int ImageIndex = 0;

                    // Characters 2 to 3 of column i+17 decide the box. "**" or a positive number
                    // shows image i+1, anything else shows image 0. Example: "xx03…" shows it,
                    // "xx00" and text shorter than 4 do not.
                    string Syutoku= item.SubItems[i + 17].Text.Length >= 4 ? item.SubItems[i + 17].Text.Substring(2, 2) : "";
                    int num;
                    if (Syutoku == "**")
                    {
                        ImageIndex = i + 1;
                    }
                    else
                    {
                        ImageIndex = int.TryParse(Syutoku,out num) && num > 0 ? i + 1 : 0;
                    }
                    // The last box also checks column 31 the same way. When that column is set,
                    // the last image in imageList1 replaces the box's own.
                    if (i == PicImg.Length - 1)
                    {
                        Syutoku = item.SubItems[31].Text.Length >= 4 ? item.SubItems[31].Text.Substring(2, 2) : "";
                        if (Syutoku == "**")
                        {
                            ImageIndex = imageList1.Images.Count -1;
                        }
                        else
                        {
                            ImageIndex = int.TryParse(Syutoku, out num) && num > 0 ? imageList1.Images.Count - 1 : ImageIndex;
                        }
                    }
                    PicImg[i].Image = imageList1.Images[ImageIndex];

                    if (ImageIndex > 0)
                    {
                        // The tooltip text comes from the column that chose the image. A value
                        // starting with "*" is shown as "取得日不明".
                        var Comment = ImageIndex< imageList1.Images.Count-1
                            ? item.SubItems[i + 17].Text : item.SubItems[31].Text;
                        if (Comment.Length>=1 && Comment.Substring(0, 1) == "*")
                        {
                            Comment = "取得日不明";
                        }

                        ImgToolTip.SetToolTip(PicImg[i], Comment);
                    }
                }

                // 写真を表示する。
                LoadPicture(BasePath + "\\" + GetSubItem(item, "画像ファイル") + picjpg);

                return true;
            }
            catch (Exception ex)
            {
                ErrLogWrite("DispCardInfo:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Restores the design-time placeholders, shows every class image again and clears the
        /// photo.
        /// </summary>
        private void DispClear()
        {
            lblName.Text = "";
            lblKana.Text = "カナ";
            lblBarthday.Text = "令和00年00月00日生";
            lblHonseki.Text = "本籍";
            lblAddress.Text = "住所";
            lblKoufu.Text = "交付";
            lblSyoukaiNo.Text = "1234";
            lblKigen.Text = "有効期限";
            lblJyouken.Text = "条件";
            lblBangou.Text = "001112345678";
            lblDateJi2.Text = "令和00年00月00日";
            lblDateHoka.Text = "令和00年00月00日";
            lblDateNisyu.Text = "令和00年00月00日";
            lblKouan.Text = "公安委員会";
            PanelYuryou.Visible = true;
            ImgToolTip.RemoveAll();

            for (int i = 0; i < PicImg.Length; i++)
            {
                if (PicImg[i].Image != null)
                {
                    PicImg[i].Image.Dispose();
                }
                PicImg[i].Image = imageList1.Images[i + 1];
            }
            if (PicImage.Image != null)
            {
                PicImage.Image.Dispose();
            }
            PicImage.Image = null;
            lblNoImage.Visible = true;
        }

        /// <summary>
        /// Picks the largest font that fits: it starts a scratch label at 14 pt and steps down by 2
        /// while the text is wider than the target, stopping at 8 (14, 12, 10, 8). The target then
        /// gets that size and the preferred height, centred vertically on TopCenter.
        /// </summary>
        private void GaijiLabelSet(ref GaijiLabel label, string Text, int TopCenter)
        {
            Label lbl = new Label
            {
                Font = new Font(label.Font.FontFamily, 14f),
                BorderStyle = BorderStyle.None,
                Text = Text
            };
            while (lbl.PreferredWidth > label.Width && lbl.Font.Size > 8)
            {
                lbl.Font = new Font(label.Font.FontFamily, lbl.Font.Size - 2);
            }
            label.Font = new Font(label.Font.FontFamily, lbl.Font.Size);

            label.Height = lbl.PreferredHeight;
            label.Text = Text;
            label.Top = TopCenter - label.Height / 2;
        }
        /// <summary>
        /// Same sizing as GaijiLabelSet, for a plain Label.
        /// </summary>
        private void LabelSet(ref Label label, string Text, int TopCenter)
        {
            Label lbl = new Label
            {
                Font = new Font(label.Font.FontFamily, 14f),
                BorderStyle = BorderStyle.None,
                Text = Text
            };
            while (lbl.PreferredWidth > label.Width && lbl.Font.Size > 8)
            {
                lbl.Font = new Font(label.Font.FontFamily, lbl.Font.Size - 2);
            }
            label.Font = new Font(label.Font.FontFamily, lbl.Font.Size);

            label.Height = lbl.PreferredHeight;
            label.Text = Text;
            label.Top = TopCenter - label.Height / 2;
        }

        /// <summary>
        /// Looks the column up by name in Common.CardItem. An index of 0 or below gives "".
        /// </summary>
        private string GetSubItem(ListViewItem item, string ItemName)
        {
            int SubIndex = Array.IndexOf(Common.CardItem, ItemName);
            if (SubIndex <= 0)
            {
                return "";
            }
            return item.SubItems[SubIndex].Text;
        }
        /// <summary>
        /// Same lookup on a CardInfo; only a name missing from Common.CardItem gives "".
        /// </summary>
        private string GetSubItem(CardInfo Info, string ItemName)
        {
            int SubIndex = Array.IndexOf(Common.CardItem, ItemName);
            if (SubIndex < 0)
            {
                return "";
            }
            return Info.SubItem[SubIndex];
        }
        /// <summary>
        /// Shows the selected row and enables the change button when the row has change data. Free
        /// checks only "変更事項" and keeps gaiji off. Other tiers also check "本籍変更事項" and enable gaiji
        /// when "外字" is set.
        /// </summary>
        private void ListView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ListView2.SelectedItems.Count > 0)
            {
                DispCardInfo(ListView2.SelectedItems[0]);
                if (License == EnmLicense.Free)
                {
                    // 基本版
                    BtnHenkou.Enabled = (GetSubItem(ListView2.SelectedItems[0], "変更事項") != "");
                    BtnGaiji.Enabled = false;
                }
                else
                {
                    // プロ版・エンタープライズ版
                    BtnHenkou.Enabled = (GetSubItem(ListView2.SelectedItems[0], "変更事項") != "")
                        || (GetSubItem(ListView2.SelectedItems[0], "本籍変更事項") != "");
                    BtnGaiji.Enabled = (GetSubItem(ListView2.SelectedItems[0], "外字") != "");
                }
            }
        }

        private void ListView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ListDelete();
            }
        }

        /// <summary>
        /// MenuCopy shares this handler, so the button's Enabled state also gates the menu and its
        /// Ctrl+C shortcut.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            if (BtnCopy.Enabled)
            {
                Clipboard.Clear();
                Clipboard.SetText(GetListData("\t"));
            }
        }
        /// <summary>
        /// Copies only the rows the list currently shows, so the active filter applies. Each row is
        /// written as its first Common.CardItem.Length columns after a header line.
        /// </summary>
        private string GetListData(string dlm)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetHeaderString(dlm) + "\r\n");
            for (int i = 0; i < ListView2.Items.Count; i++)
            {
                ListViewItem item = ListView2.Items[i];
                sb.Append(item.Text);
                for (int j = 1; j < Common.CardItem.Length; j++)
                {
                    sb.Append(dlm);
                    sb.Append(item.SubItems[j].Text);
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }
        private string GetHeaderString(string dlm)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Common.CardItem.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(dlm);
                }
                sb.Append(Common.CardItem[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Dumps every received key and value to the log, only in debug mode.
        /// </summary>
        private void RecvDataLog(Dictionary<string, string> recvdata)
        {
            if (Properties.Settings.Default.Mode != Common.debuglogkey)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("-------- Card Data ----------");
            foreach (var item in recvdata)
            {
                sb.Append("\t");
                sb.Append(item.Key);
                sb.Append("=");
                sb.AppendLine(item.Value);
            }
            LogWrite(sb.ToString());
        }

        private void DebugLogWrite(string msg)
        {
            if (Properties.Settings.Default.Mode != Common.debuglogkey)
            {
                return;
            }
            LogWrite(msg);
        }

        /// <summary>
        /// Shows the message in the status bar and writes it to the log.
        /// </summary>
        private void ErrLogWrite(string msg)
        {
            StatusLabel1.Text = msg;
            LogWrite(msg);
        }

        /// <summary>
        /// Appends a timestamped line to a Shift-JIS file in the Personal folder, which is not
        /// BasePath, and to the log window. Any exception, including one raised before LogForm
        /// exists, is ignored.
        /// </summary>
        private void LogWrite(string msg)
        {
            string appFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string LogFilePath = appFolder + "\\LicenseCardManagerLog.txt";
            try
            {
                string LogString = DateTime.Now.ToString() + ":" + msg;

                using (StreamWriter writer = new StreamWriter(LogFilePath, true, Encoding.GetEncoding("shift-jis")))
                {
                    writer.Write(LogString + "\r\n");
                }

                LogForm.AddLog(LogString);
            }
            catch
            {
            }
        }

        private void BtnLogDisp_Click(object sender, EventArgs e)
        {
            LogForm.Visible = !LogForm.Visible;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces CardData with the file's rows. A missing file returns true and changes nothing.
        /// CardData is cleared before the header is checked. A header that does not start with "氏名"
        /// and have "有効期間の末日" fifth is rejected, and a header too short to check fails through the
        /// catch.
        /// </summary>
        private bool ReadDataFile(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    return true;
                }

                CardData.Clear();
                using (StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("shift-jis")))
                {
                    if (sr.Peek() > -1)
                    {
                        var columns = sr.ReadLine().Split(',');
                        if (columns[0] != "氏名" || columns[4] != "有効期間の末日") return false;
                    }
                    while (sr.Peek() > -1)
                    {
                        // Rows are split on every comma with no quoting, so the column positions
                        // depend on values containing no commas.
                        CardInfo card = new CardInfo(sr.ReadLine().Split(','));
                        CardData.Add(card);
                    }
                }

                SelectForm.AllSelect();
                // "Non" refreshes the list without selecting a row.
                ListSelect("Non");

                return true;
            }
            catch (Exception ex)
            {
                ErrLogWrite("ReadDataFile:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Records whose image name starts with "temp_", shown in the list or hidden by its filter,
        /// lose the prefix. The photo and each listed gaiji file are moved, then the record and its
        /// list row are updated so the CSV holds the final name.
        /// </summary>
        private void RenameImage()
        {
            // 全データのテンポラリファイル名を変更する。
            int SubIndex = Array.IndexOf(Common.CardItem, "画像ファイル");
            for (int i = 0; i < CardData.Count; i++)
            {
                string[] item = CardData[i].SubItem;
                // Only names starting with "temp_" are renamed, e.g. "temp_ABC" becomes "ABC".
                if (item[SubIndex].IndexOf(TempFileName) == 0)
                {
                    string tempName = item[SubIndex];
                    string newName = item[SubIndex].Substring(TempFileName.Length);
                    try
                    {
                        FileMove(Path.Combine(BasePath, tempName + picjpg), Path.Combine(BasePath, newName + picjpg));
                        item[SubIndex] = newName;
                        // The visible rows are updated as well, so the list matches the record.
                        foreach (ListViewItem row in ListView2.Items)
                        {
                            if (row.SubItems[SubIndex].Text == tempName)
                            {
                                row.SubItems[SubIndex].Text = newName;
                            }
                        }

                        // Each gaiji PNG "<temp>_外字n.png" is moved to "<new>_外字n.png".
                        int subIndex2 = Array.IndexOf(Common.CardItem, "外字");
                        if (!string.IsNullOrEmpty(item[subIndex2]))
                        {
                            var gaiji = item[subIndex2].Split(';');
                            for (int j = 0; j < gaiji.Length; j++)
                            {
                                FileMove(Path.Combine(BasePath, tempName + "_" + gaiji[j] + ".png"), Path.Combine(BasePath, newName + "_" + gaiji[j] + ".png"));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWrite("RenameImage:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// A missing source counts as success with nothing done. An existing destination is deleted
        /// first because File.Move does not overwrite. Errors are logged and return false.
        /// </summary>
        private bool FileMove(string src, string dest)
        {
            bool ret = false;
            try
            {
                if (File.Exists(src))
                {
                    if (File.Exists(dest))
                    {
                        File.Delete(dest);
                    }
                    File.Move(src, dest);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogWrite("FileMove:" + ex.Message);
            }
            return ret;

        }
        /// <summary>
        /// Renames before writing, so the CSV holds the final image names. It writes the header and
        /// each record's first Common.CardItem.Length columns, replacing the file in Shift-JIS.
        /// </summary>
        private void SaveDataFile(string filename)
        {
            RenameImage();
            string retStr = GetHeaderString(",") + "\r\n" + string.Concat(CardData.Select(x => string.Join(",", x.SubItem.Take(Common.CardItem.Length)) + "\r\n"));
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding("shift-jis")))
            {
                sw.Write(retStr);
            }
        }



        /// <summary>
        /// Opens the change-details dialog with the selected row's two change fields and the gaiji
        /// already loaded for it.
        /// </summary>
        private void BtnHenkou_Click(object sender, EventArgs e)
        {
            if (ListView2.SelectedItems.Count == 0)
            {
                return;
            }
            FormHenkou dlg = new FormHenkou
            {
                GaijiImg = _Gaiji,
                Henkou1 = GetSubItem(ListView2.SelectedItems[0], "変更事項"),
                HonsekiHenkou = GetSubItem(ListView2.SelectedItems[0], "本籍変更事項"),
                Icon = this.Icon
            };
            dlg.Left = Left + (Width - dlg.Width) / 2;
            dlg.Top = Top + (Height - dlg.Height) / 2;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the gaiji dialog with the images DispCardInfo loaded for the selected row.
        /// </summary>
        private void BtnGaiji_Click(object sender, EventArgs e)
        {
            if (ListView2.SelectedItems.Count == 0)
            {
                return;
            }
            FormGaiji dlg = new FormGaiji
            {
                GaijiImg = _Gaiji,
                Icon = this.Icon
            };
            dlg.Left = Left + (Width - dlg.Width) / 2;
            dlg.Top = Top + (Height - dlg.Height) / 2;
            dlg.ShowDialog();
        }

        /// <summary>
        /// The filter window is modeless; it is shown and brought to the front.
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            SelectForm.Visible = true;
            SelectForm.Activate();
        }

        /// <summary>
        /// Rebuilds the list from CardData through the expiry and class filters, then selects a
        /// row. The options are "Top", "Last", "Selected" (the row selected before, matched by
        /// "No"), "Non" (none) or any other text taken as a "No" value. An empty result clears the
        /// panel.
        /// </summary>
        public void ListSelect(string ListSelect = "Top")
        {
            ListView.SelectedListViewItemCollection selectedItems = ListView2.SelectedItems;
            string selectedNo = selectedItems.Count > 0 ? GetSubItem(selectedItems[0], "No") : null;
            ListView2.Items.Clear();

            var kigen = SelectForm.KigenCheck;
            var syubetsu = SelectForm.SyubetuCheck;

            for (int i = 0; i < CardData.Count; i++)
            {
                // An unparsable expiry keeps 100 days, so such records are hidden while the expiry
                // filter is on.
                TimeSpan ts = new TimeSpan(100, 0, 0, 0);
                DateTime dt;
                if (DateTime.TryParse(GetSubItem(CardData[i], "有効期間の末日"), out dt))
                {
                    ts = dt - DateTime.Now;
                }

                if (SyubetuCheck(CardData[i], syubetsu))
                {
                    // With the expiry filter on, only records expiring in under 60 days are kept,
                    // e.g. 30 days ahead or already past.
                    if (!kigen || (kigen && ts.Days < 60))
                    {
                        ListViewItem item = new ListViewItem(CardData[i].SubItem);
                        ListView2.Items.Add(item);
                    }
                }
            }
            if (ListView2.Items.Count == 0)
            {
                DispClear();
                return;
            }

            switch (ListSelect)
            {
                case "Top":
                    ListView2.Items[0].Selected = true;
                    break;
                case "Last":
                    ListView2.Items[ListView2.Items.Count - 1].Selected = true;
                    break;
                case "Selected":
                    if (selectedNo != null)
                    {
                        for (int i = 0; i < ListView2.Items.Count; i++)
                        {
                            if (selectedNo == GetSubItem(ListView2.Items[i], "No"))
                            {
                                ListView2.Items[i].Selected = true;
                            }
                        }
                    }
                    break;
                case "Non":
                    break;
                default:
                    for (int i = 0; i < ListView2.Items.Count; i++)
                    {
                        if (ListSelect == GetSubItem(ListView2.Items[i], "No"))
                        {
                            ListView2.Items[i].Selected = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// True when any checked class i is set in column i+17 ("**" or a positive number in
        /// characters 2 to 3). The last class also counts column 31. With no class checked, every
        /// record is hidden.
        /// </summary>
        private bool SyubetuCheck(CardInfo info, bool[] syubetsu)
        {
            for (int i = 0; i < syubetsu.Length; i++)
            {
                if (syubetsu[i])
                {
                    int num;
                    string Str = info.SubItem[i + 17].Length >= 4 ? info.SubItem[i + 17].Substring(2, 2) : "";
                    if (Str == "**" || (int.TryParse(Str, out num) && num > 0))
                    {
                        return true;
                    }
                    if (i == syubetsu.Length - 1)
                    {
                        Str = info.SubItem[31].Length >= 4 ? info.SubItem[31].Substring(2, 2) : "";
                        if (Str == "**" || (int.TryParse(Str, out num) && num > 0))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works out the tier from the encrypted "Auth" setting. Fields are tier text, two
        /// counters, and an optional start and end. A missing or undecryptable value is replaced by
        /// a "free" record. A period that does not include now saves a "free" record and returns
        /// Free. Otherwise Common.LicenseCheck decides from field 0 and the first counter.
        /// </summary>
        private EnmLicense LicenseAuth()
        {
            EnmLicense ret = EnmLicense.Free;

            // Runs once: settings from an earlier install are carried over when one has an "Auth"
            // value, and Init is set so this is skipped later.
            if (Properties.Settings.Default.Init == 0)
            {
                // 古いバージョンからのアップグレード時は前の設定を引き継ぐ
                if (Properties.Settings.Default.GetPreviousVersion("Auth") != null)
                {
                    Properties.Settings.Default.Upgrade();
                }

                Properties.Settings.Default.Init = 1;
                Properties.Settings.Default.Save();
            }

            string Auth = "";
            if (Properties.Settings.Default.Auth == "" || !Common.Decrypt(Properties.Settings.Default.Auth, Common.pass, out Auth))
            {
                // ライセンスがない時はFreeをセットして保存する。
                string Time = DateTime.Now.Millisecond.ToString();
                // Both counters get the current millisecond value, e.g. "free,512,512".
                Auth = "free," + Time + "," + Time;
                Properties.Settings.Default.Auth = Common.Encrypt(Auth, Common.pass);
                Properties.Settings.Default.Save();
            }

            // ライセンスを判定する
            var authArray = Auth.Split(',');
            // Counters are read only when at least three fields exist, and unparsable ones become
            // 0.
            if (authArray.Length >= 3)
            {
                int.TryParse(authArray[1], out Common.AuthCount);
                int.TryParse(authArray[2], out Common.AuthCount1);
            }

            // 期限チェック
            if (authArray.Length >= 5)
            {
                if (DateTime.TryParse(authArray[3], out DateTime sdate)
                    && DateTime.TryParse(authArray[4], out DateTime edate))
                {
                    if (DateTime.Now < sdate || DateTime.Now > edate)
                    {
                        // ライセンス移行期間外はライセンスなしにする
                        Common.AuthCount = Common.AuthCount1;
                        Properties.Settings.Default.Auth = Common.Encrypt("free," + Common.AuthCount.ToString() + "," + Common.AuthCount1.ToString(), Common.pass);
                        Properties.Settings.Default.Save();
                        MessageShow("ライセンス移行期間が終了しました。");

                        return ret;
                    }
                    else
                    {
                        Kingen = edate.ToShortDateString();
                    }
                }
            }

            switch (Common.LicenseCheck(authArray[0], Common.AuthCount))
            {
                case "Enterprise":
                    ret = EnmLicense.Enterprise;
                    break;
                case "Professional":
                    ret = EnmLicense.Professional;
                    break;
                default:
                    ret = EnmLicense.Free;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Shows the license dialog with the tier as an int and the period end from LicenseAuth.
        /// </summary>
        private void MenuLicense_Click(object sender, EventArgs e)
        {
            FormLicense Form = new FormLicense
            {
                Icon = this.Icon,
                License = (int)License,
                Kigen = Kingen
            };
            Form.ShowDialog();
        }

        private void MenuVersion_Click(object sender, EventArgs e)
        {
            FormVersion form = new FormVersion
            {
                Icon = this.Icon
            };
            form.ShowDialog();
        }

        private void MenuDelete_Click(object sender, EventArgs e)
        {
            ListDelete();
        }
        /// <summary>
        /// After a Yes answer, each selected row (at most one, as MultiSelect is off) has its
        /// images backed up and its record removed by "No". ImageDelete must run first because it
        /// acts only while exactly one record uses the name.
        /// </summary>
        private void ListDelete()
        {
            if (ListView2.Items.Count == 0 || MessageBox.Show("削除しますか？", "削除確認", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            for (int i = 0; i < ListView2.SelectedItems.Count; i++)
            {
                ListViewItem item = ListView2.SelectedItems[i];
                ImageDelete(GetSubItem(item, "画像ファイル"), true);
                CardData.RemoveAll(x => (x.GetItem("No") == GetSubItem(item, "No")));

                IsChange = true;
            }
            ListSelect("Top");
        }
        /// <summary>
        /// Moves a record's files to backups when exactly one record uses the name:
        /// "&lt;name&gt;_*.jpg" becomes ".bk1", and with gaiji true "&lt;name&gt;_*.png" becomes
        /// ".bk2". Example: "ABC_写真.jpg" becomes "ABC_写真.bk1". RestoreImage reverses this and
        /// DeleteBkupImage drops the backups. Errors are ignored.
        /// </summary>
        private void ImageDelete(string ImageName, bool gaiji = true)
        {
            try
            {
                if (CardData.Count(x => (x.GetItem("画像ファイル") == ImageName)) == 1)
                {
                    string[] files = Directory.GetFiles(BasePath, ImageName + "_*.jpg");
                    foreach (var file in files)
                    {
                        File.Copy(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + ".bk1", true);
                        File.Delete(file);
                    }
                    if (gaiji)
                    {
                        files = Directory.GetFiles(BasePath, ImageName + "_*.png");
                        foreach (var file in files)
                        {
                            File.Copy(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + ".bk2", true);
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies only the photo, overwriting the target. Empty or equal names and a missing source
        /// do nothing.
        /// </summary>
        private void ImageTempCopy(string srcName, string destName)
        {
            try
            {
                if (string.IsNullOrEmpty(srcName) || string.IsNullOrEmpty(destName) || srcName == destName)
                {
                    return;
                }
                if (File.Exists(Path.Combine(BasePath, srcName + picjpg)))
                {
                    File.Copy(Path.Combine(BasePath, srcName + picjpg), Path.Combine(BasePath, destName + picjpg), true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With unsaved changes, the user either saves or has the backups restored. If the dialog
        /// is cancelled, the current file is read again, which drops in-memory records that were
        /// never saved.
        /// </summary>
        private void MenuOpen_Click(object sender, EventArgs e)
        {
            if (License == EnmLicense.Free)
                return;

            if (IsChange)
            {
                if (MessageBox.Show("保存しますか？", "運転免許管理くん", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    MenuSave_Click(this, new EventArgs());
                }
                else
                {
                    RestoreImage();
                }
                IsChange = false;
            }

            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*",
                FilterIndex = 0,
                Title = "免許証データを開く"
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                DataFile = ofd.FileName;
                // BasePath follows the opened file, so its images are looked up beside it.
                BasePath = Path.GetDirectoryName(DataFile);
                ReadDataFile(DataFile);

                Properties.Settings.Default.Path = DataFile;
                Properties.Settings.Default.Save();

                MenuDataFile.Text = DataFile;
            }
            else
            {
                ReadDataFile(DataFile);
            }
        }

        /// <summary>
        /// After saving, the backups are no longer needed and are deleted.
        /// </summary>
        private void MenuSave_Click(object sender, EventArgs e)
        {
            if (License == EnmLicense.Free)
                return;
            SaveDataFile(DataFile);
            DeleteBkupImage();
            IsChange = false;
        }

        private void MenuSaveAs_Click(object sender, EventArgs e)
        {
            if (License == EnmLicense.Free)
                return;

            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*",
                FilterIndex = 0,
                Title = "名前を付けて保存",
                AddExtension = true,
                OverwritePrompt = true
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Choosing the current file is handled as a plain save.
                    if (DataFile == sfd.FileName)
                    {
                        MenuSave_Click(this, new EventArgs());
                    }
                    else
                    {
                        SaveDataFile(sfd.FileName);
                        // Saving to another folder copies every .jpg and .png across before the
                        // backups in the old folder are restored. The new folder gets the current
                        // images, and the old one returns to its previous state. In the same folder
                        // the new file keeps the current images, and the backups are deleted as a
                        // save does. BasePath changes only after that.
                        if (BasePath != Path.GetDirectoryName(sfd.FileName))
                        {
                            // 画像データを引き渡す。
                            string toFolder = Path.GetDirectoryName(sfd.FileName);
                            foreach (string file in Directory.GetFiles(BasePath, "*.jpg"))
                            {
                                File.Copy(file, toFolder + "\\" + Path.GetFileName(file), true);
                            }
                            foreach (string file in Directory.GetFiles(BasePath, "*.png"))
                            {
                                File.Copy(file, toFolder + "\\" + Path.GetFileName(file), true);
                            }
                        }
                        else
                        {
                            DeleteBkupImage();
                        }
                        RestoreImage();
                        DataFile = sfd.FileName;
                        BasePath = Path.GetDirectoryName(DataFile);
                        Properties.Settings.Default.Path = DataFile;
                        Properties.Settings.Default.Save();
                        MenuDataFile.Text = DataFile;

                        IsChange = false;
                    }
                }
                catch (Exception ex)
                {
                    // An error here can leave the new CSV written while DataFile and BasePath
                    // still point to the old one.
                    MessageBox.Show("保存でエラーが発生しました。:" + ex.Message);
                }
            }

        }

        /// <summary>
        /// Undoes ImageDelete: each ".bk1" becomes ".jpg" and each ".bk2" becomes ".png",
        /// overwriting, and the backup is deleted. Errors are logged.
        /// </summary>
        private void RestoreImage()
        {
            try
            {
                string[] files = Directory.GetFiles(BasePath, "*.bk1");
                foreach (var file in files)
                {
                    File.Copy(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + ".jpg", true);
                    File.Delete(file);
                }
                files = Directory.GetFiles(BasePath, "*.bk2");
                foreach (var file in files)
                {
                    File.Copy(file, Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + ".png", true);
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                ErrLogWrite("RestoreImage:" + ex.Message);
            }
        }
        /// <summary>
        /// Deletes every ".bk*" file in BasePath, which makes the deletions done since the last
        /// save final.
        /// </summary>
        private void DeleteBkupImage()
        {
            try
            {
                string[] files = Directory.GetFiles(BasePath, "*.bk*");
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                ErrLogWrite("DeleteBkupImage:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the condition lines in the change dialog, with the line breaks from DispCardInfo
        /// turned back into ";".
        /// </summary>
        private void lblJyouken_Click(object sender, EventArgs e)
        {
            if (lblJyouken.Text == "")
            {
                return;
            }

            FormHenkou dlg = new FormHenkou
            {
                GaijiImg = null,
                Henkou1 = lblJyouken.Text.Replace("\r\n",";"),
                HonsekiHenkou = "",
                Icon = this.Icon
            };
            dlg.Left = Left + (Width - dlg.Width) / 2;
            dlg.Top = Top + (Height - dlg.Height) / 2;
            dlg.Text = "条件";
            dlg.ShowDialog();
        }

        /// <summary>
        /// Trims a gaiji image to a square. Rows are scanned from the bottom for the first pixel
        /// whose first three bytes are not all zero, and that row plus one gives h. The top-left
        /// h×h area is then drawn into a new bitmap. Example: 64×64 with content down to row 47
        /// gives 48×48.
        /// </summary>
        private Image ConvertSize(Image img)
        {
            using (Bitmap bitmap = new Bitmap(img))
            {
                int bpp = Image.GetPixelFormatSize(bitmap.PixelFormat) / 8;
                BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
                // A negative stride means bottom-up rows, which this scan does not handle, so the
                // image is returned unchanged.
                if (bmpData.Stride < 0)
                {
                    bitmap.UnlockBits(bmpData);
                    return img;
                }
                byte[] values = new byte[bmpData.Stride * img.Height];
                Marshal.Copy(bmpData.Scan0, values, 0, values.Length);

                int i;
                for (i = bmpData.Height - 1; i >= 0; i--)
                {
                    int j;
                    for (j = 0; j < bmpData.Width; j++)
                    {
                        int index = i * bmpData.Stride + j * bpp;
                        if (values[index] > 0x00 || values[index + 1] > 0x00 || values[index + 2] > 0x00)
                        {
                            break;
                        }
                    }
                    if (j != bmpData.Width) break;
                }
                // An all-black image ends with i at -1, so h is 0 and new Bitmap(0,0) throws. Both
                // ReadGaiji callers catch that and store null.
                int h = i + 1;

                bitmap.UnlockBits(bmpData);
                // Content on the last row means nothing to trim, so the original is returned and
                // not disposed.
                if (h == img.Height) return img;

                using (Bitmap resizeBitmap = new Bitmap(h, h))
                {
                    using (Graphics graphics = Graphics.FromImage(resizeBitmap))
                    {
                        Rectangle rect = new Rectangle(0, 0, h, h);
                        graphics.DrawImage(bitmap, rect, rect, GraphicsUnit.Pixel);
                    }
                    img.Dispose();
                    return BitmapToImage(resizeBitmap);
                }
            }
        }

        /// <summary>
        /// Encodes the bitmap as BMP into a memory stream and decodes it back as a new Image, since
        /// the caller disposes resizeBitmap.
        /// </summary>
        private Image BitmapToImage(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Bmp);
                ms.Seek(0, SeekOrigin.Begin);
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// The option is saved to settings when the form closes.
        /// </summary>
        private void MenuRireki_Click(object sender, EventArgs e)
        {
            MenuRireki.Checked = !MenuRireki.Checked;
        }

        /// <summary>
        /// Saved at close. Professional locks it off at load.
        /// </summary>
        private void MenuPass2_Click(object sender, EventArgs e)
        {
            MenuPass2.Checked = !MenuPass2.Checked;
        }

        /// <summary>
        /// Appends the record to a monthly history CSV beside DataFile named "免許証確認履歴_" plus the
        /// year and month. The header is written only when the file is new, and errors are ignored.
        /// </summary>
        private void RirekiSave(CardInfo card)
        {
            if (!MenuRireki.Checked)
            {
                return;
            }

            string filename = Path.GetDirectoryName(DataFile) + "\\免許証確認履歴_" + DateTime.Now.ToString("yyyyMM") + ".csv";
            string header = "";
            if (!File.Exists(filename))
            {
                header = GetHeaderString(",");
            }
            string line = "";
            for (int i = 0; i < Common.CardItem.Length; i++)
            {
                if (line != "")
                {
                    line += ",";
                }
                line += card.SubItem[i];
            }

            try
            {
                using (StreamWriter sw = new StreamWriter(filename, true, Encoding.GetEncoding("shift-jis")))
                {
                    if (header != "")
                    {
                        sw.WriteLine(header);
                    }
                    sw.WriteLine(line);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saved at close. When on, Form1_FormClosed saves changes without asking.
        /// </summary>
        private void MenuAutoSave_Click(object sender, EventArgs e)
        {
            MenuAutoSave.Checked = !MenuAutoSave.Checked;
        }
    }
}
