namespace koutenII_V1
{
    partial class Form3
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
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.chk9 = new System.Windows.Forms.CheckBox();
            this.chk10 = new System.Windows.Forms.CheckBox();
            this.chk11 = new System.Windows.Forms.CheckBox();
            this.chk12 = new System.Windows.Forms.CheckBox();
            this.chk13 = new System.Windows.Forms.CheckBox();
            this.chk14 = new System.Windows.Forms.CheckBox();
            this.chk15 = new System.Windows.Forms.CheckBox();
            this.chk16 = new System.Windows.Forms.CheckBox();
            this.chk17 = new System.Windows.Forms.CheckBox();
            this.chk18 = new System.Windows.Forms.CheckBox();
            this.chk21 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tNum1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tNum2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tNum3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tNum4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tNum5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tNum6 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comColorSlot = new System.Windows.Forms.ComboBox();
            this.buColor = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.numPenSize = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.tNcEXT = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tDrawEXT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tPRMDir = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tNcDir = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tCopyDir = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tFigureDir = new System.Windows.Forms.TextBox();
            this.buInitial = new System.Windows.Forms.Button();
            this.buOK = new System.Windows.Forms.Button();
            this.buCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numPenSize)).BeginInit();
            this.SuspendLayout();
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(12, 12);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(126, 16);
            this.chk1.TabIndex = 0;
            this.chk1.Text = "直線を連続して描く";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(12, 34);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(126, 16);
            this.chk2.TabIndex = 1;
            this.chk2.Text = "複写を連続して行う";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            this.chk3.AutoSize = true;
            this.chk3.Location = new System.Drawing.Point(12, 56);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(138, 16);
            this.chk3.TabIndex = 2;
            this.chk3.Text = "メニューの説明を表示";
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            this.chk4.AutoSize = true;
            this.chk4.Location = new System.Drawing.Point(12, 78);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(132, 16);
            this.chk4.TabIndex = 3;
            this.chk4.Text = "工具交換 (T) を出力";
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            this.chk5.AutoSize = true;
            this.chk5.Location = new System.Drawing.Point(12, 100);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(126, 16);
            this.chk5.TabIndex = 4;
            this.chk5.Text = "つながる直線を結合";
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // chk8
            // 
            this.chk8.AutoSize = true;
            this.chk8.Location = new System.Drawing.Point(12, 122);
            this.chk8.Name = "chk8";
            this.chk8.Size = new System.Drawing.Size(102, 16);
            this.chk8.TabIndex = 5;
            this.chk8.Text = "図形情報を表示";
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // chk9
            // 
            this.chk9.AutoSize = true;
            this.chk9.Location = new System.Drawing.Point(12, 144);
            this.chk9.Name = "chk9";
            this.chk9.Size = new System.Drawing.Size(114, 16);
            this.chk9.TabIndex = 6;
            this.chk9.Text = "マウス座標を表示";
            this.chk9.UseVisualStyleBackColor = true;
            // 
            // chk10
            // 
            this.chk10.AutoSize = true;
            this.chk10.Location = new System.Drawing.Point(12, 166);
            this.chk10.Name = "chk10";
            this.chk10.Size = new System.Drawing.Size(168, 16);
            this.chk10.TabIndex = 7;
            this.chk10.Text = "マウス座標 (pixel) を表示";
            this.chk10.UseVisualStyleBackColor = true;
            // 
            // chk11
            // 
            this.chk11.AutoSize = true;
            this.chk11.Location = new System.Drawing.Point(12, 188);
            this.chk11.Name = "chk11";
            this.chk11.Size = new System.Drawing.Size(162, 16);
            this.chk11.TabIndex = 8;
            this.chk11.Text = "NCプログラムボタンを表示";
            this.chk11.UseVisualStyleBackColor = true;
            // 
            // chk12
            // 
            this.chk12.AutoSize = true;
            this.chk12.Location = new System.Drawing.Point(12, 210);
            this.chk12.Name = "chk12";
            this.chk12.Size = new System.Drawing.Size(102, 16);
            this.chk12.TabIndex = 9;
            this.chk12.Text = "縮尺バーを表示";
            this.chk12.UseVisualStyleBackColor = true;
            // 
            // chk13
            // 
            this.chk13.AutoSize = true;
            this.chk13.Location = new System.Drawing.Point(12, 232);
            this.chk13.Name = "chk13";
            this.chk13.Size = new System.Drawing.Size(150, 16);
            this.chk13.TabIndex = 10;
            this.chk13.Text = "レイヤーボックスを表示";
            this.chk13.UseVisualStyleBackColor = true;
            // 
            // chk14
            // 
            this.chk14.AutoSize = true;
            this.chk14.Location = new System.Drawing.Point(12, 254);
            this.chk14.Name = "chk14";
            this.chk14.Size = new System.Drawing.Size(138, 16);
            this.chk14.TabIndex = 11;
            this.chk14.Text = "マウスホイールを反転";
            this.chk14.UseVisualStyleBackColor = true;
            // 
            // chk15
            // 
            this.chk15.AutoSize = true;
            this.chk15.Location = new System.Drawing.Point(12, 276);
            this.chk15.Name = "chk15";
            this.chk15.Size = new System.Drawing.Size(186, 16);
            this.chk15.TabIndex = 12;
            this.chk15.Text = "右クリックでNCデータを全消去";
            this.chk15.UseVisualStyleBackColor = true;
            // 
            // chk16
            // 
            this.chk16.AutoSize = true;
            this.chk16.Location = new System.Drawing.Point(12, 298);
            this.chk16.Name = "chk16";
            this.chk16.Size = new System.Drawing.Size(138, 16);
            this.chk16.TabIndex = 13;
            this.chk16.Text = "印刷に加工図を付ける";
            this.chk16.UseVisualStyleBackColor = true;
            // 
            // chk17
            // 
            this.chk17.AutoSize = true;
            this.chk17.Location = new System.Drawing.Point(12, 320);
            this.chk17.Name = "chk17";
            this.chk17.Size = new System.Drawing.Size(174, 16);
            this.chk17.TabIndex = 14;
            this.chk17.Text = "NCをクリップボードへコピー";
            this.chk17.UseVisualStyleBackColor = true;
            // 
            // chk18
            // 
            this.chk18.AutoSize = true;
            this.chk18.Location = new System.Drawing.Point(12, 342);
            this.chk18.Name = "chk18";
            this.chk18.Size = new System.Drawing.Size(174, 16);
            this.chk18.TabIndex = 15;
            this.chk18.Text = "工具コメントを自動で付ける";
            this.chk18.UseVisualStyleBackColor = true;
            // 
            // chk21
            // 
            this.chk21.AutoSize = true;
            this.chk21.Location = new System.Drawing.Point(12, 364);
            this.chk21.Name = "chk21";
            this.chk21.Size = new System.Drawing.Size(114, 16);
            this.chk21.TabIndex = 16;
            this.chk21.Text = "矢印と注釈を使う";
            this.chk21.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "スナップ距離 (pixel)";
            // 
            // tNum1
            // 
            this.tNum1.Location = new System.Drawing.Point(440, 12);
            this.tNum1.Name = "tNum1";
            this.tNum1.Size = new System.Drawing.Size(80, 19);
            this.tNum1.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "直線の角度ステップ (度)";
            // 
            // tNum2
            // 
            this.tNum2.Location = new System.Drawing.Point(440, 39);
            this.tNum2.Name = "tNum2";
            this.tNum2.Size = new System.Drawing.Size(80, 19);
            this.tNum2.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "角度の許容範囲 (pixel)";
            // 
            // tNum3
            // 
            this.tNum3.Location = new System.Drawing.Point(440, 66);
            this.tNum3.Name = "tNum3";
            this.tNum3.Size = new System.Drawing.Size(80, 19);
            this.tNum3.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "グリッド間隔 (0以下で無し)";
            // 
            // tNum4
            // 
            this.tNum4.Location = new System.Drawing.Point(440, 93);
            this.tNum4.Name = "tNum4";
            this.tNum4.Size = new System.Drawing.Size(80, 19);
            this.tNum4.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "グリッド捕捉距離 (pixel)";
            // 
            // tNum5
            // 
            this.tNum5.Location = new System.Drawing.Point(440, 120);
            this.tNum5.Name = "tNum5";
            this.tNum5.Size = new System.Drawing.Size(80, 19);
            this.tNum5.TabIndex = 26;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "自動保存間隔 (分)";
            // 
            // tNum6
            // 
            this.tNum6.Location = new System.Drawing.Point(440, 147);
            this.tNum6.Name = "tNum6";
            this.tNum6.Size = new System.Drawing.Size(80, 19);
            this.tNum6.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(260, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "色";
            // 
            // comColorSlot
            // 
            this.comColorSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comColorSlot.FormattingEnabled = true;
            this.comColorSlot.Items.AddRange(new object[] {
            "背景色",
            "図形色",
            "素材色",
            "図形色（外形）",
            "図形色（穴加工）",
            "材料１色（クリア）",
            "材料２色（クリア）",
            "加工材料1,2図形色（クリア）",
            "工具軌跡色",
            "選択色",
            "候補色",
            "補助色",
            "プレビュー色",
            "メニュー選択色",
            "メニュー候補色",
            "メニュー地色",
            "加工材料 図形色（外形）"});
            this.comColorSlot.Location = new System.Drawing.Point(300, 180);
            this.comColorSlot.Name = "comColorSlot";
            this.comColorSlot.Size = new System.Drawing.Size(180, 20);
            this.comColorSlot.TabIndex = 30;
            this.comColorSlot.SelectedIndexChanged += new System.EventHandler(this.comColorSlot_SelectedIndexChanged);
            // 
            // buColor
            // 
            this.buColor.Location = new System.Drawing.Point(490, 178);
            this.buColor.Name = "buColor";
            this.buColor.Size = new System.Drawing.Size(50, 23);
            this.buColor.TabIndex = 31;
            this.buColor.UseVisualStyleBackColor = false;
            this.buColor.BackColorChanged += new System.EventHandler(this.buColor_BackColorChanged);
            this.buColor.Click += new System.EventHandler(this.buColor_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(260, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 32;
            this.label8.Text = "線幅";
            // 
            // numPenSize
            // 
            this.numPenSize.DecimalPlaces = 1;
            this.numPenSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numPenSize.Location = new System.Drawing.Point(300, 210);
            this.numPenSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numPenSize.Name = "numPenSize";
            this.numPenSize.Size = new System.Drawing.Size(60, 19);
            this.numPenSize.TabIndex = 33;
            this.numPenSize.ValueChanged += new System.EventHandler(this.numPenSize_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(260, 244);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "NC拡張子";
            // 
            // tNcEXT
            // 
            this.tNcEXT.Location = new System.Drawing.Point(330, 240);
            this.tNcEXT.Name = "tNcEXT";
            this.tNcEXT.Size = new System.Drawing.Size(60, 19);
            this.tNcEXT.TabIndex = 35;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(410, 244);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 36;
            this.label10.Text = "図形拡張子";
            // 
            // tDrawEXT
            // 
            this.tDrawEXT.Location = new System.Drawing.Point(480, 240);
            this.tDrawEXT.Name = "tDrawEXT";
            this.tDrawEXT.Size = new System.Drawing.Size(60, 19);
            this.tDrawEXT.TabIndex = 37;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(260, 274);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 12);
            this.label11.TabIndex = 38;
            this.label11.Text = "パラメータ保存先";
            // 
            // tPRMDir
            // 
            this.tPRMDir.Location = new System.Drawing.Point(380, 270);
            this.tPRMDir.Name = "tPRMDir";
            this.tPRMDir.Size = new System.Drawing.Size(230, 19);
            this.tPRMDir.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(260, 301);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 12);
            this.label12.TabIndex = 40;
            this.label12.Text = "NCプログラム保存先";
            // 
            // tNcDir
            // 
            this.tNcDir.Location = new System.Drawing.Point(380, 297);
            this.tNcDir.Name = "tNcDir";
            this.tNcDir.Size = new System.Drawing.Size(230, 19);
            this.tNcDir.TabIndex = 41;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(260, 328);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 12);
            this.label13.TabIndex = 42;
            this.label13.Text = "画面コピー保存先";
            // 
            // tCopyDir
            // 
            this.tCopyDir.Location = new System.Drawing.Point(380, 324);
            this.tCopyDir.Name = "tCopyDir";
            this.tCopyDir.Size = new System.Drawing.Size(230, 19);
            this.tCopyDir.TabIndex = 43;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(260, 355);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 12);
            this.label14.TabIndex = 44;
            this.label14.Text = "図形データ保存先";
            // 
            // tFigureDir
            // 
            this.tFigureDir.Location = new System.Drawing.Point(380, 351);
            this.tFigureDir.Name = "tFigureDir";
            this.tFigureDir.Size = new System.Drawing.Size(230, 19);
            this.tFigureDir.TabIndex = 45;
            // 
            // buInitial
            // 
            this.buInitial.Location = new System.Drawing.Point(260, 395);
            this.buInitial.Name = "buInitial";
            this.buInitial.Size = new System.Drawing.Size(75, 23);
            this.buInitial.TabIndex = 46;
            this.buInitial.Text = "初期値";
            this.buInitial.UseVisualStyleBackColor = true;
            this.buInitial.Click += new System.EventHandler(this.buInitial_Click);
            // 
            // buOK
            // 
            this.buOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOK.Location = new System.Drawing.Point(450, 395);
            this.buOK.Name = "buOK";
            this.buOK.Size = new System.Drawing.Size(75, 23);
            this.buOK.TabIndex = 47;
            this.buOK.Text = "OK";
            this.buOK.UseVisualStyleBackColor = true;
            this.buOK.Click += new System.EventHandler(this.buOK_Click);
            // 
            // buCancel
            // 
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(535, 395);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 48;
            this.buCancel.Text = "キャンセル";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // Form3
            // 
            this.AcceptButton = this.buOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(624, 430);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOK);
            this.Controls.Add(this.buInitial);
            this.Controls.Add(this.tFigureDir);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tCopyDir);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tNcDir);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tPRMDir);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tDrawEXT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tNcEXT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numPenSize);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buColor);
            this.Controls.Add(this.comColorSlot);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tNum6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tNum5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tNum4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tNum3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tNum2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tNum1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chk21);
            this.Controls.Add(this.chk18);
            this.Controls.Add(this.chk17);
            this.Controls.Add(this.chk16);
            this.Controls.Add(this.chk15);
            this.Controls.Add(this.chk14);
            this.Controls.Add(this.chk13);
            this.Controls.Add(this.chk12);
            this.Controls.Add(this.chk11);
            this.Controls.Add(this.chk10);
            this.Controls.Add(this.chk9);
            this.Controls.Add(this.chk8);
            this.Controls.Add(this.chk5);
            this.Controls.Add(this.chk4);
            this.Controls.Add(this.chk3);
            this.Controls.Add(this.chk2);
            this.Controls.Add(this.chk1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "設定";
            this.VisibleChanged += new System.EventHandler(this.Form3_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numPenSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk8;
        private System.Windows.Forms.CheckBox chk9;
        private System.Windows.Forms.CheckBox chk10;
        private System.Windows.Forms.CheckBox chk11;
        private System.Windows.Forms.CheckBox chk12;
        private System.Windows.Forms.CheckBox chk13;
        private System.Windows.Forms.CheckBox chk14;
        private System.Windows.Forms.CheckBox chk15;
        private System.Windows.Forms.CheckBox chk16;
        private System.Windows.Forms.CheckBox chk17;
        private System.Windows.Forms.CheckBox chk18;
        private System.Windows.Forms.CheckBox chk21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tNum1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tNum2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tNum3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tNum4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tNum5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tNum6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comColorSlot;
        private System.Windows.Forms.Button buColor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numPenSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tNcEXT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tDrawEXT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tPRMDir;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tNcDir;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tCopyDir;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tFigureDir;
        private System.Windows.Forms.Button buInitial;
        private System.Windows.Forms.Button buOK;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
