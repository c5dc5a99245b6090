using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;

namespace Pribeto.ColdRolling.TcmControls
{
    partial class DataGroupView
    {
        #region private variable

        private const string regx ="[a-zA-Z]+";

        private static Regex regMag = new Regex(regx);
        public delegate void FunInitial();
        public delegate void InitialColumnHandle(int k, int j, int i, int groupWidth);

        private int pageCount = 2;
       

        
        /// <summary>
        /// 数据检测时 是否执行超出范围的预警算法
        /// </summary>
        private bool ColorCheck = true;

        /// <summary>
        /// 是否优先级大于dataCheck
        /// </summary>
        private bool changeAlarmPriority = true;


        /// <summary>
        /// 是否检查输入框内的数据 差异性 default is false
        /// </summary>
        private bool dataCheck = false;

        /// <summary>
        /// 设置检查差异的字体颜色
        /// </summary>
        private Color dataCheckColor = Color.YellowGreen;


        /// <summary>
        /// 此窗体所有数据
        /// </summary>
        private int allRowsCount = 10;
        /// <summary>
        /// 没页包含的组数
        /// </summary>
        private int onePageGroupCount = 1;
        /// <summary>
        /// 每组包含的列数
        /// </summary>
        private int oneGroupColumnCount = 2;
        /// <summary>
        /// 每组内包含的行数\
        /// </summary>
        private int oneGroupRowCount = 20;
        /// <summary>
        /// 是否添加缺陷数据页面
        /// </summary>
        private bool isDisfigurement = true;


        /// <summary>
        /// 两组之间间隔 水平方向
        /// </summary>
        private int groupSpaceHorizontal = 300;

        /// <summary>
        /// 组的起始位置 竖直方向
        /// </summary>
        private int groupSpaceVertical = 10;

        /// <summary>
        /// 两行之间的间隔
        /// </summary>
        private int rowsSpaceVertical = 30;

        /// <summary>
        /// 窗体界面tabPage name 默认原始数据
        /// </summary>
        private string tabPageName = "原始数据";

        /// <summary>
        /// 字体lable
        /// </summary>
        private Font labFont = new Font("宋体", 10, FontStyle.Bold);


        /// <summary>
        /// 背景颜色lable
        /// </summary>
        private Color labBackColor = Color.Yellow;

        /// <summary>
        /// 字体颜色lable
        /// </summary>
        private Color labForeColor = Color.Black;

        /// <summary>
        /// 边框样式
        /// </summary>
        private BorderStyle labBorderStyle = BorderStyle.None;

        /// <summary>
        /// 默认label的大小
        /// </summary>
        private Size labSize = new Size(80, 20);

        /// <summary>
        /// 默认label的位置
        /// </summary>
        private Point labLocation = new Point(20, 40);


        /// <summary>
        /// 标签容器
        /// </summary>
        private LabelItem labList = new LabelItem();


        /// <summary>
        /// 默认第一列文本对齐方式
        /// </summary>
        private ContentAlignment labtextAlignment = ContentAlignment.MiddleCenter;




        /// <summary>
        /// 字段lable_s
        /// </summary>
        private Font txtBoxFont_S = new Font("宋体", 10, FontStyle.Bold);


        /// <summary>
        /// 背景颜色txtBox_s
        /// </summary>
        private Color txtBoxBackColor_S = Color.Red;

        /// <summary>
        /// 报警时背景颜色
        /// </summary>
        private Color txtBoxAlarmBackColor_S = Color.Red;


        /// <summary>
        /// 字体颜色txtBox_s
        /// </summary>
        private Color txtBoxForeColor_S = Color.Black;

        /// <summary>
        /// 默认表述_s的框大小
        /// </summary>
        private Size txtBoxSize_S = new Size(80, 20);

        /// <summary>
        /// 第一列只读
        /// </summary>
        private bool txtBoxIsReadonly_S = false;



        /// <summary>
        /// 只读条件下 垫底色
        /// </summary>
        private Color txtBoxIsReadonlyColor_S = Color.White;

        /// <summary>
        /// 配置文件条件下 获取为只读
        /// </summary>
        private bool txtBoxIsReadonlyByProfile_S = false;


        /// <summary>
        /// 默认表述_s的位置
        /// </summary>
        private Point txtBoxLocation_S = new Point(120, 40);

        /// <summary>
        /// 默认第二列文本对齐方式
        /// </summary>
        private HorizontalAlignment txttextAlignment_S = HorizontalAlignment.Left;



        /// <summary>
        /// 字段lable_e
        /// </summary>
        private Font txtBoxFont_E = new Font("宋体", 10, FontStyle.Bold);


        /// <summary>
        /// 背景颜色txtBox
        /// </summary>
        private Color txtBoxBackColor_E = Color.Red;

        /// <summary>
        /// 报警时背景颜色
        /// </summary>
        private Color txtBoxAlarmBackColor_E = Color.Red;


        /// <summary>
        /// 字体颜色txtBox
        /// </summary>
        private Color txtBoxForeColor_E = Color.Black;

        /// <summary>
        /// 默认表述框大小
        /// </summary>
        private Size txtBoxSize_E = new Size(80, 20);

        /// <summary>
        /// 标签包含框1只读
        /// </summary>
        private bool txtBoxIsReadonly_E = false;


        /// <summary>
        /// 只读条件下 垫底色
        /// </summary>
        private Color txtBoxIsReadonlyColor_E = Color.White;

        /// <summary>
        /// 标签包含框1只读
        /// </summary>
        private bool txtBoxIsReadonlyByProfile_E = false;

        /// <summary>
        /// 默认表述的位置
        /// </summary>
        private Point txtBoxLocation_E = new Point(220, 40);


        /// <summary>
        /// 默认第三列心文本对齐方式
        /// </summary>
        private HorizontalAlignment txttextAlignment_E = HorizontalAlignment.Left;






        /// <summary>
        /// 字段lable_x
        /// </summary>
        private Font txtBoxFont_X = new Font("宋体", 10, FontStyle.Bold);


        /// <summary>
        /// 背景颜色txtBox
        /// </summary>
        private Color txtBoxBackColor_X = Color.Red;

        /// <summary>
        /// 报警时背景颜色
        /// </summary>
        private Color txtBoxAlarmBackColor_X = Color.Red;


        /// <summary>
        /// 字体颜色txtBox
        /// </summary>
        private Color txtBoxForeColor_X = Color.Black;

        /// <summary>
        /// 默认表述框大小
        /// </summary>
        private Size txtBoxSize_X = new Size(80, 20);

        /// <summary>
        /// 标签包含框1只读
        /// </summary>
        private bool txtBoxIsReadonly_X = false;


        /// <summary>
        /// 只读条件下 垫底色
        /// </summary>
        private Color txtBoxIsReadonlyColor_X = Color.White;

