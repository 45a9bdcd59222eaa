namespace DordaVik.Variables
{
    /// <summary>
    /// 说明：
    /// 除了名称为his...的字段，所有字段都要按文档给附上原本名称
    /// </summary>
    public struct Patients
    {
        public int adm_Dr;              //就诊表的行号

        public string admID;            //由His发起生成的出院为一次的就诊编号
        public string mdtrtID;          //就诊时建议由His自动生成
        public string name;             //姓名
        public string gend;             //性别(需转换)
        public string naty;             //民族（取医保的编码，需去字典表中映射对应code）
        public string age;              //年龄
        public string brdy;             //出生日期
        public string psn_no;           //当前个人编号
        public string insuType;         //险种类型
        public string insuTypeName;     //险种类型名称
        public string psnTypeName;      //人员类型名称
        public string medType;          //医保类型
        public string medTypeName;      //医保类型名称
        public string IDNO;             //证件号码
        public string certNO;           //医疗证号
        public string certType;         //医疗证类型
        public string mdtrtcertNO;      //就诊凭证编号
        public string mdtrtcertType;    //就诊证类型
        public string admDiagCode;      //入院诊断代码 
        public string admDiagName;      //入院诊断名称
        public string discDiagCode;     //出院诊断代码
        public string discDiagName;     //出院诊断名称

        public string insuplc_admdvs;       //参保地医疗机构的医保区划代码
        public string mdtrtarea_admvs;      //就医地医保区划代码

        public string ecToken;          //电子凭证token
        public Card card;               //卡号

        public string settlID;          //结算id
        public string billID;           //发票号
        public string recordID;         //划价记录id
        public string feeNo;            //中心流水号(注：医保返回的收费id)
        public string tradeNo;          //交易号(医保返回的交易流水号)
        
        public string psn_insu_date;    //个人参保日期(医保返回的个人参保信息)
        public string cvlserv_flag;     //公务员标志(医保返回的公务员标志）
        public string balc;             //余额(医保返回的个人账户余额)

        public string emp_name;         //单位名称(医保返回的单位名称)
        public string psn_type;         //人员类别(医保返回的人员类别)
        public string psn_insu_stas;    //人员参保状态
        public string paus_insu_date;   //人员暂停日期

        public string IDType;           //身份证号码类型
        public string disCode;          //结算診斷代碼
        public string disName;          //结算診斷名稱
        public string DiseasecCode;     //病种码
        public string DiseasecName;     //病种名
        public string OperationCode;    //手术操作代码
        public string OperationName;    //手术操作名称

        //底层返回的变量，保存用于后续操作
        public string SettID_HISJSB;    //结算时his返回的结算id
        public string SettID_YBJSB;     //结算时医保那边返回的结算id
        public string RYorCY;           //0入院 1出院

        public int admType;            //住院类型
        public int iOtherProvLocal;     //异地就诊转院标志 0不是异地就诊转院 1是异地就诊转院
        public int personAccountUsedFlag;   //个人账户使用标志 0未启用(传0，代表不启用个人账户支付) 1已启用
        public string CureType;             //就诊方式
        public int cardType;            //卡类型 0是 1否
        public string partialFlag;          //零报标志：用于标记患者本年度零报销人员手工校时确认后，在实际治疗过程中未产生医保报销的情况（传1标识零报销） 如果没有传或者传入空，则标识为非零报销人员
        public string fromhospdate;		
        public string fromhosp;
        public string hospflag;
        public string isyt;
        public string jclevel;
        public string isspecifiedhosp;
        public string ischronichosp;
        public string isinredlist;
        public int relttpflag;          //借记卡/本人医保卡类长险产品标志
        public int trumflag;            //家庭共济标志
        public string mdtrtgrptype;     //就诊组别

        //读卡或读医保卡得到其他信息
        public string servantFlag;      //公务员标志（由医保那边返回的公务员标志得到）
        public string poorFlag;         //低保标志（由读卡返回的贫困信息得到）

        public string inHospitalNumber;         //住院号(查看费用时，传参住院号的话，取得是：就诊表中的住院号id EpisNo,而不是就诊编号id EpisNumber)
        public string hisSumAmt;                //总金额
        public string insuAmt;                  //医保记账金额
        public string hisPrePayment;            //预交金金额
        public string acctPayAmt;               //个人账户自费金额
        public string cashpayAmt;               //现金自费金额
        public string selfpayAmt;               //自费金额
        public string GetPersonInfoInParam;     //调用获取人员信息接口的入参（用来在管理界面进行调试）
        public string GetPersonInfoFunName;     //调用获取人员信息界面的“函数名”（便于管理界面调用获取人员信息接口，与上一个字符串变量相配套）
        public bool bMedInsuShare;


    }
}
