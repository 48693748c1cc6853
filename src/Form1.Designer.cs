namespace koutenII_V1
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.編集戻るToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集進むToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.選択取消ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ファイル保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイル呼出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.エディター開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.panelSelect = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.panelCircle = new System.Windows.Forms.Panel();
            this.panelRectangle = new System.Windows.Forms.Panel();
            this.panelCircle3P = new System.Windows.Forms.Panel();
            this.panelArc = new System.Windows.Forms.Panel();
            this.panelFillet = new System.Windows.Forms.Panel();
            this.panelChamfer = new System.Windows.Forms.Panel();
            this.panelTrim = new System.Windows.Forms.Panel();
            this.panelEdge = new System.Windows.Forms.Panel();
            this.panelOffset = new System.Windows.Forms.Panel();
            this.panelFCopy = new System.Windows.Forms.Panel();
            this.panelFit = new System.Windows.Forms.Panel();
            this.panelMove = new System.Windows.Forms.Panel();
            this.panelCopy = new System.Windows.Forms.Panel();
            this.panelOrigin = new System.Windows.Forms.Panel();
            this.panelMillor = new System.Windows.Forms.Panel();
            this.panelRotate = new System.Windows.Forms.Panel();
            this.panelMeasure = new System.Windows.Forms.Panel();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelRcopy = new System.Windows.Forms.Panel();
            this.panelNcPGM = new System.Windows.Forms.Panel();
            this.panelMagnify = new System.Windows.Forms.Panel();
            this.panelArrow = new System.Windows.Forms.Panel();
            this.panelComment = new System.Windows.Forms.Panel();
            this.panelAux1 = new System.Windows.Forms.Panel();
            this.panelAux2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMEx = new System.Windows.Forms.Panel();
            this.panelL = new System.Windows.Forms.Panel();
            this.tLL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tLA = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panelC = new System.Windows.Forms.Panel();
            this.tCR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelR = new System.Windows.Forms.Panel();
            this.tRH = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tRW = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelCMen = new System.Windows.Forms.Panel();
            this.tCC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelRMen = new System.Windows.Forms.Panel();
            this.tRF = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelOff = new System.Windows.Forms.Panel();
            this.tOff = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelPcopy = new System.Windows.Forms.Panel();
            this.tXMulti = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tXPitch = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tYMulti = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tYPitch = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panelRcopi = new System.Windows.Forms.Panel();
            this.tRMulti = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tRPitch = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panelMag = new System.Windows.Forms.Panel();
            this.tMag = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panelRot = new System.Windows.Forms.Panel();
            this.tRot = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panelChar = new System.Windows.Forms.Panel();
            this.tChar = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tCH = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.p1 = new System.Windows.Forms.Panel();
            this.p2 = new System.Windows.Forms.Panel();
            this.p3 = new System.Windows.Forms.Panel();
            this.p4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.p11 = new System.Windows.Forms.Panel();
            this.p12 = new System.Windows.Forms.Panel();
            this.p13 = new System.Windows.Forms.Panel();
            this.p14 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.p21 = new System.Windows.Forms.Panel();
            this.p22 = new System.Windows.Forms.Panel();
            this.p23 = new System.Windows.Forms.Panel();
            this.p24 = new System.Windows.Forms.Panel();
            this.tForm1 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buPrint = new System.Windows.Forms.Button();
            this.buNcSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.panelL.SuspendLayout();
            this.panelC.SuspendLayout();
            this.panelR.SuspendLayout();
            this.panelCMen.SuspendLayout();
            this.panelRMen.SuspendLayout();
            this.panelOff.SuspendLayout();
            this.panelPcopy.SuspendLayout();
            this.panelRcopi.SuspendLayout();
            this.panelMag.SuspendLayout();
            this.panelRot.SuspendLayout();
            this.panelChar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelect.Location = new System.Drawing.Point(926, 30);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(34, 34);
            this.panelSelect.TabIndex = 0;
            this.panelSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSelect_Paint);
            this.panelSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelSelect.MouseEnter += new System.EventHandler(this.panelSelect_MouseEnter);
            this.panelSelect.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine.Location = new System.Drawing.Point(962, 30);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(34, 34);
            this.panelLine.TabIndex = 1;
            this.panelLine.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLine_Paint);
            this.panelLine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelLine.MouseEnter += new System.EventHandler(this.panelLine_MouseEnter);
            this.panelLine.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelCircle
            // 
            this.panelCircle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCircle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCircle.Location = new System.Drawing.Point(926, 66);
            this.panelCircle.Name = "panelCircle";
            this.panelCircle.Size = new System.Drawing.Size(34, 34);
            this.panelCircle.TabIndex = 2;
            this.panelCircle.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCircle_Paint);
            this.panelCircle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelCircle.MouseEnter += new System.EventHandler(this.panelCircle_MouseEnter);
            this.panelCircle.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelRectangle
            // 
            this.panelRectangle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRectangle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRectangle.Location = new System.Drawing.Point(962, 66);
            this.panelRectangle.Name = "panelRectangle";
            this.panelRectangle.Size = new System.Drawing.Size(34, 34);
            this.panelRectangle.TabIndex = 3;
            this.panelRectangle.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRectangle_Paint);
            this.panelRectangle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelRectangle.MouseEnter += new System.EventHandler(this.panelRectangle_MouseEnter);
            this.panelRectangle.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelCircle3P
            // 
            this.panelCircle3P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCircle3P.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCircle3P.Location = new System.Drawing.Point(926, 102);
            this.panelCircle3P.Name = "panelCircle3P";
            this.panelCircle3P.Size = new System.Drawing.Size(34, 34);
            this.panelCircle3P.TabIndex = 4;
            this.panelCircle3P.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCircle3P_Paint);
            this.panelCircle3P.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelCircle3P.MouseEnter += new System.EventHandler(this.panelCircle3P_MouseEnter);
            this.panelCircle3P.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelArc
            // 
            this.panelArc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelArc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArc.Location = new System.Drawing.Point(962, 102);
            this.panelArc.Name = "panelArc";
            this.panelArc.Size = new System.Drawing.Size(34, 34);
            this.panelArc.TabIndex = 5;
            this.panelArc.Paint += new System.Windows.Forms.PaintEventHandler(this.panelArc_Paint);
            this.panelArc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelArc.MouseEnter += new System.EventHandler(this.panelArc_MouseEnter);
            this.panelArc.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelFillet
            // 
            this.panelFillet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFillet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFillet.Location = new System.Drawing.Point(926, 138);
            this.panelFillet.Name = "panelFillet";
            this.panelFillet.Size = new System.Drawing.Size(34, 34);
            this.panelFillet.TabIndex = 6;
            this.panelFillet.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFillet_Paint);
            this.panelFillet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelFillet.MouseEnter += new System.EventHandler(this.panelFillet_MouseEnter);
            this.panelFillet.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelChamfer
            // 
            this.panelChamfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChamfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChamfer.Location = new System.Drawing.Point(962, 138);
            this.panelChamfer.Name = "panelChamfer";
            this.panelChamfer.Size = new System.Drawing.Size(34, 34);
            this.panelChamfer.TabIndex = 7;
            this.panelChamfer.Paint += new System.Windows.Forms.PaintEventHandler(this.panelChamfer_Paint);
            this.panelChamfer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelChamfer.MouseEnter += new System.EventHandler(this.panelChamfer_MouseEnter);
            this.panelChamfer.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelTrim
            // 
            this.panelTrim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTrim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTrim.Location = new System.Drawing.Point(926, 174);
            this.panelTrim.Name = "panelTrim";
            this.panelTrim.Size = new System.Drawing.Size(34, 34);
            this.panelTrim.TabIndex = 8;
            this.panelTrim.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTrim_Paint);
            this.panelTrim.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelTrim.MouseEnter += new System.EventHandler(this.panelTrim_MouseEnter);
            this.panelTrim.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelEdge
            // 
            this.panelEdge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEdge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEdge.Location = new System.Drawing.Point(962, 174);
            this.panelEdge.Name = "panelEdge";
            this.panelEdge.Size = new System.Drawing.Size(34, 34);
            this.panelEdge.TabIndex = 9;
            this.panelEdge.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEdge_Paint);
            this.panelEdge.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelEdge.MouseEnter += new System.EventHandler(this.panelEdge_MouseEnter);
            this.panelEdge.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelOffset
            // 
            this.panelOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOffset.Location = new System.Drawing.Point(926, 210);
            this.panelOffset.Name = "panelOffset";
            this.panelOffset.Size = new System.Drawing.Size(34, 34);
            this.panelOffset.TabIndex = 10;
            this.panelOffset.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOffset_Paint);
            this.panelOffset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelOffset.MouseEnter += new System.EventHandler(this.panelOffset_MouseEnter);
            this.panelOffset.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelFCopy
            // 
            this.panelFCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFCopy.Location = new System.Drawing.Point(962, 210);
            this.panelFCopy.Name = "panelFCopy";
            this.panelFCopy.Size = new System.Drawing.Size(34, 34);
            this.panelFCopy.TabIndex = 11;
            this.panelFCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFCopy_Paint);
            this.panelFCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelFCopy.MouseEnter += new System.EventHandler(this.panelFCopy_MouseEnter);
            this.panelFCopy.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelFit
            // 
            this.panelFit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFit.Location = new System.Drawing.Point(926, 246);
            this.panelFit.Name = "panelFit";
            this.panelFit.Size = new System.Drawing.Size(34, 34);
            this.panelFit.TabIndex = 12;
            this.panelFit.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFit_Paint);
            this.panelFit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelFit.MouseEnter += new System.EventHandler(this.panelFit_MouseEnter);
            this.panelFit.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelMove
            // 
            this.panelMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMove.Location = new System.Drawing.Point(962, 246);
            this.panelMove.Name = "panelMove";
            this.panelMove.Size = new System.Drawing.Size(34, 34);
            this.panelMove.TabIndex = 13;
            this.panelMove.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMove_Paint);
            this.panelMove.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelMove.MouseEnter += new System.EventHandler(this.panelMove_MouseEnter);
            this.panelMove.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelCopy
            // 
            this.panelCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCopy.Location = new System.Drawing.Point(926, 282);
            this.panelCopy.Name = "panelCopy";
            this.panelCopy.Size = new System.Drawing.Size(34, 34);
            this.panelCopy.TabIndex = 14;
            this.panelCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCopy_Paint);
            this.panelCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelCopy.MouseEnter += new System.EventHandler(this.panelCopy_MouseEnter);
            this.panelCopy.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelOrigin
            // 
            this.panelOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOrigin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOrigin.Location = new System.Drawing.Point(962, 282);
            this.panelOrigin.Name = "panelOrigin";
            this.panelOrigin.Size = new System.Drawing.Size(34, 34);
            this.panelOrigin.TabIndex = 15;
            this.panelOrigin.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOrigin_Paint);
            this.panelOrigin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelOrigin.MouseEnter += new System.EventHandler(this.panelOrigin_MouseEnter);
            this.panelOrigin.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelMillor
            // 
            this.panelMillor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMillor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMillor.Location = new System.Drawing.Point(926, 318);
            this.panelMillor.Name = "panelMillor";
            this.panelMillor.Size = new System.Drawing.Size(34, 34);
            this.panelMillor.TabIndex = 16;
            this.panelMillor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMillor_Paint);
            this.panelMillor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelMillor.MouseEnter += new System.EventHandler(this.panelMillor_MouseEnter);
            this.panelMillor.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelRotate
            // 
            this.panelRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRotate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRotate.Location = new System.Drawing.Point(962, 318);
            this.panelRotate.Name = "panelRotate";
            this.panelRotate.Size = new System.Drawing.Size(34, 34);
            this.panelRotate.TabIndex = 17;
            this.panelRotate.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRotate_Paint);
            this.panelRotate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelRotate.MouseEnter += new System.EventHandler(this.panelRotate_MouseEnter);
            this.panelRotate.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelMeasure
            // 
            this.panelMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMeasure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMeasure.Location = new System.Drawing.Point(926, 354);
            this.panelMeasure.Name = "panelMeasure";
            this.panelMeasure.Size = new System.Drawing.Size(34, 34);
            this.panelMeasure.TabIndex = 18;
            this.panelMeasure.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMeasure_Paint);
            this.panelMeasure.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelMeasure.MouseEnter += new System.EventHandler(this.panelMeasure_MouseEnter);
            this.panelMeasure.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelGroup
            // 
            this.panelGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGroup.Location = new System.Drawing.Point(962, 354);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(34, 34);
            this.panelGroup.TabIndex = 19;
            this.panelGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGroup_Paint);
            this.panelGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelGroup.MouseEnter += new System.EventHandler(this.panelGroup_MouseEnter);
            this.panelGroup.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelSetting
            // 
            this.panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSetting.Location = new System.Drawing.Point(926, 390);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(34, 34);
            this.panelSetting.TabIndex = 20;
            this.panelSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSetting_Paint);
            this.panelSetting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelSetting.MouseEnter += new System.EventHandler(this.panelSetting_MouseEnter);
            this.panelSetting.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelRcopy
            // 
            this.panelRcopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRcopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRcopy.Location = new System.Drawing.Point(962, 390);
            this.panelRcopy.Name = "panelRcopy";
            this.panelRcopy.Size = new System.Drawing.Size(34, 34);
            this.panelRcopy.TabIndex = 21;
            this.panelRcopy.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRcopy_Paint);
            this.panelRcopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelRcopy.MouseEnter += new System.EventHandler(this.panelRcopy_MouseEnter);
            this.panelRcopy.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelNcPGM
            // 
            this.panelNcPGM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNcPGM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNcPGM.Location = new System.Drawing.Point(926, 426);
            this.panelNcPGM.Name = "panelNcPGM";
            this.panelNcPGM.Size = new System.Drawing.Size(34, 34);
            this.panelNcPGM.TabIndex = 22;
            this.panelNcPGM.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNcPGM_Paint);
            this.panelNcPGM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelNcPGM.MouseEnter += new System.EventHandler(this.panelNcPGM_MouseEnter);
            this.panelNcPGM.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelMagnify
            // 
            this.panelMagnify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMagnify.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMagnify.Location = new System.Drawing.Point(962, 426);
            this.panelMagnify.Name = "panelMagnify";
            this.panelMagnify.Size = new System.Drawing.Size(34, 34);
            this.panelMagnify.TabIndex = 23;
            this.panelMagnify.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMagnify_Paint);
            this.panelMagnify.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelMagnify.MouseEnter += new System.EventHandler(this.panelMagnify_MouseEnter);
            this.panelMagnify.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelArrow
            // 
            this.panelArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelArrow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArrow.Location = new System.Drawing.Point(926, 462);
            this.panelArrow.Name = "panelArrow";
            this.panelArrow.Size = new System.Drawing.Size(34, 34);
            this.panelArrow.TabIndex = 24;
            this.panelArrow.Paint += new System.Windows.Forms.PaintEventHandler(this.panelArrow_Paint);
            this.panelArrow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelArrow.MouseEnter += new System.EventHandler(this.panelArrow_MouseEnter);
            this.panelArrow.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelComment
            // 
            this.panelComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelComment.Location = new System.Drawing.Point(962, 462);
            this.panelComment.Name = "panelComment";
            this.panelComment.Size = new System.Drawing.Size(34, 34);
            this.panelComment.TabIndex = 25;
            this.panelComment.Paint += new System.Windows.Forms.PaintEventHandler(this.panelComment_Paint);
            this.panelComment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelComment.MouseEnter += new System.EventHandler(this.panelComment_MouseEnter);
            this.panelComment.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelAux1
            // 
            this.panelAux1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAux1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAux1.Location = new System.Drawing.Point(926, 498);
            this.panelAux1.Name = "panelAux1";
            this.panelAux1.Size = new System.Drawing.Size(34, 34);
            this.panelAux1.TabIndex = 26;
            this.panelAux1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelAux1_Paint);
            this.panelAux1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelAux1.MouseEnter += new System.EventHandler(this.panelAux1_MouseEnter);
            this.panelAux1.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panelAux2
            // 
            this.panelAux2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAux2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAux2.Location = new System.Drawing.Point(962, 498);
            this.panelAux2.Name = "panelAux2";
            this.panelAux2.Size = new System.Drawing.Size(34, 34);
            this.panelAux2.TabIndex = 27;
            this.panelAux2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelAux2_Paint);
            this.panelAux2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelSelect_MouseClick);
            this.panelAux2.MouseEnter += new System.EventHandler(this.panelAux2_MouseEnter);
            this.panelAux2.MouseLeave += new System.EventHandler(this.panelSelect_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(840, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 22);
            this.panel1.TabIndex = 28;
            this.panel1.Visible = false;
            // 
            // panelMEx
            // 
            this.panelMEx.Location = new System.Drawing.Point(300, 300);
            this.panelMEx.Name = "panelMEx";
            this.panelMEx.Size = new System.Drawing.Size(19, 19);
            this.panelMEx.TabIndex = 29;
            this.panelMEx.Visible = false;
            // 
            // panelL
            // 
            this.panelL.Controls.Add(this.label19);
            this.panelL.Controls.Add(this.tLA);
            this.panelL.Controls.Add(this.label1);
            this.panelL.Controls.Add(this.tLL);
            this.panelL.Location = new System.Drawing.Point(700, 6);
            this.panelL.Name = "panelL";
            this.panelL.Size = new System.Drawing.Size(195, 30);
            this.panelL.TabIndex = 30;
            this.panelL.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "長さ";
            // 
            // tLL
            // 
            this.tLL.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tLL.Location = new System.Drawing.Point(38, 4);
            this.tLL.Name = "tLL";
            this.tLL.Size = new System.Drawing.Size(55, 22);
            this.tLL.TabIndex = 1;
            this.tLL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tLL_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.ForeColor = System.Drawing.Color.DimGray;
            this.label19.Location = new System.Drawing.Point(100, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "角度";
            // 
            // tLA
            // 
            this.tLA.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tLA.Location = new System.Drawing.Point(135, 4);
            this.tLA.Name = "tLA";
            this.tLA.Size = new System.Drawing.Size(55, 22);
            this.tLA.TabIndex = 3;
            this.tLA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tLA_KeyPress);
            // 
            // panelC
            // 
            this.panelC.Controls.Add(this.label4);
            this.panelC.Controls.Add(this.tCR);
            this.panelC.Location = new System.Drawing.Point(700, 6);
            this.panelC.Name = "panelC";
            this.panelC.Size = new System.Drawing.Size(140, 30);
            this.panelC.TabIndex = 31;
            this.panelC.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(3, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "半径";
            // 
            // tCR
            // 
            this.tCR.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tCR.Location = new System.Drawing.Point(38, 4);
            this.tCR.Name = "tCR";
            this.tCR.Size = new System.Drawing.Size(98, 22);
            this.tCR.TabIndex = 1;
            this.tCR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCR_KeyPress);
            // 
            // panelR
            // 
            this.panelR.Controls.Add(this.label6);
            this.panelR.Controls.Add(this.tRW);
            this.panelR.Controls.Add(this.label5);
            this.panelR.Controls.Add(this.tRH);
            this.panelR.Location = new System.Drawing.Point(700, 6);
            this.panelR.Name = "panelR";
            this.panelR.Size = new System.Drawing.Size(140, 56);
            this.panelR.TabIndex = 32;
            this.panelR.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "高さ";
            // 
            // tRH
            // 
            this.tRH.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRH.Location = new System.Drawing.Point(38, 4);
            this.tRH.Name = "tRH";
            this.tRH.Size = new System.Drawing.Size(98, 22);
            this.tRH.TabIndex = 1;
            this.tRH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRH_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(3, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "幅";
            // 
            // tRW
            // 
            this.tRW.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRW.Location = new System.Drawing.Point(38, 30);
            this.tRW.Name = "tRW";
            this.tRW.Size = new System.Drawing.Size(98, 22);
            this.tRW.TabIndex = 3;
            this.tRW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRW_KeyPress);
            // 
            // panelCMen
            // 
            this.panelCMen.Controls.Add(this.label8);
            this.panelCMen.Controls.Add(this.tCC);
            this.panelCMen.Location = new System.Drawing.Point(700, 6);
            this.panelCMen.Name = "panelCMen";
            this.panelCMen.Size = new System.Drawing.Size(140, 30);
            this.panelCMen.TabIndex = 33;
            this.panelCMen.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "Ｃ";
            // 
            // tCC
            // 
            this.tCC.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tCC.Location = new System.Drawing.Point(38, 4);
            this.tCC.Name = "tCC";
            this.tCC.Size = new System.Drawing.Size(98, 22);
            this.tCC.TabIndex = 1;
            this.tCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCC_KeyPress);
            // 
            // panelRMen
            // 
            this.panelRMen.Controls.Add(this.label9);
            this.panelRMen.Controls.Add(this.tRF);
            this.panelRMen.Location = new System.Drawing.Point(700, 6);
            this.panelRMen.Name = "panelRMen";
            this.panelRMen.Size = new System.Drawing.Size(140, 30);
            this.panelRMen.TabIndex = 34;
            this.panelRMen.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(3, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "Ｒ";
            // 
            // tRF
            // 
            this.tRF.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRF.Location = new System.Drawing.Point(38, 4);
            this.tRF.Name = "tRF";
            this.tRF.Size = new System.Drawing.Size(98, 22);
            this.tRF.TabIndex = 1;
            this.tRF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRF_KeyPress);
            // 
            // panelOff
            // 
            this.panelOff.Controls.Add(this.label7);
            this.panelOff.Controls.Add(this.tOff);
            this.panelOff.Location = new System.Drawing.Point(700, 6);
            this.panelOff.Name = "panelOff";
            this.panelOff.Size = new System.Drawing.Size(140, 30);
            this.panelOff.TabIndex = 35;
            this.panelOff.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "ｵﾌｾｯﾄ";
            // 
            // tOff
            // 
            this.tOff.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tOff.Location = new System.Drawing.Point(38, 4);
            this.tOff.Name = "tOff";
            this.tOff.Size = new System.Drawing.Size(98, 22);
            this.tOff.TabIndex = 1;
            this.tOff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tOff_KeyPress);
            // 
            // panelPcopy
            // 
            this.panelPcopy.Controls.Add(this.label12);
            this.panelPcopy.Controls.Add(this.tYPitch);
            this.panelPcopy.Controls.Add(this.label13);
            this.panelPcopy.Controls.Add(this.tYMulti);
            this.panelPcopy.Controls.Add(this.label11);
            this.panelPcopy.Controls.Add(this.tXPitch);
            this.panelPcopy.Controls.Add(this.label10);
            this.panelPcopy.Controls.Add(this.tXMulti);
            this.panelPcopy.Location = new System.Drawing.Point(700, 6);
            this.panelPcopy.Name = "panelPcopy";
            this.panelPcopy.Size = new System.Drawing.Size(195, 56);
            this.panelPcopy.TabIndex = 36;
            this.panelPcopy.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "X数";
            // 
            // tXMulti
            // 
            this.tXMulti.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tXMulti.Location = new System.Drawing.Point(38, 4);
            this.tXMulti.Name = "tXMulti";
            this.tXMulti.Size = new System.Drawing.Size(55, 22);
            this.tXMulti.TabIndex = 1;
            this.tXMulti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tXMulti_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Location = new System.Drawing.Point(100, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "Xﾋﾟｯﾁ";
            // 
            // tXPitch
            // 
            this.tXPitch.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tXPitch.Location = new System.Drawing.Point(135, 4);
            this.tXPitch.Name = "tXPitch";
            this.tXPitch.Size = new System.Drawing.Size(55, 22);
            this.tXPitch.TabIndex = 3;
            this.tXPitch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tXPitch_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Location = new System.Drawing.Point(3, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "Y数";
            // 
            // tYMulti
            // 
            this.tYMulti.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tYMulti.Location = new System.Drawing.Point(38, 30);
            this.tYMulti.Name = "tYMulti";
            this.tYMulti.Size = new System.Drawing.Size(55, 22);
            this.tYMulti.TabIndex = 5;
            this.tYMulti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tYMulti_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Location = new System.Drawing.Point(100, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "Yﾋﾟｯﾁ";
            // 
            // tYPitch
            // 
            this.tYPitch.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tYPitch.Location = new System.Drawing.Point(135, 30);
            this.tYPitch.Name = "tYPitch";
            this.tYPitch.Size = new System.Drawing.Size(55, 22);
            this.tYPitch.TabIndex = 7;
            this.tYPitch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tYPitch_KeyPress);
            // 
            // panelRcopi
            // 
            this.panelRcopi.Controls.Add(this.label16);
            this.panelRcopi.Controls.Add(this.tRPitch);
            this.panelRcopi.Controls.Add(this.label17);
            this.panelRcopi.Controls.Add(this.tRMulti);
            this.panelRcopi.Location = new System.Drawing.Point(700, 6);
            this.panelRcopi.Name = "panelRcopi";
            this.panelRcopi.Size = new System.Drawing.Size(195, 30);
            this.panelRcopi.TabIndex = 37;
            this.panelRcopi.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.ForeColor = System.Drawing.Color.DimGray;
            this.label17.Location = new System.Drawing.Point(3, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "個数";
            // 
            // tRMulti
            // 
            this.tRMulti.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRMulti.Location = new System.Drawing.Point(38, 4);
            this.tRMulti.Name = "tRMulti";
            this.tRMulti.Size = new System.Drawing.Size(55, 22);
            this.tRMulti.TabIndex = 1;
            this.tRMulti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRMulti_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.ForeColor = System.Drawing.Color.DimGray;
            this.label16.Location = new System.Drawing.Point(100, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "角度";
            // 
            // tRPitch
            // 
            this.tRPitch.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRPitch.Location = new System.Drawing.Point(135, 4);
            this.tRPitch.Name = "tRPitch";
            this.tRPitch.Size = new System.Drawing.Size(55, 22);
            this.tRPitch.TabIndex = 3;
            this.tRPitch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRPitch_KeyPress);
            // 
            // panelMag
            // 
            this.panelMag.Controls.Add(this.label14);
            this.panelMag.Controls.Add(this.tMag);
            this.panelMag.Location = new System.Drawing.Point(700, 6);
            this.panelMag.Name = "panelMag";
            this.panelMag.Size = new System.Drawing.Size(140, 30);
            this.panelMag.TabIndex = 38;
            this.panelMag.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.Color.DimGray;
            this.label14.Location = new System.Drawing.Point(3, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "倍率";
            // 
            // tMag
            // 
            this.tMag.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tMag.Location = new System.Drawing.Point(38, 4);
            this.tMag.Name = "tMag";
            this.tMag.Size = new System.Drawing.Size(98, 22);
            this.tMag.TabIndex = 1;
            this.tMag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tMag_KeyPress);
            // 
            // panelRot
            // 
            this.panelRot.Controls.Add(this.label32);
            this.panelRot.Controls.Add(this.tRot);
            this.panelRot.Location = new System.Drawing.Point(700, 6);
            this.panelRot.Name = "panelRot";
            this.panelRot.Size = new System.Drawing.Size(140, 30);
            this.panelRot.TabIndex = 39;
            this.panelRot.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label32.ForeColor = System.Drawing.Color.DimGray;
            this.label32.Location = new System.Drawing.Point(3, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "角度";
            // 
            // tRot
            // 
            this.tRot.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tRot.Location = new System.Drawing.Point(38, 4);
            this.tRot.Name = "tRot";
            this.tRot.Size = new System.Drawing.Size(98, 22);
            this.tRot.TabIndex = 1;
            this.tRot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tRot_KeyPress);
            // 
            // panelChar
            // 
            this.panelChar.Controls.Add(this.label20);
            this.panelChar.Controls.Add(this.tCH);
            this.panelChar.Controls.Add(this.label34);
            this.panelChar.Controls.Add(this.tChar);
            this.panelChar.Location = new System.Drawing.Point(700, 6);
            this.panelChar.Name = "panelChar";
            this.panelChar.Size = new System.Drawing.Size(140, 56);
            this.panelChar.TabIndex = 40;
            this.panelChar.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.ForeColor = System.Drawing.Color.DimGray;
            this.label34.Location = new System.Drawing.Point(3, 9);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(24, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "文字";
            // 
            // tChar
            // 
            this.tChar.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tChar.Location = new System.Drawing.Point(38, 4);
            this.tChar.Name = "tChar";
            this.tChar.Size = new System.Drawing.Size(98, 22);
            this.tChar.TabIndex = 1;
            this.tChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tChar_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.ForeColor = System.Drawing.Color.DimGray;
            this.label20.Location = new System.Drawing.Point(3, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "高さ";
            // 
            // tCH
            // 
            this.tCH.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tCH.Location = new System.Drawing.Point(38, 30);
            this.tCH.Name = "tCH";
            this.tCH.Size = new System.Drawing.Size(98, 22);
            this.tCH.TabIndex = 3;
            this.tCH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tCH_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.p24);
            this.groupBox1.Controls.Add(this.p23);
            this.groupBox1.Controls.Add(this.p22);
            this.groupBox1.Controls.Add(this.p21);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.p14);
            this.groupBox1.Controls.Add(this.p13);
            this.groupBox1.Controls.Add(this.p12);
            this.groupBox1.Controls.Add(this.p11);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.p4);
            this.groupBox1.Controls.Add(this.p3);
            this.groupBox1.Controls.Add(this.p2);
            this.groupBox1.Controls.Add(this.p1);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(840, 510);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 86);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "レイヤー";
            this.groupBox1.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(6, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "作図";
            // 
            // p1
            // 
            this.p1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p1.Location = new System.Drawing.Point(40, 18);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(22, 16);
            this.p1.TabIndex = 1;
            this.p1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p1_MouseClick);
            // 
            // p2
            // 
            this.p2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p2.Location = new System.Drawing.Point(66, 18);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(22, 16);
            this.p2.TabIndex = 2;
            this.p2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p2_MouseClick);
            // 
            // p3
            // 
            this.p3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p3.Location = new System.Drawing.Point(92, 18);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(22, 16);
            this.p3.TabIndex = 3;
            this.p3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p3_MouseClick);
            // 
            // p4
            // 
            this.p4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p4.Location = new System.Drawing.Point(118, 18);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(22, 16);
            this.p4.TabIndex = 4;
            this.p4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p4_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "表示";
            // 
            // p11
            // 
            this.p11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p11.Location = new System.Drawing.Point(40, 40);
            this.p11.Name = "p11";
            this.p11.Size = new System.Drawing.Size(22, 16);
            this.p11.TabIndex = 6;
            this.p11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p11_MouseClick);
            // 
            // p12
            // 
            this.p12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p12.Location = new System.Drawing.Point(66, 40);
            this.p12.Name = "p12";
            this.p12.Size = new System.Drawing.Size(22, 16);
            this.p12.TabIndex = 7;
            this.p12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p12_MouseClick);
            // 
            // p13
            // 
            this.p13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p13.Location = new System.Drawing.Point(92, 40);
            this.p13.Name = "p13";
            this.p13.Size = new System.Drawing.Size(22, 16);
            this.p13.TabIndex = 8;
            this.p13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p13_MouseClick);
            // 
            // p14
            // 
            this.p14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p14.Location = new System.Drawing.Point(118, 40);
            this.p14.Name = "p14";
            this.p14.Size = new System.Drawing.Size(22, 16);
            this.p14.TabIndex = 9;
            this.p14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p14_MouseClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(6, 64);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "参照";
            // 
            // p21
            // 
            this.p21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p21.Location = new System.Drawing.Point(40, 62);
            this.p21.Name = "p21";
            this.p21.Size = new System.Drawing.Size(22, 16);
            this.p21.TabIndex = 11;
            this.p21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p21_MouseClick);
            // 
            // p22
            // 
            this.p22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p22.Location = new System.Drawing.Point(66, 62);
            this.p22.Name = "p22";
            this.p22.Size = new System.Drawing.Size(22, 16);
            this.p22.TabIndex = 12;
            this.p22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p22_MouseClick);
            // 
            // p23
            // 
            this.p23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p23.Location = new System.Drawing.Point(92, 62);
            this.p23.Name = "p23";
            this.p23.Size = new System.Drawing.Size(22, 16);
            this.p23.TabIndex = 13;
            this.p23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p23_MouseClick);
            // 
            // p24
            // 
            this.p24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p24.Location = new System.Drawing.Point(118, 62);
            this.p24.Name = "p24";
            this.p24.Size = new System.Drawing.Size(22, 16);
            this.p24.TabIndex = 14;
            this.p24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p24_MouseClick);
            // 
            // tForm1
            // 
            this.tForm1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tForm1.Location = new System.Drawing.Point(12, 608);
            this.tForm1.Multiline = true;
            this.tForm1.Name = "tForm1";
            this.tForm1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tForm1.Size = new System.Drawing.Size(420, 60);
            this.tForm1.TabIndex = 42;
            this.tForm1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar1.Location = new System.Drawing.Point(440, 652);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 16);
            this.progressBar1.TabIndex = 43;
            this.progressBar1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(984, 664);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(14, 14);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // buPrint
            // 
            this.buPrint.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buPrint.Location = new System.Drawing.Point(17, 40);
            this.buPrint.Name = "buPrint";
            this.buPrint.Size = new System.Drawing.Size(78, 27);
            this.buPrint.TabIndex = 45;
            this.buPrint.TabStop = false;
            this.buPrint.Text = "印刷";
            this.buPrint.UseVisualStyleBackColor = true;
            this.buPrint.Visible = false;
            this.buPrint.Click += new System.EventHandler(this.buPrint_Click);
            // 
            // buNcSave
            // 
            this.buNcSave.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buNcSave.Location = new System.Drawing.Point(100, 40);
            this.buNcSave.Name = "buNcSave";
            this.buNcSave.Size = new System.Drawing.Size(78, 27);
            this.buNcSave.TabIndex = 46;
            this.buNcSave.TabStop = false;
            this.buNcSave.Text = "エディターへ";
            this.buNcSave.UseVisualStyleBackColor = true;
            this.buNcSave.Visible = false;
            this.buNcSave.Click += new System.EventHandler(this.buNcSave_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(840, 602);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 27);
            this.button1.TabIndex = 47;
            this.button1.TabStop = false;
            this.button1.Text = "画面コピー";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(918, 602);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 27);
            this.button2.TabIndex = 48;
            this.button2.TabStop = false;
            this.button2.Text = "エディター";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.編集戻るToolStripMenuItem,
            this.編集進むToolStripMenuItem,
            this.toolStripMenuItem1,
            this.選択取消ToolStripMenuItem,
            this.選択削除ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ファイル保存ToolStripMenuItem,
            this.ファイル呼出ToolStripMenuItem,
            this.新規作成ToolStripMenuItem,
            this.toolStripSeparator1,
            this.エディター開くToolStripMenuItem,
            this.終了});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 220);
            this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // 編集戻るToolStripMenuItem
            // 
            this.編集戻るToolStripMenuItem.Name = "編集戻るToolStripMenuItem";
            this.編集戻るToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.編集戻るToolStripMenuItem.Text = "編集戻る";
            this.編集戻るToolStripMenuItem.Click += new System.EventHandler(this.編集戻るToolStripMenuItem_Click);
            // 
            // 編集進むToolStripMenuItem
            // 
            this.編集進むToolStripMenuItem.Name = "編集進むToolStripMenuItem";
            this.編集進むToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.編集進むToolStripMenuItem.Text = "編集進む";
            this.編集進むToolStripMenuItem.Click += new System.EventHandler(this.編集進むToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // 選択取消ToolStripMenuItem
            // 
            this.選択取消ToolStripMenuItem.Name = "選択取消ToolStripMenuItem";
            this.選択取消ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.選択取消ToolStripMenuItem.Text = "選択取消";
            this.選択取消ToolStripMenuItem.Click += new System.EventHandler(this.選択取消ToolStripMenuItem_Click);
            // 
            // 選択削除ToolStripMenuItem
            // 
            this.選択削除ToolStripMenuItem.Name = "選択削除ToolStripMenuItem";
            this.選択削除ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.選択削除ToolStripMenuItem.Text = "選択削除";
            this.選択削除ToolStripMenuItem.Click += new System.EventHandler(this.選択削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // ファイル保存ToolStripMenuItem
            // 
            this.ファイル保存ToolStripMenuItem.Name = "ファイル保存ToolStripMenuItem";
            this.ファイル保存ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ファイル保存ToolStripMenuItem.Text = "ファイル保存";
            this.ファイル保存ToolStripMenuItem.Click += new System.EventHandler(this.ファイル保存ToolStripMenuItem_Click);
            // 
            // ファイル呼出ToolStripMenuItem
            // 
            this.ファイル呼出ToolStripMenuItem.Name = "ファイル呼出ToolStripMenuItem";
            this.ファイル呼出ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ファイル呼出ToolStripMenuItem.Text = "ファイル呼出";
            this.ファイル呼出ToolStripMenuItem.Click += new System.EventHandler(this.ファイル呼出ToolStripMenuItem_Click);
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.新規作成ToolStripMenuItem.Text = "新規作成";
            this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // エディター開くToolStripMenuItem
            // 
            this.エディター開くToolStripMenuItem.Name = "エディター開くToolStripMenuItem";
            this.エディター開くToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.エディター開くToolStripMenuItem.Text = "エディター開く";
            this.エディター開くToolStripMenuItem.Click += new System.EventHandler(this.エディター開くToolStripMenuItem_Click);
            // 
            // 終了
            // 
            this.終了.Name = "終了";
            this.終了.Size = new System.Drawing.Size(160, 22);
            this.終了.Text = "終了";
            this.終了.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // 
            // timer3
            // 
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buNcSave);
            this.Controls.Add(this.buPrint);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tForm1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelChar);
            this.Controls.Add(this.panelRot);
            this.Controls.Add(this.panelMag);
            this.Controls.Add(this.panelRcopi);
            this.Controls.Add(this.panelPcopy);
            this.Controls.Add(this.panelOff);
            this.Controls.Add(this.panelRMen);
            this.Controls.Add(this.panelCMen);
            this.Controls.Add(this.panelR);
            this.Controls.Add(this.panelC);
            this.Controls.Add(this.panelL);
            this.Controls.Add(this.panelMEx);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelAux2);
            this.Controls.Add(this.panelAux1);
            this.Controls.Add(this.panelComment);
            this.Controls.Add(this.panelArrow);
            this.Controls.Add(this.panelMagnify);
            this.Controls.Add(this.panelNcPGM);
            this.Controls.Add(this.panelRcopy);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.panelMeasure);
            this.Controls.Add(this.panelRotate);
            this.Controls.Add(this.panelMillor);
            this.Controls.Add(this.panelOrigin);
            this.Controls.Add(this.panelCopy);
            this.Controls.Add(this.panelMove);
            this.Controls.Add(this.panelFit);
            this.Controls.Add(this.panelFCopy);
            this.Controls.Add(this.panelOffset);
            this.Controls.Add(this.panelEdge);
            this.Controls.Add(this.panelTrim);
            this.Controls.Add(this.panelChamfer);
            this.Controls.Add(this.panelFillet);
            this.Controls.Add(this.panelArc);
            this.Controls.Add(this.panelCircle3P);
            this.Controls.Add(this.panelRectangle);
            this.Controls.Add(this.panelCircle);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelSelect);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KoutenⅡ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.MouseEnter += new System.EventHandler(this.Form1_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseWheel);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelL.ResumeLayout(false);
            this.panelL.PerformLayout();
            this.panelC.ResumeLayout(false);
            this.panelC.PerformLayout();
            this.panelR.ResumeLayout(false);
            this.panelR.PerformLayout();
            this.panelCMen.ResumeLayout(false);
            this.panelCMen.PerformLayout();
            this.panelRMen.ResumeLayout(false);
            this.panelRMen.PerformLayout();
            this.panelOff.ResumeLayout(false);
            this.panelOff.PerformLayout();
            this.panelPcopy.ResumeLayout(false);
            this.panelPcopy.PerformLayout();
            this.panelRcopi.ResumeLayout(false);
            this.panelRcopi.PerformLayout();
            this.panelMag.ResumeLayout(false);
            this.panelMag.PerformLayout();
            this.panelRot.ResumeLayout(false);
            this.panelRot.PerformLayout();
            this.panelChar.ResumeLayout(false);
            this.panelChar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
