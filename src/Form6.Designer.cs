namespace koutenII_V1
{
    partial class Form6
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.新規ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規ファイルToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.印刷設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切り取りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.張り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スペース削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ワード間にスペース追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.検索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.置換ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべて選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.フォントToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.textFind = new System.Windows.Forms.TextBox();
            this.textReplace = new System.Windows.Forms.TextBox();
            this.buFoward = new System.Windows.Forms.Button();
            this.gReplace = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buReplace = new System.Windows.Forms.Button();
            this.gFind = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.buFind1 = new System.Windows.Forms.Button();
            this.textFind1 = new System.Windows.Forms.TextBox();
            this.テープ長を表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.gReplace.SuspendLayout();
            this.gFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.menuStrip1.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規ファイルToolStripMenuItem,
            this.編集ToolStripMenuItem,
            this.表示ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 新規ファイルToolStripMenuItem
            // 
            this.新規ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規ファイルToolStripMenuItem1,
            this.toolStripSeparator1,
            this.開くToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem,
            this.toolStripSeparator2,
            this.印刷設定ToolStripMenuItem,
            this.印刷ToolStripMenuItem1,
            this.toolStripSeparator3,
            this.終了ToolStripMenuItem});
            this.新規ファイルToolStripMenuItem.Name = "新規ファイルToolStripMenuItem";
            this.新規ファイルToolStripMenuItem.Size = new System.Drawing.Size(57, 21);
            this.新規ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 新規ファイルToolStripMenuItem1
            // 
            this.新規ファイルToolStripMenuItem1.Name = "新規ファイルToolStripMenuItem1";
            this.新規ファイルToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.新規ファイルToolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
            this.新規ファイルToolStripMenuItem1.Text = "新規ファイル";
            this.新規ファイルToolStripMenuItem1.Click += new System.EventHandler(this.新規ファイルToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.開くToolStripMenuItem.Text = "開く";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            this.名前を付けて保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            this.名前を付けて保存ToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.名前を付けて保存ToolStripMenuItem.Text = "名前を付けて保存";
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // 印刷設定ToolStripMenuItem
            // 
            this.印刷設定ToolStripMenuItem.Name = "印刷設定ToolStripMenuItem";
            this.印刷設定ToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.印刷設定ToolStripMenuItem.Text = "印刷設定";
            this.印刷設定ToolStripMenuItem.Click += new System.EventHandler(this.印刷設定ToolStripMenuItem_Click);
            // 
            // 印刷ToolStripMenuItem1
            // 
            this.印刷ToolStripMenuItem1.Name = "印刷ToolStripMenuItem1";
            this.印刷ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.印刷ToolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
            this.印刷ToolStripMenuItem1.Text = "印刷";
            this.印刷ToolStripMenuItem1.Click += new System.EventHandler(this.印刷ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(246, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 編集ToolStripMenuItem
            // 
            this.編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.元に戻すToolStripMenuItem,
            this.toolStripSeparator5,
            this.コピーToolStripMenuItem,
            this.切り取りToolStripMenuItem,
            this.張り付けToolStripMenuItem,
            this.削除ToolStripMenuItem,
            this.toolStripSeparator4,
            this.検索ToolStripMenuItem,
            this.置換ToolStripMenuItem,
            this.すべて選択ToolStripMenuItem,
            this.toolStripSeparator6,
            this.フォントToolStripMenuItem});
            this.編集ToolStripMenuItem.Name = "編集ToolStripMenuItem";
            this.編集ToolStripMenuItem.Size = new System.Drawing.Size(46, 21);
            this.編集ToolStripMenuItem.Text = "編集";
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            this.元に戻すToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
            this.元に戻すToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.元に戻すToolStripMenuItem.Text = "元に戻す";
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(176, 6);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 切り取りToolStripMenuItem
            // 
            this.切り取りToolStripMenuItem.Name = "切り取りToolStripMenuItem";
            this.切り取りToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.切り取りToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.切り取りToolStripMenuItem.Text = "切り取り";
            this.切り取りToolStripMenuItem.Click += new System.EventHandler(this.切り取りToolStripMenuItem_Click);
            // 
            // 張り付けToolStripMenuItem
            // 
            this.張り付けToolStripMenuItem.Name = "張り付けToolStripMenuItem";
            this.張り付けToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.張り付けToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.張り付けToolStripMenuItem.Text = "張り付け";
            this.張り付けToolStripMenuItem.Click += new System.EventHandler(this.張り付けToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.スペース削除ToolStripMenuItem,
            this.ワード間にスペース追加ToolStripMenuItem});
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.削除ToolStripMenuItem.Text = "削除";
            // 
            // スペース削除ToolStripMenuItem
            // 
            this.スペース削除ToolStripMenuItem.Name = "スペース削除ToolStripMenuItem";
            this.スペース削除ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.スペース削除ToolStripMenuItem.Text = "ワード間　スペース削除";
            this.スペース削除ToolStripMenuItem.Click += new System.EventHandler(this.スペース削除ToolStripMenuItem_Click);
            // 
            // ワード間にスペース追加ToolStripMenuItem
            // 
            this.ワード間にスペース追加ToolStripMenuItem.Name = "ワード間にスペース追加ToolStripMenuItem";
            this.ワード間にスペース追加ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.ワード間にスペース追加ToolStripMenuItem.Text = "ワード間　スペース追加";
            this.ワード間にスペース追加ToolStripMenuItem.Click += new System.EventHandler(this.ワード間にスペース追加ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // 検索ToolStripMenuItem
            // 
            this.検索ToolStripMenuItem.Name = "検索ToolStripMenuItem";
            this.検索ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.検索ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.検索ToolStripMenuItem.Text = "検索";
            this.検索ToolStripMenuItem.Click += new System.EventHandler(this.検索ToolStripMenuItem_Click);
            // 
            // 置換ToolStripMenuItem
            // 
            this.置換ToolStripMenuItem.Name = "置換ToolStripMenuItem";
            this.置換ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
            this.置換ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.置換ToolStripMenuItem.Text = "置換";
            this.置換ToolStripMenuItem.Click += new System.EventHandler(this.置換ToolStripMenuItem_Click);
            // 
            // すべて選択ToolStripMenuItem
            // 
            this.すべて選択ToolStripMenuItem.Name = "すべて選択ToolStripMenuItem";
            this.すべて選択ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.すべて選択ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.すべて選択ToolStripMenuItem.Text = "すべて選択";
            this.すべて選択ToolStripMenuItem.Click += new System.EventHandler(this.すべて選択ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(176, 6);
            // 
            // フォントToolStripMenuItem
            // 
            this.フォントToolStripMenuItem.Name = "フォントToolStripMenuItem";
            this.フォントToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.フォントToolStripMenuItem.Text = "フォント・サイズ";
            this.フォントToolStripMenuItem.Click += new System.EventHandler(this.フォントToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.テープ長を表示ToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(46, 21);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox1.ForeColor = System.Drawing.Color.DimGray;
            this.richTextBox1.Location = new System.Drawing.Point(20, 33);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(760, 438);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // textFind
            // 
            this.textFind.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textFind.Location = new System.Drawing.Point(7, 13);
            this.textFind.Name = "textFind";
            this.textFind.Size = new System.Drawing.Size(138, 23);
            this.textFind.TabIndex = 0;
            // 
            // textReplace
            // 
            this.textReplace.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textReplace.Location = new System.Drawing.Point(7, 56);
            this.textReplace.Name = "textReplace";
            this.textReplace.Size = new System.Drawing.Size(138, 23);
            this.textReplace.TabIndex = 1;
            // 
            // buFoward
            // 
            this.buFoward.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buFoward.Location = new System.Drawing.Point(163, 12);
            this.buFoward.Name = "buFoward";
            this.buFoward.Size = new System.Drawing.Size(38, 27);
            this.buFoward.TabIndex = 3;
            this.buFoward.Text = "＞";
            this.buFoward.UseVisualStyleBackColor = true;
            this.buFoward.Click += new System.EventHandler(this.buFoward_Click);
            // 
            // gReplace
            // 
            this.gReplace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gReplace.Controls.Add(this.label4);
            this.gReplace.Controls.Add(this.button3);
            this.gReplace.Controls.Add(this.label1);
            this.gReplace.Controls.Add(this.buReplace);
            this.gReplace.Controls.Add(this.buFoward);
            this.gReplace.Controls.Add(this.textFind);
            this.gReplace.Controls.Add(this.textReplace);
            this.gReplace.Location = new System.Drawing.Point(466, 25);
            this.gReplace.Name = "gReplace";
            this.gReplace.Size = new System.Drawing.Size(266, 87);
            this.gReplace.TabIndex = 3;
            this.gReplace.TabStop = false;
            this.gReplace.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(116, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 9;
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button3.Location = new System.Drawing.Point(222, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(38, 27);
            this.button3.TabIndex = 6;
            this.button3.Text = "✕";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(68, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "⇓";
            // 
            // buReplace
            // 
            this.buReplace.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buReplace.Location = new System.Drawing.Point(163, 55);
            this.buReplace.Name = "buReplace";
            this.buReplace.Size = new System.Drawing.Size(44, 27);
            this.buReplace.TabIndex = 4;
            this.buReplace.Text = "置換";
            this.buReplace.UseVisualStyleBackColor = true;
            this.buReplace.Click += new System.EventHandler(this.buReplace_Click);
            // 
            // gFind
            // 
            this.gFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gFind.Controls.Add(this.label3);
            this.gFind.Controls.Add(this.label2);
            this.gFind.Controls.Add(this.button4);
            this.gFind.Controls.Add(this.buFind1);
            this.gFind.Controls.Add(this.textFind1);
            this.gFind.Location = new System.Drawing.Point(466, 147);
            this.gFind.Name = "gFind";
            this.gFind.Size = new System.Drawing.Size(266, 59);
            this.gFind.TabIndex = 4;
            this.gFind.TabStop = false;
            this.gFind.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(119, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(68, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "⇓";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button4.Location = new System.Drawing.Point(222, 12);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(38, 27);
            this.button4.TabIndex = 6;
            this.button4.Text = "✕";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // buFind1
            // 
            this.buFind1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buFind1.Location = new System.Drawing.Point(163, 12);
            this.buFind1.Name = "buFind1";
            this.buFind1.Size = new System.Drawing.Size(38, 27);
            this.buFind1.TabIndex = 3;
            this.buFind1.Text = "＞";
            this.buFind1.UseVisualStyleBackColor = true;
            this.buFind1.Click += new System.EventHandler(this.buFind1_Click);
            // 
            // textFind1
            // 
            this.textFind1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textFind1.Location = new System.Drawing.Point(7, 13);
            this.textFind1.Name = "textFind1";
            this.textFind1.Size = new System.Drawing.Size(138, 23);
            this.textFind1.TabIndex = 0;
            // 
            // テープ長を表示ToolStripMenuItem
            // 
            this.テープ長を表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.テープ長を表示ToolStripMenuItem.Name = "テープ長を表示ToolStripMenuItem";
            this.テープ長を表示ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.テープ長を表示ToolStripMenuItem.Text = "テープ長を表示";
            this.テープ長を表示ToolStripMenuItem.Click += new System.EventHandler(this.テープ長を表示ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "表示する";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "非表示";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(784, 475);
            this.Controls.Add(this.gFind);
            this.Controls.Add(this.gReplace);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.DimGray;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form6";
            this.Text = "Form6";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form6_FormClosing);
            this.Load += new System.EventHandler(this.Form6_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form6_KeyDown);
            this.Resize += new System.EventHandler(this.Form6_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gReplace.ResumeLayout(false);
            this.gReplace.PerformLayout();
            this.gFind.ResumeLayout(false);
            this.gFind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ToolStripMenuItem 新規ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規ファイルToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 印刷設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 印刷ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 元に戻すToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切り取りToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 張り付けToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 検索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 置換ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem すべて選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem フォントToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.Button buFoward;
        private System.Windows.Forms.TextBox textReplace;
        private System.Windows.Forms.TextBox textFind;
        private System.Windows.Forms.GroupBox gReplace;
        private System.Windows.Forms.Button buReplace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox gFind;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button buFind1;
        private System.Windows.Forms.TextBox textFind1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem スペース削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ワード間にスペース追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem テープ長を表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    }
}