        /// <summary>
        /// 标签包含框1只读
        /// </summary>
        private bool txtBoxIsReadonlyByProfile_X = false;


        /// <summary>
        /// 默认表述的位置
        /// </summary>
        private Point txtBoxLocation_X = new Point(320, 40);


        /// <summary>
        /// 默认第四列文本对齐方式
        /// </summary>
        private HorizontalAlignment txttextAlignment_X = HorizontalAlignment.Left;

        /// <summary>
        /// 存放除缺陷数据页面的所有控件容器
        /// </summary>
        private TabControl tabControl;


        /// <summary>
        /// TabPage颜色
        /// </summary>
        private Color tabPageBackColor = Color.Silver;


        /// <summary>
        /// 存放tabPage的名字 tabControl 父控件名字
        /// </summary>
        private TabPageName tabpageName = new TabPageName();

        /// <summary>
        /// 存放input控件是否修改
        /// 表述列 第二列
        /// </summary>
        private TxtItems txtslist = new TxtItems();
        private TxtItems txtsChangedlist = new TxtItems();
        


        /// <summary>
        /// 存放input控件是否修改
        /// 表述列 第三列
        /// </summary>
        private TxtItems txtelist = new TxtItems();
        private TxtItems txteChangedlist = new TxtItems();
        

        /// <summary>
        /// 存放input控件是否修改
        /// 表述列 第四列
        /// </summary>
        private TxtItems txtxlist = new TxtItems();
        private TxtItems txtxChangedlist = new TxtItems();

        /// <summary>
        /// 第二列文本框数据变化时是否进行预警着色
        /// </summary>
        private bool isColorChangetxtBox_S = false;

        /// <summary>
        /// 第四列文本框数据变化时是否进行预警着色
        /// </summary>
        private bool isColorChangetxtBox_X = false;

        /// <summary>
        /// 第三列文本框数据变化时是否进行预警着色
        /// </summary>
        private bool isColorChangetxtBox_E = false;

        /// <summary>
        /// 动态sql语句的开头
        /// </summary>
        private string sql_temp = "select distinct ";
       
        #endregion


        #region "datasource"
        /// <summary>
        /// 以list[1-1000] 下标 填充对应的label 和文本框值
        /// </summary>
        private List<ItemsData> itemsdata = new List<ItemsData>();

        /// <summary>
        /// 数据源
        /// </summary>
        private object datasource = new DataTable();

        #endregion


        #region "组件设计"

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataGroupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DataGroupView";
            this.Size = new System.Drawing.Size(248, 134);
            this.SizeChanged += new System.EventHandler(this.DataGroupView_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion


        #region "初始化datagropview"

        private FunInitial handle;

        /// <summary>
        ///  初始化tabcontrol tabpage name等属性
        /// </summary>
        private void InitialTabPage()
        {


            //tabControl
            tabControl = CreatorTabControl("tabcontrol");


            //添加tabPage事件
            tabControl.SelectedIndexChanged += new System.EventHandler(tabControl_SelectedIndexChanged);

            if (pageCount >= 0)
            {

                //添加对应的控件
                TabPage tabPage;
                for (int p = 0; p < pageCount; p++)
                {
                    tabPage = CreatorTabPage(tabPageName + (p + 1));
                    tabControl.TabPages.Add(tabPage);
                }

                if (isDisfigurement)
                {
                    tabPage = CreatorTabPage("缺陷数据");
                    tabControl.TabPages.Add(tabPage);
                }
                else
                {
                    if (tabControl.TabPages["缺陷数据"] != null)
                        tabControl.TabPages.RemoveByKey("缺陷数据");
                }


                this.Controls.Add(tabControl);
            }
            else
            {

                TabPage tabPage = CreatorTabPage(tabPageName);
                tabControl.TabPages.Add(tabPage);
                if (isDisfigurement)
                {
                    TabPage tabPageDisfiguremment = CreatorTabPage("缺陷数据");
                    tabControl.TabPages.Add(tabPageDisfiguremment);
                }
                else
                {
                    if (tabControl.TabPages["缺陷数据"] != null)
                        tabControl.TabPages.RemoveByKey("缺陷数据");
                }

            }


        }
        #endregion


        #region " Event"




        /// <summary>
        ///  tabPage 发生改变时 触发SelectedIndexChangeds事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChangeds != null)
                SelectedIndexChangeds(sender, e);
        }


        /// <summary>
        ///  textBox_s改变时 添加到TxtChangedList_S当中 
        ///  含字母的数值显示预警颜色 否则按上下限预警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_S_textChanged(object sender, EventArgs e)
        {

            MultTextBox txtBox = (MultTextBox)sender;

            //有修改的文本添加到集合当中
            if (!txtsChangedlist.TxtItem.Contains(txtBox))
            {
                if (!txtBox.ReadOnly)
                    txtsChangedlist.TxtItem.Add(txtBox);
            }


            if (isColorChangetxtBox_S)
            {
                if (txtBox.DataType.ToLower() == "int" || txtBox.DataType.ToLower() == "float" || txtBox.DataType.ToLower() == "decimal")
                {
                    if (regMag.IsMatch(txtBox.Text))
                    {

                        SettingItemsAlarmColorNoReason(txtBox, txtBoxAlarmBackColor_S, TxtBoxIsReadonlyColor_S);
                    }
                    else
                    {
                        ItemsAlarmColor(txtBox, txtBoxAlarmBackColor_S, TxtBoxIsReadonlyColor_S);
                    }
                }
               
            }
        }


        /// <summary>
        ///  textBox_e改变时 添加到TxtChangedList_E当中 
        ///  含字母的数值显示预警颜色 否则按上下限预警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_E_textChanged(object sender, EventArgs e)
        {
            MultTextBox txtBox = (MultTextBox)sender;


            //有修改的文本添加到集合当中
            if (!txteChangedlist.TxtItem.Contains(txtBox))
            {
                if (!txtBox.ReadOnly)
                    txteChangedlist.TxtItem.Add(txtBox);
            }

            if (isColorChangetxtBox_E)
            {

                if (txtBox.DataType.ToLower() == "int" || txtBox.DataType.ToLower() == "float" || txtBox.DataType.ToLower() == "decimal")
                {
                    if (regMag.IsMatch(txtBox.Text))
                    {

                        SettingItemsAlarmColorNoReason(txtBox, txtBoxAlarmBackColor_E, TxtBoxIsReadonlyColor_E);
                    }
                    else
                    {
                        ItemsAlarmColor(txtBox, txtBoxAlarmBackColor_E, TxtBoxIsReadonlyColor_E);
                    }
                }
                
            }
        }

