// Stand-in for VCL.NET's Graphics unit (Borland.Vcl.Graphics): fonts, brushes, bitmaps and a
// canvas that draws with System.Drawing (Mono's libgdiplus) into a bitmap.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using Borland.Vcl.Types;

namespace Borland.Vcl.Graphics
{
  public enum TColor : int { }
  public enum TBrushStyle { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }

  public class Unit
  {
    public const TColor clWindow = unchecked((TColor)0xFF000005), clWindowText = unchecked((TColor)0xFF000008),
      clBtnFace = unchecked((TColor)0xFF00000F), clGrayText = unchecked((TColor)0xFF000011);

    /// <summary>A TColor as a System.Drawing colour: $00BBGGRR, or one of the system colours.</summary>
    internal static Color ToColor(TColor C)
    {
      // Only these four system colours are mapped; any other system colour falls through to the
      // RGB masking below, where VCL resolves every one through GetSysColor.
      switch (C)
      {
        case clWindow: return Color.White;
        case clWindowText: return Color.Black;
        case clBtnFace: return Color.FromArgb(0xF0, 0xF0, 0xF0);
        case clGrayText: return Color.FromArgb(0x6D, 0x6D, 0x6D);
      }
      int c = (int)C & 0xFFFFFF;
      return Color.FromArgb(c & 0xFF, (c >> 8) & 0xFF, (c >> 16) & 0xFF);
    }
    internal static TColor FromColor(Color C) { return (TColor)(C.R | (C.G << 8) | (C.B << 16)); }
  }

  public class TFont : IDisposable
  {
    private uint FHandle;
    public TColor Color = Unit.clWindowText;
    public string Name = "DejaVu Sans";
    public int Size = 8;
    public uint Handle { get { return FHandle != 0 ? FHandle : FHandle = Borland.Vcl.Windows.Unit.NewHandle(this); } }
    internal Font ToFont() { return new Font(Name, Size, FontStyle.Regular, GraphicsUnit.Point); }
    public void Dispose() { if (FHandle != 0) Borland.Vcl.Windows.Unit.FreeHandle(FHandle); FHandle = 0; }
  }

  public class TBrush
  {
    public TColor Color = Unit.clWindow;
    public TBrushStyle Style = TBrushStyle.bsSolid;
  }

  public class TGraphic : IDisposable
  {
    public virtual int Width { get { return 0; } }
    public virtual int Height { get { return 0; } }
    public virtual void Dispose() { }
  }

  public class TBitmap : TGraphic
  {
    private TCanvas FCanvas;
    /// <summary>
    /// Starts at 1 by 1 pixel here; a new VCL TBitmap is empty, 0 by 0.
    /// </summary>
    internal Bitmap Image = new Bitmap(1, 1);
    public override int Width { get { return Image.Width; } }
    public override int Height { get { return Image.Height; } }
    public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas(() => Image)); } }
    /// <summary>A bitmap handle from LoadBitmap.</summary>
    public uint Handle { set { Image = (Bitmap)Borland.Vcl.Windows.Unit.FromHandle(value); } }
    /// <summary>The bitmap ResName of the resources BaseName that ResourceAssembly embeds (BaseName.ResName.bmp).</summary>
    public void LoadFromResourceName(string ResName, string BaseName, Assembly ResourceAssembly, CultureInfo Culture)
    {
      Image = new Bitmap(ResourceAssembly.GetManifestResourceStream(BaseName + "." + ResName + ".bmp"));
    }
    public override void Dispose() { Image.Dispose(); }
  }

  /// <summary>A canvas that draws into the bitmap its owner gives it.</summary>
  public class TCanvas
  {
    private readonly Func<Bitmap> FTarget;
    private uint FHandle;
    public TBrush Brush = new TBrush();
    public TFont Font = new TFont();
    public TCanvas(Func<Bitmap> Target) { FTarget = Target; }

    public uint Handle
    {
      get
      {
        if (FHandle == 0) FHandle = Borland.Vcl.Windows.Unit.NewHandle(new Borland.Vcl.Windows.Unit.TDeviceContext { Canvas = this });
        return FHandle;
      }
    }

    private System.Drawing.Graphics Draw()
    {
      System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(FTarget());
      g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
      return g;
    }

    public void FillRect(TRect Rect)
    {
      if (Brush.Style == TBrushStyle.bsClear) return;
      using (System.Drawing.Graphics g = Draw())
      using (SolidBrush b = new SolidBrush(Unit.ToColor(Brush.Color)))
        g.FillRectangle(b, Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
    }

    public void TextOut(int X, int Y, string Text) { TextRect(new TRect(X, Y, int.MaxValue / 2, int.MaxValue / 2), X, Y, Text); }

    /// <summary>
    /// Draws the glyphs only; VCL's TextRect also fills the rectangle with the brush unless
    /// Brush.Style is bsClear.
    /// </summary>
    public void TextRect(TRect Rect, int X, int Y, string Text)
    {
      using (System.Drawing.Graphics g = Draw())
      using (Font f = Font.ToFont())
      using (SolidBrush b = new SolidBrush(Unit.ToColor(Font.Color)))
      {
        g.SetClip(new Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top));
        g.DrawString(Text ?? "", f, b, X, Y, StringFormat.GenericTypographic);
      }
    }

    public int TextWidth(string Text) { return (int)Math.Ceiling(Measure(Text).Width); }
    public int TextHeight(string Text) { return (int)Math.Ceiling(Measure(Text).Height); }
    /// <summary>
    /// An empty or null text is measured as one space here, so TextWidth is not 0 as in VCL.
    /// </summary>
    private SizeF Measure(string Text)
    {
      using (Bitmap b = new Bitmap(1, 1))
      using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
      using (Font f = Font.ToFont())
        return g.MeasureString(string.IsNullOrEmpty(Text) ? " " : Text, f, PointF.Empty, StringFormat.GenericTypographic);
    }

    /// <summary>Copies Source's rectangle to Dest, the colour Color made transparent.</summary>
    public void BrushCopy(TRect Dest, TBitmap Source, TRect Src, TColor Color)
    {
      // VCL's BrushCopy paints Color's pixels with the canvas brush; here they are left
      // transparent.
      using (System.Drawing.Graphics g = Draw())
      using (System.Drawing.Imaging.ImageAttributes a = new System.Drawing.Imaging.ImageAttributes())
      {
        Color c = Unit.ToColor(Color);
        a.SetColorKey(c, c);
        g.DrawImage(Source.Image, new Rectangle(Dest.Left, Dest.Top, Dest.Right - Dest.Left, Dest.Bottom - Dest.Top),
          Src.Left, Src.Top, Src.Right - Src.Left, Src.Bottom - Src.Top, GraphicsUnit.Pixel, a);
      }
    }

    public TColor get_Pixels(int X, int Y)
    {
      Bitmap b = FTarget();
      return X < 0 || Y < 0 || X >= b.Width || Y >= b.Height ? (TColor)(-1) : Unit.FromColor(b.GetPixel(X, Y));
    }
  }
}
