/*
 * Holds one settlement record: HIS-side identifiers, clearing type, way and organ, stay counts and
 * dates, raw settlement strings, and amounts split by fund, cash, personal account and yearly
 * totals. Almost every amount is a string, so totals need parsing before any arithmetic. As a
 * struct it is copied on assignment.
 */
using System;

namespace DordaVik.Variables
{
    public struct Settlements
    {
        public int adm_Dr;

        public string mdtrtID;
        public string settlID;                  //his结算表中医保那边的结算Dr
        public string billID;
        public string recordID;
        public string clearingType;             //0（门特）或1（普通） 文档未提到
        public string clearingWay;
        public string clearingOrgan;
        public string acctPay;
        private DateTime occurTime;

        public int checkState;                  //文档未提到
        public string OrganSettlementID;        //文档未提到
        public string BackTradeNo;              //文档未提到

        /// <summary>
        /// The stay count and the day count are ints and stay 0 until they are assigned.
        /// </summary>
        public int hospitalizationsTimes;
        public int hospitalizationsDays;                    //住院天数
        /// <summary>
        /// Admission and discharge times are kept as strings rather than DateTime, so their format
        /// depends on whatever code fills them.
        /// </summary>
        public string hisAdmTime;
        public string hisDischargeTime;

        /// <summary>
        /// Three raw settlement strings that are kept unparsed alongside the split amount fields
        /// below.
        /// </summary>
        public string SetStr_Local;
        public string SetStr_Other;
        public string SettleStr;

        public string tradeno;
        public string feeno;
        public string tradedate;
        public string feeall;
        public string fund;
        public string cash;
        public string personcountpay;
        public string mzfee;
        public string mzfeein;
        public string mzfeeout;
        public string mzpayfirst;
        public string mzselfpay2;
        public string mzbigpay;

        public string mzbigselfpay;
        public string mzoutofbig;
        public string bcpay;
        public string jcbz;
        public string big_ill_pay;
        public string civil_pay;
        public string ExServicePay;
        public string txbz;
        public string offi_true;

        public string year_mzfeein;
        public string year_mzbigpay;
        public string year_mzoutofbig;
        public string first_year_mzfeein;
        public string first_year_mzbigpay;
        public string first_year_mzoutofbig;

        public string selfpay1;
        public string bigillcomm;

        public string selFeeAll;
        public string selfPayFirst;
        public string CLAB_PRESELFPAY_FEE;
        public string OVERLMT_SELFPAY;
        public string PSN_OWNPAY_FEE;
        public string PSN_SELFPAY_FEE;

        public string BasePay;
        public string GwybzPay;
        public string MzbzPay;
        public string OtherPay;
        public string Cash;
        public string PersonCountBalance;
        public string SelfPayFlag;
    }
}