        /// <summary>
        ///  textBox_x改变时 添加到TxtChangedList_X当中 
        ///  含字母的数值显示预警颜色 否则按上下限预警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_X_textChanged(object sender, EventArgs e)
        {
            MultTextBox txtBox = (MultTextBox)sender;


            //有修改的文本添加到集合当中
            if (!txtxChangedlist.TxtItem.Contains(txtBox))
            {
                if (!txtBox.ReadOnly)
                    txtxChangedlist.TxtItem.Add(txtBox);
            }

            if (isColorChangetxtBox_X)
            {

                if (txtBox.DataType.ToLower() == "int" || txtBox.DataType.ToLower() == "float" || txtBox.DataType.ToLower() == "decimal")
                {
                    if (regMag.IsMatch(txtBox.Text))
                    {

                        SettingItemsAlarmColorNoReason(txtBox, txtBoxAlarmBackColor_X, TxtBoxIsReadonlyColor_X);
                    }
                    else
                    {
                        ItemsAlarmColor(txtBox, txtBoxAlarmBackColor_X, TxtBoxIsReadonlyColor_X);
                    }
                }
                
            }
        }




        #endregion


        #region "Method"



        /// <summary>
        /// 清除控件中所有的控件
        /// </summary>
        private void removeAll()
        {


            if (tabControl.TabCount != 0)//tabPage存在
            {
                foreach (TabPage tabpage in tabControl.TabPages)
                {
                    tabpage.Controls.Clear();
                }

            }
            else //tabpage 不存在
            {
                this.Controls.Clear();
            }


            labList.LabItem.Clear();
            txtslist.TxtItem.Clear();
            txtelist.TxtItem.Clear();

            txtxlist.TxtItem.Clear();


           
        }

      

        /// <summary>
        /// 清楚存放修改过数据的容器
        /// </summary>
        private void ClearChangeList()
        {
            txtsChangedlist.TxtItem.Clear();
            txteChangedlist.TxtItem.Clear();
            txtxChangedlist.TxtItem.Clear();
        }



