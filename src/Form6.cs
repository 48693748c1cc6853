/*
 * Runs a small text editor for NC program text held in the public SBT builder. Load shows SBT.
 * Outside an undo, each edit mirrors the text into SBT and pushes a snapshot onto a 50-entry undo
 * history. Closing copies the text back into SBT and writes it to saveFileName. Cut, paste, Delete
 * and replace rebuild the text through SBT at the editor's selection offsets and reassign it, so
 * TextChanged records the result. Two floating panels search the text and share FindStart as the
 * resume point. Printing wraps long lines, lays out 86 lines per page in two columns and counts
 * pages in PrintPage across PrintPage events; Form1.Form1Instance supplies position, directories,
 * file extension and the tape-length title setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;

namespace koutenII_V1
{
    public partial class Form6 : Form
    {
        //元に戻す操作　アンドウ
        private int stringIndex = -1;
        /// <summary>
        /// storeS and curS are parallel: slot n holds a text snapshot and the caret position saved
        /// with it, and stringIndex points at the newest filled slot, starting at -1 for none.
        /// </summary>
        private string[] storeS = new string[50];
        private int[] curS = new int[50];

        /// <summary>
        /// Holds the text exchanged with the rest of the program: Load shows its contents and
        /// closing copies the edited text back. In between, TextChanged keeps it equal to the
        /// editor text, and cut, paste, Delete and replace rebuild the text through it.
        /// </summary>
        public StringBuilder SBT = new StringBuilder();

        /// <summary>
        /// Target of the write on close and of Save. Load and New set it to NcSavefile.txt under
        /// the main form's PRM directory; Open and Save As replace it only after a successful read
        /// or write.
        /// </summary>
        private string saveFileName = "";
        /// <summary>
        /// Whether the title shows line count, character count and tape length instead of the file
        /// name; read from and written back to the main form's useTapeLength.
        /// </summary>
        private bool TapeLdisp = false;
        /// <summary>
        /// Set just before an undo so that the next TextChanged neither mirrors nor pushes the
        /// restored text; that TextChanged clears it again.
        /// </summary>
        private bool undoing = false;

        public int topv
        {
            get;
            set;
        }

        public int leftv
        {
            get;
            set;
        }

        public string rText
        {
            get;
            set;
        }

        public Form6()
        {
            InitializeComponent();
        }

        //プッシュ
        private void pushString()
        {
            // The new snapshot goes one slot past the newest. When all 50 slots are full, the
            // index reaches 50, every entry moves down one place so the oldest is dropped, and the
            // index returns to 49, so the history keeps the latest 50 snapshots.
            stringIndex++;
            if (stringIndex > 49)
            {
                //一つづつ店を後ろにずらす
                for (int i = 1; i < 50; i++)
                {
                    storeS[i - 1] = storeS[i];
                    curS[i - 1] = curS[i];
                }
                stringIndex--;
            }
            storeS[stringIndex] = richTextBox1.Text;
            curS[stringIndex] = richTextBox1.SelectionStart;
        }

        //ポップ
        private void popString()
        {
            // Undo steps back one slot and restores that snapshot; the index never goes below 0,
            // so repeated undo at the bottom keeps reloading snapshot 0, the first text.
            stringIndex--;
            if (stringIndex < 0) stringIndex++;
            richTextBox1.Text = storeS[stringIndex];
            richTextBox1.SelectionStart = curS[stringIndex];
        }

        #region 編集＞基本機能

        private void フォントToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh dialog is built on each call and seeded with the editor's current font and
            // color; the sizes it offers run from 10 to 20 points.
            FontDialog f1 = new FontDialog();
            {
                f1.Font = richTextBox1.Font;
                f1.Color = richTextBox1.ForeColor;

                f1.MaxSize = 20;
                f1.MinSize = 10;
                f1.FontMustExist = true;
                f1.AllowVerticalFonts = false;
                f1.ShowColor = true;
                f1.ShowEffects = true;
                f1.FixedPitchOnly = false;
                f1.AllowVectorFonts = true;
            }

            // Any result other than Cancel applies the chosen font and color to the whole editor,
            // not just to the selection.
            if (f1.ShowDialog() != DialogResult.Cancel)
            {
                richTextBox1.Font = f1.Font;
                richTextBox1.ForeColor = f1.Color;
            }
        }

        /// <summary>
        /// On close the text is copied back into the public SBT and also written to saveFileName,
        /// which Load and New set to the fixed NcSavefile.txt path or which Open and Save As changed.
        /// </summary>
        private void Form6_FormClosing(object sender, FormClosingEventArgs e)
        {
            SBT.Clear();
            SBT.Append(richTextBox1.Text);

            System.IO.File.WriteAllText(saveFileName, richTextBox1.Text);
        }

        private void Form6_Load(object sender, EventArgs e)
        {
            // The editor opens 100 pixels right of and below the main form; the title set here is
            // replaced by showTapeLength at the end of Load.
            this.Top = Form1.Form1Instance.Top + 100;
            this.Left = Form1.Form1Instance.Left + 100;
            this.Text = "Ko.Edit   ";

            richTextBox1.Text = SBT.ToString();
            // The loaded text is pushed as an undo snapshot; the first snapshot lands in slot 0.
            pushString();
            // The caret is placed at the end of the loaded text.
            richTextBox1.SelectionStart = richTextBox1.TextLength;
            // The file name is appended to PRMSaveDirectory with no separator, so that directory
            // string must already end with one.
            saveFileName = Form1.Form1Instance.PRMSaveDirectory + @"NcSavefile.txt";
            NcSaveDirectory = Form1.Form1Instance.NcSaveDirectory;

            // The tape-length setting comes from the main form, so the choice made in the 表示 menu
            // carries over to the next time this editor opens.
            TapeLdisp = Form1.Form1Instance.useTapeLength;
            showTapeLength();
        }

        private void showTapeLength()
        {
            if (TapeLdisp)
            {
                // Splitting on both CR and LF with empty entries removed counts only non-blank
                // lines, so a CRLF pair is not counted twice. The character count includes line
                // breaks, and the tape length is that count divided by 400: 1000 characters show
                // as 2.5 m.
                string[] Nctext = richTextBox1.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                this.Text = "Ko.Edit          " + Nctext.Length.ToString() + "行　   " + richTextBox1.Text.Length.ToString() + "文字      ( テープ長換算　" + ((double)richTextBox1.Text.Length / 400).ToString("0.0") + " m )";
            }
            else
            {
                // Without the tape display, the title shows the current save path.
                this.Text = "Ko.Edit　　" + saveFileName;
            }
        }

        private void すべて選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Focus();
            richTextBox1.SelectAll();
        }

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selection from SBT using the editor's offsets, so SBT has to hold
            // the current text for the positions to match. The caret goes back where the selection
            // began; a removed selection ends the key, and with none the key's own Delete removes
            // the character after the caret.
            if (e.KeyData == Keys.Delete)
            {
                int sp = richTextBox1.SelectionStart;
                int sl = richTextBox1.SelectionLength;
                SBT.Remove(sp, sl);
                richTextBox1.Text = SBT.ToString();
                richTextBox1.SelectionStart = sp;
                e.Handled = sl > 0;
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Escape only collapses the selection; the caret stays where the selection
                // started.
                richTextBox1.SelectionLength = 0; //キャンセル
            }
        }

        private void Form6_Resize(object sender, EventArgs e)
        {
            // The text box follows the form size with fixed margins: a form 800 wide and 500 high
            // gives a box 760 by 424.
            richTextBox1.Width = this.Width - 40;
            richTextBox1.Height = this.Height - 76;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Outside an undo, each edit copies the text into SBT and writes it back with the
            // selection collapsed and the caret restored. It then records an undo snapshot and
            // refreshes the title.
            if (undoing == false)
            {
                int st = richTextBox1.SelectionStart;

                this.SBT.Clear();
                this.SBT.Append(richTextBox1.Text);
                richTextBox1.Text = SBT.ToString();
                richTextBox1.SelectionLength = 0;
                richTextBox1.SelectionStart = st;

                pushString();
                showTapeLength();
            }
            else
            {
                // During an undo the restored text is not recorded. The flag is cleared so the
                // next real edit is recorded again.
                undoing = false;
            }
        }

        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting undoing first makes the TextChanged fired by popString skip its push, so the
            // restored text is not recorded as a new edit.
            undoing = true;
            popString();
        }

        /// <summary>
        /// When UseClipboard is false, copy, cut and paste use the private copyTemp string instead
        /// of the system clipboard.
        /// </summary>
        private bool UseClipboard = true;
        private string copyTemp = "";

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int sp = richTextBox1.SelectionStart;
            int sl = richTextBox1.SelectionLength;
            if (UseClipboard)
            {
                // With an empty selection the substring is empty, and the clipboard keeps its
                // previous contents. In the copyTemp branch, an empty selection overwrites
                // copyTemp with an empty string.
                if (richTextBox1.Text.Substring(sp, sl) != "")
                {
                    Clipboard.SetText(richTextBox1.Text.Substring(sp, sl));
                }
            }
            else
            {
                copyTemp = richTextBox1.Text.Substring(sp, sl);
            }
        }

        private void 切り取りToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int sp = richTextBox1.SelectionStart;
            int sl = richTextBox1.SelectionLength;
            if (UseClipboard)
            {
                if (richTextBox1.Text.Substring(sp, sl) != "")
                {
                    Clipboard.SetText(richTextBox1.Text.Substring(sp, sl));
                }
            }
            else
            {
                copyTemp = richTextBox1.Text.Substring(sp, sl);
            }
            // After copying, the selection is removed through SBT and the caret is left where the
            // selection began; with no selection the text is unchanged.
            SBT.Clear();
            SBT.Append(richTextBox1.Text);
            SBT.Remove(sp, sl);
            richTextBox1.Text = SBT.ToString();
            richTextBox1.SelectionStart = sp;
        }

        private void 張り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the replace panel's search box has focus, the paste goes into that box.
            if (this.textFind.Focused == true)
            {
                if (UseClipboard)
                {
                    // In the search box, the pasted text replaces the whole box content rather
                    // than being inserted at its caret.
                    this.textFind.Text = Clipboard.GetText();
                }
                else
                {
                    textFind.Text = copyTemp;
                }
            }
            else
            {
                // The selection is replaced by the pasted text and the caret goes just after it.
                // In G01X10 with X10 selected (start 3, length 3), pasting Y5 gives G01Y5 with the
                // caret at 5.
                int sp = richTextBox1.SelectionStart;
                int sl = richTextBox1.SelectionLength;
                SBT.Clear();
                this.SBT.Append(richTextBox1.Text);
                SBT.Remove(sp, sl);
                string pasted;
                if (UseClipboard)
                {
                    pasted = Clipboard.GetText();
                }
                else
                {
                    pasted = copyTemp;
                }
                SBT.Insert(sp, pasted);
                richTextBox1.Text = SBT.ToString();
                sp = sp + pasted.Length;
                richTextBox1.SelectionStart = sp;
            }
        }

        private void 新規ファイルToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The current text is saved as an undo snapshot before clearing, so undo can bring it
            // back; the path is reset to the default file.
            pushString();
            saveFileName = Form1.Form1Instance.PRMSaveDirectory + @"NcSavefile.txt";
            richTextBox1.Text = "";
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save writes two copies: one to saveFile.txt under kouten\NcProgram in the user's
            // documents folder, and one to saveFileName. No exception from either write is caught
            // here.
            string mypath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            System.IO.File.WriteAllText(mypath + @"\kouten\NcProgram\" + @"saveFile.txt", richTextBox1.Text);
            System.IO.File.WriteAllText(saveFileName, richTextBox1.Text);
        }

        //テープ送り用にフィルーネームを自動で作る
        private string GetFileName()
        {
            // Each candidate is NC, the month and two-digit day, a dash, a counter padded to at
            // least two digits and the extension; the first name not already in NcSaveDirectory is
            // returned. Counter 7 gives -07 and 123 gives -123, and if all 10000 names exist the
            // last one tried, with 9999, is returned.
            string defext = Form1.Form1Instance.NcProgramEXT;
            string defname = "";
            DateTime dt = System.DateTime.Now;
            for (int i = 0; i < 10000; i++)
            {
                defname = @"NC" + dt.ToString("Mdd-") + i.ToString("00") + @"." + defext;
                if (System.IO.File.Exists(NcSaveDirectory + defname) == false)
                {
                    break;
                }
            }
            return defname;
        }

        /// <summary>
        /// Set from the main form in Load. File names are appended to it directly, so it needs a
        /// trailing separator for the existence checks to look inside the folder.
        /// </summary>
        private string NcSaveDirectory = "";                           //保存場所取得
        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Proposes a file name the same way as GetFileName: the first counter value whose name
            // is not yet in NcSaveDirectory.
            string defext = Form1.Form1Instance.NcProgramEXT;
            string defname = "";
            DateTime dt = System.DateTime.Now;
            for (int i = 0; i < 10000; i++)
            {
                defname = @"NC" + dt.ToString("Mdd-") + i.ToString("00") + @"." + defext;
                if (System.IO.File.Exists(NcSaveDirectory + defname) == false)
                {
                    break;
                }
            }

            SaveFileDialog dialog =
            new SaveFileDialog
            {
                Filter = defext + @" files (*." + defext + @")|*." + defext + @"|All files (*.*)|*.*",
                FilterIndex = 1,
                Title = @"編集中のプログラムを保存します　ファイル名を指定してください",
                InitialDirectory = NcSaveDirectory,
                FileName = defname,
                DefaultExt = defext
            };

            dialog.RestoreDirectory = true;
            // saveFileName changes only when the write succeeds; a failure shows the exception
            // message and keeps the old path.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText(dialog.FileName, richTextBox1.Text);
                    saveFileName = dialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "保存できません");
                }
            }

            // The title is set to the path even when the tape-length display is on, until the next
            // edit calls showTapeLength.
            this.Text = "Ko.Edit　　" + saveFileName;
            richTextBox1.SelectionStart = 0;
        }

        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string defext = Form1.Form1Instance.NcProgramEXT;
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = defext + @" files (*." + defext + @")|*." + defext + @"|All files (*.*)|*.*",
                FilterIndex = 1,
                Title = @"読込むファイルを選択してください",
                InitialDirectory = NcSaveDirectory
            };
            dialog.RestoreDirectory = true;
            string filepath;
            // A cancelled dialog yields an empty path, which skips loading and leaves the text and
            // saveFileName as they were.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                filepath = dialog.FileName;
            }
            else
            {
                filepath = "";
            }
            if (filepath != "")
            {
                try
                {
                    richTextBox1.Text = System.IO.File.ReadAllText(filepath);
                    richTextBox1.Focus();
                    // The loaded text is pushed as an undo snapshot, and saveFileName changes only
                    // after the read has succeeded.
                    pushString();
                    saveFileName = filepath;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "読込めません");
                }
            }
            this.Text = "Ko.Edit　　" + saveFileName;
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            //印刷フォント
            System.Drawing.Font myFont = new System.Drawing.Font(@"ＭＳ ゴシック", 14);

            // NCプログラムを40列で折り返し
            foreach (string line in richTextBox1.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Length > 40)
                {
                    // Lines longer than 40 characters are split at the last space at or before
                    // column 40, scanning backward, or at column 40 keeping every character where
                    // there is none. The rest of the line goes on a continuation line starting
                    // with "  _ " and is not wrapped again.
                    int cut = 40;
                    // For a 50-character line whose last space up to index 40 is at index 30, the
                    // first printed line holds characters 0 to 29 and the continuation holds 31 to
                    // 49; the space itself is dropped through skip.
                    int skip = 1;
                    for (; cut > 0; cut--)
                    {
                        if (line.Substring(cut, 1) == " ")
                        {
                            break;
                        }
                    }
                    if (cut == 0)
                    {
                        cut = 40;
                        skip = 0;
                    }
                    sb.Append(line.Substring(0, cut) + Environment.NewLine + "  _ " + line.Substring(cut + skip) + Environment.NewLine);
                }
                else
                {
                    sb.Append(line + Environment.NewLine);
                }
            }
            // NcText1 now holds the wrapped text, and the page layout below counts wrapped lines,
            // continuation lines included.
            NcText1 = sb.ToString();
            string[] lines = NcText1.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int lineMAx = lines.Length;
            // Each page holds 86 lines as two columns of 43. PageMAx counts begun pages, so 86
            // lines give 1 page; it is never 0, even with no lines, so the branch without a page
            // number is never taken.
            int PageMAx = ((lineMAx - 1) / 86) + 1;
            DateTime dt = System.DateTime.Now;
            Graphics g = e.Graphics;
            System.Drawing.Font lineFont = new System.Drawing.Font(@"ＭＳ 明朝", 11);
            System.Drawing.Font headFont = new System.Drawing.Font("ＭＳ Ｐ明朝", 12);

            try
            {
                if (PageMAx == 0)
                {
                    e.Graphics.DrawString("Ko.print " + "　" + dt.ToString("yyyy.MM.dd HH:mm"), headFont, System.Drawing.Brushes.Black, 500, 40);
                }
                else
                {
                    e.Graphics.DrawString("Ko.print " + "　" + dt.ToString("yyyy.MM.dd HH:mm") + "     " + PrintPage.ToString() + " / " + PageMAx.ToString(), headFont, System.Drawing.Brushes.Black, 500, 40);
                }
                if (PrintPage != PageMAx)
                {
                    for (int i = ((PrintPage - 1) * 86); i < ((PrintPage - 1) * 86) + 86; i++)
                    {
                        if (i - (PrintPage - 1) * 86 < 43 && i < lineMAx)
                        {
                            g.DrawString(lines[i], lineFont, System.Drawing.Brushes.Black, 90, 90 + (i - (PrintPage - 1) * 86) * 23);
                        }
                        else
                        {
                            if (i < lineMAx) g.DrawString(lines[i], lineFont, System.Drawing.Brushes.Black, 460, 90 + (i - (PrintPage - 1) * 86 - 43) * 23);
                        }
                    }
                }
                else
                {
                    for (int i = ((PrintPage - 1) * 86); i < ((PrintPage - 1) * 86) + 86; i++)
                    {
                        if (i - (PrintPage - 1) * 86 < 43 && i < lineMAx)
                        {
                            g.DrawString(lines[i], lineFont, System.Drawing.Brushes.Black, 90, 90 + (i - (PrintPage - 1) * 86) * 23);
                        }
                        else
                        {
                            if (i < lineMAx) g.DrawString(lines[i], lineFont, System.Drawing.Brushes.Black, 460, 90 + (i - (PrintPage - 1) * 86 - 43) * 23);
                        }
                    }
                }

                // Any page before the last asks for another. After the last page, PrintPage is set
                // to 0 so the increment at the end makes it 1 again, and the next print job starts
                // at page 1.
                if (PrintPage != PageMAx)
                {
                    e.HasMorePages = true;
                }
                else if (PrintPage == PageMAx)
                {
                    e.HasMorePages = false;
                    PrintPage = 0;
                }
            }
            catch { }
            myFont.Dispose();
            lineFont.Dispose();
            headFont.Dispose();
            PrintPage++;
        }

        /// <summary>
        /// Page about to be printed, counted from 1; pd_PrintPage advances it and sets it back to 1
        /// after the last page.
        /// </summary>
        private int PrintPage = 1;
        /// <summary>
        /// Shows a print preview of the same page layout in a 650 by 900 window at 30,30, starting
        /// from page 1.
        /// </summary>
        private void PrintPaper()
        {
            NcText1 = richTextBox1.Text;
            //印刷
            PrintDocument pd1 = new PrintDocument();
            pd1.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);

            PrintPage = 1;

            PrintPreviewDialog pdg = new PrintPreviewDialog();
            pdg.StartPosition = FormStartPosition.Manual;
            pdg.Left = 30;
            pdg.Top = 30;
            pdg.Width = 650;
            pdg.Height = 900;
            pdg.Document = pd1;
            pdg.ShowDialog();
        }

        private void 印刷ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This item hands printing to the main form's printPage; this form's own page layout
            // is printed through 印刷設定.
            Form1.Form1Instance.printPage();
        }

        private void 印刷設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //印刷
            System.Drawing.Printing.PrintDocument pd1 = new System.Drawing.Printing.PrintDocument();
            // PrintPage is not reset here, so the job starts at whatever page the counter holds;
            // after a completed job pd_PrintPage has already set it back to 1.
            pd1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);

            PrintDialog pdg = new PrintDialog
            {
                Document = pd1
            };
            if (pdg.ShowDialog() == DialogResult.OK)
            {
                pd1.Print();
            }
        }

        #endregion 編集＞基本機能

        #region Find/Replace

        private void 検索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening either panel hides the other and restarts the search at the start of the
            // text. The panel is placed 334 pixels left of the form's right edge, at the top.
            gReplace.Visible = false;
            FindStart = 0;
            gFind.Visible = true;
            Point p = new Point
            {
                X = this.Width - 334,
                Y = 25
            };
            this.gFind.Location = p;

            //"摘 出しG- 検索フォーム
            if (richTextBox1.SelectionLength > 0)
            {
                this.textFind1.Text = richTextBox1.Text.Substring(richTextBox1.SelectionStart, richTextBox1.SelectionLength);
            }
            richTextBox1.Focus();
        }

        private void 置換ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as opening the find panel, but for the replace panel and its search box
            // textFind.
            gFind.Visible = false;
            FindStart = 0;
            gReplace.Visible = true;
            Point p = new Point
            {
                X = this.Width - 334,
                Y = 25
            };
            this.gReplace.Location = p;

            //"摘 出しG- 検索フォーム
            if (richTextBox1.SelectionLength > 0)
            {
                this.textFind.Text = richTextBox1.Text.Substring(richTextBox1.SelectionStart, richTextBox1.SelectionLength);
            }
            richTextBox1.Focus();
        }

        private void buFind1_Click(object sender, EventArgs e)
        {
            // With an empty search box the button does nothing.
            if (textFind1.Text.Length > 0)
            {
                // Searching continues from FindStart, just past the previous match, or from the end
                // of a text cut short since. On no match it shows the not-found message and wraps
                // to the start for the next click.
                int intCurr = richTextBox1.Text.IndexOf(textFind1.Text, Math.Min(FindStart, richTextBox1.Text.Length));
                if (intCurr == -1) { FindStart = 0; }
                if (intCurr >= 0)
                {
                    richTextBox1.SelectionStart = intCurr;
                    richTextBox1.SelectionLength = textFind1.Text.Length;
                    FindStart = intCurr + textFind1.Text.Length;
                    this.label3.Text = "";
                    this.richTextBox1.Focus();
                }
                else
                {
                    this.label3.Text = "見つかりません";
                    //テキストを選択をやめる
                    richTextBox1.SelectionLength = 0;
                    richTextBox1.Focus();
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Closing the find panel resets FindStart, so the next search starts from the top.
            FindStart = 0;
            gFind.Visible = false;
            richTextBox1.Focus();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // Clicking the arrow under the find box switches to the replace panel and carries the
            // search text over. FindStart keeps its value, so searching there continues after the
            // last match.
            gFind.Visible = false;
            gReplace.Visible = true;
            //"摘 出しG- 検索フォーム
            this.textFind.Text = this.textFind1.Text;
            richTextBox1.Focus();
        }

        private void buFoward_Click(object sender, EventArgs e)
        {
            FindReplaceText();
        }

        private void FindReplaceText()
        {
            // Same search as buFind1_Click, but with the replace panel's box and status label.
            // buReplace_Click also calls it to select the next match after a replacement.
            if (textFind.Text.Length > 0)
            {
                int intCurr = richTextBox1.Text.IndexOf(textFind.Text, Math.Min(FindStart, richTextBox1.Text.Length));
                if (intCurr == -1) { FindStart = 0; }
                if (intCurr >= 0)
                {
                    richTextBox1.SelectionStart = intCurr;
                    richTextBox1.SelectionLength = textFind.Text.Length;
                    FindStart = intCurr + textFind.Text.Length;
                    this.label4.Text = "";
                    richTextBox1.Focus();
                }
                else
                {
                    this.label4.Text = "見つかりません";
                    //テキストを選択をやめる
                    richTextBox1.SelectionLength = 0;
                    richTextBox1.Focus();
                }
            }
        }

        private void buReplace_Click(object sender, EventArgs e)
        {
            int sp = richTextBox1.SelectionStart;
            int sl = richTextBox1.SelectionLength;
            // The selection is replaced whether or not it matches textFind. In X1 X1 with the
            // first X1 selected and Y22 as the replacement, the text becomes Y22 X1, FindStart is
            // 3, and the next X1 is found and selected at 4.
            if (sl != 0)
            {
                SBT.Clear();
                SBT.Append(richTextBox1.Text);
                // Replace works only on a non-empty selection. It swaps in the replacement, then
                // searches for the next match from the end of the replacement.
                SBT.Remove(sp, sl);
                SBT.Insert(sp, textReplace.Text);
                richTextBox1.Text = SBT.ToString();
                richTextBox1.SelectionStart = sp;
                richTextBox1.SelectionLength = textReplace.Text.Length;
                FindStart = sp + textReplace.Text.Length;
                FindReplaceText();
                richTextBox1.Focus();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Unlike closing the find panel, this leaves FindStart unchanged.
            gReplace.Visible = false;
            richTextBox1.Focus();
        }

        /// <summary>
        /// Search resume position shared by both panels. It is set just past each match and reset
        /// to 0 on no match, when a panel opens and when the find panel closes.
        /// </summary>
        private int FindStart = 0;
        private const int cFigureOnPrint = 16;
        /// <summary>
        /// Set to the editor text by PrintPaper and to the wrapped print text by pd_PrintPage.
        /// </summary>
        private string NcText1;

        #endregion Find/Replace

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void スペース削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb1=new StringBuilder();
            SBT.Clear();
            // Each non-blank line without a ( loses all its spaces, so G01 X10 Y20 becomes
            // G01X10Y20; lines with a ( are kept as they are. Blank lines are dropped, and every
            // kept line ends with Environment.NewLine, the last one included.
            foreach (string alinetemp in richTextBox1.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (alinetemp.IndexOf("(") == -1)
                {
                    sb1.Clear();
                    sb1.Append(alinetemp);
                    sb1 = sb1.Replace(" ", "");

                    SBT.Append(sb1.ToString() + Environment.NewLine);
                }
                else
                {
                    SBT.Append(alinetemp + Environment.NewLine);
                }
            }
            // Setting the text fires TextChanged, which mirrors it into SBT again and records an
            // undo snapshot.
            richTextBox1.Text = SBT.ToString();
        }

        private void ワード間にスペース追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb1 =new StringBuilder();
            SBT.Clear();
            foreach (string alinetemp in richTextBox1.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (alinetemp.IndexOf("(") == -1)
                {
                    int st = 1;
                    bool afterLetter = true;
                    // point holds the start of each word and one entry past the last, so a line
                    // with more than 98 words would go past the end of the array. The first word
                    // starts the line, so leading digits and signs stay with it.
                    int[] point = new int[100];
                    point[1] = alinetemp.Length;

                    // A new word starts at each character outside the set of digits, signs and the
                    // point when it follows a character from that set. Tracing G01X10.5Y-3 gives
                    // words starting at 0, 3 and 8, and the line becomes G01 X10.5 Y-3.
                    for (int i = 0; i < alinetemp.Length; i++)
                    {
                        if ("1234567890-+.".IndexOf(alinetemp.Substring(i, 1)) == -1)
                        {
                            if (afterLetter == false)
                            {
                                point[st] = i;
                                point[st + 1] = alinetemp.Length;
                                st++;
                            }
                            afterLetter = true;
                        }
                        else
                        {
                            afterLetter = false;
                        }
                    }

                    string ss = "";
                    // Word i runs from point[i] up to point[i+1]; the space added before the first
                    // word is trimmed off.
                    for (int i = 0; i < st; i++)
                    {
                        ss = ss + ' ' + alinetemp.Substring(point[i], point[i + 1] - point[i]);
                    }

                    SBT.Append(ss.Trim() + Environment.NewLine);
                }
                else
                {
                    SBT.Append(alinetemp + Environment.NewLine);
                }
            }
            richTextBox1.Text = SBT.ToString();
        }

        private void テープ長を表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The on or off choice is also stored in the main form, so Load restores it next time,
            // and the title is refreshed at once.
            TapeLdisp = true;
            Form1.Form1Instance.useTapeLength = TapeLdisp;
            showTapeLength();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TapeLdisp = false;
            Form1.Form1Instance.useTapeLength = TapeLdisp;
            showTapeLength();
        }

        private void Form6_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
