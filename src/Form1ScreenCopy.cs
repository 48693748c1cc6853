/*
 * Saves a screen copy of the form: the copy button hides some controls, suggests an unused file
 * name in CopySaveDirectory, asks where to save, captures the form through PrintWindow, then shows
 * the controls again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
public partial class Form1 : Form
{
  private void エディター開くToolStripMenuItem_Click(object sender, EventArgs e)
  {
    Edit.ShowDialog();
  }

  private void button1_Click(object sender, EventArgs e)
  {
    // Hidden before the capture so they stay out of the saved image.
    groupBox1.Visible = false;
    button1.Visible = false;
    button2.Visible = false;
    panelArrow.Visible = false;
    panelComment.Visible = false;
    var fileName = "";
    var now = DateTime.Now;
    // Builds names like Image305-00.png on 5 March, then -01 and so on. CopySaveDirectory is
    // joined without a separator, so it must end with one. If every name exists, index 998 is
    // offered.
    for (int index = 0; index < 999; ++index)
    {
      fileName = "Image" + now.ToString("Mdd") + "-" + index.ToString("00") + ".png";
      if (!File.Exists(CopySaveDirectory + fileName))
        break;
    }
    var saveFileDialog = new SaveFileDialog();
    saveFileDialog.Title = "　　画面コピーを保存します　ファイル名を指定してください";
    saveFileDialog.Filter = "png files (*.png)|*.png|All files (*.*)|*.*";
    saveFileDialog.FilterIndex = 1;
    saveFileDialog.FileName = fileName;
    saveFileDialog.InitialDirectory = CopySaveDirectory;
    saveFileDialog.RestoreDirectory = true;
    // On cancel nothing is saved; the hidden controls come back whether or not the save works.
    try
    {
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      fileName = saveFileDialog.FileName;
      using (var bitmap = CaptureControl(this))
        bitmap.Save(fileName);
    }
    finally
    {
      saveFileDialog.Dispose();
      button1.Visible = true;
      button2.Visible = true;
      panelArrow.Visible = true;
      panelComment.Visible = true;
      groupBox1.Visible = true;
    }
  }

  /// <summary>
  /// Prints the window into a bitmap of the control's size through the bitmap's device context,
  /// which is released before the Graphics is disposed. The caller owns the returned bitmap.
  /// </summary>
  public Bitmap CaptureControl(Control ctrl)
  {
    Bitmap bitmap = new Bitmap(ctrl.Width, ctrl.Height);
    Graphics g = Graphics.FromImage(bitmap);
    IntPtr hdc = g.GetHdc();
    PrintWindow(ctrl.Handle, hdc, 0U);
    g.ReleaseHdc(hdc);
    g.Dispose();
    return bitmap;
  }

  private void Form1_MouseEnter(object sender, EventArgs e)
  {
  }

  private void button2_Click(object sender, EventArgs e)
  {
    Edit.ShowDialog();
  }

  private void 終了_Click(object sender, EventArgs e) => Close();

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }
}
}