        /// <summary>
        /// n列（n=2,3,4）控件布局初始化总程序
        /// </summary>
        /// <param name="handl">每行控件的初始化函数</param>
        private void Initial(InitialColumnHandle handl)
        {
            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int i = 1; i < (oneGroupRowCount * onePageGroupCount + 1); i++)
                    {

                        //allRowsCount 任然小于此组数的行数
                        if (((p - 1) * oneGroupRowCount * onePageGroupCount + i) <= (allRowsCount))
                        {
                            int g = 0;
                            if (i % oneGroupRowCount == 0)
                                g = i / oneGroupRowCount;
                            else
                                g = i / oneGroupRowCount + 1;

                            int j = 0;
                            j = i % oneGroupRowCount;
                            if (j > 0)
                                handl(p, g, j, groupSpaceHorizontal);
                            else
                                handl(p, g, oneGroupRowCount, groupSpaceHorizontal);
                        }

                    }

                }
            }
            else
            {


                for (int i = 1; i < (oneGroupRowCount * onePageGroupCount + 1); i++)
                {

                    //allRowsCount 任然小于此组数的行数
                    if (i <= (allRowsCount))
                    {
                        int g = 0;
                        if (i % oneGroupRowCount == 0)
                            g = i / oneGroupRowCount;
                        else
                            g = i / oneGroupRowCount + 1;

                        int j = 0;
                        j = i % oneGroupRowCount;
                        if (j > 0)
                            handl(0, g, j, groupSpaceHorizontal);
                        else
                            handl(0, g, oneGroupRowCount, groupSpaceHorizontal);

                    }

                }

            }

        }




        /// <summary>
        /// 初始化两列
        /// </summary>
        /// <param name="p">tabpage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="i">每组中的第i行值</param>
        /// <param name="groupWidth">每组按照布局好的宽度</param>
        private void InitialTwoColumns(int p, int g, int i, int groupWidth)
        {

            Label lab = CreatorLab(p, g, i, groupWidth);


            MultTextBox txt_s = CreatorTxt_S(p, g, i, groupWidth);
           

            if (p != 0)
            {


                tabControl.TabPages[p - 1].Controls.Add(lab);
                tabControl.TabPages[p - 1].Controls.Add(txt_s);
               

            }
            else
            {


                this.Controls.Add(lab);
                this.Controls.Add(txt_s);
               


            }
        }



        /// <summary>
        /// 初始化三列
        /// </summary>
        /// <param name="p">tabpage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="i">每组中的第i行值</param>
        /// <param name="groupWidth">每组按照布局好的宽度</param>
        private void InitialThreeColumns(int p, int g, int i, int groupWidth)
        {

            Label lab = CreatorLab(p, g, i, groupWidth);


            MultTextBox txt_s = CreatorTxt_S(p, g, i, groupWidth);
            MultTextBox txt_e = CreatorTxt_E(p, g, i, groupWidth);
            

            if (p != 0)
            {


                tabControl.TabPages[p - 1].Controls.Add(lab);
                tabControl.TabPages[p - 1].Controls.Add(txt_s);
                tabControl.TabPages[p - 1].Controls.Add(txt_e);
               

            }
            else
            {


                this.Controls.Add(lab);
                this.Controls.Add(txt_s);
                this.Controls.Add(txt_e);
               
            }
        }


        /// <summary>
        /// 初始化四列
        /// </summary>
        /// <param name="p">tabpage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="i">每组中的第i行值</param>
        /// <param name="groupWidth">每组按照布局好的宽度</param>
        private void InitialFourColumns(int p, int g, int i, int groupWidth)
        {

            Label lab = CreatorLab(p, g, i, groupWidth);


            MultTextBox txt_s = CreatorTxt_S(p, g, i, groupWidth);
            MultTextBox txt_e = CreatorTxt_E(p, g, i, groupWidth);
            MultTextBox txt_x = CreatorTxt_X(p, g, i, groupWidth);
            

            if (p != 0)
            {


                tabControl.TabPages[p - 1].Controls.Add(lab);
                tabControl.TabPages[p - 1].Controls.Add(txt_s);
                tabControl.TabPages[p - 1].Controls.Add(txt_e);
                tabControl.TabPages[p - 1].Controls.Add(txt_x);
                

            }
            else
            {


                this.Controls.Add(lab);
                this.Controls.Add(txt_s);
                this.Controls.Add(txt_e);
                this.Controls.Add(txt_x);
               
            }
        }

        /// <summary>
        /// 在此窗体中移除一个tabcontronl
        /// </summary>
        /// <param name="name">tabcontrol name</param>
        private void RemoveTabControl(string name)
        {
            if (this.Controls[name] != null)
                this.Controls.RemoveByKey(name);
        }


        /// <summary>
        /// 在此tabcontroller中移除一个tabPage
        /// </summary>
        /// <param name="name">tabPage name</param>
        private void RemoveTabPage(string name)
        {
            if (tabControl.Controls[name] != null)
                tabControl.Controls.RemoveByKey(name);
        }

        /// <summary>
        /// 移除tabControl中的label
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private void RemoveLab(Control conPanel, int p, int g, int index)
        {
            string labName = "lab" + p.ToString() + g.ToString() + index.ToString();
            if (conPanel.Controls[labName] != null)
            {
                conPanel.Controls.RemoveByKey(labName);
            }
        }

        /// <summary>
        /// 移除tabControl中text_s框
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private void RemoveTxt_S(Control conPanel, int p, int g, int index)
        {
            string labName = "txts" + p.ToString() + g.ToString() + index.ToString();
            if (conPanel.Controls[labName] != null)
            {
                conPanel.Controls.RemoveByKey(labName);
            }
        }

        /// <summary>
        /// 移除控件1框
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private void RemoveTxt_E(Control conPanel, int p, int g, int index)
        {
            string labName = "txte" + p.ToString() + g.ToString() + index.ToString();
            if (conPanel.Controls[labName] != null)
            {
                conPanel.Controls.RemoveByKey(labName);
            }
        }

        /// <summary>
        /// 移除控件2框
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private void RemoveTxt_X(Control conPanel, int p, int g, int index)
        {
            string labName = "txtx" + p.ToString() + g.ToString() + index.ToString();
            if (conPanel.Controls[labName] != null)
            {
                conPanel.Controls.RemoveByKey(labName);
            }
        }




        /// <summary>
        /// 初始化tabControl属性
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private TabControl CreatorTabControl(string name)
        {
            TabControl tbc = new TabControl();
            tbc.Name = name;
            tbc.Size = new Size(this.Width - 1, this.Height - 1);
            tbc.Location = new Point(1, 1);
            tbc.Visible = true;
            return tbc;
        }


        /// <summary>
        /// 构造新tabpage属性
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private TabPage CreatorTabPage(string name)
        {
            TabPage tbp = new TabPage();
            tbp.Name = name;
            tbp.Text = name;
            tbp.BackColor = tabPageBackColor;
            tbp.UseVisualStyleBackColor = false;
            return tbp;

        }

        /// <summary>
        ///  第p页第g组显示值的lable
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private Label CreatorLab(int p, int g, int index,int groupwidth)
        {
            Label lab = new Label();
            lab.Name = "lab" + p.ToString() + g.ToString() + index.ToString();
            lab.Text = "lab" + p.ToString() + g.ToString() + index.ToString();
            lab.Size = labSize;
            lab.Font = labFont;
            lab.Location = new Point(labLocation.X + (g - 1) * groupwidth, rowsSpaceVertical * (index + 1) + groupSpaceVertical);
            lab.ForeColor = labForeColor;
            lab.BackColor = labBackColor;
            lab.BorderStyle = labBorderStyle;
            lab.Visible = true;
            lab.TextAlign = labtextAlignment;

            labList.LabItem.Add(lab);
            return lab;
        }


        /// <summary>
        ///  第p页第g组显示值的1框
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private MultTextBox CreatorTxt_S(int p, int g, int index,int groupwidth)
        {
            MultTextBox txt_s = new MultTextBox();
            txt_s.Name = "txts" + p.ToString() + g.ToString() + index.ToString();
            txt_s.Size = txtBoxSize_S;
            txt_s.Font = txtBoxFont_S;
            txt_s.Location = new Point(txtBoxLocation_S.X + (g - 1) * groupwidth, rowsSpaceVertical * (index + 1) + groupSpaceVertical);
            txt_s.Visible = true;
            txt_s.BackColor = txtBoxBackColor_S;
            txt_s.ForeColor = txtBoxForeColor_S;
            txt_s.ReadOnly = txtBoxIsReadonly_S;
            txt_s.TextAlign = txttextAlignment_S;

            //textchange 事件
            txt_s.TextChanged += new EventHandler(txtBox_S_textChanged);

            //把实例化txtbox添加到txtslist当中
            txtslist.TxtItem.Add(txt_s);


            return txt_s;
        }

        /// <summary>
        /// 构造控件包含的框1
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private MultTextBox CreatorTxt_E(int p, int g, int index,int groupwidth)
        {
            MultTextBox txt_e = new MultTextBox();
            txt_e.Name = "txte" + p.ToString() + g.ToString() + index.ToString();
            txt_e.Size = txtBoxSize_E;
            txt_e.Font = txtBoxFont_E;
            txt_e.Location = new Point(txtBoxLocation_E.X + (g - 1) * groupwidth, rowsSpaceVertical * (index + 1) + groupSpaceVertical);
            txt_e.Visible = true;
            txt_e.BackColor = txtBoxBackColor_E;
            txt_e.ForeColor = txtBoxForeColor_E;
            txt_e.ReadOnly = txtBoxIsReadonly_E;
            txt_e.TextAlign = txttextAlignment_E;

            //textchange 事件
            txt_e.TextChanged += new EventHandler(txtBox_E_textChanged);

            //把实例化txtbox添加到txtelist当中
            txtelist.TxtItem.Add(txt_e);

            return txt_e;
        }

        /// <summary>
        /// 构造控件包含的框2
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private MultTextBox CreatorTxt_X(int p, int g, int index, int groupwidth)
        {
            MultTextBox txt_x = new MultTextBox();
            txt_x.Name = "txtx" + p.ToString() + g.ToString() + index.ToString();
            txt_x.Size = txtBoxSize_X;
            txt_x.Font = txtBoxFont_X;
            txt_x.Location = new Point(txtBoxLocation_X.X + (g - 1) * groupwidth, rowsSpaceVertical * (index + 1) + groupSpaceVertical);
            txt_x.Visible = true;
            txt_x.BackColor = txtBoxBackColor_X;
            txt_x.ForeColor = txtBoxForeColor_X;
            txt_x.ReadOnly = txtBoxIsReadonly_X;
            txt_x.TextAlign = txttextAlignment_X;

            //textchange 事件
            txt_x.TextChanged += new EventHandler(txtBox_X_textChanged);

            //把实例化txtbox添加到txtxlist当中
            txtxlist.TxtItem.Add(txt_x);


            return txt_x;
        }

        /// <summary>
        /// 查找lab
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private Label FindLab(int p, int g, int index)
        {
            Label lab;
            if (p != 0)
            {
                lab = (Label)tabControl.TabPages[p - 1].Controls["lab" + p.ToString() + g.ToString() + index.ToString()];
            }
            else
            {
                lab = (Label)this.Controls["lab0" + g.ToString() + index.ToString()];
            }
            return lab;
        }

        /// <summary>
        /// 查找txt_s
        /// </summary>
        /// <param name="p">tabPage索引</param>
        /// <param name="g">第n组值</param>
        /// <param name="index">每组中的第i行值</param>
        private MultTextBox FindTxt(int p, int g, int index, string txtKeyName)
        {
            MultTextBox txt_s = null;
            if (p != 0)
            {

                if (p <= tabControl.TabCount)
                {
                    txt_s = (MultTextBox)tabControl.TabPages[p - 1].Controls[txtKeyName + p.ToString() + g.ToString() + index.ToString()];
                }
            }
            else
            {
                txt_s = (MultTextBox)this.Controls[txtKeyName + g.ToString() + index.ToString()];
            }
            return txt_s;
        }








        /// <summary>
        /// 单元格的文本颜色和背景颜色属性设置
        /// </summary>
        /// <param name="conItem"></param>
        private void ItemsForeBackColor(Control conItem, Color foreColor, Color backColor, SettingHandler settingTextEnter)
        {

            if (conItem != null)
            {
                conItem.BackColor = backColor;
                conItem.ForeColor = foreColor;
               

                conItem.Enter += new EventHandler(settingTextEnter);
            }
        }



        /// <summary>
        /// 设置单元格颜色函数
        /// </summary>
        private void SettingItemsForeBackColor()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {
                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                           MultTextBox txt_x = FindTxt(p, g, index, "txtx");



                            if (lab != null)
                            {
                                lab.BackColor = labBackColor;
                                lab.ForeColor = labForeColor;
                            }


                            ItemsForeBackColor(txt_s, txtBoxForeColor_S, txtBoxBackColor_S, new SettingHandler(txtBox_S_textChanged));


                            ItemsForeBackColor(txt_e, txtBoxForeColor_E, txtBoxBackColor_E, new SettingHandler(txtBox_E_textChanged));


                            ItemsForeBackColor(txt_x, txtBoxForeColor_X, txtBoxBackColor_X, new SettingHandler(txtBox_X_textChanged));
                        }
                    }
                }
            }
            else
            {


                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");



                        if (lab != null)
                        {
                            lab.BackColor = labBackColor;
                            lab.ForeColor = labForeColor;
                        }


                        ItemsForeBackColor(txt_s, txtBoxForeColor_S, txtBoxBackColor_S, new SettingHandler(txtBox_S_textChanged));


                        ItemsForeBackColor(txt_e, txtBoxForeColor_E, txtBoxBackColor_E, new SettingHandler(txtBox_E_textChanged));


                        ItemsForeBackColor(txt_x, txtBoxForeColor_X, txtBoxBackColor_X, new SettingHandler(txtBox_X_textChanged));
                    }
                }



            }
        }


        /// <summary>
        /// 设置单元格边框样式函数 
        /// </summary>
        private void SettingItemsBorderStyle()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {
                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");



                            if (lab != null)
                            {
                                lab.BackColor = labBackColor;
                                lab.ForeColor = labForeColor;
                                lab.BorderStyle = labBorderStyle;
                            }



                            ItemsForeBackColor(txt_s, txtBoxForeColor_S, txtBoxBackColor_S, new SettingHandler(txtBox_S_textChanged));


                            ItemsForeBackColor(txt_e, txtBoxForeColor_E, txtBoxBackColor_E, new SettingHandler(txtBox_E_textChanged));


                            ItemsForeBackColor(txt_x, txtBoxForeColor_X, txtBoxBackColor_X, new SettingHandler(txtBox_X_textChanged));
                        }
                    }
                }
            }
            else
            {


                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                       MultTextBox txt_x = FindTxt(0, g, index, "txtx0");



                        if (lab != null)
                        {
                            lab.BackColor = labBackColor;
                            lab.ForeColor = labForeColor;
                            lab.BorderStyle = labBorderStyle;
                        }


                        ItemsForeBackColor(txt_s, txtBoxForeColor_S, txtBoxBackColor_S, new SettingHandler(txtBox_S_textChanged));


                        ItemsForeBackColor(txt_e, txtBoxForeColor_E, txtBoxBackColor_E, new SettingHandler(txtBox_E_textChanged));


                        ItemsForeBackColor(txt_x, txtBoxForeColor_X, txtBoxBackColor_X, new SettingHandler(txtBox_X_textChanged));
                    }
                }



            }
        }



        /// <summary>
        /// 设置单元格文本字体
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="font"></param>
        private void ItemsFont(Control conItem, Font font)
        {

            if (conItem != null)
            {
                conItem.Font = font;
            }
        }

        /// <summary>
        /// 设置单元格文本字体函数
        /// </summary>
        private void SettingItemsFont()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {



                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");




                            ItemsFont(lab, labFont);
                            ItemsFont(txt_s, txtBoxFont_S);
                            ItemsFont(txt_e, txtBoxFont_E);
                           ItemsFont(txt_x, txtBoxFont_X);

                        }
                    }
                }
            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                       MultTextBox txt_x = FindTxt(0, g, index, "txtx0");




                        ItemsFont(lab, labFont);
                        ItemsFont(txt_s, txtBoxFont_S);
                        ItemsFont(txt_e, txtBoxFont_E);
                       ItemsFont(txt_x, txtBoxFont_X);
                    }
                }
            }
        }


        /// <summary>
        /// 设置tabPage是否只可读属性
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="verify">判断是否可读</param>
        private void ItemsIsReadOnly(MultTextBox conItem, bool verify, Color itmcolorReadonly, Color itemBackColorWriter)
        {
            if (conItem != null)
            {

                if (verify)//读
                {
                    conItem.BackColor = itmcolorReadonly;
                    conItem.ReadOnly = true;
                }
                else
                {
                    if (!conItem.IsReadonly) //写
                    {
                        conItem.BackColor = itmcolorReadonly;
                        conItem.ReadOnly = false;

                    }
                    else
                    {
                        conItem.BackColor = itemBackColorWriter;
                        conItem.ReadOnly = true;
                    }
                }
            }
        }




        /// <summary>
        /// 设置控件可读属性
        /// </summary>
        private void SettingTxtItemsIsReadOnly()
        {

            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {




                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                          MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            ItemsIsReadOnly(txt_s, txtBoxIsReadonly_S, TxtBoxIsReadonlyColor_S, txtBoxBackColor_S);

                            ItemsIsReadOnly(txt_e, txtBoxIsReadonly_E, TxtBoxIsReadonlyColor_E, txtBoxBackColor_E);


                            ItemsIsReadOnly(txt_x, txtBoxIsReadonly_X, TxtBoxIsReadonlyColor_X, txtBoxBackColor_X);
                        }
                    }
                }
            }
            else
            {
                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {

                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");


                        ItemsIsReadOnly(txt_s, txtBoxIsReadonly_S, TxtBoxIsReadonlyColor_S, txtBoxBackColor_S);


                        ItemsIsReadOnly(txt_e, txtBoxIsReadonly_E, TxtBoxIsReadonlyColor_E, txtBoxBackColor_E);


                        ItemsIsReadOnly(txt_x, txtBoxIsReadonly_X, TxtBoxIsReadonlyColor_X, txtBoxBackColor_X);
                    }
                }
            }
        }



        /// <summary>
        /// 设置tabPage文本框是否只可读属性
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="iReadOnly">是否只读</param>
        private void ItemsIsReadOnly(MultTextBox conItem, bool iReadOnly)
        {
            if (conItem != null)
            {
                conItem.ReadOnly = iReadOnly;
            }
        }



        /// <summary>
        /// 设置控件文本可读属性
        /// </summary>
        private void SettingTxtItemsIsReadOnlyByProfile()
        {

            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {




                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");

                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            ItemsIsReadOnly(txt_s, txtBoxIsReadonlyByProfile_S);

                            ItemsIsReadOnly(txt_e, txtBoxIsReadonlyByProfile_E);


                            ItemsIsReadOnly(txt_x, txtBoxIsReadonlyByProfile_X);
                        }
                    }
                }
            }
            else
            {
                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {

                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");

                        ItemsIsReadOnly(txt_s, txtBoxIsReadonlyByProfile_S);

                        ItemsIsReadOnly(txt_e, txtBoxIsReadonlyByProfile_E);


                        ItemsIsReadOnly(txt_x, txtBoxIsReadonlyByProfile_X);
                    }
                }
            }
        }


        /// <summary>
        /// 设置单元格文本框和label大小的函数
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="size">设置的大小</param>
        private void ItemsSize(Control conItem, Size size)
        {
            if (conItem != null)
            {
                conItem.Size = size;
            }
        }

        /// <summary>
        /// 默认表述框1大小设置
        /// </summary>
        private void SettingItemsSize()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {



                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");

                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            ItemsSize(lab, labSize);
                            ItemsSize(txt_s, txtBoxSize_S);

                            ItemsSize(txt_e, txtBoxSize_E);

                            ItemsSize(txt_x, txtBoxSize_X);

                        }
                    }
                }
            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");

                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");


                        ItemsSize(lab, labSize);
                        ItemsSize(txt_s, txtBoxSize_S);

                        ItemsSize(txt_e, txtBoxSize_E);

                        ItemsSize(txt_x, txtBoxSize_X);
                    }
                }
            }

        }



        /// <summary>
        /// 设置单元格文本框和label位置的函数
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="conPoint">设置的位置</param>
        /// <param name="g"></param>
        /// <param name="index"></param>
        private void ItemsLocation(Control conItem, Point conPoint, int g, int index)
        {
            if (conItem != null)
            {
                conItem.Location = new Point(conPoint.X + (g - 1) * groupSpaceHorizontal, rowsSpaceVertical * (index + 1) + groupSpaceVertical);
            }
        }

        /// <summary>
        /// 设置框的坐标函数
        /// </summary>
        private void SettingItemsLocation()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {



                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");

                           MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            ItemsLocation(lab, labLocation, g, index);
                            ItemsLocation(txt_s, txtBoxLocation_S, g, index);

                            ItemsLocation(txt_e, txtBoxLocation_E, g, index);

                            ItemsLocation(txt_x, txtBoxLocation_X, g, index);
                        }
                    }
                }
            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");

                       MultTextBox txt_x = FindTxt(0, g, index, "txtx0");


                        ItemsLocation(lab, labLocation, g, index);
                        ItemsLocation(txt_s, txtBoxLocation_S, g, index);

                        ItemsLocation(txt_e, txtBoxLocation_E, g, index);

                        ItemsLocation(txt_x, txtBoxLocation_X, g, index);
                    }
                }
            }
        }



        /// <summary>
        /// 设置单元格之间的对齐方式
        /// </summary>
        /// <param name="conItem"></param>
        /// <param name="alignment"></param>
        private void ItemsAlignment(MultTextBox conItem, HorizontalAlignment alignment)
        {
            if (conItem != null)
            {
                conItem.TextAlign = alignment;
            }
        }



        /// <summary>
        /// 设置单元格的对齐方式函数
        /// </summary>
        private void SettingItemsAlignment()
        {


            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {



                            Label lab = FindLab(p, g, index);
                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");

                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            if (lab != null)
                            {
                                lab.TextAlign = labtextAlignment;
                            }
                            ItemsAlignment(txt_s, txttextAlignment_S);

                            ItemsAlignment(txt_e, txttextAlignment_E);


                            ItemsAlignment(txt_x, txttextAlignment_X);
                        }
                    }
                }
            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        Label lab = FindLab(0, g, index);
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");

                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");

                        if (lab != null)
                        {
                            lab.TextAlign = labtextAlignment;
                        }
                        ItemsAlignment(txt_s, txttextAlignment_S);

                        ItemsAlignment(txt_e, txttextAlignment_E);

                        ItemsAlignment(txt_x, txttextAlignment_X);
                    }
                }
            }
        }



        /// <summary>
        /// 设置单元文本参数值
        /// </summary>
        private void SettingItemsDataSettingValue()
        {


            if (itemsdata.Count > 0)
            {
                int k = 1;

                if (pageCount != 0)
                {


                    for (int p = 1; p < (pageCount + 1); p++)
                    {
                        for (int g = 1; g < (onePageGroupCount + 1); g++)
                        {
                            for (int index = 1; index < (oneGroupRowCount + 1); index++)
                            {

                                //控件到数组坐标转换
                                k = ((p - 1) * onePageGroupCount * oneGroupRowCount + (g - 1) * oneGroupRowCount + index);



                                //第一列控件
                                Label lab = FindLab(p, g, index);
                                MultTextBox txt_s = FindTxt(p, g, index, "txts");
                                MultTextBox txt_e = FindTxt(p, g, index, "txte");
                                MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                                //文本列表填充
                                if (itemsdata.Count >= k)
                                {

                                    if (lab != null && itemsdata[k - 1].LabText != null)
                                    {
                                        lab.Text = itemsdata[k - 1].LabText;
                                    }




                                    if (txt_s != null && itemsdata[k - 1].TxtValue_S != null)
                                    {
                                        txt_s.ItemValue = itemsdata[k - 1].TxtValue_S;
                                    }

                                    if (txt_e != null && itemsdata[k - 1].TxtValue_E != null)
                                    {
                                        txt_e.ItemValue = itemsdata[k - 1].TxtValue_E;
                                    }

                                    if (txt_x != null && itemsdata[k - 1].TxtValue_X != null)
                                    {
                                        txt_x.ItemValue = itemsdata[k - 1].TxtValue_X;
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {


                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {

                            //控件到数组坐标转换
                            k = ((g - 1) * oneGroupRowCount + index);



                            //第一列控件
                            Label lab = FindLab(0, g, index);
                            MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                            MultTextBox txt_e = FindTxt(0, g, index, "txte0");
                            MultTextBox txt_x = FindTxt(0, g, index, "txtx0");

                            //文本列表填充
                            if (itemsdata.Count >= k)
                            {

                                if (lab != null && itemsdata[k - 1].LabText != null)
                                {
                                    lab.Text = itemsdata[k - 1].LabText;
                                }




                                if (txt_s != null && itemsdata[k - 1].TxtValue_S != null)
                                {
                                    txt_s.ItemValue = itemsdata[k - 1].TxtValue_S;
                                }

                                if (txt_e != null && itemsdata[k - 1].TxtValue_E != null)
                                {
                                    txt_e.ItemValue = itemsdata[k - 1].TxtValue_E;
                                }

                                if (txt_x != null && itemsdata[k - 1].TxtValue_X != null)
                                {
                                    txt_x.ItemValue = itemsdata[k - 1].TxtValue_X;
                                }
                            }
                        }
                    }


                }
            }
        }




        /// <summary>
        /// 文本框数据预警函数
        /// </summary>
        /// <param name="txt"></param>
        private void SettingItemsAlarmColorNoReason(MultTextBox txt, Color alarmColor, Color commColor)
        {
            if (txt != null ? txt.IsVerify : false)
            {
                    txt.BackColor = alarmColor;
                    txt.IsOutOfValue = 1;

              
            }
        }


        
        /// <summary>
        /// 文本框数据预警函数
        /// </summary>
        /// <param name="txt"></param>
        private void ItemsAlarmColor(MultTextBox txt, Color alarmColor, Color commColor)
        {
            




            float f = 0;
            if (txt != null ? txt.IsVerify : false)//需要校验
            {

                if (Convert.ToString(txt.Text) != "" && txt.MinValue <= txt.MaxValue)
                {
                    // Text that is not yet a number, such as a lone "-" or ".", is marked like a
                    // value out of range.
                    if (!float.TryParse(txt.Text, out f) || f > txt.MaxValue || f < txt.MinValue)
                    {
                        txt.BackColor = alarmColor;
                        txt.IsOutOfValue = 1;
                    }
                    else
                    {

                        txt.IsOutOfValue = 0;
                        if (!txt.IsChanged)
                            txt.BackColor = commColor;
                    }

                }
            }
        }






        /// <summary>
        /// 设置文本框和label预警
        /// </summary>
        private void SettingTxtItemsAlarmColor()
        {

            int k = 0;
            if (pageCount != 0)
            {
                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {

                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            ItemsAlarmColor(txt_s, txtBoxAlarmBackColor_S, TxtBoxIsReadonlyColor_S);

                            ItemsAlarmColor(txt_e, txtBoxAlarmBackColor_E, TxtBoxIsReadonlyColor_E);

                            ItemsAlarmColor(txt_x, txtBoxAlarmBackColor_X, TxtBoxIsReadonlyColor_X);







                        }
                    }
                }

            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");


                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");


                        ItemsAlarmColor(txt_s, txtBoxAlarmBackColor_S, TxtBoxIsReadonlyColor_S);

                        ItemsAlarmColor(txt_e, txtBoxAlarmBackColor_E, TxtBoxIsReadonlyColor_E);

                        ItemsAlarmColor(txt_x, txtBoxAlarmBackColor_X, TxtBoxIsReadonlyColor_X);








                    }
                }

            }

        }
       


        /// <summary>
        /// 设置文本框数据源 
        /// </summary>
        private void SetTxtDataSource()
        {

            if (datasource != null)
            {
                //数据源是datatable
                if (datasource.GetType() == typeof(DataTable))
                {
                    DataTable dt = datasource as DataTable;

                    if (dt.Columns.Count > 0 && dt.Rows.Count > 0)
                    {
                        int g = 0;
                        int index = 0;
                        int p = 0;



                        int j = 0;

                        int k = 0;//列表的列指针


                        //将每列添加到二级索引当中
                        while (k < dt.Columns.Count)
                        {


                            //通过tab页面指针//行指针求编号
                            p = (k + 1) % (onePageGroupCount * oneGroupRowCount) > 0 ? (k + 1) / (onePageGroupCount * oneGroupRowCount) + 1 : (k + 1) / (onePageGroupCount * oneGroupRowCount);
                            g = (k + 1) % oneGroupRowCount > 0 ? (k + 1) / oneGroupRowCount + 1 : (k + 1) / oneGroupRowCount;
                            j = g % onePageGroupCount > 0 ? g % onePageGroupCount : onePageGroupCount;
                            index = (k + 1) % oneGroupRowCount > 0 ? (k + 1) % oneGroupRowCount : oneGroupRowCount;


                            if (pageCount != 0)
                            {




                                MultTextBox txt_s = FindTxt(p, j, index, "txts");
                                MultTextBox txt_e = FindTxt(p, j, index, "txte");
                                MultTextBox txt_x = FindTxt(p, j, index, "txtx");



                                //第一列
                                if (txt_s != null && dt.Rows.Count >= 1)
                                {
                                    
                                    if (txt_s.Factor != 1 && (txt_s.DataType.ToLower() == "float" || txt_s.DataType.ToLower() == "decimal" || txt_s.DataType.ToLower() == "double" || txt_s.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[0][k]) != "")
                                            txt_s.Text = Convert.ToString(Convert.ToDouble(dt.Rows[0][k]) * txt_s.Factor);
                                        else
                                            txt_s.Text = Convert.ToString(dt.Rows[0][k]);
                                    }
                                    else
                                    {

                                        txt_s.Text = Convert.ToString(dt.Rows[0][k]);
                                    }
                                }

                                if (txt_e != null && dt.Rows.Count >= 2)
                                {
                                    
                                    if (txt_e.Factor != 1 && (txt_e.DataType.ToLower() == "float" || txt_e.DataType.ToLower() == "decimal" || txt_e.DataType.ToLower() == "double" || txt_e.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[1][k]) != "")
                                            txt_e.Text = Convert.ToString(Convert.ToDouble(dt.Rows[1][k]) * txt_e.Factor);
                                        else
                                            txt_e.Text = Convert.ToString(dt.Rows[1][k]);
                                    }
                                    else
                                    {
                                        txt_e.Text = Convert.ToString(dt.Rows[1][k]);
                                    }
                                }



                                if (txt_x != null && dt.Rows.Count >= 3)
                                {

                                    if (txt_x.Factor != 1 && (txt_x.DataType.ToLower() == "float" || txt_x.DataType.ToLower() == "decimal" || txt_x.DataType.ToLower() == "double" || txt_x.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[2][k]) != "")
                                            txt_x.Text = Convert.ToString(Convert.ToDouble(dt.Rows[2][k]) * txt_x.Factor);
                                        else
                                            txt_x.Text = Convert.ToString(dt.Rows[2][k]);
                                    }
                                    else
                                    {

                                        txt_x.Text = Convert.ToString(dt.Rows[2][k]);
                                    }
                                }

                            }
                            else
                            {




                                MultTextBox txt_s = FindTxt(0, j, index, "txts0");
                                MultTextBox txt_e = FindTxt(0, j, index, "txte0");

                               MultTextBox txt_x = FindTxt(0, j, index, "txtx0");



                                //第一列
                                if (txt_s != null && dt.Rows.Count >= 1)
                                {
                                   
                                    if (txt_s.Factor != 1 && (txt_s.DataType.ToLower() == "float" || txt_s.DataType.ToLower() == "decimal" || txt_s.DataType.ToLower() == "double" || txt_s.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[0][k]) != "")
                                            txt_s.Text = Convert.ToString(Convert.ToDouble(dt.Rows[0][k]) * txt_s.Factor);
                                        else
                                            txt_s.Text = Convert.ToString(dt.Rows[0][k]);
                                    }
                                    else
                                    {

                                        txt_s.Text = Convert.ToString(dt.Rows[0][k]);
                                    }
                                }

                                if (txt_e != null && dt.Rows.Count >= 2)
                                {
                                    
                                    if (txt_e.Factor != 1 && (txt_e.DataType.ToLower() == "float" || txt_e.DataType.ToLower() == "decimal" || txt_e.DataType.ToLower() == "double" || txt_e.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[1][k]) != "")
                                            txt_e.Text = Convert.ToString(Convert.ToDouble(dt.Rows[1][k]) * txt_e.Factor);
                                        else
                                            txt_e.Text = Convert.ToString(dt.Rows[1][k]);
                                    }
                                    else
                                    {
                                        txt_e.Text = Convert.ToString(dt.Rows[1][k]);
                                    }
                                }

                                if (txt_x != null && dt.Rows.Count >= 3)
                                {
                                   
                                    if (txt_x.Factor != 1 && (txt_x.DataType.ToLower() == "float" || txt_x.DataType.ToLower() == "decimal" || txt_x.DataType.ToLower() == "double" || txt_x.DataType.ToLower() == "int"))
                                    {
                                        if (Convert.ToString(dt.Rows[2][k]) != "")
                                            txt_x.Text = Convert.ToString(Convert.ToDouble(dt.Rows[2][k]) * txt_x.Factor);
                                        else
                                            txt_x.Text = Convert.ToString(dt.Rows[2][k]);
                                    }
                                    else
                                    {

                                        txt_x.Text = Convert.ToString(dt.Rows[2][k]);
                                    }
                                }

                            }


                            k++;


                        }
                    }
                }
            }
            else//数据源为空时 清空
            {
                // Pages, groups and rows count from 1 as the boxes are created; without pages the
                // boxes sit on the control itself under page 0.
                for (int p = (pageCount != 0 ? 1 : 0); p < (pageCount + 1); p++)
                {

                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {
                            string page = (p == 0 ? "0" : "");
                            MultTextBox txt_s = FindTxt(p, g, index, "txts" + page);
                            MultTextBox txt_e = FindTxt(p, g, index, "txte" + page);
                           MultTextBox txt_x = FindTxt(p, g, index, "txtx" + page);


                            //第一列
                            if (txt_s != null)
                                txt_s.Text = "";


                            //第二列
                            if (txt_e != null)
                                txt_e.Text = "";

                           //第三列
                            if (txt_x != null)
                                txt_x.Text = "";

                        }
                    }

                }
            }

        }


        /// <summary>
        /// 设置文本之间的差异
        /// </summary>
        private void SetDataCheckFlag()
        {

            if (pageCount != 0)
            {

                for (int p = 1; p < (pageCount + 1); p++)
                {
                    for (int g = 1; g < (onePageGroupCount + 1); g++)
                    {
                        for (int index = 1; index < (oneGroupRowCount + 1); index++)
                        {

                            MultTextBox txt_s = FindTxt(p, g, index, "txts");
                            MultTextBox txt_e = FindTxt(p, g, index, "txte");
                            MultTextBox txt_x = FindTxt(p, g, index, "txtx");


                            if (txt_s != null && txt_e != null)
                            {
                                if (Convert.ToString(txt_s.Text) != Convert.ToString(txt_e.Text))
                                {
                                    txt_e.IsChanged = true;
                                    txt_e.BackColor = dataCheckColor;
                                }
                                else
                                {
                                    txt_e.BackColor = TxtBoxIsReadonlyColor_E;
                                }
                            }

                        }
                    }
                }
            }
            else
            {

                for (int g = 1; g < (onePageGroupCount + 1); g++)
                {
                    for (int index = 1; index < (oneGroupRowCount + 1); index++)
                    {
                        MultTextBox txt_s = FindTxt(0, g, index, "txts0");
                        MultTextBox txt_e = FindTxt(0, g, index, "txte0");

                        MultTextBox txt_x = FindTxt(0, g, index, "txtx0");


                        if (txt_s != null && txt_e != null)
                        {
                            if (Convert.ToString(txt_s.Text) != Convert.ToString(txt_e.Text))
                            {
                                txt_e.IsChanged = true;
                                txt_e.BackColor = dataCheckColor;
                            }
                            else
                            {
                                txt_e.BackColor = TxtBoxIsReadonlyColor_E;
                            }
                        }






                    }
                }

            }

        }

        /// <summary>
        /// 设置tabPage名字(传值名字方式)
        /// </summary>
        private void SetTabPageName()
        {

            if (tabpageName.TabPageNameList.Count != 0)
            {


                int upIndex = tabControl.TabPages.Count > tabpageName.TabPageNameList.Count ? tabpageName.TabPageNameList.Count : tabControl.TabPages.Count;

                for (int index = 0; index < upIndex; index++)
                {

                    tabControl.TabPages[index].Text = tabpageName.TabPageNameList[index];

                }
            }
        }


        /// <summary>
        /// 设置tabPage名字(readonly 方式)
        /// </summary>
        private void SettingTabPageName()
        {

            int pageCount = tabControl.TabPages.Count;
            if (isDisfigurement)
                pageCount--;

            for (int index = 0; index < pageCount; index++)
            {

                tabControl.TabPages[index].Text = tabPageName + (index + 1);

            }
        }

        /// <summary>
        /// 设置tabPage背景颜色
        /// </summary>
        private void SetTabPageBackColor()
        {
            if (tabControl.TabCount > 0)
            {
                for (int index = 0; index < tabControl.TabCount; index++)
                {
                    tabControl.TabPages[index].BackColor = tabPageBackColor;
                }
            }
        }


        /// <summary>
        /// 是否显示缺陷数据tabpage
        /// </summary>
        private void IsDisplayDisfigurement()
        {

            if (!isDisfigurement)
            {
                if (tabControl.TabPages["缺陷数据"] != null)
                    tabControl.TabPages.RemoveByKey("缺陷数据");


                if (pageCount == 0)
                {
                    this.DataGroupView_settingRePaint(this, new EventArgs());
                }
            }
            if (isDisfigurement)
            {
                if (pageCount != 0)
                {
                    if (tabControl.TabPages["缺陷数据"] == null)
                        tabControl.TabPages.Add(CreatorTabPage("缺陷数据"));
                }
                else
                {
                    this.DataGroupView_settingRePaint(this, new EventArgs());
                }

            }

        }

        #endregion


    }
}
