/*
 * Draws a shaded cylinder with a hollow core, lying along the width or standing along the height,
 * in one main colour blended with ColSub. Every property setter stores its value and calls
 * Invalidate, so any change repaints, and resizing and font changes do the same. On each paint
 * OnPaint first picks the main colour from CoilStatus or from InnerId, depending on CheckType, and
 * writes it into colMain. One of the two draw methods then fills four paths back to front (far end
 * face, body, near end face, core hole), each with its own gradient brush, and disposes them all
 * before returning.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControl
{
    public partial class iCoils : UserControl
    {
        /// <summary>
        /// Only runs the designer setup, which turns on double buffering so the layered fills are
        /// composed off screen before they are shown.
        /// </summary>
        public iCoils()
        {
            InitializeComponent();
        }

        private Dictionary<int, Color> colors = new Dictionary<int, Color>();

        /// <summary>
        /// Half-height of the core hole in pixels. The hole's other half-axis is rInner divided by
        /// iRate, so the hole keeps the same flattening as the end faces.
        /// </summary>
        private int rInner = 9;

        public int RadiusInner
        {
            get
            {
                return rInner;
            }
            set
            {
                rInner = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Flattening of the end faces. Their short axis is iRate times the control's height when
        /// horizontal, or its width when vertical. OnPaint caps it at 1, and no lower bound is
        /// enforced.
        /// </summary>
        private double iRate = 0.7;

        public double IRate
        {
            get
            {
                return iRate;
            }
            set
            {
                iRate = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Main fill colour. OnPaint overwrites it on every paint with the colour chosen from
        /// CoilStatus or InnerId. A value set here therefore survives only as the Status-mode
        /// fallback for statuses that have no colour of their own, and only until a listed status
        /// is painted.
        /// </summary>
        private Color colMain = Color.SlateGray;

        public Color ColMain
        {
            get
            {
                return colMain;
            }
            set
            {
                colMain = value;
                Invalidate();
            }
        }



        /// <summary>
        /// Second gradient colour used by every fill. Unlike colMain, it is never replaced during
        /// painting.
        /// </summary>
        private Color colSub = Color.White;

        public Color ColSub
        {
            get
            {
                return colSub;
            }
            set
            {
                colSub = value;
                Invalidate();
            }
        }



        /// <summary>
        /// The eight status colours, colReject through colSend in declaration order, serve
        /// CoilStatus -2 through 5; see SetMainColorStatus.
        /// </summary>
        private Color colReject = Color.Azure;

        public Color ColReject
        {
            get
            {
                return colReject;
            }
            set
            {
                colReject = value;
                Invalidate();
            }
        }


        private Color colSch = Color.Azure;

        public Color ColSch
        {
            get
            {
                return colSch;
            }
            set
            {
                colSch = value;
                Invalidate();
            }
        }


        private Color colLoad = Color.Azure;

        public Color ColLoad
        {
            get
            {
                return colLoad;
            }
            set
            {
                colLoad = value;
                Invalidate();
            }
        }


        private Color colConfirm = Color.Azure;

        public Color ColConfirm
        {
            get
            {
                return colConfirm;
            }
            set
            {
                colConfirm = value;
                Invalidate();
            }
        }

        private Color colBook = Color.Azure;

        public Color ColBook
        {
            get
            {
                return colBook;
            }
            set
            {
                colBook = value;
                Invalidate();
            }
        }


        private Color colNoWeight = Color.Azure;

        public Color ColNoWeight
        {
            get
            {
                return colNoWeight;
            }
            set
            {
                colNoWeight = value;
                Invalidate();
            }
        }

        private Color colWeight = Color.Azure;

        public Color ColWeight
        {
            get
            {
                return colWeight;
            }
            set
            {
                colWeight = value;
                Invalidate();
            }
        }


        private Color colSend = Color.Azure;

        public Color ColSend
        {
            get
            {
                return colSend;
            }
            set
            {
                colSend = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Fallback colour in InnerId mode for any InnerId outside 1 to 20, including the default
        /// 0. Col1 to Col20 map one to one to InnerId 1 to 20.
        /// </summary>
        private Color col0 = Color.Red;

        public Color Col0
        {
            get
            {
                return col0;
            }
            set
            {
                col0 = value;
                Invalidate();
            }
        }

        private Color col1 = Color.Red;

        public Color Col1
        {
            get
            {
                return col1;
            }
            set
            {
                col1 = value;
                Invalidate();
            }
        }

        private Color col2 = Color.Red;

        public Color Col2
        {
            get
            {
                return col2;
            }
            set
            {
                col2 = value;
                Invalidate();
            }
        }

        private Color col3 = Color.Red;

        public Color Col3
        {
            get
            {
                return col3;
            }
            set
            {
                col3 = value;
                Invalidate();
            }
        }

        private Color col4 = Color.Red;

        public Color Col4
        {
            get
            {
                return col4;
            }
            set
            {
                col4 = value;
                Invalidate();
            }
        }

        private Color col5 = Color.Red;

        public Color Col5
        {
            get
            {
                return col5;
            }
            set
            {
                col5 = value;
                Invalidate();
            }
        }

        private Color col6 = Color.Red;

        public Color Col6
        {
            get
            {
                return col6;
            }
            set
            {
                col6 = value;
                Invalidate();
            }
        }

        private Color col7 = Color.Red;

        public Color Col7
        {
            get
            {
                return col7;
            }
            set
            {
                col7 = value;
                Invalidate();
            }
        }

        private Color col8 = Color.Red;

        public Color Col8
        {
            get
            {
                return col8;
            }
            set
            {
                col8 = value;
                Invalidate();
            }
        }

        private Color col9 = Color.Red;

        public Color Col9
        {
            get
            {
                return col9;
            }
            set
            {
                col9 = value;
                Invalidate();
            }
        }

        private Color col10 = Color.Red;

        public Color Col10
        {
            get
            {
                return col10;
            }
            set
            {
                col10 = value;
                Invalidate();
            }
        }

        private Color col11 = Color.Red;

        public Color Col11
        {
            get
            {
                return col11;
            }
            set
            {
                col11 = value;
                Invalidate();
            }
        }

        private Color col12 = Color.Red;

        public Color Col12
        {
            get
            {
                return col12;
            }
            set
            {
                col12 = value;
                Invalidate();
            }
        }

        private Color col13 = Color.Red;

        public Color Col13
        {
            get
            {
                return col13;
            }
            set
            {
                col13 = value;
                Invalidate();
            }
        }

        private Color col14 = Color.Red;

        public Color Col14
        {
            get
            {
                return col14;
            }
            set
            {
                col14 = value;
                Invalidate();
            }
        }

        private Color col15 = Color.Red;

        public Color Col15
        {
            get
            {
                return col15;
            }
            set
            {
                col15 = value;
                Invalidate();
            }
        }

        private Color col16 = Color.Red;

        public Color Col16
        {
            get
            {
                return col16;
            }
            set
            {
                col16 = value;
                Invalidate();
            }
        }

        private Color col17 = Color.Red;

        public Color Col17
        {
            get
            {
                return col17;
            }
            set
            {
                col17 = value;
                Invalidate();
            }
        }

        private Color col18 = Color.Red;

        public Color Col18
        {
            get
            {
                return col18;
            }
            set
            {
                col18 = value;
                Invalidate();
            }
        }

        private Color col19 = Color.Red;

        public Color Col19
        {
            get
            {
                return col19;
            }
            set
            {
                col19 = value;
                Invalidate();
            }
        }

        private Color col20 = Color.Red;

        public Color Col20
        {
            get
            {
                return col20;
            }
            set
            {
                col20 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Selects the colour source: Status uses CoilStatus, and any other value uses InnerId.
        /// </summary>
        private CheckType checkType = CheckType.Status;

        public CheckType CheckType
        {
            get
            {
                return checkType;
            }
            set
            {
                checkType = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Horizontal draws the cylinder lying along the width; any other value draws it standing
        /// along the height.
        /// </summary>
        private Direct directe = Direct.Horizontal;
        public Direct Director
        {
            get
            {
                return directe;
            }
            set
            {
                directe = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The default -10 matches no case in SetMainColorStatus, so it falls through to colMain.
        /// </summary>
        private int coilstatus = -10;

        [Description("钢卷的 status 值，无钢卷默认值：-10")]
        [Category("Appearance")]
        [DefaultValue(-10)]
        public int CoilStatus
        {
            get
            {
                return coilstatus;
            }
            set
            {
                coilstatus = value;
                Invalidate();
            }
        }

        private int innerId = 0;

        public int InnerId
        {
            get { return innerId; }
            set
            {
                innerId = value;
                Invalidate();
            }
        }



        /// <summary>
        /// Redraws on resize because every shape is computed from the current Width and Height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Routed through OnResize, which also raises the Resize event to subscribers, before the
        /// base handler raises FontChanged.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            this.OnResize(e);
            base.OnFontChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The clamp goes through the IRate setter, whose Invalidate queues one more paint.
            // That pass sees 1 and does not clamp again.
            if (IRate > 1)
                IRate = 1;
            // The result is stored in colMain so both draw methods read a single field.
            if (checkType == CheckType.Status)
                colMain = SetMainColorStatus();
            else
                colMain = SetMainColorInnerId();

            if (directe == Direct.Horizontal)
            {
                DrawHorizontalCoil(e);
            }
            else
            {
                DrawVerticalCoil(e);
            }
        }

        /// <summary>
        /// Stands the cylinder upright: bottom face ellipse, body rectangle between the two face
        /// centres, top face ellipse, then the core hole centred on the top face, with later fills
        /// covering earlier ones. Example with w=40, h=100, iRate=0.7, rInner=9: the faces are 28
        /// tall and the bottom one starts at y=72. The body runs from y=14 for 72 pixels, and the
        /// hole sits at (8, 5) with size 25 by 18.
        /// </summary>
        void DrawVerticalCoil(PaintEventArgs e)
        {
            int w = this.Width;
            int h = this.Height;

            GraphicsPath coil1 = new GraphicsPath();
            coil1.AddEllipse(0, h - (int)(iRate * w), w, (int)(iRate * w));
            Rectangle rect1 = new Rectangle(w / 2, h - (int)(iRate * w), w / 2, (int)(iRate * w));
            // The gradient spans only the right half, starting at the centre line. TileFlipXY
            // mirrors it over the left half, so the shading is symmetric about the vertical axis.
            LinearGradientBrush brush1 = new LinearGradientBrush(rect1, colMain, colSub, 180f);
            brush1.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush1, coil1);

            GraphicsPath coil2 = new GraphicsPath();
            coil2.AddRectangle(new Rectangle(0, (int)(w * iRate) / 2, w, h - (int)(w * iRate)));
            Rectangle rect2 = new Rectangle(w / 2, (int)(w * iRate) / 2, w / 2, h - (int)(w * iRate));
            LinearGradientBrush brush2 = new LinearGradientBrush(rect2, colMain, colSub, 180f);
            brush2.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush2, coil2);

            GraphicsPath coil3 = new GraphicsPath();
            coil3.AddEllipse(0, 0, w, (int)(w * iRate));
            // The top face uses a 70-degree gradient over its upper-left quarter, tiled and
            // mirrored, so it shades differently from the body.
            LinearGradientBrush brush3 = new LinearGradientBrush(new Rectangle(0, 0, w / 2, (int)(w * iRate) / 2), colMain, colSub, 70f);
            brush3.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush3, coil3);

            GraphicsPath coil4 = new GraphicsPath();
            // Hole width is 2*rInner/iRate and height is 2*rInner, giving it the same
            // height-to-width ratio, iRate, as the top face it sits on. Each (int) cast truncates
            // its own term.
            coil4.AddEllipse(w / 2 - (int)(rInner / iRate), (int)(w * iRate / 2) - rInner, (int)(2 * rInner / iRate), 2 * rInner);
            Rectangle rect4 = new Rectangle(w / 2, (int)(w * iRate / 2) - rInner, (int)(2 * rInner / iRate) / 2, 2 * rInner);
            LinearGradientBrush brush4 = new LinearGradientBrush(rect4, colMain, colSub, 180f);
            brush4.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush4, coil4);
            coil1.Dispose(); coil2.Dispose(); coil3.Dispose(); coil4.Dispose();
            brush1.Dispose(); brush2.Dispose(); brush3.Dispose(); brush4.Dispose();
        }

        /// <summary>
        /// Lays the cylinder on its side: right face ellipse, body rectangle, left face ellipse,
        /// then the hole centred on the left face. The faces are iRate*h wide. At the designer size
        /// 82 by 66 with iRate 0.7, the faces are 46 wide and the right one starts at x=36. The
        /// body starts at x=23 and is 36 wide, and the hole sits at (14, 21) with size 18 by 25.
        /// </summary>
        void DrawHorizontalCoil(PaintEventArgs e)
        {
            int w = this.Width;
            int h = this.Height;

            GraphicsPath coil1 = new GraphicsPath();
            // Starts at y=1 with height h-1, one pixel shorter than the left face, which is drawn
            // from y=0.
            coil1.AddEllipse(w - (int)(iRate * h), 1, (int)(iRate * h), h - 1);
            // A 90-degree gradient across the top two fifths of the height. TileFlipXY repeats it
            // mirrored downward, which gives bands along the length.
            Rectangle rect1 = new Rectangle(w - (int)(iRate * h), 1, (int)(iRate * h), (h - 1) * 2 / 5);
            LinearGradientBrush brush1 = new LinearGradientBrush(rect1, colMain, colSub, 90f);
            brush1.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush1, coil1);

            GraphicsPath coil2 = new GraphicsPath();
            // h / 2 is integer division before scaling by iRate, so for odd heights the body
            // starts at (h-1)/2*iRate rather than h*iRate/2.
            coil2.AddRectangle(new Rectangle((int)(h / 2 * iRate), 1, w - (int)(h * iRate), h - 1));
            Rectangle rect2 = new Rectangle((int)(h / 2 * iRate), 1, w - (int)(h * iRate), (h - 1) * 2 / 5);
            LinearGradientBrush brush2 = new LinearGradientBrush(rect2, colMain, colSub, 90f);
            brush2.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush2, coil2);

            GraphicsPath coil3 = new GraphicsPath();
            coil3.AddEllipse(0, 0, (int)(h * iRate), h);
            LinearGradientBrush brush3 = new LinearGradientBrush(new Rectangle(0, 0, (int)(h * iRate) / 2, h / 2), colMain, colSub, 30f);
            brush3.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush3, coil3);

            GraphicsPath coil4 = new GraphicsPath();
            // The hole is 2*rInner wide and 2*rInner/iRate tall, matching the left face's
            // width-to-height ratio. Its gradient rectangle covers only the upper-left quarter of
            // the hole.
            coil4.AddEllipse((int)(h * iRate / 2) - rInner, h / 2 - (int)(rInner / iRate), 2 * rInner, (int)(2 * rInner / iRate));
            Rectangle rect4 = new Rectangle((int)(h * iRate / 2) - rInner, h / 2 - (int)(rInner / iRate), rInner, (int)(rInner / iRate));
            LinearGradientBrush brush4 = new LinearGradientBrush(rect4, colMain, colSub, 85f);
            brush4.WrapMode = WrapMode.TileFlipXY;
            e.Graphics.FillPath(brush4, coil4);
            coil1.Dispose(); coil2.Dispose(); coil3.Dispose(); coil4.Dispose();
            brush1.Dispose(); brush2.Dispose(); brush3.Dispose(); brush4.Dispose();
        }

        /// <summary>
        /// Maps CoilStatus -2 to 5 to the eight status colours. Any other value returns colMain as
        /// it stands, which after an earlier paint may still hold the colour of the previously
        /// painted status.
        /// </summary>
        private Color SetMainColorStatus()
        {
            switch (coilstatus)
            {
                case -2:
                    return colReject;
                case -1:
                    return colSch;
                case 0:
                    return colLoad;
                case 1:
                    return colConfirm;
                case 2:
                    return colBook;
                case 3:
                    return colNoWeight;
                case 4:
                    return colWeight;
                case 5:
                    return colSend;
                default:
                    return colMain;
            }
        }

        /// <summary>
        /// Maps InnerId 1 to 20 to col1 to col20, and every other value to col0.
        /// </summary>
        private Color SetMainColorInnerId()
        {
            switch (innerId)
            {
                case 1:
                    return col1;
                case 2:
                    return col2;
                case 3:
                    return col3;
                case 4:
                    return col4;
                case 5:
                    return col5;
                case 6:
                    return col6;
                case 7:
                    return col7;
                case 8:
                    return col8;
                case 9:
                    return col9;
                case 10:
                    return col10;
                case 11:
                    return col11;
                case 12:
                    return col12;
                case 13:
                    return col13;
                case 14:
                    return col14;
                case 15:
                    return col15;
                case 16:
                    return col16;
                case 17:
                    return col17;
                case 18:
                    return col18;
                case 19:
                    return col19;
                case 20:
                    return col20;
                default:
                    return col0;

            }
        }


    }
}
