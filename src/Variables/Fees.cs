/*
 * Holds one fee detail line for upload: the order identity, HIS and insurance item codes and
 * names, amounts, departments and doctors, and the insured region code. As a struct it is copied
 * on assignment, so changing a copy leaves the original unchanged.
 */
using System;

namespace DordaVik.Variables
{
    public struct Fees
    {
        public int adm_Dr;                      //医嘱Dr(由4个参数患者唯一编号，处方号，医嘱号，医嘱打折序号组成)
        public string mdtrtID;                  //Patients结构体成员
        public string feeDetlSn;                //医保平台的费用明细流水号（HIS自己的费用明细序号）
        public string orderNO;                  //医护系统的医嘱编号（处方号_医嘱号）

        public string hisCode;                  //HIS医嘱编码（his项目的编码）
        public string hisName;                  //HIS医嘱名称（his项目的名称）
        public string insuCode;                 //医保医嘱编码（医保项目的编码）
        public string insuName;                 //医保医嘱名称（医保项目的名称）

        /// <summary>
        /// The total, quantity and unit price are kept as strings, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        public string sumamt;                   //费用总额
        public string count;                    //数量
        public string price;                    //单价

        public string billDeptCode;             //开单科
        public string billDeptName;
        public string billDrCode;               //开单医生
        public string billDrName;
        public string acceptDeptCode;           //接收科
        public string acceptDeptName;
        public string orderDrCode;              //下医嘱医生
        public string orderDrName;

        public string limitUseFlag;             //限制使用标志
        private DateTime occurTime;             //医嘱日期
        public string insuplc_admdvs;           //参保地医疗机构的医保区划代码
    }
}
