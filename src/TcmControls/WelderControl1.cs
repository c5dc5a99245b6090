/*
 * A WinForms welder symbol on the coil tracking line that takes strip sections through Run, holds
 * a new section in sectors[0] until a later call with the same InnerId, then draws that section's
 * color and passes it to NextControl. OnPaint draws the shape and sets the band offset that Run
 * reuses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
	/// <summary>
	/// WelderControl 的摘要说明。
	/// </summary>
	public class WelderControl1 : Pribeto.ColdRolling.TcmControls.ColdLineControl
	{
		private Color borderColor=Color.Gray;
		private Color fillColor=Color.LightGray;
		private Color stripColor=Color.Green;
		[Category("Appearance"),Description("带钢颜色")]
		public Color StripColor
		{
			get
			{
				return stripColor;
			}
			set
			{
				stripColor=value;
				
			}
		}
		[Category("Appearance"),Description("外边框颜色")]		
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				borderColor=value;
				
			}
		}
		[Category("Appearance"),Description("填充颜色")]		
		public Color FillColor
		{
			get
			{
				return fillColor;
			}
			set
			{
				fillColor=value;
				
			}
		}
		private Pen borderPen=null;
		private Brush fillBrush=null;
		private Brush brushCenter=null;
		/// <summary>
		/// Set by OnPaint and read by Run for the band position; it stays 0 until the first paint.
		/// </summary>
		private int upHeight=0;
		private int dnTopY=0;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public WelderControl1()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		/// <summary>
		/// Returns -2 if CheckSection rejects the section, if no strip has reached the welder yet,
		/// or after the section is drawn and forwarded; returns 0 only when a new section has just
		/// been stored.
		/// </summary>
		public override int Run(SectionData section)
		{
			if (-2==CheckSection(section))
				return -2;
			if (-1==section.InnerId)
			{
				TrackLog.AddLog("生产线刚穿带，还没有带钢到达激光焊机");
				return -2;
			}
			// The first call with a new InnerId only records the section; a later call with the
			// same InnerId draws it and passes it on.
			if (sectors[0].InnerId != section.InnerId)
			{
				// new section incoming ,welding to be waiting
				TrackLog.AddLog("有新钢卷进入激光焊机,准备减速焊接");
				sectors[0]=section;
				return 0;
			}
			// drawing the center strip
			Graphics g = this.CreateGraphics();
			// The color comes from the section id, and storing it in StripColor lets a later
			// OnPaint repaint the same color.
			StripColor = TrackSystem.GetColor(sectors[0].InnerId);
			if (brushCenter != null) brushCenter.Dispose();
			brushCenter	= new SolidBrush(StripColor);
			
			g.FillRectangle(brushCenter,0,upHeight,this.Width-1,4);
			g.Dispose();
			if (NextControl != null)
			{
				NextControl.Run(section);
			}



			return -2;
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			borderPen		= new Pen(BorderColor);
			fillBrush			= new SolidBrush(FillColor);
			brushCenter		= new SolidBrush(StripColor);

			// For the default height of 52, upHeight is 23 and dnTopY is 29, which leaves a 6
			// pixel center band from y 23.
			upHeight	=(this.Height-6)/2;
			dnTopY	=(this.Height+6)/2;
			//control border
			e.Graphics.DrawRectangle(borderPen,0,1,this.Width-1,upHeight);
			e.Graphics.DrawLine(borderPen,0,1,this.Width/2,upHeight);
			
			e.Graphics.DrawRectangle(borderPen,0,dnTopY,this.Width-1,upHeight);			
			e.Graphics.DrawLine(borderPen,0,this.Height-2,this.Width/2,dnTopY);
			
			e.Graphics.DrawRectangle(borderPen,0,upHeight,this.Width-1,6);
			e.Graphics.FillRectangle(brushCenter,0,upHeight,this.Width-1,6);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The whole control is repainted so that upHeight and dnTopY are recomputed for the
			// new height.
			this.Invalidate();
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WelderControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "WelderControl1";
			this.Size = new System.Drawing.Size(21, 52);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
