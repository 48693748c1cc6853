/*
 * Holds the state of a drawing form: mode and option codes, many Figure lists for the drawing,
 * selection, candidates, previews and NC tool paths, Fprm input holders, and the Windows Forms
 * controls. SetUpPointShow fills two lookup tables that are indexed by the d-mode codes.
 * setMenuColor repaints 30 menu slots so that only the slot equal to Drawmode gets the selected
 * color. NcDataClear empties the NC lists and the selection and preview state but keeps
 * FigureList. draw_InitialClear resets the input values, empties the figure lists, recenters the
 * view and rebuilds the two axis lines in CrossLine.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace koutenII_V1
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Win32 PrintWindow copies the image of the window hwnd into the device context hDC and
        /// returns true on success. nFlags is passed through unchanged as the Win32 flag bits.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool PrintWindow(IntPtr hwnd, IntPtr hDC, UInt32 nFlags);

        //汎用定数
        private const int cLineConOpe = 1;
        private const int cCopyConOpe = 2;
        private const int cShowMenu = 3;
        private const int cToolChange = 4;
        private const int cConectLine = 5;
        private const int cAutoConect = 6;
        private const int cAllowDupFigure = 7;   //図形用
        private const int cShowFigureInfo = 8;   //図形用
        private const int cShowMousePos = 9;
        private const int cShowMousePixel = 10;
        private const int cNcPGM = 11;
        private const int cScaleDisp = 12;
        private const int cUseMaterial = 13;
        private const int cMouseWheelReverse = 14;
        private const int cNcDataAllClear = 15;
        private const int cFigureOnPrint = 16;
        private const int cCopyClipBoard = 17;
        private const int cAutoComment = 18;
        private const int cX10 = 19;
        private const int cX11 = 20;
        private const int cArrowComment = 21;
        public int cutOperation;

        private const int bMouseBand = 1; //バンド表示及びoff表示
        private const int bAngleClick = 2; //Angleクリック表示Enableあり
        private const int bAngBand = 3; //バンド表示
        private const int bXYClick = 4;
        private const int bXYBand = 5;
        private const int bPeriodicBackup = 6;
        private const int bX2 = 7;      //図形用        
        private const int bX3 = 8;      //図形用

        /// <summary>
        /// Color-role indices run from 0 to 16, and APen, colors and PenSize each have 17 slots.
        /// setMenuColor reads APen[cMenuSel] and APen[cMenuFloor], so a role picks its pen from
        /// APen by this index.
        /// </summary>
        private const int cFormBack = 0; //描画領域背景、選択領域背景色
        private const int cFigure = 1;   //図形色        
        private const int cMaterial = 2;  //素材色
        private const int cFigure2 = 3;   //図形色（外形）
        private const int cFigure3 = 4;   //図形色（穴加工）

        private const int cFigure11 = 5;  //材料１色（クリア）
        private const int cMaterial21 = 6; //材料２色		    
        private const int cFigure21 = 7; //加工材料1,2図形色（クリア）
        private const int cCutterPath = 8; //工具軌跡色
        private const int cSelect = 9; //選択色
        private const int cCandCol = 10; //候補色		        
        private const int cCrossL = 11;   //補助色
        private const int cPreview = 12;  //プレビュー色
        private const int cMenuSel = 13;  //メニュー選択色
        private const int cMenuCand = 14; //メニュー候補色
        private const int cMenuFloor = 15; //メニュー地色
        private const int cFigure31 = 16;  //加工材料　図形色（外形）
        public Form3 formSetupPRM = new Form3();

        public string NcProgramEXT = "ncd";
        public string DrawDataEXT = "txt";
        /// <summary>
        /// Holds sixteen entries, all set to the same value.
        /// </summary>
        public int[] CustomC = { 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215, 16777215 };
        public bool[] chkBox = new bool[22];
        public double[] numSet = new double[10];
        public Color[] colors = new Color[17];
        public double dScaled = 1;
        public float dScale;
        public float[] PenSize = new float[17];
        private int[] PointShow = new int[30];
        private int[] RectangleSelect = new int[30];

        private const int pEndPoint = 1;
        private const int pMiddlePoint = 2;
        private const int pCrossPoint = 3;
        private const int pCenterPoint = 4;
        private const int pCircle90 = 5;
        private const int pRightAngle = 6;
        private const int pParallel = 7;
        private const int pTanTo = 8;
        private const int pDev2 = 9;
        private const int pHorizon = 10;
        private const int pVertical = 11;
        private const int pInClick = 12;
        /// <summary>
        /// Drawing-mode codes run from 1 to 29, with dSelect placed at 25. PointShow and
        /// RectangleSelect have 30 slots, so every code is a valid index, and setMenuColor walks 0
        /// to 29 to cover them all.
        /// </summary>
        private const int dSelect = 25;
        private const int dPoint = 1;
        private const int dLine = 2;
        private const int dRectangle = 4;
        private const int dCircle = 3;
        private const int dArc = 5;
        private const int dChamfer = 6; //施工　面取　
        private const int dFillet = 7;
        private const int dEdge = 8;
        private const int dTrim = 9;
        private const int dOffset = 10;
        private const int dMove = 11;
        private const int dOrigin = 12; //画面移動
        private const int dFit = 13;
        private const int dRotate = 14;
        private const int dMillor = 15;
        private const int dGroup = 16;
        private const int dPcopy = 17;
        private const int dRcopy = 18;
        private const int dMagnify = 19;     
        private const int dFCopy = 20;
        private const int dCircle3P = 21;
        private const int dSetting = 22;
        private const int dNcPGM = 23;
        private const int dMeasure = 24;
        private const int dArrow = 26;
        private const int dComment = 27;
        private const int dAux1 = 28;   //将来、追加したら必ずここを変える。
        private const int dAux2 = 29;

        private const int tPoint = 1;
        private const int tLine = 2;
        private const int tCircle = 3;
        private const int tArrow = 4;
        /// <summary>
        /// The kind of NC operation held in cutOperation: continuous side cut, single side cut,
        /// face cut, holes, engraving.
        /// </summary>
        private const int SideCont = 0;
        private const int SideSingle = 1;
        private const int flatCut = 2;
        private const int HoleCut = 3;
        private const int MojiCut = 4;

        /// <summary>
        /// FigOnly, FigAndPo and FigOrPo carry the values 1 to 3 that SetUpPointShow stores in
        /// PointShow. rUse and rNoUse carry the values 1 and 2 it stores in RectangleSelect.
        /// </summary>
        private const int FigOnly = 1;
        private const int FigAndPo = 2;
        private const int FigOrPo = 3;
        private const int rUse = 1;
        private const int rNoUse = 2;

        private const int PLC000 = 0;
        private const int PLC001 = 1;
        private const int PLC002 = 2;
        private const int PLC010 = 10;
        private const int PLC020 = 20;
        private const int PLC100 = 100;
        private const int PLC200 = 200;
        private const int PLC111 = 111;
        private const int PLC300 = 300;

        /// <summary>
        /// With Magnitude = MagBase * 1.2^MagIndex as computed in draw_InitialClear, index 33 gives
        /// about 410 times MagBase and index -25 about 0.0105 times MagBase.
        /// </summary>
        private const int MagCountMax = 33;
        private const int MagCountMin = -25;
        private int DrawmodeCand;

        /// <summary>
        /// Holds the view center in drawing units (CenterX, CenterY), its screen position
        /// (FormCenterX, FormCenterY) and the zoom (MagBase, MagIndex, Magnitude).
        /// draw_InitialClear resets all of these.
        /// </summary>
        private Form1.DrawParameter DrawPara = new Form1.DrawParameter();
        /// <summary>
        /// The main drawing. draw_InitialClear empties it, while NcDataClear leaves it untouched.
        /// </summary>
        private List<Form1.Figure> FigureList = new List<Form1.Figure>();
        private List<Form1.Figure> AuxLine = new List<Form1.Figure>();
        private List<Form1.Figure> FigCandList = new List<Form1.Figure>();
        private List<Form1.Figure> FigSelectList = new List<Form1.Figure>();
        private List<Form1.Figure> FigPreviewList = new List<Form1.Figure>();
        private List<Form1.Figure> PointSelectList = new List<Form1.Figure>();
        /// <summary>
        /// After draw_InitialClear, index 0 holds the X-axis line and index 1 the Y-axis line.
        /// </summary>
        private List<Form1.Figure> CrossLine = new List<Form1.Figure>();
        private List<Form1.Figure> PoOnSelectedFig = new List<Form1.Figure>();
        private List<Form1.Figure> PointCandItem = new List<Form1.Figure>();
        private List<Form1.Figure> CutterTrace = new List<Form1.Figure>();
        private List<Form1.Figure> noShowFigureList = new List<Form1.Figure>();
        private List<Form1.Figure> LArrow = new List<Form1.Figure>();
        private List<Form1.Figure> Font1 = new List<Form1.Figure>();
        private List<Form1.Figure> DrawFont = new List<Form1.Figure>();

        private List<Form1.Figure> FListMem1 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem2 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem3 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem4 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem5 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem6 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem7 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem8 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem9 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem10 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem11 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMem12 = new List<Form1.Figure>();
        private List<Form1.Figure> FListMemTemp = new List<Form1.Figure>();

        //図形のチェック用
        private List<Form1.Figure> selectPoint = new List<Form1.Figure>();

        //図形の座標と図形までの距離を調べる。
        private List<Form1.Figure> ShowInfo = new List<Form1.Figure>();
        //一つの図形についてその図形上の座標と図形までの距離を調べる。
        private List<Form1.Figure> D_1PlList = new List<Form1.Figure>();
        //スケールバー
        private List<Form1.Figure> ScaleBar = new List<Form1.Figure>();
        /// <summary>
        /// Drawmode and DrawmodeMem both start at 2, the value of dLine.
        /// </summary>
        private int Drawmode = 2;
        private int DrawmodeMem = 2;
        /// <summary>
        /// Both NcDataClear and draw_InitialClear set this back to 0.
        /// </summary>
        private int DrawStatus = 0;
        private double Grid = 10.0;

        private int NearFig;
        private int NearFigOld;
        private int NearPoint;
        private int FigureListIndex;
        private int FigureListIndexMem;
        private bool noShowSelectFigs;
        private bool selectWhole;

        private Pen PenBlackDot = new Pen(Color.Black, 1.00f);
        private Figure D_1P = new Figure();
        private Figure C_1P = new Figure();
        private Figure D_2P = new Figure();
        private List<Point> selRectangle = new List<Point>();
        private Figure figureOnMouse = new Figure();
        private List<Figure> PointOnMouse = new List<Figure>();
        private Figure LastCircleOnMouse = new Figure();

        /// <summary>
        /// Each Fprm pairs a value V with a flag S. key_inputClear resets the first five of these
        /// to V 0 and S false. draw_InitialClear restores all of them through FtMag to the values
        /// set here. Neither method touches FtRotate, FtChar or FtCH.
        /// </summary>
        private Fprm FtLL = new Fprm() { V = 0, S = false };
        private Fprm FtLA = new Fprm() { V = 0, S = false };
        private Fprm FtCR = new Fprm() { V = 0, S = false };
        private Fprm FtRH = new Fprm() { V = 0, S = false };
        private Fprm FtRW = new Fprm() { V = 0, S = false };
        private Fprm FtCC = new Fprm() { V = 0, S = false };
        private Fprm FtRF = new Fprm() { V = 0, S = false };
        private Fprm FtOff = new Fprm() { V = 0, S = false };
        private Fprm FtXMulti = new Fprm() { V = 2, S = true };
        private Fprm FtXPitch = new Fprm() { V = 50, S = true };
        private Fprm FtYMulti = new Fprm() { V = 2, S = true };
        private Fprm FtYPitch = new Fprm() { V = 50, S = true };
        /// <summary>
        /// Six steps of 60 make 360.
        /// </summary>
        private Fprm FtRMulti = new Fprm() { V = 6, S = true };
        private Fprm FtRPitch = new Fprm() { V = 60, S = true };
        private Fprm FtMag = new Fprm() { V = 1, S = true };
        private Fprm FtRotate = new Fprm() { V = 0, S = true };

        private int PrintLine = 0;

        private Fprm FtChar = new Fprm() { V = 0, S = false };
        private Fprm FtCH = new Fprm() { V = 6, S = true };

        private bool programStop;

        private Point[] destPara1 = new Point[3];
        private ImageAttributes imageAttr = new ImageAttributes();
        private Rectangle srcRect2 = new Rectangle(0, 0, 100, 100);
        private GraphicsUnit units = GraphicsUnit.Pixel;
        /// <summary>
        /// Backing field for Form1Instance. Being static, it is one value shared by every Form1
        /// object.
        /// </summary>
        private static Form1 _form1Instance;

        //commandメニュー内での座標コントロール用
        private Point PoMouseMem = new Point() { X = 0, Y = 0 };
        private Point PoMouse = new Point() { X = 0, Y = 0 };

        private Figure pMouse = new Figure();
        private Figure CenterMem = new Figure();
        private Figure pOnMouse = new Figure();
        private Figure pOnMouseOld = new Figure();

        /// <summary>
        /// Each of these paths sits under the user's Personal (Documents) folder in a "kouten"
        /// subfolder.
        /// </summary>
        private string FontFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\prm\Font01";
        private bool DataSaveOK = true;
        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        private const double minValue = 0.00000001;
        private const double maxValue = 10000000000;

        private Figure pMouseEx = new Figure();
        private string KoutenII = "   交点計算 II";
        private string AutoSaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\prm\Autosave";

        /// <summary>
        /// PRMSaveFilePath names a file inside PRMSaveDirectory. The directory fields end in a
        /// backslash, so a file name can be appended directly.
        /// </summary>
        private string PRMSaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\prm\PrmSave.dat";
        public string PRMSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\prm\";
        public string NcSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\NcProgram\";
        public string CopySaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\ScreenCopy\";
        public string FigureSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + @"\Drawdata\";

        private Figure NcLastPoint = new Figure();
        private List<ToolPath> NcData = new List<ToolPath>();
        /// <summary>
        /// Indexed by the color-role constants such as cMenuSel and cMenuFloor. Its 17 slots match
        /// the role indices 0 to 16.
        /// </summary>
        private LayerPen[] APen = new LayerPen[17];
        private Figure CutterLastPoint = new Figure();
        private Form4 fNC = new Form4();
        public string[] ver = new string[2];
        private Comment comment1 = new Comment { X = 0, Y = 0, sComment = "" };
        private List<Comment> Lcom = new List<Comment>();

        private List<ToolPath> NcDataTmp = new List<ToolPath>();
        private List<ToolPath> NcDataAuto = new List<ToolPath>();
        private List<Figure> tarc = new List<Figure>();

        private Figure lastCentetPointMem = new Figure();
        private string DCmem = "";
        private List<Figure> DC = new List<Figure>();
        private StringBuilder sb = new StringBuilder();
        private string NcText1 = "";
        private List<ToolPath> NcDataMem = new List<ToolPath>();
        private ToolPath TPMem = new ToolPath();
        private string moji = "";
        private string[] CoOrdeMem = new string[15];
        private int PrintPage = 1;
        private Form6 Edit = new Form6();
        public bool[] layer = new bool[13];

        /// <summary>
        /// Equals π/180, so multiplying degrees by it gives radians; for example, 90 times this
        /// value is about 1.5708.
        /// </summary>
        private const double PiDev180 = 0.017453292519943295;

        public bool useTapeLength;
        private bool layerBoxShown;
        private System.Drawing.Point PoMem;

        private double minD;
        private double minDisoUnit;
        private string ScaleBarS;
        private Graphics g;
        private bool ShiftMem;

        private IContainer components;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Panel panelOffset;
        private Panel panelTrim;
        private Panel panelEdge;
        private Panel panelChamfer;
        private Panel panelArc;
        private Panel panelCircle;
        private Panel panelRectangle;
        private Panel panelLine;
        private Panel panelSelect;
        private Panel panelL;
        private TextBox tLA;
        private TextBox tLL;
        private Label label1;
        private Panel panelC;
        private TextBox tCR;
        private Label label4;
        private Panel panelR;
        private TextBox tRW;
        private TextBox tRH;
        private Label label5;
        private Label label6;
        private Panel panelCMen;
        private TextBox tCC;
        private Label label8;
        private Panel panelOff;
        private TextBox tOff;
        private Label label7;
        private Panel panelRMen;
        private Label label9;
        private Panel panelMEx;
        private TextBox tForm1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 編集戻るToolStripMenuItem;
        private ToolStripMenuItem 編集進むToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 選択取消ToolStripMenuItem;
        private ToolStripMenuItem 選択削除ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem ファイル保存ToolStripMenuItem;
        private ToolStripMenuItem ファイル呼出ToolStripMenuItem;
        private Panel panelMove;
        private Panel panelOrigin;
        private Panel panelFit;
        private Panel panelRotate;
        private Panel panelCopy;
        private Panel panelMillor;
        private Panel panelGroup;
        private Panel panelMagnify;
        private Panel panelRcopy;
        private Panel panel1;
        private Panel panelPcopy;
        private Label label10;
        private TextBox tXMulti;
        private Label label11;
        private TextBox tXPitch;
        private Label label12;
        private TextBox tYPitch;
        private Label label13;
        private TextBox tYMulti;
        private Panel panelRcopi;
        private Label label16;
        private TextBox tRPitch;
        private Label label17;
        private TextBox tRMulti;
        private Panel panelMag;
        private TextBox tMag;
        private Label label14;
        private Timer timer3;
        private Label label20;
        private Label label19;
        private Label label21;
        private Label label25;
        private Label label22;
        private TextBox tRF;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private ToolStripMenuItem 新規作成ToolStripMenuItem;
        private Panel panelRot;
        private TextBox tRot;
        private Label label32;
        private Timer timer2;
        private Panel panel3;
        private Panel panelFCopy;
        private Panel panelSetting;
        private Panel panelCircle3P;
        private ProgressBar progressBar1;
        private ToolStripSeparator toolStripSeparator1;
        private Timer timer1;
        private Panel panelNcPGM;
        private ContextMenuStrip contextMenuStrip2;
        private Timer timer4;
        private Panel panelFillet;
        private Panel panelMeasure;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button buPrint;
        private Button buNcSave;
        private TextBox textBox6;
        private PictureBox pictureBox1;
        private Label label2;
        private GroupBox groupBox1;
        private Panel p13;
        private Panel p14;
        private Panel p12;
        private Panel p11;
        private Panel p3;
        private Panel p4;
        private Panel p2;
        private Panel p1;
        private Label label15;
        private Label label3;
        private Panel p24;
        private Panel p23;
        private Panel p22;
        private Panel p21;
        private Label label18;
        private Panel panelChar;
        private TextBox tCH;
        private TextBox tChar;
        private Label label34;
        private Panel panelArrow;
        private Panel panelComment;
        private Panel panelAux1;
        private Panel panelAux2;
        private ToolStripMenuItem エディター開くToolStripMenuItem;
        private Button button1;
        private Button button2;
        private ToolStripMenuItem 終了;

        /// <summary>
        /// Only builds the controls. PointShow and RectangleSelect stay all zero until
        /// SetUpPointShow runs.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores, for each drawing mode, one code in PointShow (1 to 3) and one in RectangleSelect
        /// (1 or 2). For example, dMove gets 3 and 1, while dLine gets 2 and 2. Slots that are
        /// never assigned keep the int default 0. These are slot 0 and dSetting, dArrow, dComment,
        /// dAux1 and dAux2.
        /// </summary>
        private void SetUpPointShow()
        {
            PointShow[dSelect] = 1;
            PointShow[dPoint] = 2;
            PointShow[dLine] = 2;
            PointShow[dRectangle] = 2;
            PointShow[dCircle] = 2;
            PointShow[dArc] = 1;
            PointShow[dChamfer] = 1;
            PointShow[dFillet] = 1;
            PointShow[dEdge] = 1;
            PointShow[dTrim] = 1;
            PointShow[dOffset] = 1;
            PointShow[dMove] = 3;
            PointShow[dOrigin] = 2;
            PointShow[dFit] = 1;
            PointShow[dRotate] = 3;
            PointShow[dMillor] = 1;
            PointShow[dGroup] = 1;
            PointShow[dPcopy] = 1;
            PointShow[dRcopy] = 3;
            PointShow[dMagnify] = 3;
            PointShow[dFCopy] = 3;
            PointShow[dCircle3P] = 2;
            PointShow[dNcPGM] = 2;
            PointShow[dMeasure] = 2;
            RectangleSelect[dSelect] = 1;
            RectangleSelect[dPoint] = 2;
            RectangleSelect[dLine] = 2;
            RectangleSelect[dRectangle] = 2;
            RectangleSelect[dCircle] = 2;
            RectangleSelect[dArc] = 2;
            RectangleSelect[dChamfer] = 2;
            RectangleSelect[dFillet] = 2;
            RectangleSelect[dEdge] = 2;
            RectangleSelect[dTrim] = 2;
            RectangleSelect[dOffset] = 2;
            RectangleSelect[dMove] = 1;
            RectangleSelect[dOrigin] = 2;
            RectangleSelect[dFit] = 1;
            RectangleSelect[dRotate] = 1;
            RectangleSelect[dMillor] = 1;
            RectangleSelect[dGroup] = 1;
            RectangleSelect[dPcopy] = 1;
            RectangleSelect[dRcopy] = 1;
            RectangleSelect[dMagnify] = 1;
            RectangleSelect[dFCopy] = 2;
            RectangleSelect[dCircle3P] = 2;
            RectangleSelect[dNcPGM] = 2;
            RectangleSelect[dMeasure] = 2;
        }

        /// <summary>
        /// Plain get and set with no checks. It returns null until something assigns it.
        /// </summary>
        public static Form1 Form1Instance
        {
            get => _form1Instance;
            set => _form1Instance = value;
        }

        /// <summary>
        /// Discards all NC tool-path data and clears the selection, candidate, preview,
        /// cutter-trace and info lists. FigureList, Lcom and LArrow are kept, so the drawing itself
        /// survives.
        /// </summary>
        public void NcDataClear()
        {
            NcDataAuto.Clear();
            NcDataMem.Clear();
            NcData.Clear();
            DrawStatus = 0;
            // NCConvert runs only after NcData, NcDataMem and NcDataAuto are emptied. NcText1 is
            // cleared on the next line, so it ends empty whatever NCConvert left in it.
            NCConvert();
            NcText1 = "";
            FigCandList.Clear();
            FigSelectList.Clear();
            FigPreviewList.Clear();
            CutterTrace.Clear();
            ShowInfo.Clear();
            PrintLine = 0;
            ClearMouseExtention();
            PoOnSelectedFig.Clear();
            ClearPromptIput();
            PointSelectList.Clear();
            selRectangle.Clear();
            AuxLine.Clear();
            PointOnMouse.Clear();
            // Queues a repaint so that the cleared traces, previews and selections disappear from
            // the screen.
            Invalidate();
        }

        private bool SideSingleInOpe;
        private bool SideContInOpe;
        private string G01Mem;

        /// <summary>
        /// Visits all 30 menu slots. The slot equal to Drawmode is painted with the cMenuSel pen
        /// color and every other slot with the cMenuFloor color. For example, with Drawmode 2
        /// (dLine), slot 2 is highlighted and 29 slots get the floor color. If Drawmode lies
        /// outside 0 to 29, no slot is highlighted.
        /// </summary>
        private void setMenuColor()
        {
            for (var a = 0; a < 30; a++)
            {
                if (a == Drawmode)
                {
                    PaintMenu(a, APen[cMenuSel].LPen.Color);
                }
                else
                {
                    PaintMenu(a, APen[cMenuFloor].LPen.Color);
                }
            }
        }

        /// <summary>
        /// Resets only FtLL, FtLA, FtCR, FtRH and FtRW to V 0 and S false, the same first steps
        /// draw_InitialClear takes. All other Fprm fields and all lists are left alone.
        /// </summary>
        private void key_inputClear()
        {
            FtLL.V = 0;
            FtLL.S = false;
            FtLA.V = 0;
            FtLA.S = false;
            FtCR.V = 0;
            FtCR.S = false;
            FtRH.V = 0;
            FtRH.S = false;
            FtRW.V = 0;
            FtRW.S = false;
        }

        /// <summary>
        /// Returns the form to an empty drawing. It resets the typed values, clears the figure,
        /// selection, comment and arrow lists, and centers the view on drawing point (0,0) at base
        /// magnification. It then rebuilds the two axis lines. AuxLine, CutterTrace and the NC
        /// lists are not cleared here.
        /// </summary>
        private void draw_InitialClear()
        {
            FtLL.V = 0;
            FtLL.S = false;
            FtLA.V = 0;
            FtLA.S = false;
            FtCR.V = 0;
            FtCR.S = false;
            FtRH.V = 0;
            FtRH.S = false;
            FtRW.V = 0;
            FtRW.S = false;
            FtCC.V = 0;
            FtCC.S = false;
            FtRF.V = 0;
            FtRF.S = false;
            FtOff.V = 0;
            FtOff.S = false;
            // These defaults match the field initializers: a 2 by 2 grid at pitch 50, 6 steps of
            // 60, and magnification 1.
            FtXMulti.V = 2;
            FtXMulti.S = true;
            FtXPitch.V = 50;
            FtXPitch.S = true;
            FtYMulti.V = 2;
            FtYMulti.S = true;
            FtYPitch.V = 50;
            FtYPitch.S = true;
            FtRMulti.V = 6;
            FtRMulti.S = true;
            FtRPitch.V = 60;
            FtRPitch.S = true;
            FtMag.V = 1;
            FtMag.S = true;
            // Clearing FigureList together with noShowFigureList empties both the visible and the
            // hidden figures.
            FigureList.Clear();
            noShowFigureList.Clear();
            FigCandList.Clear();
            FigSelectList.Clear();
            FigPreviewList.Clear();
            PointSelectList.Clear();
            PoOnSelectedFig.Clear();
            Lcom.Clear();
            LArrow.Clear();
            DrawPara.CenterX = 0.0;
            DrawPara.CenterY = 0.0;
            // Screen center excludes a strip of (90 + 10/7) * dScale pixels, which is about 91.43
            // * dScale. For example, with dScale 1 the cast gives 91, and a Width of 1000 gives
            // (1000 - 91) / 2 = 454 by integer division.
            DrawPara.FormCenterX = (Width - (int)((90.0 + 10.0 / 7) * dScale)) / 2;  
            DrawPara.FormCenterY = Height / 2;
            DrawPara.MagIndex = 0;
            // With MagIndex 0, 1.2^0 is 1, so Magnitude equals MagBase. Each step of MagIndex
            // scales the zoom by 1.2.
            DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
            DrawStatus = 0;
            // The axes run from -9999 to 9999 through the origin. CrossLine is cleared first so
            // that X stays at index 0 and Y at index 1.
            var xStart = new Figure { X = -9999.0, Y = 0.0 };
            var xEnd = new Figure { X = 9999.0, Y = 0.0 };
            var xAxis = GetLiPP(xStart, xEnd);
            CrossLine.Clear();
            CrossLine.Add(xAxis);
            var yStart = new Figure { X = 0.0, Y = 9999.0 };
            var yEnd = new Figure { X = 0.0, Y = -9999.0 };
            var yAxis = GetLiPP(yStart, yEnd);
            CrossLine.Add(yAxis);
        }

	}
}
