/*
 * Draws a label whose caption is a file path. Paint passes the caption through MinimizeName along
 * with the client width, then draws the result with DrawText. The constructor turns off word wrap,
 * auto-sizing and accelerator display. Alignment and Transparent forward to the base label and are
 * read by Paint.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;

namespace Borland.Vcl.FileCtrl
{
    public partial class TPathLabel : TCustomLabel
    {
        private const uint DT_NOPREFIX = 0x800;

        protected internal override void Paint()
        {
            TCanvas Canvas;
            TRect ARect;
            System.String S;

            Canvas = base.Canvas;
            ARect = base.ClientRect;

            // The background is filled only when the label is opaque. The brush then switches to
            // bsClear, so the text is drawn over that fill or over the parent.
            if (!Transparent)
            {
                Canvas.Brush.Color = base.Color;
                Canvas.Brush.Style = TBrushStyle.bsSolid;
                Canvas.FillRect(ARect);
            }

            Canvas.Brush.Style = TBrushStyle.bsClear;
            S = Unit.MinimizeName(base.Caption, base.Canvas, ARect.Right - ARect.Left);
            // DT_NOPREFIX keeps an & in a path from turning into an underline, and a null S gives
            // a length of zero. The Alignments entry for the current Alignment is OR'ed in as the
            // horizontal format flag.
            Windows.Unit.DrawText(base.Canvas.Handle, S, S == null ? 0 : S.Length, ref ARect, (uint)(DT_NOPREFIX | Alignments[(int)Alignment]));
        }

        public TPathLabel(System.ComponentModel.Component AnOwner) : base(AnOwner)
        {
            WordWrap = false;
            AutoSize = false;
            ShowAccelChar = false;
        }

        [System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute((System.Int16)(0))]
        public Borland.Vcl.Classes.TAlignment Alignment
        {
            get
            {
                return base.Alignment;
            }

            set
            {
                base.Alignment = value;
            }
        }

        public new bool Transparent
        {
            get
            {
                return base.Transparent;
            }

            set
            {
                base.Transparent = value;
            }
        }

        public new bool stored_Transparent()
        {
            return base.stored_Transparent();
        }
    }

}
