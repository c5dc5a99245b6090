/*
 * Holds fill-rate data as plain serializable containers: FillDatas keeps a list of FillItemData
 * entries plus one float, and each entry holds two integers. NotifyParentProperty(true) on each
 * property makes designer edits report a change to the property that owns the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 填充率数据类
    /// </summary>
    [Serializable]
    public class FillDatas
    {
        [NotifyParentProperty(true)]
        public List<FillItemData> Datas
        {
            get { return datas; }
            set { datas = value; }
        }
        /// <summary>
        /// Starts as an empty list, so items can be added to a new FillDatas without creating the
        /// list first.
        /// </summary>
        private List<FillItemData> datas = new List<FillItemData>();
        private float fillValue;
        [NotifyParentProperty(true)]
        public float FillVaue
        {
            // Stores any float with no range check.
            set { fillValue = value; }
            get { return fillValue; }
        }
    }
    /// <summary>
    /// 用于数组的每一项数据
    /// </summary>
    [Serializable]
    public class FillItemData
    {
        [NotifyParentProperty(true)]
        public Int32 FillRate
        {
            get { return fillRate; }
            set { fillRate = value; }
        }
        [NotifyParentProperty(true)]
        public Int32 InnerId
        {
            get { return innerId; }
            set { innerId = value; }
        }
        private Int32 fillRate;
        private Int32 innerId;

        public FillItemData()
        {
            fillRate = 0;
            innerId = 0;
        }
    }
}
