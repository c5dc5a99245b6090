/*
 * A WinForms user control shows a connection state by coloring the background of one label that
 * fills the whole control. Setting CurrentConnectValue raises a private event, and its handler
 * compares that value with the expected ConnectValue. A match gives the label ConnectColor and a
 * mismatch gives DisconnectColor. The first assignment only arms the comparison, so it leaves the
 * color unchanged. Each paint stretches the label to the control's current size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public partial class ConnectState : UserControl
    {

        #region 变量
        /// <summary>
        /// Parameterless signature for the internal change notification raised from the
        /// CurrentConnectValue setter.
        /// </summary>
        private delegate void ConnectChangedHandler();

        private int prevConnectValue = 1000;
        /// <summary>
        /// Stays 0 until the change handler has run once; the handler sets it to 1 only after its
        /// check, so the first CurrentConnectValue assignment never changes the color.
        /// </summary>
        private int loadFlag = 0;
        private Color defaultColor = Color.Silver;
        private Color connectcolor = Color.Green;
        private Color disconnectcolor = Color.Red;


        /// <summary>
        /// Expected value for the connected state; the handler compares currentconnectValue against
        /// it.
        /// </summary>
        private int connectValue = 1;
        private int currentconnectValue = 1;
        #endregion 变量

        #region 绘图使用的变量
        //刷子
        private Brush connbrsh;
        private Brush splLinebrsh;

        //画笔
        private Pen pen;
        #endregion 绘图使用的变量

        #region 事件
        /// <summary>
        /// The only subscriber is the handler attached in the constructor, so every
        /// CurrentConnectValue assignment leads to the color check.
        /// </summary>
        private event ConnectChangedHandler ConnectChangedEvent;

        #endregion 事件

        #region 属性
        /// <summary>
        /// connect text信息
        /// </summary>
        [Category("Appearance")]
        [Description("Connect Name 设置")]
        [DefaultValue("ConnectName")]
        public string ConnectText
        {
            get
            {
                return connLab.Text;
            }
            set
            {
                connLab.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// connect text 颜色信息
        /// </summary>
        [Category("Appearance")]
        [Description("Connect Name 设置")]
        [DefaultValue("ConnectName")]
        public Color ConnTextColor
        {
            get
            {
                return connLab.ForeColor;
            }
            set
            {
                connLab.ForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// connect text 字体信息
        /// </summary>
        [Category("Appearance")]
        [Description("Connect Text Font 设置")]
        public Font ConnectTextFont
        {
            get
            {
                return connLab.Font;
            }
            set
            {
                connLab.Font = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Connect 文字排列样式
        /// </summary>
        [Category("setting connect Name alignment")]
        public ContentAlignment ConnTextAligment
        {
            get
            {
                return connLab.TextAlign;
            }
            set
            {
                connLab.TextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// default状态下空间的顏色
        /// </summary>
        [Category("Appearance")]
        [Description("default Color 颜色设置")]
        [DefaultValue("Color.Silver")]
        public Color DefaultColor
        {
            get
            {
                // DefaultColor is the label's own back color, the same one the connect and
                // disconnect handlers overwrite, so a later state change replaces any value set
                // here.
                return connLab.BackColor;
            }
            set
            {
                connLab.BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// connect顏色信息
        /// </summary>
        [Category("Appearance")]
        [Description("connect state 颜色设置")]
        [DefaultValue("Color.Green")]
        public Color ConnectColor
        {
            get
            {
                return connectcolor;
            }
            set
            {
                // Storing the color neither repaints nor recolors the label; the new color shows
                // on the next CurrentConnectValue assignment that matches ConnectValue.
                connectcolor = value;
            }
        }

        /// <summary>
        /// disconnect顏色信息
        /// </summary>
        [Category("Appearance")]
        [Description("disconnect state 颜色设置")]
        [DefaultValue("Color.Green")]
        public Color DisconnectColor
        {
            get
            {
                return disconnectcolor;
            }
            set
            {
                disconnectcolor = value;
            }
        }

        /// <summary>
        /// connectValue的值
        /// </summary>
        [Category("Appearance")]
        [Description("connect value 设置")]
        [DefaultValue("1")]
        public int ConnectValue
        {
            get
            {
                return connectValue;
            }
            set
            {
                // Only repaints; the connect/disconnect color is not re-evaluated until
                // CurrentConnectValue is assigned again.
                connectValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前connectValue的值
        /// </summary>
        [Category("Appearance")]
        [Description("connect value 设置")]
        [DefaultValue("1")]
        public int CurrentConnectValue
        {
            get
            {
                return currentconnectValue;
            }
            set
            {
                currentconnectValue = value;
                // The event is null only if no handler is attached, which cannot happen after the
                // constructor has run.
                if (ConnectChangedEvent != null)
                {
                    ConnectChangedEvent();
                }
            }
        }
        #endregion 属性
        public ConnectState()
        {

            InitializeComponent();
            // Wires the setter's event to the comparison handler; without it, setting
            // CurrentConnectValue would have no visible effect.
            this.ConnectChangedEvent += new ConnectChangedHandler(ConnectState_ConnectChangedEvent);
        }

        private void ConnectState_ConnectChangedEvent()
        {
            // With ConnectValue 1, the first assignment of 1 only sets loadFlag, a following 0
            // turns the label DisconnectColor, and a later 1 returns it to ConnectColor.
            if (loadFlag != 0)
            {
                // Any value other than ConnectValue counts as disconnected, not just one specific
                // value.
                if (currentconnectValue != connectValue)
                {
                    SettingDisconnect();
                }
                else
                {
                    SettingConnect();
                }
            }
            loadFlag = 1;
        }

        private void SettingDisconnect()
        {
            connLab.BackColor = disconnectcolor;
        }

        private void SettingConnect()
        {
            connLab.BackColor = connectcolor;
        }

        #region paint
        /// <summary>
        /// 窗体尺寸改变时绘制图形
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// 更改字体时，将label的fontChange
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // OnResize invalidates, so the label is refit to the control on the next paint after
            // the font changes.
            OnResize(e);
            base.OnFontChanged(e);
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //画区域
            Size size = new Size(this.Width, this.Height);
            // The label is pinned to the origin and given the full control size, so its back color
            // is what the user sees as the state.
            connLab.Location = new Point(0, 0);
            connLab.Size = size;
            // The brush is rebuilt on every paint from the label's current fore color, and the old
            // one is disposed first so each paint does not leave a GDI brush behind.
            if (connbrsh != null) connbrsh.Dispose();
            connbrsh = new SolidBrush(connLab.ForeColor);
            
        }
        #endregion paint

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose then releases the child
            // label through the control hierarchy.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
