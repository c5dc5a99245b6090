using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Pribeto.ColdRolling.TcmControls;

namespace Pribeto.ColdRolling.TcmControl
{
    public partial class Form1 : Form
    {
        BandSteel bandSteel1;
        /// <summary>
        /// Named series of thickness readings; assigned only in Form1_Load.
        /// </summary>
        Dictionary<string, List<float>> dlist;
        public Form1()
        {
            InitializeComponent();
           
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            GetDatas gd = new GetDatas();
            // Loaded once when the form opens, from the file named by the ThickFile setting.
            dlist = gd.GetFileDataByExcel(ConfigurationManager.AppSettings["ThickFile"]);

        }

    }

}
